namespace APManagerApplication
{
    partial class FormFixedDHCP
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFixedDHCP));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelAPList = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.columnHeaderAP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIP = new System.Windows.Forms.ColumnHeader();
            this.labelEnable = new System.Windows.Forms.Label();
            this.checkBoxFixedDHCPEnable = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewFixedDHCP = new System.Windows.Forms.ListView();
            this.columnHeaderIPAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMAC = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderComment = new System.Windows.Forms.ColumnHeader();
            this.buttonAllDeletion = new System.Windows.Forms.Button();
            this.buttonSelectionDeletion = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.textBoxMac = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(346, 550);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 26);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(255, 550);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPList.Location = new System.Drawing.Point(25, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new System.Drawing.Size(152, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "固定DHCP設定対象AP選択";
            // 
            // listViewAP
            // 
            this.listViewAP.CheckBoxes = true;
            this.listViewAP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAP,
            this.columnHeaderIP});
            this.listViewAP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.Location = new System.Drawing.Point(12, 32);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(419, 133);
            this.listViewAP.TabIndex = 0;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            this.listViewAP.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listViewAP_ItemCheck);
            this.listViewAP.SelectedIndexChanged += new System.EventHandler(this.listViewAP_SelectedIndexChanged);
            // 
            // columnHeaderAP
            // 
            this.columnHeaderAP.Text = "設定対象AP";
            this.columnHeaderAP.Width = 90;
            // 
            // columnHeaderIP
            // 
            this.columnHeaderIP.Text = "IPアドレス";
            this.columnHeaderIP.Width = 72;
            // 
            // labelEnable
            // 
            this.labelEnable.AutoSize = true;
            this.labelEnable.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEnable.Location = new System.Drawing.Point(25, 181);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new System.Drawing.Size(65, 18);
            this.labelEnable.TabIndex = 0;
            this.labelEnable.Text = "固定DHCP";
            // 
            // checkBoxFixedDHCPEnable
            // 
            this.checkBoxFixedDHCPEnable.AutoSize = true;
            this.checkBoxFixedDHCPEnable.Location = new System.Drawing.Point(174, 180);
            this.checkBoxFixedDHCPEnable.Name = "checkBoxFixedDHCPEnable";
            this.checkBoxFixedDHCPEnable.Size = new System.Drawing.Size(51, 22);
            this.checkBoxFixedDHCPEnable.TabIndex = 1;
            this.checkBoxFixedDHCPEnable.Text = "有効";
            this.checkBoxFixedDHCPEnable.UseVisualStyleBackColor = true;
            this.checkBoxFixedDHCPEnable.CheckedChanged += new System.EventHandler(this.checkBoxFixedDHCPEnable_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(25, 211);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 18);
            this.label9.TabIndex = 0;
            this.label9.Text = "IPアドレス";
            // 
            // textBoxIP
            // 
            this.textBoxIP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxIP.Location = new System.Drawing.Point(174, 211);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(257, 25);
            this.textBoxIP.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewFixedDHCP);
            this.groupBox2.Controls.Add(this.buttonAllDeletion);
            this.groupBox2.Controls.Add(this.buttonSelectionDeletion);
            this.groupBox2.Location = new System.Drawing.Point(12, 342);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(419, 202);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "固定DHCPリスト";
            // 
            // listViewFixedDHCP
            // 
            this.listViewFixedDHCP.CheckBoxes = true;
            this.listViewFixedDHCP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIPAddress,
            this.columnHeaderMAC,
            this.columnHeaderComment});
            this.listViewFixedDHCP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewFixedDHCP.FullRowSelect = true;
            this.listViewFixedDHCP.GridLines = true;
            this.listViewFixedDHCP.Location = new System.Drawing.Point(16, 24);
            this.listViewFixedDHCP.MultiSelect = false;
            this.listViewFixedDHCP.Name = "listViewFixedDHCP";
            this.listViewFixedDHCP.Size = new System.Drawing.Size(386, 133);
            this.listViewFixedDHCP.TabIndex = 0;
            this.listViewFixedDHCP.UseCompatibleStateImageBehavior = false;
            this.listViewFixedDHCP.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderIPAddress
            // 
            this.columnHeaderIPAddress.Text = "IPアドレス ";
            this.columnHeaderIPAddress.Width = 76;
            // 
            // columnHeaderMAC
            // 
            this.columnHeaderMAC.Text = "MACアドレス";
            this.columnHeaderMAC.Width = 86;
            // 
            // columnHeaderComment
            // 
            this.columnHeaderComment.Text = "コメント";
            this.columnHeaderComment.Width = 220;
            // 
            // buttonAllDeletion
            // 
            this.buttonAllDeletion.Location = new System.Drawing.Point(128, 164);
            this.buttonAllDeletion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAllDeletion.Name = "buttonAllDeletion";
            this.buttonAllDeletion.Size = new System.Drawing.Size(106, 26);
            this.buttonAllDeletion.TabIndex = 1;
            this.buttonAllDeletion.Text = "すべてを削除";
            this.buttonAllDeletion.UseVisualStyleBackColor = true;
            this.buttonAllDeletion.Click += new System.EventHandler(this.buttonAllDeletion_Click);
            // 
            // buttonSelectionDeletion
            // 
            this.buttonSelectionDeletion.Location = new System.Drawing.Point(16, 164);
            this.buttonSelectionDeletion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSelectionDeletion.Name = "buttonSelectionDeletion";
            this.buttonSelectionDeletion.Size = new System.Drawing.Size(106, 26);
            this.buttonSelectionDeletion.TabIndex = 0;
            this.buttonSelectionDeletion.Text = "選択を削除";
            this.buttonSelectionDeletion.UseVisualStyleBackColor = true;
            this.buttonSelectionDeletion.Click += new System.EventHandler(this.buttonSelectionDeletion_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(28, 309);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(87, 26);
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Text = "追加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // textBoxMac
            // 
            this.textBoxMac.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxMac.Location = new System.Drawing.Point(174, 239);
            this.textBoxMac.Name = "textBoxMac";
            this.textBoxMac.Size = new System.Drawing.Size(257, 25);
            this.textBoxMac.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(25, 242);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "MACアドレス";
            // 
            // textBoxComment
            // 
            this.textBoxComment.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxComment.Location = new System.Drawing.Point(174, 270);
            this.textBoxComment.MaxLength = 20;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(257, 25);
            this.textBoxComment.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(25, 273);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "コメント";
            // 
            // FormFixedDHCP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(443, 618);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxFixedDHCPEnable);
            this.Controls.Add(this.labelEnable);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.textBoxMac);
            this.Controls.Add(this.textBoxIP);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFixedDHCP";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "固定DHCP設定";
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelAPList;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.Label labelEnable;
        private System.Windows.Forms.CheckBox checkBoxFixedDHCPEnable;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView listViewFixedDHCP;
        private System.Windows.Forms.Button buttonSelectionDeletion;
        private System.Windows.Forms.Button buttonAllDeletion;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ColumnHeader columnHeaderIPAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderMAC;
        private System.Windows.Forms.ColumnHeader columnHeaderComment;
        private System.Windows.Forms.TextBox textBoxMac;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeaderAP;
        private System.Windows.Forms.ColumnHeader columnHeaderIP;
    }
}
