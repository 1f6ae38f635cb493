using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace APManagerApplication
{
    partial class FormVLan
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormVLan));
            panel1 = new Panel();
            buttonCancel = new Button();
            buttonOK = new Button();
            textBoxVLanManagementId = new TextBox();
            label15 = new Label();
            label14 = new Label();
            groupBoxWireless = new GroupBox();
            gridView = new DataGridView();
            ColumnSSID = new DataGridViewTextBoxColumn();
            ColumnVlanMode = new DataGridViewTextBoxColumn();
            ColumnVlanId = new DataGridViewTextBoxColumn();
            groupBox1 = new GroupBox();
            textBoxVLanIdPse = new TextBox();
            label7 = new Label();
            comboVLanModePSE = new ComboBox();
            label6 = new Label();
            label5 = new Label();
            textBoxVLanIdPd = new TextBox();
            label4 = new Label();
            comboVLanModePD = new ComboBox();
            label3 = new Label();
            label2 = new Label();
            listViewAP = new ListView();
            label1 = new Label();
            labelNotice = new Label();
            panel1.SuspendLayout();
            groupBoxWireless.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridView).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(buttonCancel);
            panel1.Controls.Add(buttonOK);
            panel1.Controls.Add(textBoxVLanManagementId);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(label14);
            panel1.Controls.Add(groupBoxWireless);
            panel1.Controls.Add(groupBox1);
            panel1.Controls.Add(listViewAP);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(1, 36);
            panel1.Margin = new Padding(3, 4, 3, 4);
            panel1.Name = "panel1";
            panel1.Size = new Size(592, 642);
            panel1.TabIndex = 0;
            // 
            // buttonCancel
            // 
            buttonCancel.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonCancel.Location = new Point(477, 605);
            buttonCancel.Margin = new Padding(3, 4, 3, 4);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(105, 33);
            buttonCancel.TabIndex = 10;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += buttonCancel_Click;
            // 
            // buttonOK
            // 
            buttonOK.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            buttonOK.Location = new Point(358, 605);
            buttonOK.Margin = new Padding(3, 4, 3, 4);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(105, 33);
            buttonOK.TabIndex = 9;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += buttonOK_Click;
            // 
            // textBoxVLanManagementId
            // 
            textBoxVLanManagementId.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            textBoxVLanManagementId.Location = new Point(165, 605);
            textBoxVLanManagementId.Margin = new Padding(3, 4, 3, 4);
            textBoxVLanManagementId.Name = "textBoxVLanManagementId";
            textBoxVLanManagementId.Size = new Size(122, 25);
            textBoxVLanManagementId.TabIndex = 8;
            textBoxVLanManagementId.Text = "?";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label15.Location = new Point(101, 608);
            label15.Name = "label15";
            label15.Size = new Size(58, 18);
            label15.TabIndex = 7;
            label15.Text = "VLAN ID";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label14.Location = new Point(19, 608);
            label14.Name = "label14";
            label14.Size = new Size(76, 18);
            label14.TabIndex = 6;
            label14.Text = "管理用VLAN";
            // 
            // groupBoxWireless
            // 
            groupBoxWireless.Controls.Add(gridView);
            groupBoxWireless.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBoxWireless.Location = new Point(14, 328);
            groupBoxWireless.Margin = new Padding(3, 4, 3, 4);
            groupBoxWireless.Name = "groupBoxWireless";
            groupBoxWireless.Padding = new Padding(3, 4, 3, 4);
            groupBoxWireless.Size = new Size(569, 269);
            groupBoxWireless.TabIndex = 5;
            groupBoxWireless.TabStop = false;
            groupBoxWireless.Text = "無線LAN";
            // 
            // gridView
            // 
            gridView.AllowUserToAddRows = false;
            gridView.AllowUserToDeleteRows = false;
            gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridView.Columns.AddRange(new DataGridViewColumn[] { ColumnSSID, ColumnVlanMode, ColumnVlanId });
            gridView.Location = new Point(6, 25);
            gridView.Name = "gridView";
            gridView.RowHeadersVisible = false;
            gridView.RowTemplate.Height = 21;
            gridView.Size = new Size(554, 237);
            gridView.TabIndex = 0;
            // 
            // ColumnSSID
            // 
            ColumnSSID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ColumnSSID.HeaderText = "SSID";
            ColumnSSID.Name = "ColumnSSID";
            ColumnSSID.ReadOnly = true;
            ColumnSSID.Resizable = DataGridViewTriState.False;
            ColumnSSID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnVlanMode
            // 
            ColumnVlanMode.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            ColumnVlanMode.HeaderText = "VLANモード";
            ColumnVlanMode.Name = "ColumnVlanMode";
            ColumnVlanMode.ReadOnly = true;
            ColumnVlanMode.Resizable = DataGridViewTriState.False;
            ColumnVlanMode.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnVlanMode.Width = 82;
            // 
            // ColumnVlanId
            // 
            ColumnVlanId.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            ColumnVlanId.HeaderText = "VLAN ID";
            ColumnVlanId.Name = "ColumnVlanId";
            ColumnVlanId.Resizable = DataGridViewTriState.False;
            ColumnVlanId.SortMode = DataGridViewColumnSortMode.NotSortable;
            ColumnVlanId.Width = 64;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(textBoxVLanIdPse);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(comboVLanModePSE);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(textBoxVLanIdPd);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(comboVLanModePD);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            groupBox1.Location = new Point(14, 202);
            groupBox1.Margin = new Padding(3, 4, 3, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(3, 4, 3, 4);
            groupBox1.Size = new Size(569, 118);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "有線LAN";
            // 
            // textBoxVLanIdPse
            // 
            textBoxVLanIdPse.Location = new Point(434, 67);
            textBoxVLanIdPse.Margin = new Padding(3, 4, 3, 4);
            textBoxVLanIdPse.Name = "textBoxVLanIdPse";
            textBoxVLanIdPse.Size = new Size(122, 25);
            textBoxVLanIdPse.TabIndex = 9;
            textBoxVLanIdPse.Text = "?";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(367, 70);
            label7.Name = "label7";
            label7.Size = new Size(58, 18);
            label7.TabIndex = 8;
            label7.Text = "VLAN ID";
            // 
            // comboVLanModePSE
            // 
            comboVLanModePSE.DropDownStyle = ComboBoxStyle.DropDownList;
            comboVLanModePSE.FormattingEnabled = true;
            comboVLanModePSE.Location = new Point(217, 67);
            comboVLanModePSE.Margin = new Padding(3, 4, 3, 4);
            comboVLanModePSE.Name = "comboVLanModePSE";
            comboVLanModePSE.Size = new Size(132, 26);
            comboVLanModePSE.TabIndex = 7;
            comboVLanModePSE.SelectedValueChanged += this.comboVLanModePSE_SelectedValueChanged;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(120, 70);
            label6.Name = "label6";
            label6.Size = new Size(76, 18);
            label6.TabIndex = 6;
            label6.Text = "VLANモード";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 70);
            label5.Name = "label5";
            label5.Size = new Size(114, 18);
            label5.TabIndex = 5;
            label5.Text = "有線ポート（PSE）";
            // 
            // textBoxVLanIdPd
            // 
            textBoxVLanIdPd.Location = new Point(434, 24);
            textBoxVLanIdPd.Margin = new Padding(3, 4, 3, 4);
            textBoxVLanIdPd.Name = "textBoxVLanIdPd";
            textBoxVLanIdPd.Size = new Size(122, 25);
            textBoxVLanIdPd.TabIndex = 4;
            textBoxVLanIdPd.Text = "?";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(367, 27);
            label4.Name = "label4";
            label4.Size = new Size(58, 18);
            label4.TabIndex = 3;
            label4.Text = "VLAN ID";
            // 
            // comboVLanModePD
            // 
            comboVLanModePD.DropDownStyle = ComboBoxStyle.DropDownList;
            comboVLanModePD.FormattingEnabled = true;
            comboVLanModePD.Location = new Point(217, 24);
            comboVLanModePD.Margin = new Padding(3, 4, 3, 4);
            comboVLanModePD.Name = "comboVLanModePD";
            comboVLanModePD.Size = new Size(132, 26);
            comboVLanModePD.TabIndex = 2;
            comboVLanModePD.SelectedValueChanged += this.comboVLanModePD_SelectedValueChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(120, 27);
            label3.Name = "label3";
            label3.Size = new Size(76, 18);
            label3.TabIndex = 1;
            label3.Text = "VLANモード";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(6, 27);
            label2.Name = "label2";
            label2.Size = new Size(108, 18);
            label2.TabIndex = 0;
            label2.Text = "有線ポート（PD）";
            // 
            // listViewAP
            // 
            listViewAP.Font = new Font("メイリオ", 9F);
            listViewAP.Location = new Point(13, 34);
            listViewAP.Margin = new Padding(3, 4, 3, 4);
            listViewAP.Name = "listViewAP";
            listViewAP.Size = new Size(569, 160);
            listViewAP.TabIndex = 3;
            listViewAP.UseCompatibleStateImageBehavior = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            label1.Location = new Point(10, 9);
            label1.Name = "label1";
            label1.Size = new Size(112, 18);
            label1.TabIndex = 2;
            label1.Text = "VLAN設定対象一覧";
            // 
            // labelNotice
            // 
            labelNotice.AutoSize = true;
            labelNotice.BackColor = SystemColors.ControlLight;
            labelNotice.Font = new Font("メイリオ", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
            labelNotice.Location = new Point(38, 8);
            labelNotice.Name = "labelNotice";
            labelNotice.Size = new Size(513, 24);
            labelNotice.TabIndex = 2;
            labelNotice.Text = "※設定変更後、対象APと通信が出来ない状態になる場合があります。";
            // 
            // FormVLan
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(596, 681);
            Controls.Add(labelNotice);
            Controls.Add(panel1);
            Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormVLan";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "VLAN";
            Shown += this.FormVLan_Shown;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBoxWireless.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridView).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxVLanManagementId;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBoxWireless;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxVLanIdPse;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboVLanModePSE;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxVLanIdPd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboVLanModePD;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridView gridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSSID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVlanMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVlanId;
        private System.Windows.Forms.Label labelNotice;
    }
}
