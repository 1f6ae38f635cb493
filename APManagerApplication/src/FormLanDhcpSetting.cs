/*
 * Lists the given access points as checked rows, shows the LAN DHCP settings and connected clients
 * of the selected row, and on OK checks the entered range and lease time against every checked AP.
 * If the checks pass, it passes the checked devices and one settings item to a confirmation
 * dialog. Rows are added in the same order as apDeviceList, so a row's Index is used directly as
 * an index into that array. Selection changes go through listViewAP_SelectedIndexChanged into
 * create_List, which fills the combo box and text boxes. Combo index 1 means enabled and 0 means
 * disabled.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using APManagerApSytemex;
using Microsoft.Win32;

namespace APManagerApplication
{
    public partial class FormLanDhcpSetting : Form
    {
        /// <summary>
        /// Kept in row order of listViewAP, so a row Index is an index into this array.
        /// </summary>
        private ApDevice[] apDeviceList;

        public FormLanDhcpSetting(ApDevice[] apDeviceList)
        {
            this.apDeviceList = apDeviceList;

            InitializeComponent();

            // Each device becomes one row, checked by default, with its name first and its IP
            // address as the second column.
            foreach (ApDevice device in this.apDeviceList)
            {
                var item = new ListViewItem(device.Name);

                item.SubItems.Add(device.IPAddressString);

                item.Checked = true;

                this.listViewAP.Items.Add(item);
            }

            //アイテムの数だけ繰り返す
            foreach (ColumnHeader column in this.listViewAP.Columns)
            {
                //文字数で自動調整
                column.Width = -2;
            }

            //アイテムの数だけ繰り返す
            foreach (ColumnHeader column in this.listViewClient.Columns)
            {
                //文字数で自動調整
                column.Width = -2;
            }

            // At least one device is required here; with an empty array Items[0] throws
            // ArgumentOutOfRangeException.
            this.listViewAP.Items[0].Selected = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int CheckedNum = this.listViewAP.CheckedItems.Count;

            if (CheckedNum == 0)
            {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ApDevice[] SetApDevice = new ApDevice[CheckedNum];

            for (int i = 0; i < CheckedNum; i++)
            {
                // CheckedItems keeps row order, and each checked row's Index maps it back to its
                // device.
                SetApDevice[i] = apDeviceList[this.listViewAP.CheckedItems[i].Index];
            }

            foreach (ApDevice device in SetApDevice)
            {
                // One unsupported device stops the whole operation before any field is checked.
                if (device.IsAPModeDHCPServerSupport == false)
                {
                    MessageBox.Show("LAN側IPアドレス DHCPサーバー設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            ApDevice[] dev = SetApDevice;

            // The settings item starts from the first checked device and then has its LanDhcp
            // fields overwritten. In the disabled case only Enabled changes, so the other values
            // stay as that device had them.
            ApItem ap = new ApItem(apDeviceList[this.listViewAP.CheckedItems[0].Index]);

            if (comboBoxDHCPServer.SelectedIndex == 1)
            {
                ap.LanDhcp.Enabled = ApItem.FunctionEnabled.Enabled;

                String s = "開始IPアドレス";

                // s is passed by ref and is the text shown in the message box when the check
                // fails.
                if (Utility.CheckIP(ref s, this.textBoxDHCPStartingIP.Text, false) == false)
                {
                    textBoxDHCPStartingIP.Focus();
                    MessageBox.Show(s, "IPアドレス形式エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Convert.ToInt32(this.textBoxDHCPStartingIP.Text.ToString().Split('.')[3]) == 0)
                {
                    textBoxDHCPStartingIP.Focus();
                    MessageBox.Show("無効な開始IPアドレスです。", "IPアドレスエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                s = "終了IPアドレス";

                if (Utility.CheckIP(ref s, this.textBoxDHCPEndingIP.Text, false) == false)
                {
                    textBoxDHCPEndingIP.Focus();
                    MessageBox.Show(s, "IPアドレス形式エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (Convert.ToInt32(this.textBoxDHCPEndingIP.Text.ToString().Split('.')[3]) == 0)
                {
                    textBoxDHCPEndingIP.Focus();
                    MessageBox.Show("無効な終了IPアドレスです。", "IPアドレスエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (ApDevice device in dev)
                {
                    String netaddress = Utility.IPtoNetAddress(device.IPAddressString, device.SubnetMaskString);

                    if (netaddress != Utility.IPtoNetAddress(this.textBoxDHCPStartingIP.Text, device.SubnetMaskString))
                    {
                        textBoxDHCPStartingIP.Focus();
                        MessageBox.Show("無効な開始IPアドレスです。\r\n" + "選択されたAPのLAN側IPアドレスと異なるネットワークのIPアドレスが入力されています。", "IPアドレスエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (netaddress != Utility.IPtoNetAddress(this.textBoxDHCPEndingIP.Text, device.SubnetMaskString))
                    {
                        textBoxDHCPEndingIP.Focus();
                        MessageBox.Show("無効な終了IPアドレスです。\r\n" + "選択されたAPのLAN側IPアドレスと異なるネットワークのIPアドレスが入力されています。", "IPアドレスエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (device.IPAddressString == this.textBoxDHCPStartingIP.Text)
                    {
                        textBoxDHCPStartingIP.Focus();
                        MessageBox.Show("無効な開始IPアドレスです。\r\n" + "選択されたAPのLAN側IPアドレスと同じIPアドレスが入力されています。", "IPアドレスエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (device.IPAddressString == this.textBoxDHCPEndingIP.Text)
                    {
                        textBoxDHCPEndingIP.Focus();
                        MessageBox.Show("無効な終了IPアドレスです。\r\n" + "選択されたAPのLAN側IPアドレスと同じIPアドレスが入力されています。", "IPアドレスエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                byte[] startaddress = Utility.IPtoBytes(this.textBoxDHCPStartingIP.Text);
                byte[] endaddress = Utility.IPtoBytes(this.textBoxDHCPEndingIP.Text);

                // Only the last octet is compared, since both addresses already share the network
                // address. A start of .100 with an end of .50 fails, and equal octets fail too.
                if (startaddress[3] >= endaddress[3])
                {
                    textBoxDHCPEndingIP.Focus();
                    MessageBox.Show("無効なIPのアドレス範囲です。\r\n終了IPアドレスは、開始IPアドレスよりも大きくなければなりません。", "IPアドレスエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                ap.LanDhcp.DHCPStartAddress = this.textBoxDHCPStartingIP.Text;
                ap.LanDhcp.DHCPEndAddress = this.textBoxDHCPEndingIP.Text;

                int leasetime;

                try
                {
                    // Convert.ToInt32 throws on empty, non-numeric or out-of-range text; any such
                    // exception ends in the message below.
                    leasetime = Convert.ToInt32(this.textBoxDHCPLeaseTime.Text);
                }
                catch
                {
                    MessageBox.Show("DHCPリース時間が不正です。", "DHCPリース時間エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Accepted values are 1 to 168 inclusive.
                if (leasetime < 1 || leasetime > 168)
                {
                    MessageBox.Show("DHCPリース時間は1～168の範囲です。", "DHCPリース時間エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                ap.LanDhcp.DHCPLeaseTime = leasetime;
            }
            else
            {
                ap.LanDhcp.Enabled = ApItem.FunctionEnabled.Disabled;
            }

            // All checked devices receive the same single settings item.
            FormLanDhcpSettingConfirm FormConf = new FormLanDhcpSettingConfirm(dev, ap);

            var result = FormConf.ShowDialog(this);
            FormConf.Dispose();

            // Only an OK result closes this form; on any other result the form stays open with
            // focus on the AP list.
            if (result == DialogResult.OK)
            {
                this.Close();
            }

            this.listViewAP.Select();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires while the selection is momentarily empty; returning keeps the
            // current fields and client list.
            if (this.listViewAP.SelectedIndices.Count < 1)
            {
                return;
            }

            this.listViewClient.Items.Clear();

            // MultiSelect is false, so the last selected index is the only one.
            int index = this.listViewAP.SelectedIndices[this.listViewAP.SelectedIndices.Count - 1];

            create_List(apDeviceList[index]);
        }

        /// <summary>
        /// Switching to disabled also clears the three text boxes, so values typed before are lost
        /// if it is switched back.
        /// </summary>
        private void comboBoxDHCPServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBoxDHCPServer.SelectedIndex == 1)
            {//有効
                this.textBoxDHCPStartingIP.Enabled = true;
                this.textBoxDHCPEndingIP.Enabled = true;
                this.textBoxDHCPLeaseTime.Enabled = true;
            }
            else
            {
                this.textBoxDHCPStartingIP.Enabled = false;
                this.textBoxDHCPEndingIP.Enabled = false;
                this.textBoxDHCPLeaseTime.Enabled = false;

                this.textBoxDHCPStartingIP.Text = "";
                this.textBoxDHCPEndingIP.Text = "";
                this.textBoxDHCPLeaseTime.Text = "";
            }
        }

        private void create_List(ApDevice dev)
        {
            // The combo box is set before the text boxes are filled, because its change handler
            // enables the boxes first; setting it afterwards could clear the values just written.
            // The caller clears the client list before this runs.
            if (dev.LanDhcp.Enabled == ApItem.FunctionEnabled.Enabled)
            {
                this.comboBoxDHCPServer.SelectedIndex = 1;

                this.textBoxDHCPStartingIP.Text = dev.LanDhcp.DHCPStartAddress;
                this.textBoxDHCPEndingIP.Text = dev.LanDhcp.DHCPEndAddress;
                this.textBoxDHCPLeaseTime.Text = dev.LanDhcp.DHCPLeaseTime.ToString();

                // Null entries in StaIpList are skipped.
                foreach (STAIPInformation inf in dev.LanDhcp.StaIpList)
                {
                    if (inf != null)
                    {
                        Add_List(inf);
                    }
                }

                //アイテムの数だけ繰り返す
                foreach (ColumnHeader column in this.listViewClient.Columns)
                {
                    //文字数で自動調整
                    column.Width = -2;
                }
            }
            else
            {
                // A change to index 0 disables and clears the text boxes through
                // comboBoxDHCPServer_SelectedIndexChanged.
                this.comboBoxDHCPServer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// One client row is built with IP address, MAC address and remaining time, which the
        /// column header labels as seconds.
        /// </summary>
        private void Add_List(STAIPInformation d)
        {
            var item = new ListViewItem(d.IPAddress);

            item.SubItems.Add(d.MACAddress);
            item.SubItems.Add(d.RemainingTime.ToString());

            this.listViewClient.Items.Add(item);
        }

        private void FormLanDhcpSetting_Shown(object sender, EventArgs e)
        {
            // A single device in Route mode is enough to close the form after the message. The
            // check runs on Shown, after the constructor has already filled the lists.
            foreach (ApDevice dev in apDeviceList)
            {
                if (dev.Router.OpeMode == RouterParameter.OperationMode.Route)
                {
                    MessageBox.Show("ルーターが選択されています。ルーターへのDHCPサーバーの設定はルーターメニューより選択してください。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.listViewAP.Select();
                    this.Close();
                    return;
                }
            }
        }
    }
}
