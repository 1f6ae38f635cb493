/*
 * Shows the given access points as a checked list and loads the admin link settings of the
 * selected one into the combo boxes and text fields. The combo handlers enable or disable
 * dependent fields, and two of them share updateClientFileUploadPermission for the auto upload
 * interval. On OK, the checked devices are collected and checked for admin link support. One set
 * of values is then read and validated by checkParam into an ApItem built from the first checked
 * device, and both are passed to FormAdminLinkConfirm. The list view rows and apDeviceList share
 * the same order, so a row Index doubles as the array index.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// アドミリンク設定フォーム
    /// </summary>
    public partial class FormAdminLink : Form
    {
        /// <summary>
        /// Row i of listViewAP is built from element i of this array, and both buttonOK_Click and
        /// listViewAP_SelectedIndexChanged index back into it by row position, so the array must
        /// not be reordered after construction.
        /// </summary>
        private ApDevice[] apDeviceList;

        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        public FormAdminLink(ApDevice[] apDeviceList) {
            this.apDeviceList = apDeviceList;

            // Creates listViewAP and the other controls, so it must run before rows are added
            // below.
            InitializeComponent();

            // Each device becomes one row with its name and IP address, checked by default so that
            // all devices are targets unless the user unchecks them.
            foreach (ApDevice ap in this.apDeviceList) {
                ListViewItem newItem = new ListViewItem(ap.Name);
                newItem.SubItems.Add(ap.IPAddressString);
                newItem.Checked = true;
                listViewAP.Items.Add(newItem);
            }

            foreach (ColumnHeader ch in listViewAP.Columns) {
                // A width of -2 makes the ListView size each column automatically rather than
                // using the designer widths.
                ch.Width = -2;
            }

            // Selecting the first row raises SelectedIndexChanged, which fills the fields with the
            // first device's settings when the form opens. Items[0] must exist, so the constructor
            // needs at least one device.
            listViewAP.Items[0].Selected = true;
        }
        
        #region イベントハンドラ

        /// <summary>
        /// OKボタンがクリックされたら、ダイアログを閉じます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e) {
            //設定対象のAPを取得する
            int countChecked = listViewAP.CheckedItems.Count;
            // With nothing checked the form stays open and no confirmation is shown.
            if (countChecked == 0) {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            ApDevice[] apDeviceListTarget = new ApDevice[countChecked];
            for (int i = 0; i < countChecked; i++) {
                // CheckedItems lists checked rows in row order, and Index maps each back to
                // apDeviceList; for example, rows 0 and 2 checked give targets {device 0, device
                // 2}.
                apDeviceListTarget[i] = apDeviceList[listViewAP.CheckedItems[i].Index];
            }

            //対象APがアドミリンク対応なのか確認する。
            foreach (ApDevice ap in apDeviceListTarget) {
                // A single unsupported device rejects the whole batch.
                if (ap.IsAdminLinkSupport == false) {
                    MessageBox.Show("アドミリンク設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            //設定を取得する
            ApItem param = new ApItem(apDeviceListTarget[0]);
            // notice stays empty on success and only carries a message when checkParam returns
            // false.
            string notice = string.Empty;
            // AdminLink is passed by ref, so checkParam writes straight into param. Fields that
            // checkParam skips (proxy fields with the proxy off, upload fields with remote control
            // off) keep whatever the ApItem constructor gave them for the first target.
            if (checkParam(ref param.AdminLink, ref notice) == false) {
                MessageBox.Show(notice, "アドミリンク設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            FormAdminLinkConfirm form = new FormAdminLinkConfirm(apDeviceListTarget, param);
            DialogResult result = form.ShowDialog(this);
            // ShowDialog does not dispose the form it shows, so it is disposed here once the
            // result is read.
            form.Dispose();
            if (result == DialogResult.OK) {
                this.Close();
            }
            //キャンセルの場合はフォームを閉じないので、アクティブAP入力に戻す
            this.listViewAP.Select();
        }

        /// <summary>
        /// キャンセルボタンがクリックされたら、ダイアログを閉じます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// APリストの一覧後表示を変更する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e) {
            if (listViewAP.SelectedIndices.Count > 0) {
                // MultiSelect is off, so there is at most one selected index. Taking the last one
                // picks the row whose settings are shown, and deselection (count 0) leaves the
                // fields unchanged.
                int viewAPIndex = listViewAP.SelectedIndices[listViewAP.SelectedIndices.Count - 1];
                viewParam(apDeviceList[viewAPIndex].AdminLink);
            }
        }

        /// <summary>
        /// プロキシサーバー使用有無が変更されたら、設定欄を活性・非活性化する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboProxyServerUsed_SelectedIndexChanged(object sender, EventArgs e) {
            // Index 0 is "使用しない"; any other index, including -1 for no selection, enables the four
            // proxy fields.
            bool enabled = (comboProxyServerUsed.SelectedIndex != 0);
            textProxyServerAddress.Enabled = enabled;
            textProxyServerPort.Enabled = enabled;
            textProxyServerUser.Enabled = enabled;
            textProxyServerPassword.Enabled = enabled;
        }

        /// <summary>
        /// 遠隔操作許可が変更されたら、設定欄を活性・非活性化する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboRemoteControl_SelectedIndexChanged(object sender, EventArgs e) {
            // Only index 0 ("無効") disables the fields; -1 counts as enabled.
            bool enabled = (comboRemoteControl.SelectedIndex != 0);
            comboConfigFileUpload.Enabled = enabled;
            comboLogFileUpload.Enabled = enabled;
            comboClientFileUpload.Enabled = enabled;
            if (enabled == false) {
                // Forcing the three upload combos back to 無効 can raise
                // comboClientFileUpload_SelectedIndexChanged, which resets the interval.
                comboConfigFileUpload.SelectedIndex = 0;
                comboLogFileUpload.SelectedIndex = 0;
                comboClientFileUpload.SelectedIndex = 0;
            }
            // Called directly as well, because the client upload handler only fires when its index
            // actually changes, and the interval also depends on comboRemoteControl.
            updateClientFileUploadPermission();
        }

        /// <summary>
        /// クライアントファイルアップロード許可が変更されたら、設定欄を活性・非活性化する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboClientFileUpload_SelectedIndexChanged(object sender, EventArgs e) {
            updateClientFileUploadPermission();
        }
        
        #endregion

        #region privateメソッド

        /// <summary>
        /// 遠隔操作許可およびクライアントファイルアップロード許可により、クライアントファイル自動アップロード間隔を制御します。
        /// </summary>
        private void updateClientFileUploadPermission() {
            // The interval is editable only when both remote control and client file upload are
            // not at index 0.
            comboAutoUploadInterval.Enabled = ((comboRemoteControl.SelectedIndex != 0) && (comboClientFileUpload.SelectedIndex != 0));
            if (comboClientFileUpload.SelectedIndex == 0) {
                // Index 3 is the "6時間" item, so turning client upload off resets the interval to
                // six hours.
                comboAutoUploadInterval.SelectedIndex = 3;//6時間
            }
        }

        /// <summary>
        /// アドミリンク設定を各コンポーネントに表示します。
        /// </summary>
        /// <param name="param">表示する値</param>
        private void viewParam(AdminLinkParameter param) {
            // Each enabled flag maps to combo index 1 and anything else to 0. Setting
            // SelectedIndex fires the change handlers, so the enabled state of dependent fields
            // follows the loaded values.
            comboEnable.SelectedIndex = (param.Enabled == ApItem.FunctionEnabled.Enabled ? 1 : 0);
            comboProxyServerUsed.SelectedIndex = (param.ProxyServerUsed == ApItem.FunctionEnabled.Enabled ? 1 : 0);
            textProxyServerAddress.Text = (param.ProxyServerAddress != "0.0.0.0" ? param.ProxyServerAddress : "");
            textProxyServerPort.Text = (param.ProxyServerPort > 0 ? param.ProxyServerPort.ToString() : "");
            textProxyServerUser.Text = param.ProxyServerUser;
            textProxyServerPassword.Text = param.ProxyServerPassword;
            comboRemoteControl.SelectedIndex = (param.RemoteControlPermission == ApItem.FunctionEnabled.Enabled ? 1 : 0);
            // With remote control disabled, the upload and interval combos are not loaded here and
            // keep what the comboRemoteControl handler left in them.
            if (param.RemoteControlPermission == ApItem.FunctionEnabled.Enabled) {
                comboConfigFileUpload.SelectedIndex = (param.ConfigFileUploadPermission == ApItem.FunctionEnabled.Enabled ? 1 : 0);
                comboLogFileUpload.SelectedIndex = (param.LogFileUploadPermission == ApItem.FunctionEnabled.Enabled ? 1 : 0);
                comboClientFileUpload.SelectedIndex = (param.ClientFileUploadPermission == ApItem.FunctionEnabled.Enabled ? 1 : 0);
                if (param.ClientFileUploadPermission == ApItem.FunctionEnabled.Enabled) {
                    // Interval values map to combo items: 1h to index 1, 3h to 2, 6h to 3, and
                    // anything else to 0 ("なし").
                    switch (param.Interval) {
                        case AdminLinkParameter.AutoUploadInterval.Autoupload_1h:
                            comboAutoUploadInterval.SelectedIndex = 1;//1時間
                            break;
                        case AdminLinkParameter.AutoUploadInterval.Autoupload_3h:
                            comboAutoUploadInterval.SelectedIndex = 2;//3時間
                            break;
                        case AdminLinkParameter.AutoUploadInterval.Autoupload_6h:
                            comboAutoUploadInterval.SelectedIndex = 3;//6時間
                            break;
                        default:
                            comboAutoUploadInterval.SelectedIndex = 0;//ファイルアップロードなし
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 各コンポーネントの値からアドミリンク設定を取得します。
        /// </summary>
        /// <param name="param">取得したアドミリンク設定を格納する変数</param>
        /// <param name="notice">エラー通知文字列</param>
        /// <returns>正常に取得できたら真、異常な場合は偽。偽の場合はエラーメッセージがnoticeに入る。</returns>
        private bool checkParam(ref AdminLinkParameter param, ref string notice) {
            // Only index 1 means Enabled; index 0 or -1 (nothing selected) gives Disabled.
            param.Enabled = (comboEnable.SelectedIndex == 1 ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled);
            param.ProxyServerUsed = (comboProxyServerUsed.SelectedIndex == 1 ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled);
            if (param.ProxyServerUsed == ApItem.FunctionEnabled.Enabled) {
                //プロキシサーバー使用なしなら、以下は入力不要
                notice = this.labelProxyServerAddress.Text;
                if (Utility.CheckIP(ref notice, this.textProxyServerAddress.Text, false) == false) {
                    this.textProxyServerAddress.Focus();
                    return false;
                }
                param.ProxyServerAddress = this.textProxyServerAddress.Text;
                try {
                    // An empty port is caught before conversion so it gets its own "please enter"
                    // message.
                    if (string.IsNullOrEmpty(this.textProxyServerPort.Text)) {
                        notice = this.labelProxyServerPort.Text + "を入力してください。";
                        this.textProxyServerPort.Focus();
                        return false;
                    }
                    // Convert.ToInt32 throws on non-numeric or out-of-int input, and the catch
                    // turns that into the 不正 message. For example, "0" or "70000" gives 範囲外, while
                    // "abc" or "99999999999" gives 不正.
                    int port = Convert.ToInt32(this.textProxyServerPort.Text);
                    if ((port < 1) || (port > 65535)) {
                        notice = this.labelProxyServerPort.Text + "が範囲外です。";
                        this.textProxyServerPort.Focus();
                        return false;
                    }
                    param.ProxyServerPort = port;
                }
                catch {
                    notice = this.labelProxyServerPort.Text + "が不正です。";
                    this.textProxyServerPort.Focus();
                    return false;
                }
                // The user name may be empty or up to 255 characters. The pattern [^ -~] matches
                // any character outside the printable ASCII range space to tilde, so a full-width
                // character or a tab is rejected.
                if (this.textProxyServerUser.Text.Length > 255) {
                    notice = this.labelProxyServerUser.Text + "の長さが不正です。";
                    this.textProxyServerUser.Focus();
                    return false;
                }
                else if ((this.textProxyServerUser.Text.Length > 0) && (Regex.IsMatch(this.textProxyServerUser.Text, @"[^ -~]"))) {
                    notice = this.labelProxyServerUser.Text + "が不正です。";
                    this.textProxyServerUser.Focus();
                    return false;
                }
                param.ProxyServerUser = this.textProxyServerUser.Text;
                // The password follows the same rules as the user name: at most 255 characters and
                // printable ASCII only.
                if (this.textProxyServerPassword.Text.Length > 255) {
                    notice = this.labelProxyServerPassword.Text + "の長さが不正です。";
                    this.textProxyServerPassword.Focus();
                    return false;
                }
                else if ((this.textProxyServerPassword.Text.Length > 0) && (Regex.IsMatch(this.textProxyServerPassword.Text, @"[^ -~]"))) {
                    notice = this.labelProxyServerPassword.Text + "が不正です。";
                    this.textProxyServerPassword.Focus();
                    return false;
                }
                param.ProxyServerPassword = this.textProxyServerPassword.Text;
                //パスワード暗号化は行わない
            }

            // The upload permissions and interval are written only when remote control is enabled;
            // otherwise param keeps its earlier values for them.
            param.RemoteControlPermission = (comboRemoteControl.SelectedIndex == 1 ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled);
            if (param.RemoteControlPermission == ApItem.FunctionEnabled.Enabled) {
                param.ConfigFileUploadPermission = (comboConfigFileUpload.SelectedIndex == 1 ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled);
                param.LogFileUploadPermission = (comboLogFileUpload.SelectedIndex == 1 ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled);
                param.ClientFileUploadPermission = (comboClientFileUpload.SelectedIndex == 1 ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled);
                if (param.ClientFileUploadPermission == ApItem.FunctionEnabled.Enabled) {
                    // Combo index maps to interval: 1 to 1h, 2 to 3h, 3 to 6h, and 0 or -1 to
                    // NONE.
                    switch (comboAutoUploadInterval.SelectedIndex) {
                        case 1:
                            param.Interval = AdminLinkParameter.AutoUploadInterval.Autoupload_1h;
                            break;
                        case 2:
                            param.Interval = AdminLinkParameter.AutoUploadInterval.Autoupload_3h;
                            break;
                        case 3:
                            param.Interval = AdminLinkParameter.AutoUploadInterval.Autoupload_6h;
                            break;
                        default:
                            param.Interval = AdminLinkParameter.AutoUploadInterval.NONE;
                            break;
                    }
                }
            }
            // Reaching here means every value the checks guard passed, and notice is left
            // unchanged.
            return true;
        }
        #endregion
    }
}
