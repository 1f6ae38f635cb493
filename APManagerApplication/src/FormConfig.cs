using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace APManagerApplication
{
    /// <summary>
    /// コンフィギュレーションファイルの書き込み(PC→AP)と保存(AP→PC)を行うフォーム
    /// </summary>
    public class FormConfig : Form
    {
        private ApDevice[] apDevices;
        private TftpServer tftpServer;

        /// <summary>
        /// 対象APと、APとのファイルのやり取りに使うTFTPサーバを指定してフォームを生成します
        /// </summary>
        /// <param name="apDevices">対象AP</param>
        /// <param name="tftpServer">TFTPサーバ</param>
        public FormConfig(ApDevice[] apDevices, TftpServer tftpServer)
        {
            InitializeComponent();

            this.apDevices = apDevices;
            this.tftpServer = tftpServer;
            foreach (ApDevice ap in this.apDevices)
            {
                this.listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }
        }

        /// <summary>
        /// 空欄のときはパスワードなし(null)
        /// </summary>
        private string Password
        {
            get { return this.textBoxPassword.Text == string.Empty ? null : this.textBoxPassword.Text; }
        }

        /// <summary>
        /// 書き込むファイルの参照ボタンクリック
        /// </summary>
        private void buttonFileBrowse_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "コンフィギュレーションファイル(*.cfg)|*.cfg|すべてのファイル(*.*)|*.*";
            dlg.Title = "書き込むコンフィギュレーションファイルを選択してください。";
            dlg.CheckPathExists = true;
            dlg.CheckFileExists = true;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxFile.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 保存先フォルダの参照ボタンクリック
        /// </summary>
        private void buttonFolderBrowse_Click(object sender, EventArgs e)
        {
            var dlg = new FolderBrowserDialog();
            dlg.Description = "コンフィギュレーションファイルの保存先フォルダを選択してください。";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxFolder.Text = dlg.SelectedPath;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 書き込みボタンクリック: 選択したファイルを各APがTFTPで取得する
        /// </summary>
        private void buttonDownload_Click(object sender, EventArgs e)
        {
            string filePath = this.textBoxFile.Text;
            if (filePath == string.Empty)
            {
                MessageBox.Show("書き込むコンフィギュレーションファイルを選択してください。", "コンフィギュレーションファイル", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(filePath))
            {
                MessageBox.Show("コンフィギュレーションファイルが見つかりません。\r\n" + filePath, "コンフィギュレーションファイル", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            runSetting(SettingType.Configuration, filePath);
        }

        /// <summary>
        /// 保存ボタンクリック: 各APが選択したフォルダへ ConfigFileName の名前でTFTPにより書き出す
        /// </summary>
        private void buttonUpload_Click(object sender, EventArgs e)
        {
            string folderPath = this.textBoxFolder.Text;
            if (folderPath == string.Empty)
            {
                MessageBox.Show("保存先フォルダを選択してください。", "コンフィギュレーションファイル", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Directory.Exists(folderPath))
            {
                MessageBox.Show("保存先フォルダが見つかりません。\r\n" + folderPath, "コンフィギュレーションファイル", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // FormApSetting treats the path as the file itself when there is one AP, and as the
            // folder to which each AP's ConfigFileName is added when there are several.
            string setupFilePath = folderPath;
            if (this.apDevices.Length == 1)
            {
                setupFilePath = Path.Combine(folderPath, this.apDevices[0].ConfigFileName);
            }

            runSetting(SettingType.ConfigurationSave, setupFilePath);
        }

        /// <summary>
        /// 設定画面を開いて各APへ指示する。APから見たPCのアドレスが分からないときに使うTFTPサーバの
        /// アドレスは、選択中のネットワークのPCのアドレス
        /// </summary>
        private void runSetting(SettingType type, string setupFilePath)
        {
            try
            {
                FormApSetting formApSetting = new FormApSetting(type, this.apDevices);
                formApSetting.InitTftpServerSetting(this.tftpServer, ApNetwork.GetIPAddress().ToString(), setupFilePath, Password);
                formApSetting.ShowDialog(this);
                formApSetting.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labelAPList = new Label();
            this.listViewAP = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.groupBoxDownload = new GroupBox();
            this.labelFile = new Label();
            this.textBoxFile = new TextBox();
            this.buttonFileBrowse = new Button();
            this.buttonDownload = new Button();
            this.groupBoxUpload = new GroupBox();
            this.labelFolder = new Label();
            this.textBoxFolder = new TextBox();
            this.buttonFolderBrowse = new Button();
            this.buttonUpload = new Button();
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.labelPasswordNote = new Label();
            this.buttonClose = new Button();
            this.groupBoxDownload.SuspendLayout();
            this.groupBoxUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Location = new Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "設定対象AP";
            // 
            // listViewAP
            // 
            this.listViewAP.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new Point(12, 32);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new Size(412, 109);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "対象AP一覧";
            this.columnHeader1.Width = 390;
            // 
            // groupBoxDownload
            // 
            this.groupBoxDownload.Controls.Add(this.labelFile);
            this.groupBoxDownload.Controls.Add(this.textBoxFile);
            this.groupBoxDownload.Controls.Add(this.buttonFileBrowse);
            this.groupBoxDownload.Controls.Add(this.buttonDownload);
            this.groupBoxDownload.Location = new Point(12, 150);
            this.groupBoxDownload.Name = "groupBoxDownload";
            this.groupBoxDownload.Size = new Size(412, 100);
            this.groupBoxDownload.TabIndex = 2;
            this.groupBoxDownload.TabStop = false;
            this.groupBoxDownload.Text = "コンフィギュレーションファイルの書き込み";
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new Point(10, 28);
            this.labelFile.Name = "labelFile";
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = "ファイル";
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new Point(90, 25);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.Size = new Size(226, 25);
            this.textBoxFile.TabIndex = 1;
            // 
            // buttonFileBrowse
            // 
            this.buttonFileBrowse.Location = new Point(322, 24);
            this.buttonFileBrowse.Name = "buttonFileBrowse";
            this.buttonFileBrowse.Size = new Size(80, 27);
            this.buttonFileBrowse.TabIndex = 2;
            this.buttonFileBrowse.Text = "参照...";
            this.buttonFileBrowse.UseVisualStyleBackColor = true;
            this.buttonFileBrowse.Click += new EventHandler(this.buttonFileBrowse_Click);
            // 
            // buttonDownload
            // 
            this.buttonDownload.Location = new Point(282, 62);
            this.buttonDownload.Name = "buttonDownload";
            this.buttonDownload.Size = new Size(120, 29);
            this.buttonDownload.TabIndex = 3;
            this.buttonDownload.Text = "APへ書き込み";
            this.buttonDownload.UseVisualStyleBackColor = true;
            this.buttonDownload.Click += new EventHandler(this.buttonDownload_Click);
            // 
            // groupBoxUpload
            // 
            this.groupBoxUpload.Controls.Add(this.labelFolder);
            this.groupBoxUpload.Controls.Add(this.textBoxFolder);
            this.groupBoxUpload.Controls.Add(this.buttonFolderBrowse);
            this.groupBoxUpload.Controls.Add(this.buttonUpload);
            this.groupBoxUpload.Location = new Point(12, 260);
            this.groupBoxUpload.Name = "groupBoxUpload";
            this.groupBoxUpload.Size = new Size(412, 100);
            this.groupBoxUpload.TabIndex = 3;
            this.groupBoxUpload.TabStop = false;
            this.groupBoxUpload.Text = "コンフィギュレーションファイルの保存";
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new Point(10, 28);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.TabIndex = 0;
            this.labelFolder.Text = "保存先";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new Point(90, 25);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new Size(226, 25);
            this.textBoxFolder.TabIndex = 1;
            // 
            // buttonFolderBrowse
            // 
            this.buttonFolderBrowse.Location = new Point(322, 24);
            this.buttonFolderBrowse.Name = "buttonFolderBrowse";
            this.buttonFolderBrowse.Size = new Size(80, 27);
            this.buttonFolderBrowse.TabIndex = 2;
            this.buttonFolderBrowse.Text = "参照...";
            this.buttonFolderBrowse.UseVisualStyleBackColor = true;
            this.buttonFolderBrowse.Click += new EventHandler(this.buttonFolderBrowse_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.Location = new Point(282, 62);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new Size(120, 29);
            this.buttonUpload.TabIndex = 3;
            this.buttonUpload.Text = "PCへ保存";
            this.buttonUpload.UseVisualStyleBackColor = true;
            this.buttonUpload.Click += new EventHandler(this.buttonUpload_Click);
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(12, 375);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = "パスワード";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new Point(102, 372);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(150, 25);
            this.textBoxPassword.TabIndex = 5;
            this.textBoxPassword.UseSystemPasswordChar = true;
            // 
            // labelPasswordNote
            // 
            this.labelPasswordNote.AutoSize = true;
            this.labelPasswordNote.Location = new Point(258, 375);
            this.labelPasswordNote.Name = "labelPasswordNote";
            this.labelPasswordNote.TabIndex = 6;
            this.labelPasswordNote.Text = "(空欄のときはなし)";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(326, 412);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(98, 29);
            this.buttonClose.TabIndex = 7;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(437, 453);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.groupBoxDownload);
            this.Controls.Add(this.groupBoxUpload);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelPasswordNote);
            this.Controls.Add(this.buttonClose);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "コンフィギュレーションファイル";
            this.groupBoxDownload.ResumeLayout(false);
            this.groupBoxDownload.PerformLayout();
            this.groupBoxUpload.ResumeLayout(false);
            this.groupBoxUpload.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeader1;
        private GroupBox groupBoxDownload;
        private Label labelFile;
        private TextBox textBoxFile;
        private Button buttonFileBrowse;
        private Button buttonDownload;
        private GroupBox groupBoxUpload;
        private Label labelFolder;
        private TextBox textBoxFolder;
        private Button buttonFolderBrowse;
        private Button buttonUpload;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Label labelPasswordNote;
        private Button buttonClose;
    }
}
