namespace APManagerApplication
{
    partial class FormLanDhcpSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLanDhcpSetting));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelAPList = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.columnHeaderAP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIP = new System.Windows.Forms.ColumnHeader();
            this.textBoxDHCPStartingIP = new System.Windows.Forms.TextBox();
            this.textBoxDHCPEndingIP = new System.Windows.Forms.TextBox();
            this.labelDhcpStartIp = new System.Windows.Forms.Label();
            this.labelDhcpEndIp = new System.Windows.Forms.Label();
            this.textBoxDHCPLeaseTime = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewClient = new System.Windows.Forms.ListView();
            this.columnHeaderIPAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMACAddress = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDHCPLeaseTime = new System.Windows.Forms.ColumnHeader();
            this.labelDHCPServer = new System.Windows.Forms.Label();
            this.comboBoxDHCPServer = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(370, 480);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 26);
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(279, 480);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 11;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPList.Location = new System.Drawing.Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new System.Drawing.Size(276, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "LAN側IPアドレス DHCPサーバー設定対象AP選択";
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
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new System.Drawing.Point(12, 32);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(443, 133);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            this.listViewAP.SelectedIndexChanged += new System.EventHandler(this.listViewAP_SelectedIndexChanged);
            // 
            // columnHeaderAP
            // 
            this.columnHeaderAP.Text = "設定対象AP";
            this.columnHeaderAP.Width = 75;
            // 
            // columnHeaderIP
            // 
            this.columnHeaderIP.Text = "IPアドレス";
            this.columnHeaderIP.Width = 310;
            // 
            // textBoxDHCPStartingIP
            // 
            this.textBoxDHCPStartingIP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxDHCPStartingIP.Location = new System.Drawing.Point(198, 208);
            this.textBoxDHCPStartingIP.Name = "textBoxDHCPStartingIP";
            this.textBoxDHCPStartingIP.Size = new System.Drawing.Size(257, 25);
            this.textBoxDHCPStartingIP.TabIndex = 5;
            // 
            // textBoxDHCPEndingIP
            // 
            this.textBoxDHCPEndingIP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxDHCPEndingIP.Location = new System.Drawing.Point(198, 239);
            this.textBoxDHCPEndingIP.Name = "textBoxDHCPEndingIP";
            this.textBoxDHCPEndingIP.Size = new System.Drawing.Size(257, 25);
            this.textBoxDHCPEndingIP.TabIndex = 7;
            // 
            // labelDhcpStartIp
            // 
            this.labelDhcpStartIp.AutoSize = true;
            this.labelDhcpStartIp.Location = new System.Drawing.Point(12, 211);
            this.labelDhcpStartIp.Name = "labelDhcpStartIp";
            this.labelDhcpStartIp.Size = new System.Drawing.Size(129, 18);
            this.labelDhcpStartIp.TabIndex = 4;
            this.labelDhcpStartIp.Text = "DHCP 開始IPアドレス";
            this.labelDhcpStartIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDhcpEndIp
            // 
            this.labelDhcpEndIp.AutoSize = true;
            this.labelDhcpEndIp.Location = new System.Drawing.Point(12, 242);
            this.labelDhcpEndIp.Name = "labelDhcpEndIp";
            this.labelDhcpEndIp.Size = new System.Drawing.Size(129, 18);
            this.labelDhcpEndIp.TabIndex = 6;
            this.labelDhcpEndIp.Text = "DHCP 終了IPアドレス";
            this.labelDhcpEndIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDHCPLeaseTime
            // 
            this.textBoxDHCPLeaseTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxDHCPLeaseTime.Location = new System.Drawing.Point(198, 270);
            this.textBoxDHCPLeaseTime.Name = "textBoxDHCPLeaseTime";
            this.textBoxDHCPLeaseTime.Size = new System.Drawing.Size(257, 25);
            this.textBoxDHCPLeaseTime.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 273);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 18);
            this.label2.TabIndex = 8;
            this.label2.Text = "DHCPリース時間";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewClient);
            this.groupBox2.Location = new System.Drawing.Point(12, 304);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(443, 170);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "接続端末";
            // 
            // listViewClient
            // 
            this.listViewClient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIPAddress,
            this.columnHeaderMACAddress,
            this.columnHeaderDHCPLeaseTime});
            this.listViewClient.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewClient.FullRowSelect = true;
            this.listViewClient.GridLines = true;
            this.listViewClient.HideSelection = false;
            this.listViewClient.Location = new System.Drawing.Point(20, 24);
            this.listViewClient.MultiSelect = false;
            this.listViewClient.Name = "listViewClient";
            this.listViewClient.Size = new System.Drawing.Size(403, 133);
            this.listViewClient.TabIndex = 0;
            this.listViewClient.UseCompatibleStateImageBehavior = false;
            this.listViewClient.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderIPAddress
            // 
            this.columnHeaderIPAddress.Text = "IPアドレス";
            this.columnHeaderIPAddress.Width = 72;
            // 
            // columnHeaderMACAddress
            // 
            this.columnHeaderMACAddress.Text = "MACアドレス";
            this.columnHeaderMACAddress.Width = 86;
            // 
            // columnHeaderDHCPLeaseTime
            // 
            this.columnHeaderDHCPLeaseTime.Text = "リース残り時間（秒）";
            this.columnHeaderDHCPLeaseTime.Width = 224;
            // 
            // labelDHCPServer
            // 
            this.labelDHCPServer.AutoSize = true;
            this.labelDHCPServer.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDHCPServer.Location = new System.Drawing.Point(12, 180);
            this.labelDHCPServer.Name = "labelDHCPServer";
            this.labelDHCPServer.Size = new System.Drawing.Size(89, 18);
            this.labelDHCPServer.TabIndex = 2;
            this.labelDHCPServer.Text = "DHCPサーバー";
            // 
            // comboBoxDHCPServer
            // 
            this.comboBoxDHCPServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDHCPServer.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxDHCPServer.FormattingEnabled = true;
            this.comboBoxDHCPServer.Items.AddRange(new object[] {
            "無効",
            "有効"});
            this.comboBoxDHCPServer.Location = new System.Drawing.Point(198, 176);
            this.comboBoxDHCPServer.Name = "comboBoxDHCPServer";
            this.comboBoxDHCPServer.Size = new System.Drawing.Size(257, 26);
            this.comboBoxDHCPServer.TabIndex = 3;
            this.comboBoxDHCPServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxDHCPServer_SelectedIndexChanged);
            // 
            // FormLanDhcpSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(471, 516);
            this.Controls.Add(this.labelDHCPServer);
            this.Controls.Add(this.comboBoxDHCPServer);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelDhcpEndIp);
            this.Controls.Add(this.labelDhcpStartIp);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxDHCPLeaseTime);
            this.Controls.Add(this.textBoxDHCPEndingIP);
            this.Controls.Add(this.textBoxDHCPStartingIP);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLanDhcpSetting";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LAN側IPアドレス DHCPサーバー設定";
            this.Shown += new System.EventHandler(this.FormLanDhcpSetting_Shown);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelAPList;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.ColumnHeader columnHeaderAP;
        private System.Windows.Forms.ColumnHeader columnHeaderIP;
        private System.Windows.Forms.TextBox textBoxDHCPStartingIP;
        private System.Windows.Forms.TextBox textBoxDHCPEndingIP;
        private System.Windows.Forms.Label labelDhcpStartIp;
        private System.Windows.Forms.Label labelDhcpEndIp;
        private System.Windows.Forms.TextBox textBoxDHCPLeaseTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView listViewClient;
        private System.Windows.Forms.ColumnHeader columnHeaderIPAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderMACAddress;
        private System.Windows.Forms.ColumnHeader columnHeaderDHCPLeaseTime;
        private System.Windows.Forms.Label labelDHCPServer;
        private System.Windows.Forms.ComboBox comboBoxDHCPServer;
    }
}
