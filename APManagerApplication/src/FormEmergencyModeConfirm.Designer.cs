namespace APManagerApplication {
    partial class FormEmergencyModeConfirm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEmergencyModeConfirm));
            this.labelInfo = new System.Windows.Forms.Label();
            this.labelDetail = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelAPList = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.listViewValue = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.labelSettingDetail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 296);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(412, 18);
            this.labelInfo.TabIndex = 4;
            // 
            // labelDetail
            // 
            this.labelDetail.Location = new System.Drawing.Point(12, 322);
            this.labelDetail.Name = "labelDetail";
            this.labelDetail.Size = new System.Drawing.Size(412, 104);
            this.labelDetail.TabIndex = 5;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(327, 436);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(98, 29);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "キャンセル";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(98, 436);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(223, 29);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPList.Location = new System.Drawing.Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new System.Drawing.Size(71, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "設定対象AP";
            // 
            // listViewAP
            // 
            this.listViewAP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewAP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new System.Drawing.Point(12, 32);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(412, 109);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "対象AP一覧";
            this.columnHeader1.Width = 361;
            // 
            // listViewValue
            // 
            this.listViewValue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.listViewValue.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewValue.FullRowSelect = true;
            this.listViewValue.HideSelection = false;
            this.listViewValue.Location = new System.Drawing.Point(12, 171);
            this.listViewValue.MultiSelect = false;
            this.listViewValue.Name = "listViewValue";
            this.listViewValue.Size = new System.Drawing.Size(412, 109);
            this.listViewValue.TabIndex = 3;
            this.listViewValue.UseCompatibleStateImageBehavior = false;
            this.listViewValue.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "項目";
            this.columnHeader2.Width = 217;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "設定値";
            // 
            // labelSettingDetail
            // 
            this.labelSettingDetail.AutoSize = true;
            this.labelSettingDetail.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSettingDetail.Location = new System.Drawing.Point(12, 150);
            this.labelSettingDetail.Name = "labelSettingDetail";
            this.labelSettingDetail.Size = new System.Drawing.Size(92, 18);
            this.labelSettingDetail.TabIndex = 2;
            this.labelSettingDetail.Text = "設定内容の確認";
            // 
            // FormEmergencyModeConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(437, 475);
            this.Controls.Add(this.listViewValue);
            this.Controls.Add(this.labelSettingDetail);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelDetail);
            this.Controls.Add(this.labelInfo);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEmergencyModeConfirm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "災害用統一SSID";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelDetail;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelAPList;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView listViewValue;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Label labelSettingDetail;
    }
}
