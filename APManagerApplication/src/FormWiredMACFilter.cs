/*
 * Lets the user pick access points and view, add to, delete from or export their wired-LAN MAC
 * filter tables. The constructor builds apDeviceList and splits each Accept_and_Deny device into
 * an accept row and a deny row. FormWiredMACFilter_Shown then adds the rows to listViewAP in that
 * same order, so a row's Index is also its array position. Selecting a row calls
 * updateListViewMAC, which refills listViewMAC and mac_filter together. The add handlers normalise
 * the input with makeUnique, validate it and check it against every target table before
 * showConfirm runs. The add and delete handlers hand their targets to a confirmation dialog, and
 * this form closes only when that dialog returns OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using APManagerApSytemex;

namespace APManagerApplication
{
    public class FormWiredMACFilter : Form
    {
        /// <summary>
        /// Holds one entry per listViewAP row, with the same index. An Accept_and_Deny device fills
        /// two adjacent slots.
        /// </summary>
        private ApDevice[] apDeviceList;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.Button buttonAddMacText;
        private System.Windows.Forms.TextBox textBoxAddMAC;
        private System.Windows.Forms.Button buttonAddMacCSV;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonAddRef;
        private System.Windows.Forms.TextBox textBoxAddFile;
        private System.Windows.Forms.Button buttonSaveRef;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listViewMAC;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxConfFileSave;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonSelectedDelete;
        private System.Windows.Forms.ColumnHeader columnHeaderAP;
        private System.Windows.Forms.ColumnHeader columnHeaderIP;
        private System.Windows.Forms.ColumnHeader columnHeaderMac;
        /// <summary>
        /// Holds the addresses shown in listViewMAC, row for row, for the AP selected last.
        /// updateListViewMAC clears and refills it, and buttonSelectedDelete_Click reads it by row
        /// Index.
        /// </summary>
        private List<String> mac_filter = new List<String>();

        #region 初期化
        /// <summary>
        /// Rows in apDeviceList are built here in the same order that FormWiredMACFilter_Shown adds
        /// them to listViewAP. Every handler maps a checked row's Index straight back into this
        /// array, so that order must be kept.
        /// </summary>
        public FormWiredMACFilter(ApDevice[] apDeviceList)
        {
            // The controls must exist before the Shown event fills listViewAP.
            InitializeComponent();

            // This list collects the rows to show. Each Accept_and_Deny device adds two entries
            // here.
            List<ApDevice> viewDeviceList = new List<ApDevice>();
            foreach (var item in apDeviceList)
            {
                // Only Disable and Accept_and_Deny devices are kept. Devices in any other mode
                // never appear in the list.
                switch (item.WiredLanMacFiliterMode)
                {
                    case ApItem.MACFilterModeType.Disable:
                        // A Disable row gets CloneNumber 0. Zero is even, so its table is
                        // WiredLanMacFilter, and showConfirm groups it with CloneNumber 3 for the
                        // deny-mode check.
                        item.CloneNumber = 0;
                        viewDeviceList.Add(item);
                        break;
                    // An Accept_and_Deny device becomes two rows. CloneNumber 2 is the accept list
                    // and Clone(3) is the deny list. Throughout this form an even CloneNumber
                    // selects WiredLanMacFilter and an odd one selects WiredLanMacFilterEx.
                    case ApItem.MACFilterModeType.Accept_and_Deny:
                        item.CloneNumber = 2;
                        viewDeviceList.Add(item);
                        // The clone is added right after its source, so the accept row and the
                        // deny row of one device sit next to each other in the list.
                        viewDeviceList.Add(item.Clone(3));
                        break;
                }
            }
            // From here on the array is fixed. Its length matches the number of rows listViewAP
            // will get.
            this.apDeviceList = viewDeviceList.ToArray();
        }

        /// <summary>
        /// Fills the AP list once the form is visible. A single unsupported vendor closes the whole
        /// window rather than skipping that device.
        /// </summary>
        private void FormWiredMACFilter_Shown(object sender, EventArgs e)
        {
            // アクセスポイントリスト初期化
            foreach (ApDevice ap in apDeviceList)
            {
                // The check runs before the row is added. Rows added before an unsupported device
                // is reached are dropped when the window closes.
                if (ap.VendorCode == ApItem.Vendor.Bufferlow)
                {
                    MessageBox.Show("非対応のルーターが含まれています。", "対象ルーター選択エラー");
                    // return stops the loop, so no row after the unsupported device is added.
                    this.listViewAP.Select();
                    this.Close();
                    return;
                }

                // The row label starts from the device name, and the IP address goes in the second
                // column.
                String text = ap.Name;
                // A Disable device keeps its plain name. Split devices get a suffix from their
                // CloneNumber, so the accept row and the deny row can be told apart.
                if (ap.WiredLanMacFiliterMode != ApItem.MACFilterModeType.Disable)
                    text += ApItem.GetMacFiliterSubString(ap.CloneNumber);

                // The row is built in the same loop pass as its array slot, which keeps the row
                // Index equal to the apDeviceList index.
                ListViewItem item = new ListViewItem(text);
                item.SubItems.Add(ap.IPAddressString);
                // Every row starts checked, so by default add and delete target all listed rows.
                // With any Accept_and_Deny device present, both its rows are checked, so an add is
                // refused by the deny-list mixing check until rows are unchecked.
                item.Checked = true;
                listViewAP.Items.Add(item);
            }
            // A width of -2 sizes each column to fit both its header and its contents.
            foreach (ColumnHeader item in listViewAP.Columns)
                item.Width = -2;
            // Selecting the first row raises SelectedIndexChanged, which fills listViewMAC for
            // that AP.
            if (listViewAP.Items.Count > 0)
                listViewAP.Items[0].Selected = true;
        }
        #endregion

        #region ファイルから追加ボタン
        /// <summary>
        /// 追加するCSVを参照する
        /// </summary>
        private void buttonAddRef_Click(object sender, EventArgs e)
        {
            // The chosen path only fills textBoxAddFile. Reading the file waits until
            // buttonAddMacCSV_Click.
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";

            // When the dialog is cancelled, the previous path in the text box stays as it was.
            if (dlg.ShowDialog() == DialogResult.OK)
                textBoxAddFile.Text = dlg.FileName;
        }
        #endregion

        #region ファイルへ保存ボタン
        /// <summary>
        /// APのMACアドレスフィルタテーブルをファイルへ保存
        /// </summary>
        private void buttonSaveRef_Click(object sender, EventArgs e)
        {
            // Saving writes one device's table, so exactly one row must be checked. Checking none
            // or several is rejected.
            if (listViewAP.CheckedIndices.Count != 1)
            {
                // One checked row gives one table, whether it is a whole device or one half of an
                // Accept_and_Deny device.
                MessageBox.Show("設定値を保存するAPを一つだけ選択してください", "対象AP選択エラー");
                return;
            }

            string strTitle = "MACアドレスフィルタ保存の確認";
            // The confirmation shows the row's label, including any accept or deny suffix, and its
            // IP address. Cancel ends the save before the file dialog opens.
            if (MessageBox.Show("MACアドレスフィルタを保存するAP :"
                + listViewAP.CheckedItems[0].Text
                + "["
                + listViewAP.CheckedItems[0].SubItems[1].Text
                + "]", strTitle, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            // The checked row's Index is also its position in apDeviceList.
            ApDevice ap = apDeviceList[listViewAP.CheckedItems[0].Index];
            // An even CloneNumber reads the accept table and an odd one reads the deny table.
            List<string> macFilterList = (ap.CloneNumber % 2 == 0)
                ? ap.Router.WiredLanMacFilter
                : ap.Router.WiredLanMacFilterEx;

            SaveFileDialog sfd = new SaveFileDialog();

            sfd.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // The user is asked before an existing file is replaced. DefaultExt adds ".csv" when
            // the typed name has no extension.
            sfd.OverwritePrompt = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "csv";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // OpenFile creates or truncates the chosen file. A null stream means nothing is
                // written.
                Stream st = sfd.OpenFile();
                if (st != null)
                {
                    StreamWriter sw = new System.IO.StreamWriter(st);

                    // Entries are joined with commas and no line breaks, so buttonAddMacCSV_Click
                    // can read the file back by splitting on commas. For example, two entries are
                    // written as "AA:BB:CC:DD:EE:FF,00:11:22:33:44:55".
                    int filterCount = macFilterList.Count;
                    // The separator goes between entries only, so there is no trailing comma. An
                    // empty table gives an empty file.
                    for ( int i = 0 ; i < filterCount ; i++ )
                    {
                        sw.Write(macFilterList.ElementAt(i));
                        if (i != filterCount - 1)
                            sw.Write(",");
                    }
                    // The writer is closed before the stream, so its buffered text reaches the
                    // file first.
                    sw.Close();
                    st.Close();
                }
            }
        }
        #endregion

        #region 確認用の画面表示
        /// <summary>
        /// Warns when the change could cut this PC off from an AP, then opens the add confirmation.
        /// This form closes only when that confirmation returns OK.
        /// </summary>
        private void showConfirm(ApDevice[] targetApDevices, String[] macAddrs)
        {
            // The checks run per target row, but at most one warning is shown before the
            // confirmation dialog.
            foreach (var item in targetApDevices)
            {
                // The host's own MAC addresses are fetched again on each pass and compared with
                // the new and existing entries.
                List<String> macList = ApNetwork.GetMacAddressList();
                // The same even/odd rule picks which table the existing entries come from.
                List<String> macFilterList = item.CloneNumber % 2 == 0
                    ? item.Router.WiredLanMacFilter
                    : item.Router.WiredLanMacFilterEx;
                // For an accept list in accept mode, the warning appears when none of this PC's
                // MAC addresses is among either the new entries or the existing ones.
                if (item.CloneNumber % 2 == 0 &&
                    item.Router.Lan.MacFilter == APManagerApSytemex.RouterParameter.LanSetting.MacFilterApply.Accept_mac_filtering_table)
                {
                    // A null result from checkMacDuplicate is treated as no shared address. Here
                    // both the new list and the current table must lack every host address for the
                    // warning to appear.
                    if (Utility.checkMacDuplicate(macList.ToArray(), macAddrs) == null
                        && Utility.checkMacDuplicate(macList.ToArray(), macFilterList.ToArray()) == null)
                    {
                        // Cancel returns before the confirmation dialog opens, so nothing is
                        // handed on for adding.
                        if (MessageBox.Show("許可リストにホストPCのMACアドレスが含まれていません。\n通信ができなくなる可能性がありますが、よろしいですか？", "確認", MessageBoxButtons.OKCancel)
                                != DialogResult.OK)
                            return;
                        // The loop stops at the first warning that is accepted, so the user sees
                        // at most one prompt per add.
                        break;
                    }
                }
                else if (item.CloneNumber == 0 || item.CloneNumber == 3)
                {
                    // For a deny list in deny mode, the warning appears when one of this PC's MAC
                    // addresses is among the new entries.
                    if (item.Router.Lan.MacFilter == APManagerApSytemex.RouterParameter.LanSetting.MacFilterApply.Deny_mac_filtering_table
                        && Utility.checkMacDuplicate(macList.ToArray(), macAddrs) != null)
                    {
                        // A CloneNumber 2 row whose AP is not in accept mode falls into neither
                        // branch and never raises a warning here.
                        if (MessageBox.Show("拒否リストにホストPCのMACアドレスが含まれています。\n通信ができなくなる可能性がありますが、よろしいですか？", "確認", MessageBoxButtons.OKCancel)
                                != DialogResult.OK)
                            return;
                        break;
                    }
                }
            }

            // The dialog gets the original targets and the normalised, validated address list.
            FormWiredMacFilterConfirm dialog = new FormWiredMacFilterConfirm(targetApDevices, macAddrs);
            dialog.ShowDialog();
            // Any other result leaves this form open with its checks and inputs unchanged, so the
            // user can adjust and retry.
            if (dialog.DialogResult == DialogResult.OK)
                this.Close();
        }
        #endregion

        #region 追加ボタン(ファイルで追加)
        /// <summary>
        /// ファイルの内容を現在のAPのMACアドレスフィルタテーブルに追加する
        /// </summary>
        private void buttonAddMacCSV_Click(object sender, EventArgs e)
        {
            // textBoxAddFile is read-only and is filled only by the browse dialog, so an empty
            // path means no file has been chosen yet.
            if (textBoxAddFile.Text == null)
            {
                // A null path is rejected with the same message as an empty one.
                MessageBox.Show("参照ボタンからMACアドレスの記述されたCSVファイルを選択してください。", "CSVファイル選択エラー");
                return;
            }

            // CompareTo returns 0 only for an exactly empty string. A path of spaces passes here
            // and is then caught by File.Exists.
            if (textBoxAddFile.Text.CompareTo("") == 0)
            {
                MessageBox.Show("参照ボタンからMACアドレスの記述されたCSVファイルを選択してください。", "CSVファイル選択エラー");
                return;
            }

            // Targets are the checked rows, not the selected row whose table is shown below.
            int checkedApCount = listViewAP.CheckedItems.Count;
            if (checkedApCount == 0)
            {
                MessageBox.Show("対象APを選択してください。", "対象AP選択エラー");
                return;
            }

            string file = textBoxAddFile.Text;

            // The file must still exist when the add button is pressed, not only when it was
            // browsed.
            if (!File.Exists(file))
            {
                MessageBox.Show("選択したCSVファイルが存在しません。", "CSVファイル選択エラー");
                return;
            }

            // The using block closes the reader on every early return below.
            using (StreamReader sr = new StreamReader(file))
            {
                // The whole file is read at once. Line breaks stay inside the pieces and are
                // trimmed by makeUnique.
                string allStr = sr.ReadToEnd();
                string splitChar = ",";
                // Only commas separate entries, and at most 4096 pieces are produced, with the
                // last piece holding the remainder. Consecutive commas yield no empty entries.
                string[] addMacList = allStr.Split(splitChar.ToCharArray(), 4096, StringSplitOptions.RemoveEmptyEntries);

                // Entries are upper-cased before makeUnique, so addresses that differ only in
                // letter case collapse into one.
                for (int i = 0 ; i < addMacList.Length ; i++)
                    addMacList[i] = addMacList[i].ToUpper();

                // makeUnique converts hyphens, trims and removes duplicates, then inserts colons
                // into bare 12-character entries, all before validation.
                addMacList = makeUnique(addMacList);

                // MACアドレスとして適切かどうかチェック
                foreach (var item in addMacList)
                {
                    // The checks run in a fixed order, and the first failing entry ends the add.
                    // Only that entry and that reason are reported.
                    if (Utility.checkInvalidMacAddress(item) == false)
                    {
                        MessageBox.Show("無効なMACアドレス: [" + item + "]が入力されています。", "MACアドレス形式エラー");
                        return;
                    }
                    else if (Utility.checkMacFormat(item) == false)
                    {
                        MessageBox.Show("不適切な形式のMACアドレス: [" + item + "]が入力されています。", "MACアドレス形式エラー");
                        return;
                    }
                    else if (Utility.checkMacEvenFirstByte(item) == false)
                    {
                        MessageBox.Show("無効なMACアドレス: [" + item + "]です。\n最初のバイトは偶数でなければなりません。", "MACアドレス形式エラー");
                        return;
                    }
                }

                // すでに登録されているMACアドレスとのチェック
                ApDevice[] checkedApDevices = new ApDevice[checkedApCount];
                // The targets follow listViewAP.CheckedItems order, each mapped through its row
                // Index.
                for (int i = 0; i < checkedApCount; i++)
                    checkedApDevices[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];

                // Duplicate and capacity checks run for every target device. A failure on any one
                // of them cancels the add for all of them.
                foreach (ApDevice ap in checkedApDevices)
                {
                    List<string> macFilterList = (ap.CloneNumber % 2 == 0)
                        ? ap.Router.WiredLanMacFilter
                        : ap.Router.WiredLanMacFilterEx;

                    // Only one conflicting address is reported: the one checkMacDuplicate returns.
                    string duplicateMAC = Utility.checkMacDuplicate(addMacList, macFilterList.ToArray());
                    if (duplicateMAC != null)
                    {
                        MessageBox.Show("すでに登録されているMACアドレス[" + duplicateMAC + "]が入力されています。", "MACアドレス重複エラー");
                        return;
                    }

                    // The limit comes from the device itself and is applied to whichever table the
                    // row maps to.
                    int maxCount = ap.WiredLanMacFilterMaxCount;
                    // Capacity is the number of free slots. For example, with a maximum of 32 and
                    // 30 entries already present, 2 slots are free, so adding 3 addresses is
                    // refused.
                    int AvailableMacCount = maxCount - macFilterList.Count;
                    // The whole batch must fit. There is no partial add of the first entries that
                    // fit.
                    if (addMacList.Length > AvailableMacCount)
                    {
                        MessageBox.Show("登録可能なMACアドレス数の合計は" + maxCount + "です。", "MACアドレス最大登録数エラー");
                        return;
                    }
                }

                // This local list shadows the field of the same name. It only serves the Find
                // calls below.
                var apDeviceList = new List<ApDevice>(checkedApDevices);

                // 拒否選択時+別の選択の時のエラー判定
                ApDevice denyAP = apDeviceList.Find(x => x.CloneNumber == 3);
                // A deny-list row (CloneNumber 3) may only be targeted on its own. Mixing it with
                // any other row is refused.
                if (denyAP != null)
                {
                    // Any row with a CloneNumber other than 3, including a Disable row, counts as
                    // another list.
                    ApDevice otherAP = apDeviceList.Find(x => x.CloneNumber != 3);
                    if (otherAP != null)
                    {
                        MessageBox.Show("拒否リストと他のリストが混在しています。\n拒否リストのみを選択するか、拒否リスト以外を選択してください。", "対象AP選択エラー");
                        return;
                    }
                }

                // Every check has passed at this point. showConfirm may still cancel after a
                // warning.
                showConfirm(checkedApDevices, addMacList);
            }
        }
        #endregion

        #region 追加ボタン(テキストで追加)
        /// <summary>
        /// 手動入力の内容を現在のAPのMACアドレスフィルタテーブルに追加する
        /// </summary>
        private void buttonAddMacText_Click(object sender, EventArgs e)
        {
            // Targets are the checked rows of listViewAP.
            int checkedApCount = listViewAP.CheckedItems.Count;
            if (checkedApCount == 0)
            {
                MessageBox.Show("対象APを選択してください。", "対象AP選択エラー");
                return;
            }

            // Each line of the text box becomes one entry. An empty box yields zero lines.
            String[] add_Mac_list = textBoxAddMAC.Lines;

            // Only a completely empty box is caught here. Blank lines among entries go on to
            // normalisation.
            if (add_Mac_list.Length == 0)
            {
                MessageBox.Show("MACアドレスを入力してください。", "MACアドレス入力エラー");
                return;
            }

            // Upper-casing runs before makeUnique. For example, "aa-bb-cc-dd-ee-ff" and
            // "AA:BB:CC:DD:EE:FF" end up as the same entry.
            for (int i = 0 ; i < add_Mac_list.Length ; i++)
                add_Mac_list[i] = add_Mac_list[i].ToUpper();

            // Same normalisation, validation, capacity and mixing rules as the CSV path.
            add_Mac_list = makeUnique(add_Mac_list);

            // MACアドレスとして適切かどうかチェック
            foreach (var item in add_Mac_list)
            {
                if (Utility.checkInvalidMacAddress(item) == false)
                {
                    MessageBox.Show("無効なMACアドレス: [" + item + "]が入力されています。", "MACアドレス形式エラー");
                    return;
                }
                else if (Utility.checkMacFormat(item) == false)
                {
                    MessageBox.Show("不適切な形式のMACアドレス: [" + item + "]が入力されています。", "MACアドレス形式エラー");
                    return;
                }
                else if (Utility.checkMacEvenFirstByte(item) == false)
                {
                    MessageBox.Show("無効なMACアドレス: [" + item + "]です。\n最初のバイトは偶数でなければなりません。", "MACアドレス形式エラー");
                    return;
                }
            }

            // すでに登録されているMACアドレスとのチェック
            ApDevice[] checkedApDevices = new ApDevice[checkedApCount];
            // Targets are mapped from the row Index to the apDeviceList slot, just as on the CSV
            // path.
            for (int i = 0 ; i < checkedApCount ; i++)
                checkedApDevices[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];

            // A duplicate or a lack of room on any single target stops the add for all of them.
            foreach (ApDevice ap in checkedApDevices)
            {
                List<string> macFilterList = (ap.CloneNumber % 2 == 0)
                    ? ap.Router.WiredLanMacFilter
                    : ap.Router.WiredLanMacFilterEx;

                // The comparison uses the normalised, upper-case entries.
                string duplicateMAC = Utility.checkMacDuplicate(add_Mac_list, macFilterList.ToArray());
                if (duplicateMAC != null)
                {
                    MessageBox.Show("すでに登録されているMACアドレス[" + duplicateMAC + "]が入力されています。", "MACアドレス重複エラー");
                    return;
                }

                int maxCount = ap.WiredLanMacFilterMaxCount;
                // For example, a maximum of 16 with 16 entries present leaves 0 free, so even one
                // new address is refused.
                int AvailableMacCount = maxCount - macFilterList.Count;
                if (add_Mac_list.Length > AvailableMacCount)
                {
                    MessageBox.Show("登録可能なMACアドレス数の合計は" + maxCount + "です。", "MACアドレス最大登録数エラー");
                    return;
                }
            }

            // As on the CSV path, this local list shadows the field.
            var apDeviceList = new List<ApDevice>(checkedApDevices);

            // 拒否選択時+別の選択の時のエラー判定
            ApDevice denyAP = apDeviceList.Find(x => x.CloneNumber == 3);
            // A deny row may be the only kind of target, though several deny rows may be targeted
            // together.
            if (denyAP != null)
            {
                ApDevice otherAP = apDeviceList.Find(x => x.CloneNumber != 3);
                if (otherAP != null)
                {
                    MessageBox.Show("拒否リストと他のリストが混在しています。\n拒否リストのみを選択するか、拒否リスト以外を選択してください。", "対象AP選択エラー");
                    return;
                }
            }

            // The normalised list, not the raw text box lines, is passed on.
            showConfirm(checkedApDevices, add_Mac_list);
        }
        #endregion

        #region APの選択リストの削除ボタン
        /// <summary>
        /// Deletes the whole table on every checked row. The warning appears once, at the first
        /// checked accept list whose AP is in accept mode.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Only checked rows count. The row selected for display plays no part here.
            int checkedCount = listViewAP.CheckedItems.Count;
            if (checkedCount == 0)
            {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー");
                return;
            }

            // Each checked row maps to the device entry at the same index.
            ApDevice[] checkedApDevices = new ApDevice[checkedCount];
            for (int i = 0 ; i < checkedCount ; i++)
                checkedApDevices[i] = apDeviceList[listViewAP.CheckedItems[i].Index];

            foreach (var item in checkedApDevices)
            {
                // This condition looks only at the row parity and the AP's filter mode. It does
                // not compare any addresses.
                if (item.CloneNumber % 2 == 0 &&
                    item.Router.Lan.MacFilter == APManagerApSytemex.RouterParameter.LanSetting.MacFilterApply.Accept_mac_filtering_table)
                {
                    if (MessageBox.Show("許可リストから削除するMACアドレスにホストPCのMACアドレスが含まれています。\n通信ができなくなる可能性がありますが、よろしいですか？", "確認", MessageBoxButtons.OKCancel)
                            != DialogResult.OK)
                        return;
                    // The loop stops at the first such row once the user accepts, so at most one
                    // prompt appears.
                    break;
                }
            }

            // The dialog gets whole devices and no address list, because every entry of each
            // target table is to go.
            FormWiredMacFilterDeleteConfirm dialog = new FormWiredMacFilterDeleteConfirm(checkedApDevices);
            dialog.ShowDialog();
            if (dialog.DialogResult == DialogResult.OK)
                this.Close();
        }
        #endregion

        #region 選択の削除ボタン
        /// <summary>
        /// Removes the addresses checked in listViewMAC from the tables of every checked AP row,
        /// through a confirmation dialog. The addresses come from the selected AP's table but are
        /// applied to all checked targets.
        /// </summary>
        private void buttonSelectedDelete_Click(object sender, EventArgs e)
        {
            // Checked AP rows are the targets, whichever row is selected.
            int checkedApCount = listViewAP.CheckedItems.Count;
            if (checkedApCount == 0)
            {
                MessageBox.Show("対象APを選択してください。", "対象AP選択エラー");
                return;
            }

            // Both an AP and at least one MAC address must be checked before deleting.
            int checkedMACCount = listViewMAC.CheckedItems.Count;
            // Address rows come from the table of the selected AP row.
            if (checkedMACCount == 0)
            {
                MessageBox.Show("MACアドレスを選択してください。", "MACアドレス選択エラー");
                return;
            }

            // The checked rows are mapped to device entries by Index, as in the other handlers.
            ApDevice[] checkedApDevices = new ApDevice[checkedApCount];
            for (int i = 0 ; i < checkedApCount ; i++)
                checkedApDevices[i] = apDeviceList[listViewAP.CheckedItems[i].Index];

            // Each slot is filled from mac_filter, using the checked row's Index.
            String[] deleteMAClist = new String[checkedMACCount];
            // mac_filter and listViewMAC rows are filled in the same order in updateListViewMAC,
            // so a row Index selects the matching address.
            for (Int32 i = 0; i < checkedMACCount; i++)
                deleteMAClist[i] = mac_filter[listViewMAC.CheckedItems[i].Index];

            foreach (var item in checkedApDevices)
            {
                // The host's MAC addresses are fetched on each pass for the accept-mode check.
                List<String> macList = ApNetwork.GetMacAddressList();

                // This warns only if one of this PC's MAC addresses is among the entries being
                // removed from an accept list.
                if ((item.CloneNumber % 2 == 0) &&
                    (item.Router.Lan.MacFilter == APManagerApSytemex.RouterParameter.LanSetting.MacFilterApply.Accept_mac_filtering_table)
                    && Utility.checkMacDuplicate(macList.ToArray(), deleteMAClist) != null)
                {

                    // Cancel returns before the confirmation dialog, so nothing is handed on.
                    if (MessageBox.Show("許可リストから削除するMACアドレスにホストPCのMACアドレスが含まれています。\n通信ができなくなる可能性がありますが、よろしいですか？", "確認", MessageBoxButtons.OKCancel)
                            != DialogResult.OK)
                        return;
                    break;
                }
            }

            // The same address list goes to every target. Whether each target holds those
            // addresses is not checked here.
            FormWiredMacFileterSelectedDeleteConfirm dialog = new FormWiredMacFileterSelectedDeleteConfirm(checkedApDevices, deleteMAClist);
            dialog.ShowDialog();
            if (dialog.DialogResult == DialogResult.OK)
                this.Close();
        }
        #endregion

        #region 閉じる
        /// <summary>
        /// Closes with no changes handed on.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region ここから補助処理
        #region 重複の禁止とフォーマティング
        /// <summary>
        /// MACアドレス欄を取得して、重複を禁止、セパレータを適切に配置する
        /// </summary>
        /// <param name="mac_input">入力文字列配列</param>
        /// <returns>適切化したMACアドレス配列</returns>
        private String[] makeUnique(String[] mac_input)
        {
            // Hyphens are converted before duplicates are removed, so "AA-BB-CC-DD-EE-FF" and
            // "AA:BB:CC:DD:EE:FF" compare equal. Colons are added to bare 12-character entries
            // afterwards.
            mac_input = this.convertHyphenToColon(mac_input);
            mac_input = this.eliminateDuplicateMAC(mac_input);
            mac_input = this.addSeparator(mac_input);
            return mac_input;
        }
        #endregion

        #region 重複削除用関数
        /// <summary>
        /// MACアドレス同士で重複を禁止する
        /// </summary>
        /// <param name="mac_input">入力文字列配列</param>
        /// <returns>重複を禁止したMACアドレス配列</returns>
        private String[] eliminateDuplicateMAC(String[] mac_input)
        {
            // Entries are trimmed before comparison, and the first occurrence of each is kept in
            // input order.
            List<String> mac_output = new List<String>();

            foreach (var item in mac_input)
            {
                // Trim removes leading and trailing whitespace, including the line breaks that a
                // CSV piece carries at its ends.
                String target_mac = item.Trim();

                try
                {
                    //改行文字列の削除
                    if (target_mac.Contains("\n"))
                        target_mac.Replace("\n", "");
                    if (target_mac.Contains("\r"))
                        target_mac.Replace("\r", "");
                }
                catch { MessageBox.Show("改行文字列削除に失敗", "MACアドレス整形エラー"); }

                // List.Contains compares strings exactly, so matching ignores case only because
                // the callers upper-case entries first.
                if (!mac_output.Contains(target_mac))
                    mac_output.Add(target_mac);
            }
            // The result can be shorter than the input, and its order is the order of first
            // occurrence.
            return mac_output.ToArray();
        }
        #endregion

        #region コロン適用用関数
        /// <summary>
        /// セパレータの位置を適切化する
        /// </summary>
        /// <param name="mac_input">入力文字列配列</param>
        /// <returns>セパレータを適切化したMACアドレス配列</returns>
        private String[] addSeparator(String[] mac_input)
        {
            // Only entries of exactly 12 characters are changed. For example, "AABBCCDDEEFF"
            // becomes "AA:BB:CC:DD:EE:FF", while other lengths pass through untouched. The input
            // array is modified in place.
            Int32 mac_size = mac_input.Length;
            // Entries of any other length, such as ones already holding colons, are left for the
            // validators to judge.
            for (Int32 i = 0; i < mac_size; i++)
            {
                // Six two-character pieces are joined with five colons, making a 17-character
                // address.
                if (mac_input[i].Length == 12)
                    mac_input[i] = mac_input[i].Substring(0, 2) + ":"
                        + mac_input[i].Substring(2, 2) + ":"
                        + mac_input[i].Substring(4, 2) + ":"
                        + mac_input[i].Substring(6, 2) + ":"
                        + mac_input[i].Substring(8, 2) + ":"
                        + mac_input[i].Substring(10, 2);
            }
            return mac_input;
        }
        #endregion

        #region ハイフン:変換用関数
        /// <summary>
        /// 入力に含まれるハイフンをコロンに置換して出力する
        /// </summary>
        /// <param name="mac_input">入力文字列配列</param>
        /// <returns>ハイフンをコロンに置換したMACアドレス配列</returns>
        private String[] convertHyphenToColon(String[] mac_input)
        {
            // Every hyphen becomes a colon, in place. For example, "AA-BB-CC-DD-EE-FF" becomes
            // "AA:BB:CC:DD:EE:FF".
            Int32 mac_size = mac_input.Length;
            // Replace returns a new string, which is stored back into the same slot.
            for (Int32 i = 0; i < mac_size; i++)
                mac_input[i] = mac_input[i].Replace("-", ":");
            return mac_input;
        }
        #endregion
        #endregion

        #region APのフィルタテーブルの取得
        /// <summary>
        /// Rebuilds the MAC table view for the selected AP. Both lists are cleared first, so a
        /// deselection leaves the view empty.
        /// </summary>
        private void updateListViewMAC()
        {

            // Both collections are cleared together so their rows stay aligned.
            listViewMAC.Items.Clear();
            mac_filter.Clear();

            List<ListViewItem> list = new List<ListViewItem>();

            // Deselecting a row also raises SelectedIndexChanged and ends up here, leaving the
            // view empty.
            if (listViewAP.SelectedIndices.Count < 1)
                return;

            // MultiSelect is off, so the last selected index is the only one.
            int selectedIndex = listViewAP.SelectedIndices[listViewAP.SelectedIndices.Count - 1];
            // The selected row's Index maps straight into apDeviceList.
            var ap = apDeviceList[selectedIndex];

            // An even CloneNumber shows the accept table and an odd one shows the deny table.
            // ToArray iterates over a copy of the device's list.
            foreach (var item in ap.CloneNumber % 2 == 0 ? ap.Router.WiredLanMacFilter.ToArray() : ap.Router.WiredLanMacFilterEx.ToArray())
            {
                // Null and empty slots are skipped, which keeps mac_filter row-for-row aligned
                // with listViewMAC.
                if (item != null && item != string.Empty)
                    mac_filter.Add(item);           // APから取得したMACアドレスをすべて、バックアップ用に保持
            }

            // One ListViewItem is made per kept address, in mac_filter order.
            foreach (var item in mac_filter)
            {
                ListViewItem li = new ListViewItem(item);
                list.Add(li);
            }
            // All rows are added in one AddRange call.
            listViewMAC.Items.AddRange(list.ToArray());
        }
        #endregion

        #region APが変更されたとき
        /// <summary>
        /// This also fires from FormWiredMACFilter_Shown when the first row is selected.
        /// </summary>
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateListViewMAC();
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// Creates and lays out the controls and wires the Shown, SelectedIndexChanged and button
        /// Click handlers. listViewAP has check boxes with single selection, which the handlers
        /// rely on for their Index mapping. textBoxAddFile is read-only, so only buttonAddRef_Click
        /// can fill it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWiredMACFilter));
            this.buttonClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.columnHeaderAP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIP = new System.Windows.Forms.ColumnHeader();
            this.buttonAddMacText = new System.Windows.Forms.Button();
            this.textBoxAddMAC = new System.Windows.Forms.TextBox();
            this.buttonAddMacCSV = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonAddRef = new System.Windows.Forms.Button();
            this.textBoxAddFile = new System.Windows.Forms.TextBox();
            this.buttonSaveRef = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewMAC = new System.Windows.Forms.ListView();
            this.columnHeaderMac = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxConfFileSave = new System.Windows.Forms.TextBox();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonSelectedDelete = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(443, 639);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(87, 26);
            this.buttonClose.TabIndex = 8;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(12, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(197, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "MACアドレスフィルタ 対象AP選択";
            // 
            // listViewAP
            // 
            this.listViewAP.CheckBoxes = true;
            this.listViewAP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAP,
            this.columnHeaderIP});
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.Location = new System.Drawing.Point(12, 34);
            this.listViewAP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(529, 120);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            this.listViewAP.SelectedIndexChanged += new System.EventHandler(this.listViewAP_SelectedIndexChanged);
            // 
            // columnHeaderAP
            // 
            this.columnHeaderAP.Text = "設定対象AP";
            // 
            // columnHeaderIP
            // 
            this.columnHeaderIP.Text = "IPアドレス";
            // 
            // buttonAddMacText
            // 
            this.buttonAddMacText.Location = new System.Drawing.Point(431, 94);
            this.buttonAddMacText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddMacText.Name = "buttonAddMacText";
            this.buttonAddMacText.Size = new System.Drawing.Size(87, 26);
            this.buttonAddMacText.TabIndex = 2;
            this.buttonAddMacText.Text = "追加";
            this.buttonAddMacText.UseVisualStyleBackColor = true;
            this.buttonAddMacText.Click += new System.EventHandler(this.buttonAddMacText_Click);
            // 
            // textBoxAddMAC
            // 
            this.textBoxAddMAC.Location = new System.Drawing.Point(15, 46);
            this.textBoxAddMAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxAddMAC.Multiline = true;
            this.textBoxAddMAC.Name = "textBoxAddMAC";
            this.textBoxAddMAC.Size = new System.Drawing.Size(410, 74);
            this.textBoxAddMAC.TabIndex = 1;
            // 
            // buttonAddMacCSV
            // 
            this.buttonAddMacCSV.Location = new System.Drawing.Point(431, 190);
            this.buttonAddMacCSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddMacCSV.Name = "buttonAddMacCSV";
            this.buttonAddMacCSV.Size = new System.Drawing.Size(87, 26);
            this.buttonAddMacCSV.TabIndex = 6;
            this.buttonAddMacCSV.Text = "追加";
            this.buttonAddMacCSV.UseVisualStyleBackColor = true;
            this.buttonAddMacCSV.Click += new System.EventHandler(this.buttonAddMacCSV_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(17, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "ファイルから追加する";
            // 
            // buttonAddRef
            // 
            this.buttonAddRef.Location = new System.Drawing.Point(431, 157);
            this.buttonAddRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAddRef.Name = "buttonAddRef";
            this.buttonAddRef.Size = new System.Drawing.Size(87, 26);
            this.buttonAddRef.TabIndex = 5;
            this.buttonAddRef.Text = "参照...";
            this.buttonAddRef.UseVisualStyleBackColor = true;
            this.buttonAddRef.Click += new System.EventHandler(this.buttonAddRef_Click);
            // 
            // textBoxAddFile
            // 
            this.textBoxAddFile.Location = new System.Drawing.Point(15, 158);
            this.textBoxAddFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxAddFile.Name = "textBoxAddFile";
            this.textBoxAddFile.ReadOnly = true;
            this.textBoxAddFile.Size = new System.Drawing.Size(410, 25);
            this.textBoxAddFile.TabIndex = 4;
            // 
            // buttonSaveRef
            // 
            this.buttonSaveRef.Location = new System.Drawing.Point(431, 47);
            this.buttonSaveRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSaveRef.Name = "buttonSaveRef";
            this.buttonSaveRef.Size = new System.Drawing.Size(87, 26);
            this.buttonSaveRef.TabIndex = 2;
            this.buttonSaveRef.Text = "保存...";
            this.buttonSaveRef.UseVisualStyleBackColor = true;
            this.buttonSaveRef.Click += new System.EventHandler(this.buttonSaveRef_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(17, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "ファイルへ保存する";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 491);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(250, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "現在のMACアドレスフィルタリングテーブル";
            // 
            // listViewMAC
            // 
            this.listViewMAC.CheckBoxes = true;
            this.listViewMAC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderMac});
            this.listViewMAC.FullRowSelect = true;
            this.listViewMAC.Location = new System.Drawing.Point(12, 513);
            this.listViewMAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewMAC.Name = "listViewMAC";
            this.listViewMAC.Size = new System.Drawing.Size(529, 110);
            this.listViewMAC.TabIndex = 5;
            this.listViewMAC.UseCompatibleStateImageBehavior = false;
            this.listViewMAC.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderMac
            // 
            this.columnHeaderMac.Text = "MACアドレス";
            this.columnHeaderMac.Width = 525;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.buttonAddMacCSV);
            this.groupBox1.Controls.Add(this.buttonAddMacText);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxAddMAC);
            this.groupBox1.Controls.Add(this.textBoxAddFile);
            this.groupBox1.Controls.Add(this.buttonAddRef);
            this.groupBox1.Location = new System.Drawing.Point(12, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(529, 223);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "設定";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(17, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "手動入力で追加する";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxConfFileSave);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.buttonSaveRef);
            this.groupBox2.Location = new System.Drawing.Point(12, 393);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(529, 87);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "保存";
            // 
            // textBoxConfFileSave
            // 
            this.textBoxConfFileSave.Enabled = false;
            this.textBoxConfFileSave.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxConfFileSave.Location = new System.Drawing.Point(15, 48);
            this.textBoxConfFileSave.Name = "textBoxConfFileSave";
            this.textBoxConfFileSave.Size = new System.Drawing.Size(410, 25);
            this.textBoxConfFileSave.TabIndex = 1;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(350, 639);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(87, 26);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "全削除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonSelectedDelete
            // 
            this.buttonSelectedDelete.Location = new System.Drawing.Point(257, 639);
            this.buttonSelectedDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSelectedDelete.Name = "buttonSelectedDelete";
            this.buttonSelectedDelete.Size = new System.Drawing.Size(87, 26);
            this.buttonSelectedDelete.TabIndex = 6;
            this.buttonSelectedDelete.Text = "選択を削除";
            this.buttonSelectedDelete.UseVisualStyleBackColor = true;
            this.buttonSelectedDelete.Click += new System.EventHandler(this.buttonSelectedDelete_Click);
            // 
            // FormWiredMACFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(556, 677);
            this.Controls.Add(this.buttonSelectedDelete);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.listViewMAC);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.buttonClose);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWiredMACFilter";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "有線LAN MACアドレスフィルタ設定";
            this.Shown += new System.EventHandler(this.FormWiredMACFilter_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
