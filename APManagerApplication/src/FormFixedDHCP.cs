/*
 * Lets the user pick one access point from a checkable list, view and edit that device's fixed
 * DHCP table of IP address, MAC address and comment rows, and pass the result to a confirmation
 * dialog. Selecting an AP row checks it and loads its table. ItemCheck unchecks any previously
 * checked row, so the checked row's index always points back into apDeviceList. The Add button
 * validates the input fields, the DHCP range, duplicates and comment length before appending a
 * row. OK checks every row against the checked AP's LAN settings, then builds an ApItem for
 * FormFixedDHCPConfirm.
 */
using APManagerApSytemex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Data;
using System.Windows.Forms;

namespace APManagerApplication
{
    public partial class FormFixedDHCP : Form
    {
        /// <summary>
        /// Rows of listViewAP are added in the same order as this array and are never removed, so a
        /// row index is also an index into this array.
        /// </summary>
        ApDevice[] apDeviceList;

        public FormFixedDHCP(ApDevice[] apDeviceList)
        {
            this.apDeviceList = apDeviceList;

            // Must run before the loop below, because listViewAP is created inside
            // InitializeComponent.
            InitializeComponent();

            foreach (ApDevice ap in this.apDeviceList)
            {
                ListViewItem lvi = new ListViewItem(ap.Name);
                lvi.SubItems.Add(ap.IPAddressString);
                lvi.Checked = false;
                this.listViewAP.Items.Add(lvi);
            }

            foreach (ColumnHeader ch in listViewAP.Columns)
            {
                // A width of -2 asks the ListView to size each column automatically.
                ch.Width = -2;
            }

            // Requires at least one device. Selecting the row fires
            // listViewAP_SelectedIndexChanged, which checks the row and fills the fixed DHCP list
            // for it.
            this.listViewAP.Items[0].Selected = true;
        }

        /// <summary>
        /// 「OK」ボタン処理
        /// 編集された固定DHCPリストを設定内容とし、
        /// 確認画面を表示する
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listViewFixedDHCP.Items.Count > 20)
            {
                MessageBox.Show("登録できる項目は20までです。", "設定リスト追加エラー");
                return;
            }

            // Only the checked row counts as the target, not the highlighted one. The two usually
            // match, because selecting a row checks it.
            if (listViewAP.CheckedItems.Count == 0)
            {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー");
                return;
            }

            ApDevice[] apList = new ApDevice[1];
            // CheckedItems[0].Index is the row's position in listViewAP, which equals the device's
            // position in apDeviceList.
            apList[0] = apDeviceList[listViewAP.CheckedItems[0].Index];

            ApItem apItem = new ApItem(apList[0]);

            string subnetMask = apList[0].Router.Lan.SubnetMask;
            // Each row's IP must give this same network address under the LAN subnet mask, or the
            // row is rejected at the comparison inside the loop.
            string netAddress = Utility.IPtoNetAddress(apList[0].Router.Lan.IPAddress, subnetMask);
            // If either DHCP bound converts to 0, the range check is skipped. Otherwise a row
            // whose number is below the start or above the end is rejected.
            UInt32 dhcpStartNum = Utility.IPtoUInt32(apList[0].Router.Lan.DHCPStartAddress);
            UInt32 dhcpEndNum = Utility.IPtoUInt32(apList[0].Router.Lan.DHCPEndAddress);

            if (this.checkBoxFixedDHCPEnable.Checked)
            {
                if (listViewFixedDHCP.Items.Count > 20)
                {
                    MessageBox.Show("設定できる登録数は1～20です。", "設定リストエラー");
                    return;
                }

                apItem.Router.FixedDhcp.Enabled = ApItem.FunctionEnabled.Enable;

                // Validation stops at the first bad row and returns without opening the
                // confirmation dialog. The partly filled apItem is then dropped.
                foreach (ListViewItem lvi in listViewFixedDHCP.Items)
                {
                    RouterParameter.FixedDhcpSetting.IPInformation ipInfo = new RouterParameter.FixedDhcpSetting.IPInformation();

                    if (netAddress != Utility.IPtoNetAddress(lvi.SubItems[0].Text, subnetMask))
                    {
                        MessageBox.Show("LANで設定された範囲内のIPアドレスを入力してください。", "設定リストエラー");
                        return;
                    }

                    if (dhcpStartNum != 0 && dhcpEndNum != 0)
                    {
                        UInt32 num = Utility.IPtoUInt32(lvi.SubItems[0].Text);
                        if (num > dhcpEndNum || num < dhcpStartNum)
                        {
                            MessageBox.Show("LANで設定された範囲内のIPアドレスを入力してください。", "設定リストエラー");
                            return;
                        }
                    }

                    // Subitem indices follow the column layout built by Add_List: 0 is the IP, 1
                    // the MAC and 2 the comment.
                    ipInfo.IPAddress = lvi.SubItems[0].Text;
                    ipInfo.MacAddress = lvi.SubItems[1].Text;
                    ipInfo.Comment = lvi.SubItems[2].Text;

                    apItem.Router.FixedDhcp.IpInformationList.Add(ipInfo);
                }
            }
            else
            {
                apItem.Router.FixedDhcp.Enabled = ApItem.FunctionEnabled.Disable;
            }

            //dialogの表示
            DialogResult result;
            FormFixedDHCPConfirm f = new FormFixedDHCPConfirm(apList, apItem);
            // The confirmation dialog is modal. It is disposed right after it closes, because
            // ShowDialog does not dispose the form itself.
            result = f.ShowDialog(this);
            f.Dispose();

            // Only an OK result closes this form. Any other result leaves the edited list in place
            // and puts focus back on the AP list.
            if (result == DialogResult.OK) { this.Close(); } //更新画面に戻る
            this.listViewAP.Select();
        }

        /// <summary>
        /// 「キャンセル」ボタン処理
        /// フォームを閉じる
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {

            this.Close();
        }


        /// <summary>
        /// 固定DHCPのリストが有効になっているとき、項目選択は可能
        /// 固定DHCP設定欄も選択可能
        /// </summary>
        private void checkBoxFixedDHCPEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same enabling rule as create_List, so the input fields and the Add button
            // are usable only while fixed DHCP is enabled.
            this.textBoxIP.Enabled  =
            this.textBoxMac.Enabled = 
            this.textBoxComment.Enabled =
            this.buttonAdd.Enabled=
            this.checkBoxFixedDHCPEnable.Checked;
        }



        /// <summary>
        /// 追加ボタン処理
        /// 固定DHCPのリストにないものを追加
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            RouterParameter.FixedDhcpSetting.IPInformation ipInfo = new RouterParameter.FixedDhcpSetting.IPInformation();

            // set_Item shows its own error message and sets focus, so this method just returns
            // when the check fails.
            if (!set_Item(ref ipInfo))//変な値が入っている場合
            {
                return;
            }

            if (listViewAP.CheckedItems.Count == 0)
            {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー");
                return;
            }

            ApDevice[] apList = new ApDevice[1];
            apList[0] = apDeviceList[listViewAP.CheckedItems[0].Index];

            UInt32 dhcpStartNum = Utility.IPtoUInt32(apList[0].Router.Lan.DHCPStartAddress);
            UInt32 dhcpEndNum = Utility.IPtoUInt32(apList[0].Router.Lan.DHCPEndAddress);
            // Uses the same DHCP-range rule as buttonOK_Click. For example, with a range of .100
            // to .200, an IP ending in .50 is refused here.
            if (dhcpStartNum != 0 && dhcpEndNum != 0)
            {
                UInt32 num = Utility.IPtoUInt32(ipInfo.IPAddress);
                if (num > dhcpEndNum || num < dhcpStartNum)
                {
                    MessageBox.Show("LANで設定された範囲内のIPアドレスを入力してください。", "設定リストエラー");
                    textBoxIP.Focus();
                    return;
                }
            }

            // check_Duplicate compares against the rows already shown and moves focus to the field
            // that clashed.
            if (!check_Duplicate(ipInfo))
            {
                MessageBox.Show("MACアドレスまたはIPアドレスが重複しています。", "追加エラー");
                return;
            }

            // The limit is counted in Shift_JIS bytes, while the text box MaxLength of 20 counts
            // characters. So 10 full-width characters (20 bytes) pass, but 11 are refused.
            if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(ipInfo.Comment) > 20)//文字数制限
            {
                MessageBox.Show("コメントの文字数制限を超えています。", "追加エラー");
                textBoxComment.Focus();
                return;
            }

            Add_List(ipInfo);

            foreach (ColumnHeader ch in listViewFixedDHCP.Columns)
            {
                ch.Width = -2;
            }
        }

        




        /// <summary>
        /// 選択削除ボタンが押された時の処理
        /// チェックの付いた項目を削除する
        /// </summary>
        private void buttonSelectionDeletion_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewFixedDHCP.CheckedItems)
            {
                item.Remove();
            }
        }

        /// <summary>
        /// 全削除ボタンが押された時の処理
        /// 固定DHCPリストを空にする
        /// </summary>
        private void buttonAllDeletion_Click(object sender, EventArgs e)
        {
            // This clears only the list on screen. The device's settings change only after OK and
            // the confirmation dialog.
            listViewFixedDHCP.Items.Clear();
        }

        /// <summary>
        /// リストボックスの1項目が選択された時の処理
        /// 選択されたAPの固定DHCP設定をリストに表示
        /// </summary>
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, leaving no selected index; that
            // case is ignored.
            if (listViewAP.SelectedIndices.Count < 1)
            {
                return;
            }
            listViewFixedDHCP.Items.Clear();
            // MultiSelect is off, so there is at most one index; the last one is taken.
            int i = listViewAP.SelectedIndices[listViewAP.SelectedIndices.Count - 1];
            // Checking the row fires listViewAP_ItemCheck, which unchecks the AP that was checked
            // before.
            listViewAP.Items[i].Checked = true;
            // The list was cleared first, so the new AP's entries replace the old ones instead of
            // being appended to them.
            create_List(apDeviceList[i]);
        }

        /// <summary>
        /// リストビューAPのアイテムがチェックされた時の処理
        /// AP一覧のうちチェックの付いたもの一つ以外チェックを外す
        /// </summary>
        private void listViewAP_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so CheckedItems still holds only
            // the old checked row. Unchecking it fires ItemCheck again with Unchecked, which does
            // nothing, so at most one AP stays checked.
            if (e.NewValue == CheckState.Checked)
            {
                if (listViewAP.CheckedItems.Count > 0)
                {
                    listViewAP.CheckedItems[0].Checked = false;
                }
            }
        }

        
        /// <summary>
        /// リストの重複確認
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private bool check_Duplicate(RouterParameter.FixedDhcpSetting.IPInformation d)
        {
            // The IP must match exactly, while the MAC is compared without regard to case, so
            // "aa-bb" and "AA-BB" count as duplicates. The first clash found ends the check.
            foreach (ListViewItem lvi in listViewFixedDHCP.Items)
            {
                if (d.IPAddress == lvi.SubItems[0].Text)
                {
                    textBoxIP.Focus();
                    return false;
                }
                else if (string.Compare(d.MacAddress, lvi.SubItems[1].Text,true) == 0) 
                {
                    textBoxMac.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 設定欄の確認
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private bool set_Item(ref RouterParameter.FixedDhcpSetting.IPInformation d)
        {
            // strError is passed by reference to CheckIP, starting as the field name, and its
            // final value is shown as the error text.
            string strError = "IPアドレス";

            if (!Utility.CheckIP(ref strError, textBoxIP.Text, false))
            {
                this.textBoxIP.Focus();
                MessageBox.Show(strError, "IPアドレス形式エラー");
                return false;
            }

            string mac = textBoxMac.Text;
            // mac is passed by reference so CheckMacAddress can hand back the converted form,
            // which is written to both d and the text box below.
            if (!CheckMacAddress(ref mac))
            {
                this.textBoxMac.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(textBoxComment.Text))
            {
                textBoxComment.Text = "";
            }

            d.IPAddress = textBoxIP.Text;
            d.MacAddress = this.textBoxMac.Text = mac;
            d.Comment = textBoxComment.Text;

            return true;
        }

        private void create_List(ApDevice dev)
        {
            // Setting Checked may fire checkBoxFixedDHCPEnable_CheckedChanged. The assignment that
            // follows applies the same enabling in any case, including when the value is unchanged
            // and no event fires.
            this.checkBoxFixedDHCPEnable.Checked = dev.Router.FixedDhcp.Enabled == ApItem.FunctionEnabled.Enable;
            this.textBoxIP.Enabled =
            this.textBoxMac.Enabled =
            this.textBoxComment.Enabled =
            this.buttonAdd.Enabled=
            dev.Router.FixedDhcp.Enabled == ApItem.FunctionEnabled.Enable;
            
            // Null entries in the device's list are skipped, so the shown rows may be fewer than
            // the list's length.
            foreach (RouterParameter.FixedDhcpSetting.IPInformation macInfoItem in dev.Router.FixedDhcp.IpInformationList)
            {
                if (macInfoItem != null)
                {
                    Add_List(macInfoItem);
                }
            }

            foreach (ColumnHeader ch in listViewFixedDHCP.Columns)
            {
                ch.Width = -2;
            }
        }

        /// <summary>
        /// Each row holds the IP as its main text, then the MAC and the comment as subitems. Other
        /// methods read the fields back by these positions.
        /// </summary>
        private void Add_List(RouterParameter.FixedDhcpSetting.IPInformation d)
        {
            ListViewItem lvi = new ListViewItem(d.IPAddress);
            lvi.SubItems.Add(d.MacAddress);
            lvi.SubItems.Add(d.Comment);
            lvi.Checked = false;

            this.listViewFixedDHCP.Items.Add(lvi);
        }

        /// <summary>
        /// MacAddress確認
        /// </summary>
        /// <param name="mac"></param>
        /// <returns></returns>
        private bool CheckMacAddress(ref string mac)
        {
            // The checks run in order, and the first failure shows its message and returns false.
            // From the conversion step on, the message shows mac as changed by convertMacAddress.
            if (string.IsNullOrEmpty(mac))
            {
                MessageBox.Show("MACアドレスが空欄です。", "MACアドレス形式エラー");
                return false;
            }

            if (!Utility.convertMacAddress(ref mac))
            {
                MessageBox.Show("無効なMACアドレス: [" + mac + "]が入力されています。", "MACアドレス形式エラー");
                return false;
            }

            if (!Utility.checkInvalidMacAddress(mac))
            {
                MessageBox.Show("無効なMACアドレス: [" + mac + "]が入力されています。", "MACアドレス形式エラー");
                return false;
            }

            if (!Utility.checkMacFormat(mac))
            {
                MessageBox.Show("不適切な形式のMACアドレス: [" + mac + "]が入力されています。", "MACアドレス形式エラー");
                return false;
            }
            
            // Refuses addresses whose first byte is odd, as the message explains.
            if (!Utility.checkMacEvenFirstByte(mac))
            {
                MessageBox.Show("無効なMACアドレス: [" + mac + "]です。\n最初のバイトは偶数でなければなりません。", "MACアドレス形式エラー");
                return false;
            }
            
            return true;
        }
    }
}
