namespace APManagerApplication
{
    partial class FormWAN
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWAN));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelAPList = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.columnHeaderAP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeaderIP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.checkBoxUPnPEnable = new System.Windows.Forms.CheckBox();
            this.labelEnable = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.checkBoxPingResponseFromWANEnable = new System.Windows.Forms.CheckBox();
            this.labelUpdatePassword = new System.Windows.Forms.Label();
            this.labelUpdateUserID = new System.Windows.Forms.Label();
            this.labelAssignedIPv4Addr = new System.Windows.Forms.Label();
            this.labelInterfaceID = new System.Windows.Forms.Label();
            this.labelIPv6TunnelBRAddr = new System.Windows.Forms.Label();
            this.textBoxUpdatePassword = new System.Windows.Forms.TextBox();
            this.textBoxUpdateUserID = new System.Windows.Forms.TextBox();
            this.textBoxAssignedIPv4Addr = new System.Windows.Forms.TextBox();
            this.textBoxInterfaceID = new System.Windows.Forms.TextBox();
            this.textBoxIPv6TunnelBRAddr = new System.Windows.Forms.TextBox();
            this.panelIPv6 = new System.Windows.Forms.Panel();
            this.panelIPv4IPv6Auto = new System.Windows.Forms.Panel();
            this.labelCurrentWANType = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.checkBoxDNSRebindingProtection = new System.Windows.Forms.CheckBox();
            this.label21 = new System.Windows.Forms.Label();
            this.panelIPv4 = new System.Windows.Forms.Panel();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.radioButtonDNSServerAddressManual = new System.Windows.Forms.RadioButton();
            this.radioButtonDNSServerAddressAutomatic = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxMacAddressCopy = new System.Windows.Forms.TextBox();
            this.textBoxDNS2 = new System.Windows.Forms.TextBox();
            this.textBoxDNS1 = new System.Windows.Forms.TextBox();
            this.textBoxMTUSize = new System.Windows.Forms.TextBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.textBoxDefaultGateway = new System.Windows.Forms.TextBox();
            this.textBoxSubnetMask = new System.Windows.Forms.TextBox();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.comboBoxWANType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelIPv6PathThrough = new System.Windows.Forms.Panel();
            this.checkBoxHWNATEnable = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.checkBoxIPv6PathThroughEnable = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.panelIPv4IPv6Others = new System.Windows.Forms.Panel();
            this.panelHWNAT = new System.Windows.Forms.Panel();
            this.panelMacAddressCopy = new System.Windows.Forms.Panel();
            this.panelIPv6.SuspendLayout();
            this.panelIPv4IPv6Auto.SuspendLayout();
            this.panelIPv4.SuspendLayout();
            this.panelIPv6PathThrough.SuspendLayout();
            this.panelIPv4IPv6Others.SuspendLayout();
            this.panelHWNAT.SuspendLayout();
            this.panelMacAddressCopy.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(761, 564);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 26);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(670, 564);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 10;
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
            this.labelAPList.Size = new System.Drawing.Size(124, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "WAN設定対象AP選択";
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
            this.listViewAP.Size = new System.Drawing.Size(834, 133);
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
            // checkBoxUPnPEnable
            // 
            this.checkBoxUPnPEnable.AutoSize = true;
            this.checkBoxUPnPEnable.Location = new System.Drawing.Point(301, 4);
            this.checkBoxUPnPEnable.Name = "checkBoxUPnPEnable";
            this.checkBoxUPnPEnable.Size = new System.Drawing.Size(51, 22);
            this.checkBoxUPnPEnable.TabIndex = 1;
            this.checkBoxUPnPEnable.Text = "有効";
            this.checkBoxUPnPEnable.UseVisualStyleBackColor = true;
            // 
            // labelEnable
            // 
            this.labelEnable.AutoSize = true;
            this.labelEnable.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEnable.Location = new System.Drawing.Point(6, 5);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new System.Drawing.Size(38, 18);
            this.labelEnable.TabIndex = 0;
            this.labelEnable.Text = "UPnP";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(6, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(181, 18);
            this.label13.TabIndex = 3;
            this.label13.Text = "WAN側からのpingに対する応答";
            // 
            // checkBoxPingResponseFromWANEnable
            // 
            this.checkBoxPingResponseFromWANEnable.AutoSize = true;
            this.checkBoxPingResponseFromWANEnable.Location = new System.Drawing.Point(301, 66);
            this.checkBoxPingResponseFromWANEnable.Name = "checkBoxPingResponseFromWANEnable";
            this.checkBoxPingResponseFromWANEnable.Size = new System.Drawing.Size(51, 22);
            this.checkBoxPingResponseFromWANEnable.TabIndex = 4;
            this.checkBoxPingResponseFromWANEnable.Text = "有効";
            this.checkBoxPingResponseFromWANEnable.UseVisualStyleBackColor = true;
            // 
            // labelUpdatePassword
            // 
            this.labelUpdatePassword.AutoSize = true;
            this.labelUpdatePassword.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelUpdatePassword.Location = new System.Drawing.Point(6, 134);
            this.labelUpdatePassword.Name = "labelUpdatePassword";
            this.labelUpdatePassword.Size = new System.Drawing.Size(188, 18);
            this.labelUpdatePassword.TabIndex = 8;
            this.labelUpdatePassword.Text = "アップデートサーバーパスワード";
            // 
            // labelUpdateUserID
            // 
            this.labelUpdateUserID.AutoSize = true;
            this.labelUpdateUserID.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelUpdateUserID.Location = new System.Drawing.Point(6, 103);
            this.labelUpdateUserID.Name = "labelUpdateUserID";
            this.labelUpdateUserID.Size = new System.Drawing.Size(190, 18);
            this.labelUpdateUserID.TabIndex = 6;
            this.labelUpdateUserID.Text = "アップデートサーバーユーザーID";
            // 
            // labelAssignedIPv4Addr
            // 
            this.labelAssignedIPv4Addr.AutoSize = true;
            this.labelAssignedIPv4Addr.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAssignedIPv4Addr.Location = new System.Drawing.Point(6, 72);
            this.labelAssignedIPv4Addr.Name = "labelAssignedIPv4Addr";
            this.labelAssignedIPv4Addr.Size = new System.Drawing.Size(142, 18);
            this.labelAssignedIPv4Addr.TabIndex = 4;
            this.labelAssignedIPv4Addr.Text = "グローバルIPv4アドレス";
            // 
            // labelInterfaceID
            // 
            this.labelInterfaceID.AutoSize = true;
            this.labelInterfaceID.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelInterfaceID.Location = new System.Drawing.Point(6, 41);
            this.labelInterfaceID.Name = "labelInterfaceID";
            this.labelInterfaceID.Size = new System.Drawing.Size(79, 18);
            this.labelInterfaceID.TabIndex = 2;
            this.labelInterfaceID.Text = "Interface ID";
            // 
            // labelIPv6TunnelBRAddr
            // 
            this.labelIPv6TunnelBRAddr.AutoSize = true;
            this.labelIPv6TunnelBRAddr.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelIPv6TunnelBRAddr.Location = new System.Drawing.Point(6, 10);
            this.labelIPv6TunnelBRAddr.Name = "labelIPv6TunnelBRAddr";
            this.labelIPv6TunnelBRAddr.Size = new System.Drawing.Size(154, 18);
            this.labelIPv6TunnelBRAddr.TabIndex = 0;
            this.labelIPv6TunnelBRAddr.Text = "トンネル終端IPv6アドレス";
            // 
            // textBoxUpdatePassword
            // 
            this.textBoxUpdatePassword.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxUpdatePassword.Location = new System.Drawing.Point(199, 130);
            this.textBoxUpdatePassword.MaxLength = 57;
            this.textBoxUpdatePassword.Name = "textBoxUpdatePassword";
            this.textBoxUpdatePassword.Size = new System.Drawing.Size(276, 25);
            this.textBoxUpdatePassword.TabIndex = 9;
            // 
            // textBoxUpdateUserID
            // 
            this.textBoxUpdateUserID.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxUpdateUserID.Location = new System.Drawing.Point(199, 99);
            this.textBoxUpdateUserID.MaxLength = 57;
            this.textBoxUpdateUserID.Name = "textBoxUpdateUserID";
            this.textBoxUpdateUserID.Size = new System.Drawing.Size(276, 25);
            this.textBoxUpdateUserID.TabIndex = 7;
            // 
            // textBoxAssignedIPv4Addr
            // 
            this.textBoxAssignedIPv4Addr.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxAssignedIPv4Addr.Location = new System.Drawing.Point(199, 68);
            this.textBoxAssignedIPv4Addr.Name = "textBoxAssignedIPv4Addr";
            this.textBoxAssignedIPv4Addr.Size = new System.Drawing.Size(276, 25);
            this.textBoxAssignedIPv4Addr.TabIndex = 5;
            // 
            // textBoxInterfaceID
            // 
            this.textBoxInterfaceID.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxInterfaceID.Location = new System.Drawing.Point(199, 37);
            this.textBoxInterfaceID.Name = "textBoxInterfaceID";
            this.textBoxInterfaceID.Size = new System.Drawing.Size(276, 25);
            this.textBoxInterfaceID.TabIndex = 3;
            // 
            // textBoxIPv6TunnelBRAddr
            // 
            this.textBoxIPv6TunnelBRAddr.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxIPv6TunnelBRAddr.Location = new System.Drawing.Point(199, 6);
            this.textBoxIPv6TunnelBRAddr.Name = "textBoxIPv6TunnelBRAddr";
            this.textBoxIPv6TunnelBRAddr.Size = new System.Drawing.Size(276, 25);
            this.textBoxIPv6TunnelBRAddr.TabIndex = 1;
            // 
            // panelIPv6
            // 
            this.panelIPv6.Controls.Add(this.textBoxIPv6TunnelBRAddr);
            this.panelIPv6.Controls.Add(this.labelUpdatePassword);
            this.panelIPv6.Controls.Add(this.textBoxInterfaceID);
            this.panelIPv6.Controls.Add(this.labelUpdateUserID);
            this.panelIPv6.Controls.Add(this.textBoxAssignedIPv4Addr);
            this.panelIPv6.Controls.Add(this.labelAssignedIPv4Addr);
            this.panelIPv6.Controls.Add(this.textBoxUpdateUserID);
            this.panelIPv6.Controls.Add(this.labelInterfaceID);
            this.panelIPv6.Controls.Add(this.textBoxUpdatePassword);
            this.panelIPv6.Controls.Add(this.labelIPv6TunnelBRAddr);
            this.panelIPv6.Location = new System.Drawing.Point(371, 208);
            this.panelIPv6.Name = "panelIPv6";
            this.panelIPv6.Size = new System.Drawing.Size(483, 162);
            this.panelIPv6.TabIndex = 6;
            // 
            // panelIPv4IPv6Auto
            // 
            this.panelIPv4IPv6Auto.Controls.Add(this.labelCurrentWANType);
            this.panelIPv4IPv6Auto.Controls.Add(this.label24);
            this.panelIPv4IPv6Auto.Location = new System.Drawing.Point(12, 208);
            this.panelIPv4IPv6Auto.Name = "panelIPv4IPv6Auto";
            this.panelIPv4IPv6Auto.Size = new System.Drawing.Size(353, 33);
            this.panelIPv4IPv6Auto.TabIndex = 4;
            // 
            // labelCurrentWANType
            // 
            this.labelCurrentWANType.AutoSize = true;
            this.labelCurrentWANType.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCurrentWANType.Location = new System.Drawing.Point(143, 8);
            this.labelCurrentWANType.Name = "labelCurrentWANType";
            this.labelCurrentWANType.Size = new System.Drawing.Size(23, 18);
            this.labelCurrentWANType.TabIndex = 1;
            this.labelCurrentWANType.Text = "---";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label24.Location = new System.Drawing.Point(5, 8);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(104, 18);
            this.label24.TabIndex = 0;
            this.label24.Text = "現在の接続タイプ";
            // 
            // checkBoxDNSRebindingProtection
            // 
            this.checkBoxDNSRebindingProtection.AutoSize = true;
            this.checkBoxDNSRebindingProtection.Location = new System.Drawing.Point(672, 527);
            this.checkBoxDNSRebindingProtection.Name = "checkBoxDNSRebindingProtection";
            this.checkBoxDNSRebindingProtection.Size = new System.Drawing.Size(51, 22);
            this.checkBoxDNSRebindingProtection.TabIndex = 9;
            this.checkBoxDNSRebindingProtection.Text = "有効";
            this.checkBoxDNSRebindingProtection.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label21.Location = new System.Drawing.Point(377, 531);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(218, 18);
            this.label21.TabIndex = 8;
            this.label21.Text = "DNS リバインディングプロテクション";
            // 
            // panelIPv4
            // 
            this.panelIPv4.Controls.Add(this.panelMacAddressCopy);
            this.panelIPv4.Controls.Add(this.radioButtonDNSServerAddressManual);
            this.panelIPv4.Controls.Add(this.radioButtonDNSServerAddressAutomatic);
            this.panelIPv4.Controls.Add(this.label8);
            this.panelIPv4.Controls.Add(this.label10);
            this.panelIPv4.Controls.Add(this.label9);
            this.panelIPv4.Controls.Add(this.label7);
            this.panelIPv4.Controls.Add(this.label6);
            this.panelIPv4.Controls.Add(this.label5);
            this.panelIPv4.Controls.Add(this.label4);
            this.panelIPv4.Controls.Add(this.label3);
            this.panelIPv4.Controls.Add(this.label2);
            this.panelIPv4.Controls.Add(this.textBoxDNS2);
            this.panelIPv4.Controls.Add(this.textBoxDNS1);
            this.panelIPv4.Controls.Add(this.textBoxMTUSize);
            this.panelIPv4.Controls.Add(this.textBoxPassword);
            this.panelIPv4.Controls.Add(this.textBoxUsername);
            this.panelIPv4.Controls.Add(this.textBoxDefaultGateway);
            this.panelIPv4.Controls.Add(this.textBoxSubnetMask);
            this.panelIPv4.Controls.Add(this.textBoxIPAddress);
            this.panelIPv4.Location = new System.Drawing.Point(12, 241);
            this.panelIPv4.Name = "panelIPv4";
            this.panelIPv4.Size = new System.Drawing.Size(353, 315);
            this.panelIPv4.TabIndex = 5;
            // 
            // buttonCopy
            // 
            this.buttonCopy.Location = new System.Drawing.Point(280, 4);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(65, 25);
            this.buttonCopy.TabIndex = 2;
            this.buttonCopy.Text = "コピー";
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // radioButtonDNSServerAddressManual
            // 
            this.radioButtonDNSServerAddressManual.AutoSize = true;
            this.radioButtonDNSServerAddressManual.Location = new System.Drawing.Point(253, 195);
            this.radioButtonDNSServerAddressManual.Name = "radioButtonDNSServerAddressManual";
            this.radioButtonDNSServerAddressManual.Size = new System.Drawing.Size(50, 22);
            this.radioButtonDNSServerAddressManual.TabIndex = 14;
            this.radioButtonDNSServerAddressManual.Text = "手動";
            this.radioButtonDNSServerAddressManual.UseVisualStyleBackColor = true;
            this.radioButtonDNSServerAddressManual.CheckedChanged += new System.EventHandler(this.radioButtonDNSServerAddress_CheckedChanged);
            // 
            // radioButtonDNSServerAddressAutomatic
            // 
            this.radioButtonDNSServerAddressAutomatic.AutoSize = true;
            this.radioButtonDNSServerAddressAutomatic.Checked = true;
            this.radioButtonDNSServerAddressAutomatic.Location = new System.Drawing.Point(146, 195);
            this.radioButtonDNSServerAddressAutomatic.Name = "radioButtonDNSServerAddressAutomatic";
            this.radioButtonDNSServerAddressAutomatic.Size = new System.Drawing.Size(74, 22);
            this.radioButtonDNSServerAddressAutomatic.TabIndex = 13;
            this.radioButtonDNSServerAddressAutomatic.TabStop = true;
            this.radioButtonDNSServerAddressAutomatic.Text = "自動取得";
            this.radioButtonDNSServerAddressAutomatic.UseVisualStyleBackColor = true;
            this.radioButtonDNSServerAddressAutomatic.CheckedChanged += new System.EventHandler(this.radioButtonDNSServerAddress_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(5, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 18);
            this.label8.TabIndex = 12;
            this.label8.Text = "DNSサーバーアドレス";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label11.Location = new System.Drawing.Point(5, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 18);
            this.label11.TabIndex = 0;
            this.label11.Text = "MACアドレスコピー";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(5, 258);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 18);
            this.label10.TabIndex = 17;
            this.label10.Text = "DNS2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label9.Location = new System.Drawing.Point(5, 228);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 18);
            this.label9.TabIndex = 15;
            this.label9.Text = "DNS1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(5, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 18);
            this.label7.TabIndex = 10;
            this.label7.Text = "MTUサイズ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(5, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 18);
            this.label6.TabIndex = 8;
            this.label6.Text = "パスワード";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(5, 102);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 18);
            this.label5.TabIndex = 6;
            this.label5.Text = "ユーザー名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(5, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "デフォルトゲートウェイ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(5, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "サブネットマスク";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(5, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "IPアドレス";
            // 
            // textBoxMacAddressCopy
            // 
            this.textBoxMacAddressCopy.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxMacAddressCopy.Location = new System.Drawing.Point(146, 4);
            this.textBoxMacAddressCopy.Name = "textBoxMacAddressCopy";
            this.textBoxMacAddressCopy.Size = new System.Drawing.Size(130, 25);
            this.textBoxMacAddressCopy.TabIndex = 1;
            // 
            // textBoxDNS2
            // 
            this.textBoxDNS2.Enabled = false;
            this.textBoxDNS2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxDNS2.Location = new System.Drawing.Point(146, 253);
            this.textBoxDNS2.Name = "textBoxDNS2";
            this.textBoxDNS2.Size = new System.Drawing.Size(199, 25);
            this.textBoxDNS2.TabIndex = 18;
            // 
            // textBoxDNS1
            // 
            this.textBoxDNS1.Enabled = false;
            this.textBoxDNS1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxDNS1.Location = new System.Drawing.Point(146, 222);
            this.textBoxDNS1.Name = "textBoxDNS1";
            this.textBoxDNS1.Size = new System.Drawing.Size(199, 25);
            this.textBoxDNS1.TabIndex = 16;
            // 
            // textBoxMTUSize
            // 
            this.textBoxMTUSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxMTUSize.Location = new System.Drawing.Point(146, 161);
            this.textBoxMTUSize.Name = "textBoxMTUSize";
            this.textBoxMTUSize.Size = new System.Drawing.Size(199, 25);
            this.textBoxMTUSize.TabIndex = 11;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Enabled = false;
            this.textBoxPassword.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxPassword.Location = new System.Drawing.Point(146, 130);
            this.textBoxPassword.MaxLength = 57;
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(199, 25);
            this.textBoxPassword.TabIndex = 9;
            // 
            // textBoxUsername
            // 
            this.textBoxUsername.Enabled = false;
            this.textBoxUsername.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxUsername.Location = new System.Drawing.Point(146, 99);
            this.textBoxUsername.MaxLength = 57;
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(199, 25);
            this.textBoxUsername.TabIndex = 7;
            // 
            // textBoxDefaultGateway
            // 
            this.textBoxDefaultGateway.Enabled = false;
            this.textBoxDefaultGateway.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxDefaultGateway.Location = new System.Drawing.Point(146, 68);
            this.textBoxDefaultGateway.Name = "textBoxDefaultGateway";
            this.textBoxDefaultGateway.Size = new System.Drawing.Size(199, 25);
            this.textBoxDefaultGateway.TabIndex = 5;
            // 
            // textBoxSubnetMask
            // 
            this.textBoxSubnetMask.Enabled = false;
            this.textBoxSubnetMask.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxSubnetMask.Location = new System.Drawing.Point(146, 37);
            this.textBoxSubnetMask.Name = "textBoxSubnetMask";
            this.textBoxSubnetMask.Size = new System.Drawing.Size(199, 25);
            this.textBoxSubnetMask.TabIndex = 3;
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.Enabled = false;
            this.textBoxIPAddress.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxIPAddress.Location = new System.Drawing.Point(146, 6);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(199, 25);
            this.textBoxIPAddress.TabIndex = 1;
            // 
            // comboBoxWANType
            // 
            this.comboBoxWANType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWANType.FormattingEnabled = true;
            this.comboBoxWANType.Location = new System.Drawing.Point(155, 178);
            this.comboBoxWANType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxWANType.Name = "comboBoxWANType";
            this.comboBoxWANType.Size = new System.Drawing.Size(199, 26);
            this.comboBoxWANType.TabIndex = 3;
            this.comboBoxWANType.SelectedValueChanged += new System.EventHandler(this.comboBoxWANType_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(17, 181);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "WANアクセスタイプ";
            // 
            // panelIPv6PathThrough
            // 
            this.panelIPv6PathThrough.Controls.Add(this.checkBoxIPv6PathThroughEnable);
            this.panelIPv6PathThrough.Controls.Add(this.label12);
            this.panelIPv6PathThrough.Location = new System.Drawing.Point(0, 31);
            this.panelIPv6PathThrough.Name = "panelIPv6PathThrough";
            this.panelIPv6PathThrough.Size = new System.Drawing.Size(483, 30);
            this.panelIPv6PathThrough.TabIndex = 2;
            // 
            // checkBoxHWNATEnable
            // 
            this.checkBoxHWNATEnable.AutoSize = true;
            this.checkBoxHWNATEnable.Location = new System.Drawing.Point(301, 3);
            this.checkBoxHWNATEnable.Name = "checkBoxHWNATEnable";
            this.checkBoxHWNATEnable.Size = new System.Drawing.Size(51, 22);
            this.checkBoxHWNATEnable.TabIndex = 1;
            this.checkBoxHWNATEnable.Text = "有効";
            this.checkBoxHWNATEnable.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(6, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 18);
            this.label14.TabIndex = 0;
            this.label14.Text = "HW NAT";
            // 
            // checkBoxIPv6PathThroughEnable
            // 
            this.checkBoxIPv6PathThroughEnable.AutoSize = true;
            this.checkBoxIPv6PathThroughEnable.Location = new System.Drawing.Point(301, 3);
            this.checkBoxIPv6PathThroughEnable.Name = "checkBoxIPv6PathThroughEnable";
            this.checkBoxIPv6PathThroughEnable.Size = new System.Drawing.Size(51, 22);
            this.checkBoxIPv6PathThroughEnable.TabIndex = 1;
            this.checkBoxIPv6PathThroughEnable.Text = "有効";
            this.checkBoxIPv6PathThroughEnable.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label12.Location = new System.Drawing.Point(6, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(98, 18);
            this.label12.TabIndex = 0;
            this.label12.Text = "IPv6 パススルー";
            // 
            // panelIPv4IPv6Others
            // 
            this.panelIPv4IPv6Others.Controls.Add(this.panelHWNAT);
            this.panelIPv4IPv6Others.Controls.Add(this.checkBoxUPnPEnable);
            this.panelIPv4IPv6Others.Controls.Add(this.labelEnable);
            this.panelIPv4IPv6Others.Controls.Add(this.panelIPv6PathThrough);
            this.panelIPv4IPv6Others.Controls.Add(this.checkBoxPingResponseFromWANEnable);
            this.panelIPv4IPv6Others.Controls.Add(this.label13);
            this.panelIPv4IPv6Others.Location = new System.Drawing.Point(371, 402);
            this.panelIPv4IPv6Others.Name = "panelIPv4IPv6Others";
            this.panelIPv4IPv6Others.Size = new System.Drawing.Size(483, 122);
            this.panelIPv4IPv6Others.TabIndex = 7;
            // 
            // panelHWNAT
            // 
            this.panelHWNAT.Controls.Add(this.checkBoxHWNATEnable);
            this.panelHWNAT.Controls.Add(this.label14);
            this.panelHWNAT.Location = new System.Drawing.Point(0, 92);
            this.panelHWNAT.Name = "panelHWNAT";
            this.panelHWNAT.Size = new System.Drawing.Size(483, 30);
            this.panelHWNAT.TabIndex = 5;
            // 
            // panelMacAddressCopy
            // 
            this.panelMacAddressCopy.Controls.Add(this.buttonCopy);
            this.panelMacAddressCopy.Controls.Add(this.label11);
            this.panelMacAddressCopy.Controls.Add(this.textBoxMacAddressCopy);
            this.panelMacAddressCopy.Location = new System.Drawing.Point(0, 281);
            this.panelMacAddressCopy.Name = "panelMacAddressCopy";
            this.panelMacAddressCopy.Size = new System.Drawing.Size(353, 33);
            this.panelMacAddressCopy.TabIndex = 19;
            // 
            // FormWAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(860, 601);
            this.Controls.Add(this.panelIPv4IPv6Others);
            this.Controls.Add(this.comboBoxWANType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelIPv4);
            this.Controls.Add(this.checkBoxDNSRebindingProtection);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.panelIPv4IPv6Auto);
            this.Controls.Add(this.panelIPv6);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWAN";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WAN設定";
            this.panelIPv6.ResumeLayout(false);
            this.panelIPv6.PerformLayout();
            this.panelIPv4IPv6Auto.ResumeLayout(false);
            this.panelIPv4IPv6Auto.PerformLayout();
            this.panelIPv4.ResumeLayout(false);
            this.panelIPv4.PerformLayout();
            this.panelIPv6PathThrough.ResumeLayout(false);
            this.panelIPv6PathThrough.PerformLayout();
            this.panelIPv4IPv6Others.ResumeLayout(false);
            this.panelIPv4IPv6Others.PerformLayout();
            this.panelHWNAT.ResumeLayout(false);
            this.panelHWNAT.PerformLayout();
            this.panelMacAddressCopy.ResumeLayout(false);
            this.panelMacAddressCopy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelAPList;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.ColumnHeader columnHeaderAP;
        private System.Windows.Forms.ColumnHeader columnHeaderIP;
        private System.Windows.Forms.CheckBox checkBoxUPnPEnable;
        private System.Windows.Forms.Label labelEnable;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox checkBoxPingResponseFromWANEnable;
        private System.Windows.Forms.Label labelUpdatePassword;
        private System.Windows.Forms.Label labelUpdateUserID;
        private System.Windows.Forms.Label labelAssignedIPv4Addr;
        private System.Windows.Forms.Label labelInterfaceID;
        private System.Windows.Forms.Label labelIPv6TunnelBRAddr;
        private System.Windows.Forms.TextBox textBoxUpdatePassword;
        private System.Windows.Forms.TextBox textBoxUpdateUserID;
        private System.Windows.Forms.TextBox textBoxAssignedIPv4Addr;
        private System.Windows.Forms.TextBox textBoxInterfaceID;
        private System.Windows.Forms.TextBox textBoxIPv6TunnelBRAddr;
        private System.Windows.Forms.Panel panelIPv6;
        private System.Windows.Forms.Panel panelIPv4IPv6Auto;
        private System.Windows.Forms.Label labelCurrentWANType;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.CheckBox checkBoxDNSRebindingProtection;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panelIPv4;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.RadioButton radioButtonDNSServerAddressManual;
        private System.Windows.Forms.RadioButton radioButtonDNSServerAddressAutomatic;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxMacAddressCopy;
        private System.Windows.Forms.TextBox textBoxDNS2;
        private System.Windows.Forms.TextBox textBoxDNS1;
        private System.Windows.Forms.TextBox textBoxMTUSize;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.TextBox textBoxDefaultGateway;
        private System.Windows.Forms.TextBox textBoxSubnetMask;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.ComboBox comboBoxWANType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelIPv6PathThrough;
        private System.Windows.Forms.CheckBox checkBoxHWNATEnable;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox checkBoxIPv6PathThroughEnable;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panelIPv4IPv6Others;
        private System.Windows.Forms.Panel panelHWNAT;
        private System.Windows.Forms.Panel panelMacAddressCopy;
    }
}
