namespace APManagerApplication
{
    partial class FormAdminLink
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAdminLink));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboEnable = new System.Windows.Forms.ComboBox();
            this.labelEnable = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textProxyServerPassword = new System.Windows.Forms.TextBox();
            this.labelProxyServerPassword = new System.Windows.Forms.Label();
            this.textProxyServerUser = new System.Windows.Forms.TextBox();
            this.labelProxyServerUser = new System.Windows.Forms.Label();
            this.textProxyServerPort = new System.Windows.Forms.TextBox();
            this.labelProxyServerPort = new System.Windows.Forms.Label();
            this.textProxyServerAddress = new System.Windows.Forms.TextBox();
            this.labelProxyServerAddress = new System.Windows.Forms.Label();
            this.comboProxyServerUsed = new System.Windows.Forms.ComboBox();
            this.labelProxyServerUsed = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboAutoUploadInterval = new System.Windows.Forms.ComboBox();
            this.labelAutoUploadInterval = new System.Windows.Forms.Label();
            this.comboClientFileUpload = new System.Windows.Forms.ComboBox();
            this.labelClientFileUpload = new System.Windows.Forms.Label();
            this.comboLogFileUpload = new System.Windows.Forms.ComboBox();
            this.labelLogFileUpload = new System.Windows.Forms.Label();
            this.comboConfigFileUpload = new System.Windows.Forms.ComboBox();
            this.labelConfigFileUpload = new System.Windows.Forms.Label();
            this.comboRemoteControl = new System.Windows.Forms.ComboBox();
            this.labelRemoteControl = new System.Windows.Forms.Label();
            this.labelAPList = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.columnHeaderAP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIP = new System.Windows.Forms.ColumnHeader();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(418, 614);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 26);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(327, 614);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // comboEnable
            // 
            this.comboEnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEnable.FormattingEnabled = true;
            this.comboEnable.Items.AddRange(new object[] {
            "無効",
            "有効"});
            this.comboEnable.Location = new System.Drawing.Point(293, 179);
            this.comboEnable.Name = "comboEnable";
            this.comboEnable.Size = new System.Drawing.Size(200, 26);
            this.comboEnable.TabIndex = 3;
            // 
            // labelEnable
            // 
            this.labelEnable.AutoSize = true;
            this.labelEnable.Location = new System.Drawing.Point(19, 182);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new System.Drawing.Size(80, 18);
            this.labelEnable.TabIndex = 2;
            this.labelEnable.Text = "アドミリンク";
            this.labelEnable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textProxyServerPassword);
            this.groupBox2.Controls.Add(this.labelProxyServerPassword);
            this.groupBox2.Controls.Add(this.textProxyServerUser);
            this.groupBox2.Controls.Add(this.labelProxyServerUser);
            this.groupBox2.Controls.Add(this.textProxyServerPort);
            this.groupBox2.Controls.Add(this.labelProxyServerPort);
            this.groupBox2.Controls.Add(this.textProxyServerAddress);
            this.groupBox2.Controls.Add(this.labelProxyServerAddress);
            this.groupBox2.Controls.Add(this.comboProxyServerUsed);
            this.groupBox2.Controls.Add(this.labelProxyServerUsed);
            this.groupBox2.Location = new System.Drawing.Point(12, 211);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(491, 188);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "プロキシサーバー";
            // 
            // textProxyServerPassword
            // 
            this.textProxyServerPassword.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textProxyServerPassword.Location = new System.Drawing.Point(281, 148);
            this.textProxyServerPassword.Name = "textProxyServerPassword";
            this.textProxyServerPassword.PasswordChar = '*';
            this.textProxyServerPassword.Size = new System.Drawing.Size(200, 25);
            this.textProxyServerPassword.TabIndex = 9;
            // 
            // labelProxyServerPassword
            // 
            this.labelProxyServerPassword.AutoSize = true;
            this.labelProxyServerPassword.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProxyServerPassword.Location = new System.Drawing.Point(7, 151);
            this.labelProxyServerPassword.Name = "labelProxyServerPassword";
            this.labelProxyServerPassword.Size = new System.Drawing.Size(68, 18);
            this.labelProxyServerPassword.TabIndex = 8;
            this.labelProxyServerPassword.Text = "パスワード";
            // 
            // textProxyServerUser
            // 
            this.textProxyServerUser.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textProxyServerUser.Location = new System.Drawing.Point(281, 117);
            this.textProxyServerUser.Name = "textProxyServerUser";
            this.textProxyServerUser.Size = new System.Drawing.Size(200, 25);
            this.textProxyServerUser.TabIndex = 7;
            // 
            // labelProxyServerUser
            // 
            this.labelProxyServerUser.AutoSize = true;
            this.labelProxyServerUser.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProxyServerUser.Location = new System.Drawing.Point(7, 120);
            this.labelProxyServerUser.Name = "labelProxyServerUser";
            this.labelProxyServerUser.Size = new System.Drawing.Size(68, 18);
            this.labelProxyServerUser.TabIndex = 6;
            this.labelProxyServerUser.Text = "ユーザー名";
            // 
            // textProxyServerPort
            // 
            this.textProxyServerPort.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textProxyServerPort.Location = new System.Drawing.Point(281, 86);
            this.textProxyServerPort.Name = "textProxyServerPort";
            this.textProxyServerPort.Size = new System.Drawing.Size(200, 25);
            this.textProxyServerPort.TabIndex = 5;
            // 
            // labelProxyServerPort
            // 
            this.labelProxyServerPort.AutoSize = true;
            this.labelProxyServerPort.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProxyServerPort.Location = new System.Drawing.Point(7, 89);
            this.labelProxyServerPort.Name = "labelProxyServerPort";
            this.labelProxyServerPort.Size = new System.Drawing.Size(44, 18);
            this.labelProxyServerPort.TabIndex = 4;
            this.labelProxyServerPort.Text = "ポート";
            // 
            // textProxyServerAddress
            // 
            this.textProxyServerAddress.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textProxyServerAddress.Location = new System.Drawing.Point(281, 55);
            this.textProxyServerAddress.Name = "textProxyServerAddress";
            this.textProxyServerAddress.Size = new System.Drawing.Size(200, 25);
            this.textProxyServerAddress.TabIndex = 3;
            // 
            // labelProxyServerAddress
            // 
            this.labelProxyServerAddress.AutoSize = true;
            this.labelProxyServerAddress.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelProxyServerAddress.Location = new System.Drawing.Point(7, 58);
            this.labelProxyServerAddress.Name = "labelProxyServerAddress";
            this.labelProxyServerAddress.Size = new System.Drawing.Size(56, 18);
            this.labelProxyServerAddress.TabIndex = 2;
            this.labelProxyServerAddress.Text = "アドレス";
            // 
            // comboProxyServerUsed
            // 
            this.comboProxyServerUsed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProxyServerUsed.FormattingEnabled = true;
            this.comboProxyServerUsed.Items.AddRange(new object[] {
            "使用しない",
            "使用する"});
            this.comboProxyServerUsed.Location = new System.Drawing.Point(281, 22);
            this.comboProxyServerUsed.Name = "comboProxyServerUsed";
            this.comboProxyServerUsed.Size = new System.Drawing.Size(200, 26);
            this.comboProxyServerUsed.TabIndex = 1;
            this.comboProxyServerUsed.SelectedIndexChanged += new System.EventHandler(this.comboProxyServerUsed_SelectedIndexChanged);
            // 
            // labelProxyServerUsed
            // 
            this.labelProxyServerUsed.AutoSize = true;
            this.labelProxyServerUsed.Location = new System.Drawing.Point(7, 25);
            this.labelProxyServerUsed.Name = "labelProxyServerUsed";
            this.labelProxyServerUsed.Size = new System.Drawing.Size(104, 18);
            this.labelProxyServerUsed.TabIndex = 0;
            this.labelProxyServerUsed.Text = "プロキシサーバー";
            this.labelProxyServerUsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboAutoUploadInterval);
            this.groupBox1.Controls.Add(this.labelAutoUploadInterval);
            this.groupBox1.Controls.Add(this.comboClientFileUpload);
            this.groupBox1.Controls.Add(this.labelClientFileUpload);
            this.groupBox1.Controls.Add(this.comboLogFileUpload);
            this.groupBox1.Controls.Add(this.labelLogFileUpload);
            this.groupBox1.Controls.Add(this.comboConfigFileUpload);
            this.groupBox1.Controls.Add(this.labelConfigFileUpload);
            this.groupBox1.Controls.Add(this.comboRemoteControl);
            this.groupBox1.Controls.Add(this.labelRemoteControl);
            this.groupBox1.Location = new System.Drawing.Point(12, 405);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(491, 200);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "遠隔操作許可";
            // 
            // comboAutoUploadInterval
            // 
            this.comboAutoUploadInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoUploadInterval.FormattingEnabled = true;
            this.comboAutoUploadInterval.Items.AddRange(new object[] {
            "なし",
            "1時間",
            "3時間",
            "6時間"});
            this.comboAutoUploadInterval.Location = new System.Drawing.Point(281, 159);
            this.comboAutoUploadInterval.Name = "comboAutoUploadInterval";
            this.comboAutoUploadInterval.Size = new System.Drawing.Size(200, 26);
            this.comboAutoUploadInterval.TabIndex = 9;
            // 
            // labelAutoUploadInterval
            // 
            this.labelAutoUploadInterval.AutoSize = true;
            this.labelAutoUploadInterval.Location = new System.Drawing.Point(7, 162);
            this.labelAutoUploadInterval.Name = "labelAutoUploadInterval";
            this.labelAutoUploadInterval.Size = new System.Drawing.Size(272, 18);
            this.labelAutoUploadInterval.TabIndex = 8;
            this.labelAutoUploadInterval.Text = "接続クライアントファイル自動アップロード間隔";
            this.labelAutoUploadInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboClientFileUpload
            // 
            this.comboClientFileUpload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboClientFileUpload.FormattingEnabled = true;
            this.comboClientFileUpload.Items.AddRange(new object[] {
            "無効",
            "有効"});
            this.comboClientFileUpload.Location = new System.Drawing.Point(281, 125);
            this.comboClientFileUpload.Name = "comboClientFileUpload";
            this.comboClientFileUpload.Size = new System.Drawing.Size(200, 26);
            this.comboClientFileUpload.TabIndex = 7;
            this.comboClientFileUpload.SelectedIndexChanged += new System.EventHandler(this.comboClientFileUpload_SelectedIndexChanged);
            // 
            // labelClientFileUpload
            // 
            this.labelClientFileUpload.AutoSize = true;
            this.labelClientFileUpload.Location = new System.Drawing.Point(7, 128);
            this.labelClientFileUpload.Name = "labelClientFileUpload";
            this.labelClientFileUpload.Size = new System.Drawing.Size(248, 18);
            this.labelClientFileUpload.TabIndex = 6;
            this.labelClientFileUpload.Text = "接続クライアントファイルアップロード許可";
            this.labelClientFileUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboLogFileUpload
            // 
            this.comboLogFileUpload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLogFileUpload.FormattingEnabled = true;
            this.comboLogFileUpload.Items.AddRange(new object[] {
            "無効",
            "有効"});
            this.comboLogFileUpload.Location = new System.Drawing.Point(281, 91);
            this.comboLogFileUpload.Name = "comboLogFileUpload";
            this.comboLogFileUpload.Size = new System.Drawing.Size(200, 26);
            this.comboLogFileUpload.TabIndex = 5;
            // 
            // labelLogFileUpload
            // 
            this.labelLogFileUpload.AutoSize = true;
            this.labelLogFileUpload.Location = new System.Drawing.Point(7, 94);
            this.labelLogFileUpload.Name = "labelLogFileUpload";
            this.labelLogFileUpload.Size = new System.Drawing.Size(176, 18);
            this.labelLogFileUpload.TabIndex = 4;
            this.labelLogFileUpload.Text = "ログファイルアップロード許可";
            this.labelLogFileUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboConfigFileUpload
            // 
            this.comboConfigFileUpload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConfigFileUpload.FormattingEnabled = true;
            this.comboConfigFileUpload.Items.AddRange(new object[] {
            "無効",
            "有効"});
            this.comboConfigFileUpload.Location = new System.Drawing.Point(281, 57);
            this.comboConfigFileUpload.Name = "comboConfigFileUpload";
            this.comboConfigFileUpload.Size = new System.Drawing.Size(200, 26);
            this.comboConfigFileUpload.TabIndex = 3;
            // 
            // labelConfigFileUpload
            // 
            this.labelConfigFileUpload.AutoSize = true;
            this.labelConfigFileUpload.Location = new System.Drawing.Point(7, 60);
            this.labelConfigFileUpload.Name = "labelConfigFileUpload";
            this.labelConfigFileUpload.Size = new System.Drawing.Size(176, 18);
            this.labelConfigFileUpload.TabIndex = 2;
            this.labelConfigFileUpload.Text = "設定ファイルアップロード許可";
            this.labelConfigFileUpload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRemoteControl
            // 
            this.comboRemoteControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRemoteControl.FormattingEnabled = true;
            this.comboRemoteControl.Items.AddRange(new object[] {
            "無効",
            "有効"});
            this.comboRemoteControl.Location = new System.Drawing.Point(281, 23);
            this.comboRemoteControl.Name = "comboRemoteControl";
            this.comboRemoteControl.Size = new System.Drawing.Size(200, 26);
            this.comboRemoteControl.TabIndex = 1;
            this.comboRemoteControl.SelectedIndexChanged += new System.EventHandler(this.comboRemoteControl_SelectedIndexChanged);
            // 
            // labelRemoteControl
            // 
            this.labelRemoteControl.AutoSize = true;
            this.labelRemoteControl.Location = new System.Drawing.Point(7, 26);
            this.labelRemoteControl.Name = "labelRemoteControl";
            this.labelRemoteControl.Size = new System.Drawing.Size(80, 18);
            this.labelRemoteControl.TabIndex = 0;
            this.labelRemoteControl.Text = "遠隔操作許可";
            this.labelRemoteControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPList.Location = new System.Drawing.Point(12, 8);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new System.Drawing.Size(167, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "アドミリンク設定対象AP選択";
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
            this.listViewAP.Location = new System.Drawing.Point(12, 31);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(491, 133);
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
            // FormAdminLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(516, 650);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.comboEnable);
            this.Controls.Add(this.labelEnable);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAdminLink";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "アドミリンク設定";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox comboEnable;
        private System.Windows.Forms.Label labelEnable;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textProxyServerPassword;
        private System.Windows.Forms.Label labelProxyServerPassword;
        private System.Windows.Forms.TextBox textProxyServerUser;
        private System.Windows.Forms.Label labelProxyServerUser;
        private System.Windows.Forms.TextBox textProxyServerPort;
        private System.Windows.Forms.Label labelProxyServerPort;
        private System.Windows.Forms.TextBox textProxyServerAddress;
        private System.Windows.Forms.Label labelProxyServerAddress;
        private System.Windows.Forms.ComboBox comboProxyServerUsed;
        private System.Windows.Forms.Label labelProxyServerUsed;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboAutoUploadInterval;
        private System.Windows.Forms.Label labelAutoUploadInterval;
        private System.Windows.Forms.ComboBox comboClientFileUpload;
        private System.Windows.Forms.Label labelClientFileUpload;
        private System.Windows.Forms.ComboBox comboLogFileUpload;
        private System.Windows.Forms.Label labelLogFileUpload;
        private System.Windows.Forms.ComboBox comboConfigFileUpload;
        private System.Windows.Forms.Label labelConfigFileUpload;
        private System.Windows.Forms.ComboBox comboRemoteControl;
        private System.Windows.Forms.Label labelRemoteControl;
        private System.Windows.Forms.Label labelAPList;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.ColumnHeader columnHeaderAP;
        private System.Windows.Forms.ColumnHeader columnHeaderIP;
    }
}
