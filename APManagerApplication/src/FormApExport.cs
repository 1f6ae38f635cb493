using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace APManagerApplication
{
    /// <summary>
    /// AP設定エクスポートフォーム。各APの設定をExcel(.xlsx)ファイルへ1AP1シートで書き出す
    /// </summary>
    public class FormApExport : Form
    {
        private ApDevice[] apDevices;

        /// <summary>
        /// 対象APを指定してフォームを生成します
        /// </summary>
        /// <param name="apDevices">対象AP</param>
        public FormApExport(ApDevice[] apDevices)
        {
            InitializeComponent();

            this.apDevices = apDevices;
            foreach (ApDevice ap in this.apDevices)
            {
                this.listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }
        }

        /// <summary>
        /// 保存先ファイルの参照ボタンクリック
        /// </summary>
        private void buttonFileBrowse_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            dlg.FileName = "ApSettings.xlsx";
            dlg.Filter = "Excelファイル(*.xlsx)|*.xlsx";
            dlg.Title = "保存先のファイルを選択してください。";
            dlg.OverwritePrompt = true;
            dlg.CheckPathExists = true;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxFile.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// エクスポートボタンクリック。既にあるファイルは ApExport が削除してから書き出す
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string filePath = this.textBoxFile.Text;
            if (filePath == string.Empty)
            {
                MessageBox.Show("保存先のファイルを選択してください。", "AP設定エクスポート", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ClosedXML writes only .xlsx files.
            if (!string.Equals(Path.GetExtension(filePath), ".xlsx", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("保存先のファイルの拡張子は .xlsx にしてください。", "AP設定エクスポート", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string folderPath = Path.GetDirectoryName(filePath);
            if (folderPath != string.Empty && !Directory.Exists(folderPath))
            {
                MessageBox.Show("保存先のフォルダが見つかりません。\r\n" + folderPath, "AP設定エクスポート", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                FormApSetting formApSetting = new FormApSetting(SettingType.ApSettingExport, this.apDevices);
                formApSetting.InitExportFileSetting(filePath);
                formApSetting.ShowDialog(this);
                formApSetting.Dispose();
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
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Location = new Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "エクスポート対象AP";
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
            this.labelFile.Text = "保存先";
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new Point(72, 154);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.Size = new Size(266, 25);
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
            // buttonOK
            // 
            this.buttonOK.Location = new Point(222, 194);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(98, 29);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "エクスポート";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(326, 194);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(98, 29);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FormApExport
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(437, 235);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.textBoxFile);
            this.Controls.Add(this.buttonFileBrowse);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormApExport";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "AP設定エクスポート";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeader1;
        private Label labelFile;
        private TextBox textBoxFile;
        private Button buttonFileBrowse;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
