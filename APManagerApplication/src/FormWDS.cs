/*
 * Shows the APs being edited in a checkbox list and lets the user build a WDS setting for one
 * band, then hands it to a confirmation dialog. The constructor fills the list and checks whether
 * every AP supports MLO; that result picks which band controls and tabs are visible. Checking an
 * AP selects it, and selecting an AP reloads each visible band control from that device. Each Set
 * button validates every AP, reads its band's control and opens FormWDSConfirm, closing this form
 * only on OK. When shown, the form closes with an error if MLO and non-MLO models are mixed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// WiFi7対応APのWDS設定画面
    /// </summary>
    public partial class FormWDS : Form
    {
        #region プロパティ
        /// <summary>
        /// 編集対象APリスト
        /// </summary>
        private ApDevice[] apDeviceList;

        /// <summary>
        /// MLO対応モデルのみかどうか
        /// </summary>
        private bool IsMLOSupport
        {
            // Recomputed on every read by scanning apDeviceList for a device with IsMLOSupport
            // false, so callers that read it several times rescan each time. An empty list finds
            // nothing and counts as all-MLO.
            get
            {
                // MLO未対応機種を探す
                List<ApDevice> apDeviceSingleList = new List<ApDevice>(apDeviceList);
                ApDevice apDevice = apDeviceSingleList.Find(x => x.IsMLOSupport == false);
                // 見つからなければ全機種MLO対応
                return apDevice == null;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="apDeviceList">編集対象APリスト</param>
        public FormWDS(ApDevice[] apDeviceList)
        {
            // Stored before InitializeListViewAP runs, because that method builds the list items
            // from this array and reads IsMLOSupport.
            this.apDeviceList = apDeviceList;

            // Must precede InitializeListViewAP, which configures listViewAP and the band controls
            // that this call creates.
            InitializeComponent();

            // 対象APリストビュー初期化
            InitializeListViewAP();
        }

        /// <summary>
        /// AP選択リストビューを初期化する
        /// </summary>
        private void InitializeListViewAP()
        {
            // リストビュー設定
            listViewAP.FullRowSelect = true;
            listViewAP.GridLines = true;
            listViewAP.View = View.Details;
            listViewAP.CheckBoxes = true;
            listViewAP.MultiSelect = false;

            listViewAP.ItemCheck += ListViewAP_ItemCheck;
            listViewAP.ItemChecked += ListViewAP_ItemChecked;
            listViewAP.SelectedIndexChanged += ListViewAP_SelectedIndexChanged;

            // WDS許可MAC最大数
            int maxSetting = 8;

            // 対象APを追加する
            int i = 0;
            // Items are built in the same order as apDeviceList, so a list index equals the array
            // index. ListViewAP_SelectedIndexChanged relies on this to map the selection back to a
            // device.
            ListViewItem[] lvItems = new ListViewItem[apDeviceList.Length];
            foreach (ApItem apItem in apDeviceList)
            {
                ListViewItem lvItem = new ListViewItem(apItem.Name, 0);
                lvItem.Checked = true;
                lvItem.SubItems.Add(apItem.IPAddressString);
                lvItems[i] = lvItem;
                i++;
                // Keeps the smallest of 8 and every AP's WDSAllowMacMaxNumber, so the limit suits
                // all APs being set. For example, APs reporting 16, 4 and 6 give 4, while APs
                // reporting 16 and 10 leave 8.
                if (maxSetting > apItem.WDSAllowMacMaxNumber)
                {
                    maxSetting = apItem.WDSAllowMacMaxNumber;
                }
            }
            // A width of -2 sizes each column to fit its header text.
            listViewAP.Columns.Add("ベースAP選択", -2, HorizontalAlignment.Left);
            listViewAP.Columns.Add("IPアドレス", -2, HorizontalAlignment.Left);
            listViewAP.Items.AddRange(lvItems);

            // 機種により、表示するコントロールを変える
            userControlWDS2.Visible = !IsMLOSupport;
            // The WiFi7 controls sit at the same location as the older controls on the 2.4GHz and
            // 5GHz tabs. Opposite Visible flags mean only one set shows per tab.
            userControlWDS5.Visible = !IsMLOSupport;
            userControlWDSforWiFi72.Visible = IsMLOSupport;
            userControlWDSforWiFi75.Visible = IsMLOSupport;
            userControlWDSforWiFi76.Visible = IsMLOSupport;
            userControlWDSforWiFi7MLO.Visible = IsMLOSupport;
            // Only the three single-band WiFi7 controls receive the MAC limit; the MLO control is
            // not given one here.
            userControlWDSforWiFi72.setAllowMacMaxNum(maxSetting);
            userControlWDSforWiFi75.setAllowMacMaxNum(maxSetting);
            userControlWDSforWiFi76.setAllowMacMaxNum(maxSetting);

            //機種により、表示するタブページを変える
            if (!IsMLOSupport)
            {             
                // Non-MLO models keep only the 2.4GHz and 5GHz tabs, so buttonSet6 and
                // buttonSetMlo cannot be reached for them.
                tabControlWDS.TabPages.Remove(tabWDS6);
                tabControlWDS.TabPages.Remove(tabWDSMLO);
            }
        }

        /// <summary>
        /// リスト選択変更時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ListViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting also raises this event with nothing selected. Returning leaves the
            // controls showing the last loaded AP.
            if (listViewAP.SelectedItems.Count == 0)
            {
                return;
            }
            // MultiSelect is off, so the first selected index is the only one, and it matches the
            // apDeviceList index.
            int index = listViewAP.SelectedIndices[0];
            if (IsMLOSupport)
            {
                userControlWDSforWiFi72.Reload(SsidItem.Frequency.Frequency2_4G, apDeviceList[index]);
                userControlWDSforWiFi75.Reload(SsidItem.Frequency.Frequency5G, apDeviceList[index]);
                userControlWDSforWiFi76.Reload(SsidItem.Frequency.Frequency6G, apDeviceList[index]);
                userControlWDSforWiFi7MLO.Reload(SsidItem.Frequency.FrequencyMLO, apDeviceList[index]);
            }
            else
            {
                userControlWDS2.Reload(SsidItem.Frequency.Frequency2_4G, apDeviceList[index]);
                userControlWDS5.Reload(SsidItem.Frequency.Frequency5G, apDeviceList[index]);
            }
        }

        /// <summary>
        /// リストアイテムの選択状態変更時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ListViewAP_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so CheckedItems still holds the previous
            // checked item. Unchecking it keeps the check on a single base AP: with A checked,
            // checking B unchecks A first. The nested ItemCheck for A carries Unchecked, so it
            // does not recurse.
            if (e.NewValue == CheckState.Checked && listViewAP.CheckedItems.Count > 0)
            {
                listViewAP.CheckedItems[0].Checked = false;
            }
        }

        /// <summary>
        /// リストアイテムの選択状態変更時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void ListViewAP_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // If the item is already selected, SelectedIndexChanged will not fire again, so the
            // reload is called directly. Otherwise, selecting the item raises that event, which
            // does the reload. This runs on uncheck as well as on check.
            if (e.Item.Selected)
            {
                ListViewAP_SelectedIndexChanged(sender, e);
            }
            else
            {
                e.Item.Selected = true;
            }
        }
        #endregion

        #region 2.4GHzボタンクリック時
        /// <summary>
        /// 設定ボタンクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void buttonSet2_Click(object sender, EventArgs e)
        {
            // WDS対応チェック
            foreach (ApDevice apDevice in apDeviceList)
            {
                // Every AP in the array is tested, not only the checked one. One AP without WDS
                // support aborts before any input is read.
                if (!apDevice.IsWDSSupport)
                {
                    MessageBox.Show("WDS設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string message = string.Empty;
            // Get returns null when the input is invalid and fills message through the ref
            // parameter. The WiFi7 variant also receives the AP list.
            WDSParameter wdsProperty = IsMLOSupport ? userControlWDSforWiFi72.Get(apDeviceList, ref message) : userControlWDS2.Get(ref message);
            if (wdsProperty == null)
            {
                MessageBox.Show(message, "WDS設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 設定確認ダイアログ
            FormWDSConfirm formWDSConfirm = new FormWDSConfirm(apDeviceList, wdsProperty, SsidItem.Frequency.Frequency2_4G);
            // The dialog is shown modally and disposed explicitly. This form closes only when the
            // dialog returns OK.
            DialogResult dialogResult = formWDSConfirm.ShowDialog();
            formWDSConfirm.Dispose();
            if (dialogResult == DialogResult.OK)
            {
                Close();
            }
            // Puts focus back on the AP list after the dialog, for example when the user cancels
            // it.
            listViewAP.Select();
        }
        #endregion

        #region 5GHzボタンクリック時
        /// <summary>
        /// 設定ボタンクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void buttonSet5_Click(object sender, EventArgs e)
        {
            // WDS対応チェック
            foreach (ApDevice apDevice in apDeviceList)
            {
                if (!apDevice.IsWDSSupport)
                {
                    MessageBox.Show("WDS設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string message = string.Empty;
            // Same flow as the 2.4GHz handler, using the 5GHz controls and frequency.
            WDSParameter wdsProperty = IsMLOSupport ? userControlWDSforWiFi75.Get(apDeviceList, ref message) : userControlWDS5.Get(ref message);
            if (wdsProperty == null)
            {
                MessageBox.Show(message, "WDS設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 設定確認ダイアログ
            FormWDSConfirm formWDSConfirm = new FormWDSConfirm(apDeviceList, wdsProperty, SsidItem.Frequency.Frequency5G);
            DialogResult dialogResult = formWDSConfirm.ShowDialog();
            formWDSConfirm.Dispose();
            if (dialogResult == DialogResult.OK)
            {
                Close();
            }
            listViewAP.Select();
        }
        #endregion

        #region 6GHzボタンクリック時
        /// <summary>
        /// 設定ボタンクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void buttonSet6_Click(object sender, EventArgs e)
        {
            // WDS対応チェック
            foreach (ApDevice apDevice in apDeviceList)
            {
                if (!apDevice.IsWDSSupport)
                {
                    MessageBox.Show("WDS設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Both checks run in the same loop, so the first AP that fails either one decides
                // which message is shown.
                if (!apDevice.IsWireless6GHzSupport)
                {
                    MessageBox.Show("6GHzに対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string message = string.Empty;
            // No non-MLO branch is needed here because the 6GHz tab is removed unless all APs
            // support MLO.
            WDSParameter wdsProperty = userControlWDSforWiFi76.Get(apDeviceList, ref message);
            if (wdsProperty == null)
            {
                MessageBox.Show(message, "WDS設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 設定確認ダイアログ
            FormWDSConfirm formWDSConfirm = new FormWDSConfirm(apDeviceList, wdsProperty, SsidItem.Frequency.Frequency6G);
            DialogResult dialogResult = formWDSConfirm.ShowDialog();
            formWDSConfirm.Dispose();
            if (dialogResult == DialogResult.OK)
            {
                Close();
            }
            listViewAP.Select();
        }
        #endregion

        #region MLOボタンクリック時
        /// <summary>
        /// 設定ボタンクリック時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void buttonSetMlo_Click(object sender, EventArgs e)
        {
            // WDS対応チェック
            foreach (ApDevice apDevice in apDeviceList)
            {
                if (!apDevice.IsWDSSupport)
                {
                    MessageBox.Show("WDS設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string message = string.Empty;
            // Unlike the band controls, the MLO control's Get takes no AP list, so 6GHz capability
            // is checked below instead.
            WDSParameter wdsProperty = userControlWDSforWiFi7MLO.Get(ref message);

            // インターフェースで5GHz以外が指定されていたら、全ての対象機種が6GHz対応かを判定する
            if (wdsProperty != null)
            {
                // Any interface other than Wireless5 is treated as using 6GHz. If any AP lacks
                // 6GHz support, the parameter is discarded and the message replaced, so the shared
                // error path below reports it.
                if (wdsProperty.Interface != WDSParameter.WDSInterface.Wireless5)
                {
                    List<ApDevice> apDeviceSingleList = new List<ApDevice>(apDeviceList);
                    ApDevice apDevice = apDeviceSingleList.Find(x => x.IsWireless6GHzSupport == false);
                    if (apDevice != null)
                    {
                        wdsProperty = null;
                        message = "インターフェース選択で6GHzを選択されていますが、対応していないAPが含まれています。";
                    }
                }
            }

            if (wdsProperty == null)
            {
                MessageBox.Show(message, "WDS設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 設定確認ダイアログ
            FormWDSConfirm formWDSConfirm = new FormWDSConfirm(apDeviceList, wdsProperty, SsidItem.Frequency.FrequencyMLO);
            DialogResult dialogResult = formWDSConfirm.ShowDialog();
            formWDSConfirm.Dispose();
            if (dialogResult == DialogResult.OK)
            {
                Close();
            }
            listViewAP.Select();
        }
        #endregion

        #region フォーム描画後
        /// <summary>
        /// フォーム描画後
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void FormWDS_Shown(object sender, EventArgs e)
        {
            // 選択APがWiFi6とWiFi7混在していたらエラー終了
            foreach (ApDevice ap in apDeviceList)
            {
                // Each AP is compared with the all-MLO result. For a list of one MLO AP and one
                // non-MLO AP, IsMLOSupport is false, so the MLO AP mismatches and the form closes
                // after the message.
                if (ap.IsMLOSupport != IsMLOSupport)
                {
                    MessageBox.Show("選択されたAPにはWDSの仕様が異なるモデルが混在しています。同じ仕様のAPのみ選択してください。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Close();
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs on Load and passes 676 to FormSizeHelper.LimitMaxHeight, which is below the
        /// 831-pixel designer height. The panel's AutoScroll lets the user reach the lower
        /// controls. dummyPanel sits just below the tab control, which ends at 820, and adds a
        /// margin at the end of the scroll range.
        /// </summary>
        private void FormWDS_Load(object sender, EventArgs e)
        {
            // フォームの最大高さを制限する
            FormSizeHelper.LimitMaxHeight(this, 676);
        }
    }
}
