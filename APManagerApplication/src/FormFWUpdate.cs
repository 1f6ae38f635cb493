/*
 * Collects a firmware file and a transfer method, TFTP or HTTP, and then runs the update for all
 * listed APs through a modal FormApSetting dialog. The file is chosen in a browse dialog or typed
 * in, and its existence is checked before use. For TFTP, the shared server given to the
 * constructor is passed on with this PC's address and the file path. For HTTP, a new web server
 * for that address and file is built and passed with the concurrent download count. The download
 * count control is enabled only while HTTP is selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace APManagerApplication
{
    /// <summary>
    /// ファームウェア更新フォーム。APはファームウェアファイルをTFTPまたはHTTPでこのPCから取得する
    /// </summary>
    public class FormFWUpdate : Form
    {
        private ApDevice[] apDevices;
        /// <summary>
        /// Received from the caller and only handed on to the settings dialog; this form neither
        /// creates nor stops it.
        /// </summary>
        private TftpServer tftpServer;

        /// <summary>
        /// 対象APと、TFTPで転送するときに使うTFTPサーバを指定してフォームを生成します
        /// </summary>
        /// <param name="apDevices">対象AP</param>
        /// <param name="tftpServer">TFTPサーバ</param>
        public FormFWUpdate(ApDevice[] apDevices, TftpServer tftpServer)
        {
            InitializeComponent();

            this.apDevices = apDevices;
            this.tftpServer = tftpServer;
            foreach (ApDevice ap in this.apDevices)
            {
                this.listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }
            // TFTP is checked by default, so this first call disables the download count controls.
            updateControls();
        }

        /// <summary>
        /// 同時ダウンロード数はHTTPのときだけ使う
        /// </summary>
        private void updateControls()
        {
            this.labelDownloadNum.Enabled = this.radioButtonHttp.Checked;
            this.numericUpDownDownloadNum.Enabled = this.radioButtonHttp.Checked;
        }

        /// <summary>
        /// CheckedChanged fires both when HTTP becomes checked and when it is cleared, so this one
        /// handler also covers switching back to TFTP.
        /// </summary>
        private void radioButtonHttp_CheckedChanged(object sender, EventArgs e)
        {
            updateControls();
        }

        /// <summary>
        /// ファームウェアファイルの参照ボタンクリック
        /// </summary>
        private void buttonFileBrowse_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "ファームウェアファイル(*.bin;*.img)|*.bin;*.img|すべてのファイル(*.*)|*.*";
            dlg.Title = "ファームウェアファイルを選択してください。";
            dlg.CheckPathExists = true;
            dlg.CheckFileExists = true;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxFile.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// 更新ボタンクリック。TFTPのときはTFTPサーバの設定を、HTTPのときはWebサーバを渡す。
        /// FormApSetting は Webサーバが渡されたときHTTPで配り、その開始と停止も行う
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string filePath = this.textBoxFile.Text;
            if (filePath == string.Empty)
            {
                MessageBox.Show("ファームウェアファイルを選択してください。", "ファームウェア更新", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A typed path skips the browse dialog's CheckFileExists, so existence is checked
            // again here.
            if (!File.Exists(filePath))
            {
                MessageBox.Show("ファームウェアファイルが見つかりません。\r\n" + filePath, "ファームウェア更新", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Taken once and used for either method, since the APs fetch the file from this
                // PC.
                string pcIpAddress = ApNetwork.GetIPAddress().ToString();
                FormApSetting formApSetting = new FormApSetting(SettingType.FWUpdate, this.apDevices);
                if (this.radioButtonHttp.Checked)
                {
                    // The count comes from a control limited to 1 through 100, default 5, and is
                    // cast from decimal to int; for example 5.0 becomes 5.
                    formApSetting.InitWebServerSetting(new HTTPServer.WebServer(pcIpAddress, filePath), (int)this.numericUpDownDownloadNum.Value);
                }
                else
                {
                    formApSetting.InitTftpServerSetting(this.tftpServer, pcIpAddress, filePath);
                }
                formApSetting.ShowDialog(this);
                formApSetting.Dispose();
                // Reached only when no exception was thrown; the form then closes with OK whatever
                // the settings dialog returned.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelAPList = new Label();
            this.listViewAP = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.labelFile = new Label();
            this.textBoxFile = new TextBox();
            this.buttonFileBrowse = new Button();
            this.groupBoxMethod = new GroupBox();
            this.radioButtonTftp = new RadioButton();
            this.radioButtonHttp = new RadioButton();
            this.labelDownloadNum = new Label();
            this.numericUpDownDownloadNum = new NumericUpDown();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBoxMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDownloadNum)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Location = new Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "更新対象AP";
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
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new Point(12, 157);
            this.labelFile.Name = "labelFile";
            this.labelFile.TabIndex = 2;
            this.labelFile.Text = "ファームウェア";
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new Point(102, 154);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.Size = new Size(236, 25);
            this.textBoxFile.TabIndex = 3;
            // 
            // buttonFileBrowse
            // 
            this.buttonFileBrowse.Location = new Point(344, 153);
            this.buttonFileBrowse.Name = "buttonFileBrowse";
            this.buttonFileBrowse.Size = new Size(80, 27);
            this.buttonFileBrowse.TabIndex = 4;
            this.buttonFileBrowse.Text = "参照...";
            this.buttonFileBrowse.UseVisualStyleBackColor = true;
            this.buttonFileBrowse.Click += new EventHandler(this.buttonFileBrowse_Click);
            // 
            // groupBoxMethod
            // 
            this.groupBoxMethod.Controls.Add(this.radioButtonTftp);
            this.groupBoxMethod.Controls.Add(this.radioButtonHttp);
            this.groupBoxMethod.Controls.Add(this.labelDownloadNum);
            this.groupBoxMethod.Controls.Add(this.numericUpDownDownloadNum);
            this.groupBoxMethod.Location = new Point(12, 192);
            this.groupBoxMethod.Name = "groupBoxMethod";
            this.groupBoxMethod.Size = new Size(412, 90);
            this.groupBoxMethod.TabIndex = 5;
            this.groupBoxMethod.TabStop = false;
            this.groupBoxMethod.Text = "転送方法";
            // 
            // radioButtonTftp
            // 
            this.radioButtonTftp.AutoSize = true;
            this.radioButtonTftp.Checked = true;
            this.radioButtonTftp.Location = new Point(12, 24);
            this.radioButtonTftp.Name = "radioButtonTftp";
            this.radioButtonTftp.TabIndex = 0;
            this.radioButtonTftp.TabStop = true;
            this.radioButtonTftp.Text = "TFTP";
            this.radioButtonTftp.UseVisualStyleBackColor = true;
            // 
            // radioButtonHttp
            // 
            this.radioButtonHttp.AutoSize = true;
            this.radioButtonHttp.Location = new Point(12, 54);
            this.radioButtonHttp.Name = "radioButtonHttp";
            this.radioButtonHttp.TabIndex = 1;
            this.radioButtonHttp.Text = "HTTP";
            this.radioButtonHttp.UseVisualStyleBackColor = true;
            this.radioButtonHttp.CheckedChanged += new EventHandler(this.radioButtonHttp_CheckedChanged);
            // 
            // labelDownloadNum
            // 
            this.labelDownloadNum.AutoSize = true;
            this.labelDownloadNum.Location = new Point(150, 56);
            this.labelDownloadNum.Name = "labelDownloadNum";
            this.labelDownloadNum.TabIndex = 2;
            this.labelDownloadNum.Text = "同時ダウンロード台数";
            // 
            // numericUpDownDownloadNum
            // 
            this.numericUpDownDownloadNum.Location = new Point(300, 53);
            this.numericUpDownDownloadNum.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownDownloadNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownDownloadNum.Name = "numericUpDownDownloadNum";
            this.numericUpDownDownloadNum.Size = new Size(60, 25);
            this.numericUpDownDownloadNum.TabIndex = 3;
            this.numericUpDownDownloadNum.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(222, 296);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(98, 29);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "更新";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(326, 296);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(98, 29);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FormFWUpdate
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(437, 337);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.buttonFileBrowse);
            this.Controls.Add(this.groupBoxMethod);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFWUpdate";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ファームウェア更新";
            this.groupBoxMethod.ResumeLayout(false);
            this.groupBoxMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDownloadNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeader1;
        private Label labelFile;
        private TextBox textBoxFile;
        private Button buttonFileBrowse;
        private GroupBox groupBoxMethod;
        private RadioButton radioButtonTftp;
        private RadioButton radioButtonHttp;
        private Label labelDownloadNum;
        private NumericUpDown numericUpDownDownloadNum;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
