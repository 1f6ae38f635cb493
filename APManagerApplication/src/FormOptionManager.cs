/*
 * Lets the user pack chosen configuration files from the common application folder into a zip
 * archive (default extension .ele), and stage a chosen archive or encrypted MAC list for restore.
 * Saving picks the AP dictionary, the group file, the per-group option files and the static AP
 * list according to the check boxes. Restoring takes two steps: buttonOpen_Click stores the picked
 * path in labelPath, and buttonLoad_Click reads it back. Restored files land in a "restore"
 * subfolder, which buttonLoad_Click clears first, and the messages say they take effect only after
 * the application restarts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using System.IO.Compression;

using APManagerAuthentication;

namespace APManagerApplication
{
    /// <summary>
    /// 設定・MACリストファイルインポート・エクスポートフォーム
    /// </summary>
    public partial class FormOptionManager : Form
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FormOptionManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 設定ファイル保存ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // At least one check box must be ticked; otherwise no dialog opens and nothing is
            // written.
            if (!this.checkApList.Checked && !this.checkGroup.Checked && !this.checkOption.Checked && !this.checkStaticAp.Checked && !this.checkMacList.Checked)
            {
                MessageBox.Show("保存対象が選択されていません。", "設定ファイル選択", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                var dlg = new SaveFileDialog();
                dlg.FileName = "ApManagerSettings.ele";
                dlg.InitialDirectory = @"C:\";
                dlg.Filter = "設定ファイル(*.ele)|*.ele|すべてのファイル(*.*)|*.*";
                dlg.Title = "保存先のファイルを選択してください。";
                dlg.OverwritePrompt = true;
                dlg.CheckPathExists = true;
                // Cancelling the dialog leaves any existing file untouched, since all work below
                // happens only after OK.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    String apFilePath = Const.GetCommonAppPath("ApDictionary.xml");
                    String groupFilePath = Const.GetCommonAppPath("ApGroup.xml");
                    List<String> optionFilePathList = new List<String>();
                    List<String> optionFileNameList = new List<String>();
                    ApGroupManager apGroupManager = new ApGroupManager();
                    List<ApGroup> apGroups = apGroupManager.GetApGroupList();
                    // The first group in the list maps to the plain Options.xml. Every later group
                    // gets a name built from its Id, padded to 11 digits, plus its Name; for
                    // example, Id 42 and Name "B" give "Options00000000042B.xml". The path list
                    // and the name list are filled in step, so the same index pairs them later.
                    int i = 0;
                    foreach (var apGroup in apGroups)
                    {
                        if (i == 0)
                        {
                            optionFilePathList.Add(Const.GetCommonAppPath("Options.xml"));
                            optionFileNameList.Add("Options.xml");
                        }
                        else
                        {
                            optionFilePathList.Add(Const.GetCommonAppPath("Options" + string.Format("{0:D11}", apGroup.Id) + apGroup.Name + ".xml"));
                            optionFileNameList.Add("Options" + string.Format("{0:D11}", apGroup.Id) + apGroup.Name + ".xml");
                        }
                        i++;
                    }
                    String staticApFilePath = Const.GetCommonAppPath("StaticAps.list");
                    String macListFilePath = Const.GetCommonAppPath("MacFilter.list");
                    // ZipArchiveMode.Create opens the target as a new file and fails if it already
                    // exists, so the overwrite the dialog confirmed is carried out by deleting the
                    // file first.
                    if (File.Exists(dlg.FileName))
                    {
                        File.Delete(dlg.FileName);
                    }

                    using (var archive = ZipFile.Open(dlg.FileName, ZipArchiveMode.Create))
                    {
                        if (this.checkApList.Checked && File.Exists(apFilePath))
                        {
                            archive.CreateEntryFromFile(apFilePath, "ApDictionary.xml", CompressionLevel.Optimal);
                        }
                        if (this.checkGroup.Checked && File.Exists(groupFilePath))
                        {
                            archive.CreateEntryFromFile(groupFilePath, "ApGroup.xml", CompressionLevel.Optimal);
                        }
                        if (this.checkOption.Checked)
                        {
                            // i is reused as the index into optionFileNameList, so it must advance
                            // for every path, skipped ones included, to keep both lists aligned.
                            i = 0;
                            foreach (String optionFilePath in optionFilePathList)
                            {
                                if (File.Exists(optionFilePath))
                                {
                                    archive.CreateEntryFromFile(optionFilePath, optionFileNameList[i], CompressionLevel.Optimal);
                                }
                                i++;
                            }
                        }
                        // Like the other entries, this one is skipped when its file does not
                        // exist.
                        if (this.checkStaticAp.Checked && File.Exists(staticApFilePath))
                        {
                            archive.CreateEntryFromFile(staticApFilePath, "StaticAps.list", CompressionLevel.Optimal);
                        }
                    }
                    MessageBox.Show("設定ファイルを保存しました。", "設定ファイル保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// ファイル選択ボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.FileName = "ApManagerSettings.ele";
            dlg.InitialDirectory = @"C:\";
            dlg.Filter = "設定ファイル(*.ele)|*.ele|すべてのファイル(*.*)|*.*";
            dlg.Title = "復元元のファイルを選択してください。";
            dlg.CheckPathExists = true;
            dlg.CheckFileExists = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.labelPath.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// 設定ファイル復元ボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // labelPath stays empty until buttonOpen_Click stores a selected path.
            if (this.labelPath.Text == string.Empty)
            {
                MessageBox.Show("復元するファイルを選択してください。", "設定ファイル選択", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The restore folder is removed on every load, so a new load replaces whatever an
                // earlier archive restore or MAC load left there, and extraction does not collide
                // with old files.
                var restorePath = Const.GetCommonAppPath("restore");
                if (Directory.Exists(restorePath))
                {
                    Directory.Delete(restorePath, true);
                }
                // A file with the encrypted MAC list extension is decrypted only to check it; any
                // other file is treated as a zip archive.
                if (Path.GetExtension(this.labelPath.Text) == EncryptedMacList.FILE_EXT)
                {
                    try
                    {
                        var sr = new StreamReader(this.labelPath.Text);
                        var encrypted = sr.ReadToEnd();
                        sr.Close();
                        var mac = new EncryptedMacList(encrypted);
                        // An empty DateCode is taken as a failed decryption and reported through
                        // the catch block below, like any other error.
                        if (mac.DateCode == string.Empty)
                        {
                            throw new FormatException("ファイルを正常に復号化できませんでした");
                        }
                        if (!Directory.Exists(restorePath))
                        {
                            Directory.CreateDirectory(restorePath);
                        }
                        // The encrypted file itself, not the decrypted content, is copied under a
                        // fixed name, overwriting any copy already there.
                        File.Copy(this.labelPath.Text, restorePath + @"\" + EncryptedMacList.FIXED_FILENAME, true);
                        MessageBox.Show("MAC定義ファイルを読み込みました。\r\nアプリケーション再起動後に有効になります。", "MAC定義ファイル読み込み", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "MAC定義ファイル読み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    try
                    {
                        // ExtractToDirectory creates the restore folder itself, and any failure,
                        // such as a file that is not a zip archive, is shown as a format error.
                        ZipFile.ExtractToDirectory(this.labelPath.Text, restorePath);
                        MessageBox.Show("設定ファイルを復元しました。\r\n復元した設定はアプリケーション再起動後に有効になります。", "設定ファイル復元", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("異常なフォーマットのファイルです。\r\n" + ex.Message, "設定ファイル読み込みエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
