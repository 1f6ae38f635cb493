/*
 * Dialog that edits the WAN settings of the access-point devices passed to the constructor. Each
 * device becomes a checked row in listViewAP. Selecting a row loads that device's Router.Wan
 * values into the fields, and choosing a WAN access type in comboBoxWANType shows, hides, enables
 * and resets the panels and fields that type uses. On OK, the inputs are validated for the chosen
 * type and written into a new ApItem built from the first checked device, which is handed with all
 * checked devices to FormWANConfirm; the form closes only when that dialog returns OK. The device
 * array is shared state: row indexes and both all-devices capability properties read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APManagerApElecom;
using APManagerApSytemex;
using System.Linq;

namespace APManagerApplication
{
    public partial class FormWAN : Form
    {
        /// <summary>
        /// Devices given to the constructor, in the same order as the rows of listViewAP; a row's
        /// Index is used directly as an index into this array, so the two must stay aligned.
        /// </summary>
        private ApDevice[] apDeviceList = null;

        /// <summary>
        /// True when no device in apDeviceList reports IsIPv6Support as false, that is, when all of
        /// them support IPv6; the combo list builder and the row loader read it to decide whether
        /// IPv6 access types are offered.
        /// </summary>
        private bool IsIPv6Support
        {
            get
            {
                List<ApDevice> list = new List<ApDevice>(apDeviceList);
                // Find returns null when no element matches the predicate, so a null result means
                // every device passed; devices {true, true} give true, {true, false} give false.
                return (null == list.Find(x => (x.IsIPv6Support == false))) ? true : false;
            }
        }

        /// <summary>
        /// True only when every device has a VendorCode equal to the single ApItem.Vendor value
        /// tested below; it decides whether the MAC address copy panel is shown and whether a
        /// stored MAC is loaded into its text box.
        /// </summary>
        private bool IsMacAddressCopySupport
        {
            get
            {
                List<ApDevice> list = new List<ApDevice>(apDeviceList);
                return (null == list.Find(x => (x.VendorCode != ApItem.Vendor.Elecom))) ? true : false;
            }
        }

        /// <summary>
        /// Stores the device array before anything else, because InitializeWANAccessType reads
        /// IsIPv6Support, which reads apDeviceList.
        /// </summary>
        public FormWAN(ApDevice[] apDeviceList)
        {
            this.apDeviceList = apDeviceList;

            // The controls must exist before the access-type table is bound to comboBoxWANType.
            InitializeComponent();

            InitializeWANAccessType();

            // Adds one row per device in array order, with the name in the first column and the IP
            // address as a subitem; every row starts checked, so by default OK targets all
            // devices.
            foreach (ApDevice ap in this.apDeviceList)
            {
                ListViewItem lvItem = new ListViewItem(ap.Name);
                lvItem.SubItems.Add(ap.IPAddressString);
                lvItem.Checked = true;

                listViewAP.Items.Add(lvItem);
            }

            foreach (ColumnHeader column in listViewAP.Columns)
            {
                // -2 is the ListView value that asks for an automatic column width, replacing the
                // fixed widths set in the designer.
                column.Width = -2;
            }

            // Marks the first row as selected; listViewAP_SelectedIndexChanged loads the field
            // values from whichever device is selected.
            listViewAP.Items[0].Selected = true;
        }

        /// <summary>
        /// Validates the inputs for the selected access type, copies them into an ApItem, and hands
        /// that item with the checked devices to FormWANConfirm. Every failed check shows a message
        /// box, moves focus to the field that failed where there is one, and returns before
        /// anything is passed on, so the checks run in the order the user meets errors.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With no checked rows there is no device to configure, so the method stops before
            // reading any field.
            int checkedNum = listViewAP.CheckedItems.Count;
            if (checkedNum == 0)
            {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー");
                return;
            }

            if (comboBoxWANType.SelectedValue == null)
            {
                MessageBox.Show("WANアクセスタイプを選択してください。", "WAN設定エラー");
                return;
            }

            // Checked rows are mapped back to devices through ListViewItem.Index, which matches
            // the array position because the constructor added rows in array order.
            ApDevice[] selectedApDeviceList = new ApDevice[checkedNum];
            for (int i = 0; i < checkedNum; i++)
            {
                selectedApDeviceList[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];
            }

            // MTUで使う
            RouterParameter.WANSetting.AccessType earType = (RouterParameter.WANSetting.AccessType)comboBoxWANType.SelectedValue;

            // Only DHCP and IPv4/IPv6 auto may be sent to several APs at once; every other type is
            // refused when more than one row is checked, so two checked rows with PPPoE stop here.
            if (RouterParameter.WANSetting.AccessType.DHCP != earType && RouterParameter.WANSetting.AccessType.IPV4_IPV6_AUTO != earType)
            {
                if (1 < selectedApDeviceList.Count())
                {
                    MessageBox.Show("設定値を保存するAPを一つだけ選択してください。", "対象AP選択エラー");
                    return;
                }
            }

            // Asks once for each selected device whose IsWANAccess is true; Cancel on any of them
            // aborts the whole operation, while OK moves on to the next device.
            foreach (ApDevice ad in selectedApDeviceList)
            {
                if (true == ad.IsWANAccess)
                {
                    DialogResult dr = MessageBox.Show(
                        "設定変更後に通信できなくなる可能性があります。設定を継続しますか？",
                        "設定確認",
                        MessageBoxButtons.OKCancel
                        );

                    if (DialogResult.Cancel == dr)
                    {
                        return;
                    }
                }
            }

            List<ApDevice> ads = new List<ApDevice>(selectedApDeviceList);
            // bEHit is true only when no selected device reports IsProperIpSubnetRule as false; it
            // is the third argument of CheckIP for the static WAN address, while the DNS and
            // assigned IPv4 checks always pass false.
            bool bEHit = (null == ads.Find(x => (x.IsProperIpSubnetRule == false))) ? true : false;

            // The settings are written into an ApItem created from the first selected device;
            // fields this method does not set are left as that constructor made them, and this
            // single item goes to FormWANConfirm together with every selected device.
            ApItem itemFW = new ApItem(selectedApDeviceList[0]);

            // チェックと値の格納
            string strCheckItem = "";
            // The three IPv4 types share the MTU, DNS, MAC copy and switch handling below; only
            // static IP and PPPoE have extra fields checked first.
            if (
                earType == RouterParameter.WANSetting.AccessType.STATICIP ||
                earType == RouterParameter.WANSetting.AccessType.DHCP ||
                earType == RouterParameter.WANSetting.AccessType.PPPoE
                )
            {
                if (earType == RouterParameter.WANSetting.AccessType.STATICIP)
                {
                    strCheckItem = "IPアドレス";
                    // strCheckItem goes in by reference as the item name; for this check and the
                    // subnet check a fixed message is shown instead of anything the helper leaves
                    // in it.
                    if (false == Utility.CheckIP(ref strCheckItem, textBoxIPAddress.Text, bEHit))
                    {
                        MessageBox.Show("不正なIPアドレスが入力されました。", "WAN設定エラー");
                        textBoxIPAddress.Focus();
                        return;
                    }

                    strCheckItem = "サブネットマスク";
                    if (false == Utility.CheckSubMask(ref strCheckItem, textBoxSubnetMask.Text))
                    {
                        MessageBox.Show("不正なサブネットマスクが入力されました。", "WAN設定エラー");
                        textBoxSubnetMask.Focus();
                        return;
                    }

                    strCheckItem = "IPアドレス";
                    // This combined address and mask check shows strCheckItem itself as the
                    // message, so the user reads whatever the helper left in it after the call.
                    if (false == Utility.CheckIPMask(ref strCheckItem, textBoxIPAddress.Text, textBoxSubnetMask.Text))
                    {
                        MessageBox.Show(strCheckItem, "WAN設定エラー");
                        textBoxIPAddress.Focus();
                        return;
                    }

                    strCheckItem = "デフォルトゲートウェイ";
                    // The gateway is checked against the address and mask already validated above,
                    // so those two checks must run first.
                    if (false == Utility.CheckDefaultGW(ref strCheckItem, textBoxDefaultGateway.Text, textBoxIPAddress.Text, textBoxSubnetMask.Text))
                    {
                        MessageBox.Show("不正なデフォルトゲートウェイが入力されました。", "WAN設定エラー");
                        textBoxDefaultGateway.Focus();
                        return;
                    }

                    // Stored only after all four static-address checks have passed.
                    itemFW.Router.Wan.StaticIpAddress = textBoxIPAddress.Text;
                    itemFW.Router.Wan.SubnetMask = textBoxSubnetMask.Text;
                    itemFW.Router.Wan.DefaultGateway = textBoxDefaultGateway.Text;
                }
                else if (earType == RouterParameter.WANSetting.AccessType.PPPoE)
                {
                    // The pattern needs one or more characters from space through tilde, the
                    // printable ASCII range, so an empty box or any non-ASCII character is refused
                    // for both user name and password.
                    if (!Regex.Match(textBoxUsername.Text, "^[ -~]+$").Success)
                    {
                        MessageBox.Show("不正なユーザ名が入力されました。", "WAN設定エラー");
                        textBoxUsername.Focus();
                        return;
                    }
                    if (!Regex.Match(textBoxPassword.Text, "^[ -~]+$").Success)
                    {
                        MessageBox.Show("不正なパスワードが入力されました。", "WAN設定エラー");
                        textBoxPassword.Focus();
                        return;
                    }

                    itemFW.Router.Wan.PPPoEUserName = textBoxUsername.Text;
                    itemFW.Router.Wan.PPPoEPassword = textBoxPassword.Text;
                }

                // The MTU is required for all three IPv4 types; Int32.Parse throws on non-digits
                // and on values outside the Int32 range, and the catch turns both into the same
                // message.
                int iMTUSize = 0;
                if (String.IsNullOrEmpty(textBoxMTUSize.Text))
                {
                    MessageBox.Show("MTUサイズが未入力です。", "WAN設定エラー");
                    textBoxMTUSize.Focus();
                    return;
                }
                else
                {
                    try
                    {
                        iMTUSize = Int32.Parse(textBoxMTUSize.Text);
                    }
                    catch
                    {
                        MessageBox.Show("不正なMTUサイズが入力されました。", "WAN設定エラー");
                        textBoxMTUSize.Focus();
                        return;
                    }
                    // The range depends on the type: static IP and DHCP accept 1400 to 1500
                    // inclusive, PPPoE 1360 to 1454, so 1492 passes for DHCP but fails for PPPoE,
                    // while 1400 passes for both.
                    if (earType == RouterParameter.WANSetting.AccessType.STATICIP ||
                            earType == RouterParameter.WANSetting.AccessType.DHCP)
                    {
                        if (iMTUSize < 1400 || iMTUSize > 1500)
                        {
                            MessageBox.Show("MTUサイズは1400-1500の範囲で指定してください。", "WAN設定エラー");
                            textBoxMTUSize.Focus();
                            return;
                        }
                    }
                    else if (earType == RouterParameter.WANSetting.AccessType.PPPoE)
                    {
                        if (iMTUSize < 1360 || iMTUSize > 1454)
                        {
                            MessageBox.Show("MTUサイズは1360-1454の範囲で指定してください。", "WAN設定エラー");
                            textBoxMTUSize.Focus();
                            return;
                        }
                    }
                }
                // Reached only after the range check for the chosen type has passed.
                itemFW.Router.Wan.MTUSize = iMTUSize;

                // Automatic mode blanks both stored DNS servers, whatever the DNS boxes contain.
                if (radioButtonDNSServerAddressAutomatic.Checked)
                {
                    itemFW.Router.Wan.DnsServerGet = RouterParameter.WANSetting.DNSServerAddressGet.Automatic;
                    itemFW.Router.Wan.DNSServer1 = "";
                    itemFW.Router.Wan.DNSServer2 = "";
                }
                else if (radioButtonDNSServerAddressManual.Checked)
                {
                    // In manual mode each box may be left empty, which stores an empty string; a
                    // non-empty entry must pass CheckIP with the subnet-rule flag off.
                    if (!string.IsNullOrEmpty(textBoxDNS1.Text))
                    {
                        strCheckItem = "DNSサーバーアドレス1";
                        if (false == Utility.CheckIP(ref strCheckItem, textBoxDNS1.Text, false))
                        {
                            MessageBox.Show("不正なDNSサーバーアドレス1が入力されました。", "WAN設定エラー");
                            textBoxDNS1.Focus();
                            return;
                        }
                        itemFW.Router.Wan.DNSServer1 = textBoxDNS1.Text;
                    }
                    else {
                        itemFW.Router.Wan.DNSServer1 = "";
                    }

                    if (!string.IsNullOrEmpty(textBoxDNS2.Text))
                    {
                        strCheckItem = "DNSサーバーアドレス2";
                        if (false == Utility.CheckIP(ref strCheckItem, textBoxDNS2.Text, false))
                        {
                            MessageBox.Show("不正なDNSサーバーアドレス2が入力されました。", "WAN設定エラー");
                            textBoxDNS2.Focus();
                            return;
                        }
                        // The duplicate test runs only when DNS2 is filled, so an empty DNS1 with
                        // a filled DNS2 passes, while the same text in both boxes is refused.
                        if (textBoxDNS1.Text == textBoxDNS2.Text)
                        {
                            MessageBox.Show("DNSサーバーアドレス1と2が同じです。", "WAN設定エラー");
                            textBoxDNS2.Focus();
                            return;
                        }
                        itemFW.Router.Wan.DNSServer2 = textBoxDNS2.Text;
                    }
                    else
                    {
                        itemFW.Router.Wan.DNSServer2 = "";
                    }

                    // The mode is set after both servers are stored, so an early return above
                    // leaves DnsServerGet as the ApItem had it.
                    itemFW.Router.Wan.DnsServerGet = RouterParameter.WANSetting.DNSServerAddressGet.Manual;
                }

                // An empty box skips validation and stores an empty string; a non-empty one goes
                // through CheckMacAddress, which may rewrite macAddr through its ref parameter.
                string macAddr = textBoxMacAddressCopy.Text;
                if (textBoxMacAddressCopy.Text.Length > 0)
                {
                    if (!CheckMacAddress(ref macAddr))
                    {
                        textBoxMacAddressCopy.Focus();
                        return;
                    }
                }
                // The converted form is written both to the item and back into the text box, so
                // the user sees the exact address that is passed on.
                itemFW.Router.Wan.MacAddressCopy = textBoxMacAddressCopy.Text = macAddr;

                // Each switch maps checked to ENABLE and unchecked to DISABLE; the IPv4 types
                // store all five switches, the auto branch stores only DNS rebinding protection,
                // and the IPv6 branch stores three of them.
                itemFW.Router.Wan.UPNPEnable = (checkBoxUPnPEnable.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;

                itemFW.Router.Wan.PingResponseFromWanEnable = (checkBoxPingResponseFromWANEnable.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;

                itemFW.Router.Wan.IPv6PassEnable = (checkBoxIPv6PathThroughEnable.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;

                itemFW.Router.Wan.HWNATEnable = (checkBoxHWNATEnable.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;

                itemFW.Router.Wan.DNSRebindingProtection = (checkBoxDNSRebindingProtection.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;
            }
            // IPv4 & IPv6 Auto
            else if (earType == RouterParameter.WANSetting.AccessType.IPV4_IPV6_AUTO)
            {
                // For IPv4/IPv6 auto, DNS rebinding protection is the only value taken from the
                // form.
                itemFW.Router.Wan.DNSRebindingProtection = (checkBoxDNSRebindingProtection.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;
            }
            // ipv6
            else if (earType == RouterParameter.WANSetting.AccessType.IPV6_MAPE || earType == RouterParameter.WANSetting.AccessType.IPV6_6RD)
            {
                // IPv6トンネル終端IPv6アドレス
                if (Utility.checkIpv6Address(textBoxIPv6TunnelBRAddr.Text) == false)
                {
                    // The messages include the label text, which
                    // comboBoxWANType_SelectedValueChanged set per type from GetIPv6ParamString,
                    // so MAP-E and 6rd each name their own fields.
                    MessageBox.Show("不正な" + labelIPv6TunnelBRAddr.Text + "が入力されました。", "WAN設定エラー");
                    textBoxIPv6TunnelBRAddr.Focus();
                    return;
                }
                itemFW.Router.Wan.IPv6TunnelBRAddress = textBoxIPv6TunnelBRAddr.Text;

                // Interface ID
                if (Utility.checkIpv6InterfaceId(textBoxInterfaceID.Text) == false)
                {
                    MessageBox.Show("不正な" + labelInterfaceID.Text + "が入力されました。", "WAN設定エラー");
                    textBoxInterfaceID.Focus();
                    return;
                }
                itemFW.Router.Wan.InterfaceID = textBoxInterfaceID.Text;

                // グローバルIPv4アドレス
                strCheckItem = labelAssignedIPv4Addr.Text;
                // The label text is passed in as the item name, and whatever CheckIP leaves in
                // strCheckItem is shown as the message.
                if (Utility.CheckIP(ref strCheckItem, textBoxAssignedIPv4Addr.Text, false) == false)
                {
                    MessageBox.Show(strCheckItem, "WAN設定エラー");
                    textBoxAssignedIPv4Addr.Focus();
                    return;
                }
                itemFW.Router.Wan.AssignedIPv4Address = textBoxAssignedIPv4Addr.Text;

                // The update credentials are optional as a pair: if either box has text, both must
                // pass their checks, so a user ID with an empty password is still checked; if both
                // are empty, empty strings are stored.
                if (textBoxUpdateUserID.Text.Length > 0 || textBoxUpdatePassword.Text.Length > 0)
                {
                    // アップデートサーバーユーザーID
                    if (Utility.checkIpv6UserId(textBoxUpdateUserID.Text) == false)
                    {
                        MessageBox.Show("不正な" + labelUpdateUserID.Text + "が入力されました。", "WAN設定エラー");
                        textBoxUpdateUserID.Focus();
                        return;
                    }

                    // アップデートサーバーパスワード
                    if (Utility.checkIpv6Password(textBoxUpdatePassword.Text) == false)
                    {
                        MessageBox.Show("不正な" + labelUpdatePassword.Text + "が入力されました。", "WAN設定エラー");
                        textBoxUpdatePassword.Focus();
                        return;
                    }

                    itemFW.Router.Wan.UpdateUserID = textBoxUpdateUserID.Text;
                    itemFW.Router.Wan.UpdatePassword = textBoxUpdatePassword.Text;
                }
                else
                {
                    itemFW.Router.Wan.UpdateUserID = "";
                    itemFW.Router.Wan.UpdatePassword = "";
                }

                itemFW.Router.Wan.UPNPEnable = (checkBoxUPnPEnable.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;

                itemFW.Router.Wan.PingResponseFromWanEnable = (checkBoxPingResponseFromWANEnable.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;

                itemFW.Router.Wan.DNSRebindingProtection = (checkBoxDNSRebindingProtection.Checked) ?
                    ApItem.FunctionEnabled.ENABLE : ApItem.FunctionEnabled.DISABLE;

            }
            // The access type is set after every branch, so it is written for all types, including
            // auto.
            itemFW.Router.Wan.AccType = earType;

            // A form shown with ShowDialog is not disposed when it closes, so the confirm dialog
            // is disposed explicitly once its result has been read.
            FormWANConfirm confirm = new FormWANConfirm(selectedApDeviceList, itemFW);
            DialogResult result = confirm.ShowDialog(this);
            confirm.Dispose();

            // Only OK from the confirm dialog closes this form; any other result keeps the entered
            // values and returns focus to the device list.
            if (result == DialogResult.OK)
            {
                Close();
            }

            listViewAP.Select();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling FormWANConfirm, so nothing entered here is passed on.
            Close();
        }

        /// <summary>
        /// Loads the selected device's stored WAN values into every field. The order of steps
        /// matters because setting comboBoxWANType.SelectedValue runs the type handler, which
        /// resets several fields.
        /// </summary>
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection is cleared, which leaves no index to read.
            if (listViewAP.SelectedIndices.Count < 1)
            {
                return;
            }

            // MultiSelect is off in the designer, so the last selected index is the only one.
            int selectedIndex = listViewAP.SelectedIndices[listViewAP.SelectedIndices.Count - 1];
            ApDevice device = this.apDeviceList[selectedIndex];

            // 値をフォームに格納.
            if ((!device.Router.Wan.StaticIpAddress.Equals("0.0.0.0")) &&
                (!device.Router.Wan.StaticIpAddress.Equals("255.255.255.255")))
            {
                textBoxIPAddress.Text = device.Router.Wan.StaticIpAddress;
            }
            else
            {
                textBoxIPAddress.Text = "";
            }
            if ((!device.Router.Wan.SubnetMask.Equals("0.0.0.0")) &&
                (!device.Router.Wan.SubnetMask.Equals("255.255.255.255")))
            {
                textBoxSubnetMask.Text = device.Router.Wan.SubnetMask;
            }
            else
            {
                textBoxSubnetMask.Text = "";
            }
            if ((!device.Router.Wan.DefaultGateway.Equals("0.0.0.0")) &&
                (!device.Router.Wan.DefaultGateway.Equals("255.255.255.255")))
            {
                textBoxDefaultGateway.Text = device.Router.Wan.DefaultGateway;
            }
            else
            {
                textBoxDefaultGateway.Text = "";
            }
            // These PPPoE values are loaded before the type is applied; the type handler then
            // clears the PPPoE boxes again for DHCP and static IP.
            textBoxUsername.Text = device.Router.Wan.PPPoEUserName;
            textBoxPassword.Text = device.Router.Wan.PPPoEPassword;
            textBoxMTUSize.Text = device.Router.Wan.MTUSize.ToString();

            // STATIC_IP/DHCP/PPPoEは共通、他は固定
            if (this.IsIPv6Support == true)
            {
                // When this changes the selection, the type handler runs and resets MTU to its
                // default for that type, clears the fields that type disables, and resets the DNS
                // radios. That overrides what was loaded above. The MTU, DNS, MAC, switch and IPv6
                // values are loaded after this line, so they survive.
                comboBoxWANType.SelectedValue = device.Router.Wan.AccType;
            }
            else
            {
                // Without IPv6 support on every device the combo lists only the IPv4 types, so a
                // device stored with auto, MAP-E or 6rd is shown as DHCP.
                if ((RouterParameter.WANSetting.AccessType.IPV4_IPV6_AUTO == device.Router.Wan.AccType) ||
                    (RouterParameter.WANSetting.AccessType.IPV6_MAPE == device.Router.Wan.AccType) ||
                    (RouterParameter.WANSetting.AccessType.IPV6_6RD == device.Router.Wan.AccType))
                {
                    comboBoxWANType.SelectedValue = RouterParameter.WANSetting.AccessType.DHCP;
                }
                else
                {
                    comboBoxWANType.SelectedValue = device.Router.Wan.AccType;
                }
            }

            textBoxMTUSize.Text = device.Router.Wan.MTUSize.ToString();

            // Static IP always shows manual DNS, matching the type handler, which forces manual
            // and locks both radios for that type; setting these radios fires
            // radioButtonDNSServerAddress_CheckedChanged, which enables or disables the DNS boxes.
            if (device.Router.Wan.DnsServerGet == RouterParameter.WANSetting.DNSServerAddressGet.Automatic
                && device.Router.Wan.AccType != RouterParameter.WANSetting.AccessType.STATICIP)
            {
                radioButtonDNSServerAddressAutomatic.Checked = true;
                radioButtonDNSServerAddressManual.Checked = false;
            }
            else
            {
                radioButtonDNSServerAddressAutomatic.Checked = false;
                radioButtonDNSServerAddressManual.Checked = true;
            }
            if (device.Router.Wan.DNSServer1.Equals("0.0.0.0") ||
                (device.Router.Wan.DNSServer1.Equals("255.255.255.255")))
            {
                textBoxDNS1.Text = "";
            }
            else {
                textBoxDNS1.Text = device.Router.Wan.DNSServer1;
            }
            if (device.Router.Wan.DNSServer2.Equals("0.0.0.0") ||
                (device.Router.Wan.DNSServer2.Equals("255.255.255.255")))
            {
                textBoxDNS2.Text = "";
            }
            else
            {
                textBoxDNS2.Text = device.Router.Wan.DNSServer2;
            }

            // The stored MAC is shown only when every device passes IsMacAddressCopySupport; the
            // all-zero address is shown as an empty box.
            if (this.IsMacAddressCopySupport && device.Router.Wan.MacAddressCopy != "00:00:00:00:00:00"){
                textBoxMacAddressCopy.Text = device.Router.Wan.MacAddressCopy;
            }
            else
            {
                textBoxMacAddressCopy.Text = "";
            }

            // Each switch is checked only when its stored value is ENABLE; any other value
            // unchecks it.
            if (device.Router.Wan.UPNPEnable == ApItem.FunctionEnabled.ENABLE)
            {
                checkBoxUPnPEnable.Checked = true;
            }
            else
            {
                checkBoxUPnPEnable.Checked = false;
            }

            if (device.Router.Wan.IPv6PassEnable == ApItem.FunctionEnabled.ENABLE)
            {
                checkBoxIPv6PathThroughEnable.Checked = true;
            }
            else
            {
                checkBoxIPv6PathThroughEnable.Checked = false;
            }

            if (device.Router.Wan.PingResponseFromWanEnable == ApItem.FunctionEnabled.ENABLE)
            {
                checkBoxPingResponseFromWANEnable.Checked = true;
            }
            else
            {
                checkBoxPingResponseFromWANEnable.Checked = false;
            }

            if (device.Router.Wan.HWNATEnable == ApItem.FunctionEnabled.ENABLE)
            {
                checkBoxHWNATEnable.Checked = true;
            }
            else
            {
                checkBoxHWNATEnable.Checked = false;
            }

            if (device.Router.Wan.DNSRebindingProtection == ApItem.FunctionEnabled.ENABLE)
            {
                checkBoxDNSRebindingProtection.Checked = true;
            }
            else
            {
                checkBoxDNSRebindingProtection.Checked = false;
            }

            // The tunnel fields are loaded only for MAP-E and 6rd; for other types these boxes
            // keep whatever they showed before.
            if (device.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.IPV6_MAPE ||
                device.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.IPV6_6RD)
            {
                textBoxIPv6TunnelBRAddr.Text = device.Router.Wan.IPv6TunnelBRAddress;

                textBoxInterfaceID.Text = device.Router.Wan.InterfaceID;

                textBoxAssignedIPv4Addr.Text = device.Router.Wan.AssignedIPv4Address;

                textBoxUpdateUserID.Text = device.Router.Wan.UpdateUserID;

                textBoxUpdatePassword.Text = device.Router.Wan.UpdatePassword;
            }

            // 現在ＷＡＮ設定のラベル
            if (device.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.IPV4_IPV6_AUTO)
            {
                // The current-type label changes only for the auto type; an empty string from the
                // device shows ---, and other types leave the label as it was.
                string currentWANType = device.Router.Wan.CurrentWANType;
                if (0 < currentWANType.Length)
                {
                    labelCurrentWANType.Text = currentWANType;
                }
                else
                {
                    labelCurrentWANType.Text = "---";
                }
            }

        }

        /// <summary>
        /// Fills the MAC box with the value from ApNetwork.GetMacAddress; it is validated only when
        /// OK is pressed.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            textBoxMacAddressCopy.Text = ApNetwork.GetMacAddress();
        }

        // enable, disable制御
        private void comboBoxWANType_SelectedValueChanged(object sender, EventArgs e)
        {
            // InitializeWANAccessType sets DataSource before ValueMember, so during binding
            // SelectedValue can be null or a DataRowView; the two checks skip those calls and act
            // only on a real AccessType value.
            if (null != comboBoxWANType.SelectedValue)
            {
                if (typeof(RouterParameter.WANSetting.AccessType) == comboBoxWANType.SelectedValue.GetType())
                {
                    RouterParameter.WANSetting.AccessType accessType = (RouterParameter.WANSetting.AccessType)comboBoxWANType.SelectedValue;
                    switch (accessType)
                    {
                        // DHCP disables and clears the static fields and PPPoE credentials, resets
                        // the MTU to 1500, the top of its range, and turns on automatic DNS with
                        // both radios usable.
                        case RouterParameter.WANSetting.AccessType.DHCP:
                            {
                                panelIPv4.Visible = true;
                                panelIPv6.Visible = false;
                                panelIPv4IPv6Auto.Visible = false;
                                panelIPv4IPv6Others.Visible = true;
                                panelIPv6PathThrough.Visible = true;
                                panelHWNAT.Visible = true;
                                panelMacAddressCopy.Visible = IsMacAddressCopySupport;

                                textBoxIPAddress.Enabled = false;
                                textBoxSubnetMask.Enabled = false;
                                textBoxDefaultGateway.Enabled = false;
                                textBoxIPAddress.Text = "";
                                textBoxSubnetMask.Text = "";
                                textBoxDefaultGateway.Text = "";

                                textBoxUsername.Enabled = false;
                                textBoxPassword.Enabled = false;
                                textBoxUsername.Text = "";
                                textBoxPassword.Text = "";

                                textBoxMTUSize.Text = "1500";

                                radioButtonDNSServerAddressAutomatic.Checked = true;
                                radioButtonDNSServerAddressManual.Checked = false;
                                radioButtonDNSServerAddressAutomatic.Enabled = true;
                                radioButtonDNSServerAddressManual.Enabled = true;

                                textBoxMacAddressCopy.Enabled = true;
                                buttonCopy.Enabled = true;
                                break;
                            }
                        // Static IP enables the address fields without clearing them, so values
                        // loaded from the device survive; DNS is forced to manual and both radios
                        // are locked.
                        case RouterParameter.WANSetting.AccessType.STATICIP:
                            {
                                panelIPv4.Visible = true;
                                panelIPv6.Visible = false;
                                panelIPv4IPv6Auto.Visible = false;
                                panelIPv4IPv6Others.Visible = true;
                                panelIPv6PathThrough.Visible = true;
                                panelHWNAT.Visible = true;
                                panelMacAddressCopy.Visible = IsMacAddressCopySupport;

                                textBoxIPAddress.Enabled = true;
                                textBoxSubnetMask.Enabled = true;
                                textBoxDefaultGateway.Enabled = true;

                                textBoxUsername.Enabled = false;
                                textBoxPassword.Enabled = false;
                                textBoxUsername.Text = "";
                                textBoxPassword.Text = "";

                                textBoxMTUSize.Text = "1500";

                                radioButtonDNSServerAddressAutomatic.Checked = false;
                                radioButtonDNSServerAddressManual.Checked = true;
                                radioButtonDNSServerAddressAutomatic.Enabled = false;
                                radioButtonDNSServerAddressManual.Enabled = false;

                                textBoxMacAddressCopy.Enabled = true;
                                buttonCopy.Enabled = true;
                                break;
                            }
                        // PPPoE defaults the MTU to 1454, the top of its allowed range, clears the
                        // static fields, and disables the MAC copy box and button.
                        case RouterParameter.WANSetting.AccessType.PPPoE:
                            {
                                panelIPv4.Visible = true;
                                panelIPv6.Visible = false;
                                panelIPv4IPv6Auto.Visible = false;
                                panelIPv4IPv6Others.Visible = true;
                                panelIPv6PathThrough.Visible = true;
                                panelHWNAT.Visible = true;
                                panelMacAddressCopy.Visible = IsMacAddressCopySupport;

                                textBoxIPAddress.Enabled = false;
                                textBoxSubnetMask.Enabled = false;
                                textBoxDefaultGateway.Enabled = false;
                                textBoxIPAddress.Text = "";
                                textBoxSubnetMask.Text = "";
                                textBoxDefaultGateway.Text = "";

                                textBoxUsername.Enabled = true;
                                textBoxPassword.Enabled = true;

                                textBoxMTUSize.Text = "1454";

                                radioButtonDNSServerAddressAutomatic.Checked = true;
                                radioButtonDNSServerAddressManual.Checked = false;
                                radioButtonDNSServerAddressAutomatic.Enabled = true;
                                radioButtonDNSServerAddressManual.Enabled = true;

                                textBoxMacAddressCopy.Enabled = false;
                                buttonCopy.Enabled = false;
                                break;
                            }
                        // Auto shows only the current-type panel; enabled states and texts set by
                        // earlier cases stay as they were.
                        case RouterParameter.WANSetting.AccessType.IPV4_IPV6_AUTO:
                            {
                                panelIPv4.Visible = false;
                                panelIPv6.Visible = false;
                                panelIPv4IPv6Auto.Visible = true;
                                panelIPv4IPv6Others.Visible = false;
                                break;
                            }
                        // MAP-E and 6rd show the tunnel panel and the shared switch panel without
                        // pass-through and HW NAT, and relabel the five IPv6 fields for the chosen
                        // type.
                        case RouterParameter.WANSetting.AccessType.IPV6_MAPE:
                        case RouterParameter.WANSetting.AccessType.IPV6_6RD:
                            {
                                panelIPv4.Visible = false;
                                panelIPv6.Visible = true;
                                panelIPv4IPv6Auto.Visible = false;
                                panelIPv4IPv6Others.Visible = true;
                                panelIPv6PathThrough.Visible = false;
                                panelHWNAT.Visible = false;

                                labelIPv6TunnelBRAddr.Text = RouterParameter.WANSetting.GetIPv6ParamString(accessType, RouterParameter.WANSetting.IPv6Param.IPv6TunnelBRAddress);
                                labelInterfaceID.Text = RouterParameter.WANSetting.GetIPv6ParamString(accessType, RouterParameter.WANSetting.IPv6Param.InterfaceID);
                                labelAssignedIPv4Addr.Text = RouterParameter.WANSetting.GetIPv6ParamString(accessType, RouterParameter.WANSetting.IPv6Param.AssignedIPv4Address);
                                labelUpdateUserID.Text = RouterParameter.WANSetting.GetIPv6ParamString(accessType, RouterParameter.WANSetting.IPv6Param.UpdateUserID);
                                labelUpdatePassword.Text = RouterParameter.WANSetting.GetIPv6ParamString(accessType, RouterParameter.WANSetting.IPv6Param.UpdatePassword);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both DNS radios, so it runs for the one being unchecked as well as the one
        /// being checked; each run reads the current state, and DNS1 and DNS2 are editable only
        /// while automatic is not checked.
        /// </summary>
        private void radioButtonDNSServerAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonDNSServerAddressAutomatic.Checked)
            {
                this.textBoxDNS1.Enabled = false;
                this.textBoxDNS2.Enabled = false;
            }
            else
            {
                this.textBoxDNS1.Enabled = true;
                this.textBoxDNS2.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the access-type list for comboBoxWANType from
        /// RouterParameter.WANSetting.access_type_array, keeping the array's order.
        /// </summary>
        private void InitializeWANAccessType()
        {
            DataTable table = new DataTable();
            // The id column is typed Enum, so each row holds the AccessType value itself and
            // SelectedValue can be cast straight back to AccessType.
            table.Columns.Add("id", typeof(Enum));
            table.Columns.Add("text", typeof(string));

            foreach (RouterParameter.WANSetting.AccessTypeItem item in RouterParameter.WANSetting.access_type_array)
            {
                switch (item.type)
                {
                    case RouterParameter.WANSetting.AccessType.DHCP:
                    case RouterParameter.WANSetting.AccessType.STATICIP:
                    case RouterParameter.WANSetting.AccessType.PPPoE:
                        {
                            DataRow row1 = table.NewRow();
                            row1["id"] = item.type;
                            row1["text"] = item.text;
                            table.Rows.Add(row1);
                            break;
                        }
                    case RouterParameter.WANSetting.AccessType.IPV4_IPV6_AUTO:
                    case RouterParameter.WANSetting.AccessType.IPV6_MAPE:
                    case RouterParameter.WANSetting.AccessType.IPV6_6RD:
                        {
                            // The three IPv6-related types are listed only when every device
                            // supports IPv6; any other type in the array is skipped by the default
                            // case.
                            if (IsIPv6Support)
                            {
                                DataRow row1 = table.NewRow();
                                row1["id"] = item.type;
                                row1["text"] = item.text;
                                table.Rows.Add(row1);
                            }
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }

            // AcceptChanges marks the added rows as unchanged before the table is bound.
            table.AcceptChanges();

            // DataSource is set before the two member names, so change events fired during binding
            // may not carry an AccessType; see the checks at the top of
            // comboBoxWANType_SelectedValueChanged.
            comboBoxWANType.DataSource = table;
            comboBoxWANType.DisplayMember = "text";
            comboBoxWANType.ValueMember = "id";
        }

        /// <summary>
        /// Runs four checks in order and stops at the first failure with a message box; the
        /// conversion runs first and rewrites mac by reference, so the later checks and every
        /// message use the converted form, and on success the caller receives that form.
        /// </summary>
        private bool CheckMacAddress(ref string mac)
        {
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
            if (!Utility.checkMacEvenFirstByte(mac))
            {
                MessageBox.Show("無効なMACアドレス: [" + mac + "]です。\n最初のバイトは偶数でなければなりません。", "MACアドレス形式エラー");
                return false;
            }
            return true;
        }
    }
}
