namespace APManagerApplication
{
    partial class FormMultiSsidSetting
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
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMultiSsidSetting));
            this.labelSsidList = new System.Windows.Forms.Label();
            this.treeSsidList = new System.Windows.Forms.TreeView();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.listSsidDetail = new System.Windows.Forms.ListView();
            this.columnName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnValue = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.labelSsidDetail = new System.Windows.Forms.Label();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAction = new System.Windows.Forms.Button();
            this.labelNotice = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSsidList
            // 
            this.labelSsidList.AutoSize = true;
            this.labelSsidList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSsidList.Location = new System.Drawing.Point(12, 89);
            this.labelSsidList.Name = "labelSsidList";
            this.labelSsidList.Size = new System.Drawing.Size(62, 18);
            this.labelSsidList.TabIndex = 1;
            this.labelSsidList.Text = "SSID一覧";
            // 
            // treeSsidList
            // 
            this.treeSsidList.Location = new System.Drawing.Point(15, 110);
            this.treeSsidList.Name = "treeSsidList";
            this.treeSsidList.Size = new System.Drawing.Size(237, 312);
            this.treeSsidList.TabIndex = 2;
            this.treeSsidList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeSsidList_AfterSelect);
            this.treeSsidList.DoubleClick += new System.EventHandler(this.treeSsidList_DoubleClick);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(15, 434);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(75, 33);
            this.buttonNew.TabIndex = 5;
            this.buttonNew.Text = "追加";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new System.Drawing.Point(96, 434);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(75, 33);
            this.buttonEdit.TabIndex = 6;
            this.buttonEdit.Text = "編集";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(518, 434);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 33);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // listSsidDetail
            // 
            this.listSsidDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnValue});
            this.listSsidDetail.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listSsidDetail.FullRowSelect = true;
            this.listSsidDetail.GridLines = true;
            this.listSsidDetail.Location = new System.Drawing.Point(265, 110);
            this.listSsidDetail.MultiSelect = false;
            this.listSsidDetail.Name = "listSsidDetail";
            this.listSsidDetail.Size = new System.Drawing.Size(328, 312);
            this.listSsidDetail.TabIndex = 4;
            this.listSsidDetail.UseCompatibleStateImageBehavior = false;
            this.listSsidDetail.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "項目";
            this.columnName.Width = 120;
            // 
            // columnValue
            // 
            this.columnValue.Text = "値";
            this.columnValue.Width = 170;
            // 
            // labelSsidDetail
            // 
            this.labelSsidDetail.AutoSize = true;
            this.labelSsidDetail.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSsidDetail.Location = new System.Drawing.Point(262, 89);
            this.labelSsidDetail.Name = "labelSsidDetail";
            this.labelSsidDetail.Size = new System.Drawing.Size(86, 18);
            this.labelSsidDetail.TabIndex = 3;
            this.labelSsidDetail.Text = "SSID設定内容";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(177, 434);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 33);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "削除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAction
            // 
            this.buttonAction.Location = new System.Drawing.Point(437, 434);
            this.buttonAction.Name = "buttonAction";
            this.buttonAction.Size = new System.Drawing.Size(75, 33);
            this.buttonAction.TabIndex = 8;
            this.buttonAction.Text = "OK";
            this.buttonAction.UseVisualStyleBackColor = true;
            this.buttonAction.Click += new System.EventHandler(this.buttonAction_Click);
            // 
            // labelNotice
            // 
            this.labelNotice.AutoSize = true;
            this.labelNotice.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labelNotice.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelNotice.Location = new System.Drawing.Point(12, 9);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(571, 69);
            this.labelNotice.TabIndex = 10;
            this.labelNotice.Text = "SNMP設定がv3/暗号化有りの時は、設定済みのWEPキーやPSKが表示されます。\r\nSNMP設定がv1/V2cまたはv3" +
    "/暗号化無しの時は、表示されません。\r\nWEPキーやPSKは再設定する必要があります。";
            // 
            // FormMultiSsidSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(610, 478);
            this.Controls.Add(this.labelNotice);
            this.Controls.Add(this.buttonAction);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.labelSsidDetail);
            this.Controls.Add(this.listSsidDetail);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.treeSsidList);
            this.Controls.Add(this.labelSsidList);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMultiSsidSetting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "マルチSSID編集";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelSsidList;
        private System.Windows.Forms.TreeView treeSsidList;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ListView listSsidDetail;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnValue;
        private System.Windows.Forms.Label labelSsidDetail;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonAction;
        private System.Windows.Forms.Label labelNotice;
    }
}
