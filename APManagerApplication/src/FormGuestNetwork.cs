/*
 * Edits one guest-network setting and sends it to the APs the user checks. The AP list gets one
 * checked row per device passed in. Selecting a row loads that AP's GuestNetworkProps into the
 * inputs, and every combo change reruns updateEnabled, which switches inputs on or off from the
 * current choices and from the feature flags of all listed APs. On OK, each checked AP must
 * support guest networks at AFTER_PHASE2 firmware or later. The first checked AP's setting is then
 * copied, checkParam overwrites it from the enabled inputs, and FormApSetting sends it. Validation
 * stops at the first bad input.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// ゲストネットワーク設定画面。選択したAPの設定を表示し、チェックしたAPへ設定する
    /// </summary>
    public class FormGuestNetwork : Form
    {
        /// <summary>
        /// Texts of the authentication types, indexed by GuestNetworkProperty.AuthType: 1 adds the
        /// public AP name, 2 adds the AP name and the mail settings.
        /// </summary>
        private static readonly string[] AuthTypeTexts = { "認証なし", "簡易認証", "メール認証" };

        /// <summary>
        /// Rows of listViewAP are added in this order, so a row index is an index here.
        /// </summary>
        private ApDevice[] apDeviceList;

        /// <summary>
        /// The rows list every AP checked; the selected row fills the inputs. Needs at least one
        /// AP.
        /// </summary>
        public FormGuestNetwork(ApDevice[] apDeviceList)
        {
            // This is assigned before InitializeComponent because the combo handlers wired there
            // reach the array through updateEnabled and allSupport.
            this.apDeviceList = apDeviceList;
            InitializeComponent();

            // The combo items follow freq_type_array order, so a combo index is an index into that
            // array, both when loading a row and in checkParam.
            foreach (SsidItem.FrequencyItem item in SsidItem.freq_type_array)
            {
                this.comboFrequency.Items.Add(item.text);
            }
            // The combo index equals the AuthType value: 0 for none, 1 for simple, 2 for mail.
            this.comboAuthType.Items.AddRange(FormGuestNetwork.AuthTypeTexts);
            // Items follow the order Enum.GetValues returns, and each shows the enum name.
            // isSslOrTls, the row loader and checkParam all map a combo index back through that
            // same GetValues array.
            foreach (ApItem.GuestNetworkSmtpAuthType type in Enum.GetValues(typeof(ApItem.GuestNetworkSmtpAuthType)))
            {
                this.comboSmtpAuthType.Items.Add(type.ToString());
            }

            foreach (ApDevice device in this.apDeviceList)
            {
                ListViewItem item = new ListViewItem(device.Name);
                item.SubItems.Add(device.IPAddressString);
                // Every AP starts checked, so OK targets all of them unless the user unchecks
                // some.
                item.Checked = true;
                this.listViewAP.Items.Add(item);
            }
            foreach (ColumnHeader column in this.listViewAP.Columns)
            {
                // A width of -2 asks the list view to size the column to its heading; for the last
                // column it fills the remaining width.
                column.Width = -2;
            }
            // Selecting the first row raises SelectedIndexChanged, which fills the inputs.
            this.listViewAP.Items[0].Selected = true;
        }

        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection also raises this event; returning leaves the inputs as they
            // were, so the values shown stay those of the last AP selected.
            if (this.listViewAP.SelectedIndices.Count == 0)
            {
                return;
            }
            // Row index equals array index because the constructor adds rows in array order.
            ApItem.GuestNetworkProperty guest = this.apDeviceList[this.listViewAP.SelectedIndices[0]].GuestNetworkProps;
            // Index 0 is 無効 and 1 is 有効, matching the items added in InitializeComponent.
            this.comboEnable.SelectedIndex = guest.Enable ? 1 : 0;
            // FindIndex gives -1 when the stored band is not in freq_type_array, which clears the
            // selection; checkParam then asks the user to choose a band.
            this.comboFrequency.SelectedIndex = Array.FindIndex(SsidItem.freq_type_array, x => x.freq == guest.Frequency);
            this.textSsidIndex.Text = guest.SsidIndex.ToString();
            this.textSsid.Text = guest.Ssid;
            this.textDhcpIpAddress.Text = guest.DhcpIpAddress;
            this.textDhcpSubnetMask.Text = guest.DhcpSubnetMask;
            this.textDhcpLeaseTime.Text = guest.DhcpLeaseTime.ToString();
            this.textDhcpStartAddress.Text = guest.DhcpStartAddress;
            this.textDhcpEndAddress.Text = guest.DhcpEndAddress;
            this.textConnectableTime.Text = guest.ConnectableTime.ToString();
            this.textRestrictionTime.Text = guest.RestrictionTime.ToString();
            this.textConnectableTimes.Text = guest.ConnectableTimes.ToString();
            this.textLoadBalancing.Text = guest.LoadBalancing.ToString();
            // A value outside 0 to 2 clears the selection instead of throwing; for example,
            // AuthType 3 gives -1, and checkParam later demands a choice.
            this.comboAuthType.SelectedIndex = (guest.AuthType >= 0 && guest.AuthType < FormGuestNetwork.AuthTypeTexts.Length) ? guest.AuthType : -1;
            this.textGuestApName.Text = guest.GuestApName;
            this.textEmailAddress.Text = guest.EmailAddress;
            this.textSmtpServerAddress.Text = guest.SmtpServerAddress;
            this.textSmtpServerPort.Text = guest.SmtpServerPort.ToString();
            this.textSmtpServerDomain.Text = guest.SmtpServerDomain;
            // Array.IndexOf compares the boxed enum values, giving the item position or -1 when
            // the value is not a defined member.
            this.comboSmtpAuthType.SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(ApItem.GuestNetworkSmtpAuthType)), guest.SmtpAuthType);
            this.textSslAccount.Text = guest.SslAccount;
            this.textSslPassword.Text = guest.SslPassword;
            this.comboTrafficShaping.SelectedIndex = guest.TrafficShapingEnable ? 1 : 0;
            this.textLimitedRate.Text = guest.LimitedRate.ToString();
            this.textAdminMac.Text = guest.AdminMac;
            // This is called explicitly because setting a combo to the index it already has raises
            // no SelectedIndexChanged, and text boxes never trigger updateEnabled.
            this.updateEnabled();
        }

        /// <summary>
        /// addRow hooks this single handler to every combo on the form, so any choice change
        /// refreshes which inputs are enabled.
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.updateEnabled();
        }

        /// <summary>
        /// Enables the inputs the current choices use, and those every AP in the list supports.
        /// </summary>
        private void updateEnabled()
        {
            // For example, with the setting enabled, AuthType 2 and SMTP type SSL, both the mail
            // inputs and the account and password become enabled; with AuthType 1 only the public
            // AP name is added, and only if every AP supports it.
            bool enable = this.comboEnable.SelectedIndex == 1;
            bool apName = this.comboAuthType.SelectedIndex == 1 || this.comboAuthType.SelectedIndex == 2;
            bool mail = this.comboAuthType.SelectedIndex == 2;
            bool account = mail && this.isSslOrTls();
            // These inputs depend only on the enable choice; comboEnable itself is never disabled,
            // so the user can always switch back.
            foreach (Control control in new Control[] { this.comboFrequency, this.textSsidIndex, this.textSsid,
                this.textDhcpIpAddress, this.textDhcpSubnetMask, this.textDhcpLeaseTime, this.textDhcpStartAddress,
                this.textDhcpEndAddress, this.textConnectableTime, this.textRestrictionTime, this.comboAuthType,
                this.comboTrafficShaping, this.textAdminMac })
            {
                control.Enabled = enable;
            }
            // allSupport checks every AP in the list, checked or not, so one listed AP without the
            // feature disables the input for all.
            this.textConnectableTimes.Enabled = enable && this.allSupport(x => x.IsGNWConnectableTimesSupport);
            this.textLoadBalancing.Enabled = enable && this.allSupport(x => x.IsGNWLoadBalancingSupport);
            this.textGuestApName.Enabled = enable && apName && this.allSupport(x => x.IsGNWApNameSupport);
            this.textEmailAddress.Enabled = enable && mail;
            this.textSmtpServerAddress.Enabled = enable && mail;
            this.textSmtpServerPort.Enabled = enable && mail;
            this.textSmtpServerDomain.Enabled = enable && mail && this.allSupport(x => x.IsGNWDomainNameSupport);
            this.comboSmtpAuthType.Enabled = enable && mail;
            this.textSslAccount.Enabled = enable && account;
            this.textSslPassword.Enabled = enable && account;
            // The rate input is used only with traffic shaping on (index 1).
            this.textLimitedRate.Enabled = enable && this.comboTrafficShaping.SelectedIndex == 1;
        }

        private bool allSupport(Predicate<ApDevice> support)
        {
            // TrueForAll returns true for an empty array.
            return Array.TrueForAll(this.apDeviceList, support);
        }

        private bool isSslOrTls()
        {
            // With no selection (-1) the type counts as neither SSL nor TLS, which keeps the
            // account inputs disabled.
            if (this.comboSmtpAuthType.SelectedIndex < 0)
            {
                return false;
            }
            ApItem.GuestNetworkSmtpAuthType type = (ApItem.GuestNetworkSmtpAuthType)Enum.GetValues(typeof(ApItem.GuestNetworkSmtpAuthType)).GetValue(this.comboSmtpAuthType.SelectedIndex);
            return type == ApItem.GuestNetworkSmtpAuthType.SSL || type == ApItem.GuestNetworkSmtpAuthType.TLS;
        }

        /// <summary>
        /// Checks a number typed into a box against min to max, with the wording of Utility's
        /// checks: the label followed by the reason.
        /// </summary>
        private static bool checkNumber(ref string message, string text, int min, int max)
        {
            // On entry, message holds the label; on return it holds the label plus the reason. For
            // example, label DHCP リース時間 with text 200 and range 1 to 168 becomes "DHCP
            // リース時間は1～168の範囲で入力してください。".
            if (string.IsNullOrEmpty(text))
            {
                message += "を入力してください。";
                return false;
            }
            int value;
            // The pattern allows only ASCII digits from start to end, so signs, spaces and a
            // trailing newline fail. TryParse then rejects digit strings too large for int, such
            // as 99999999999, before the range test.
            if (!Regex.IsMatch(text, @"\A[0-9]+\z") || !int.TryParse(text, out value) || value < min || value > max)
            {
                message += "は" + min.ToString() + "～" + max.ToString() + "の範囲で入力してください。";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows message and moves the focus to control; always false, so a check can return it.
        /// </summary>
        private bool showError(string message, Control control)
        {
            MessageBox.Show(message, "ゲストネットワーク設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            control.Focus();
            return false;
        }

        /// <summary>
        /// Copies the inputs into guest, checking each enabled one. Inputs that are disabled keep
        /// the values guest already holds.
        /// </summary>
        private bool checkParam(ApItem.GuestNetworkProperty guest, ApDevice[] targets)
        {
            string notice;
            // The enable choice is always written; when it is off, every other field keeps the
            // value copied from the first checked AP.
            guest.Enable = this.comboEnable.SelectedIndex == 1;
            if (!guest.Enable)
            {
                return true;
            }

            // Checks run in on-screen order and stop at the first failure. Fields already written
            // stay changed, but buttonOK discards this object when false is returned.
            notice = this.labelFrequency.Text;
            if (this.comboFrequency.SelectedIndex < 0)
            {
                return this.showError(notice + "を選択してください。", this.comboFrequency);
            }
            guest.Frequency = SsidItem.freq_type_array[this.comboFrequency.SelectedIndex].freq;

            notice = this.labelSsidIndex.Text;
            // The upper bound is the smallest MaxSSIDNum among the checked APs; for example, APs
            // allowing 8 and 16 give a range of 1 to 8.
            if (!FormGuestNetwork.checkNumber(ref notice, this.textSsidIndex.Text, 1, targets.Min(x => x.MaxSSIDNum)))
            {
                return this.showError(notice, this.textSsidIndex);
            }
            // Parse cannot fail here because checkNumber accepted only digits within the int
            // range; the same holds for every Parse that follows a checkNumber call.
            guest.SsidIndex = int.Parse(this.textSsidIndex.Text);

            notice = this.labelSsid.Text;
            if (!Utility.checkSSID(ref notice, this.textSsid.Text))
            {
                return this.showError(notice, this.textSsid);
            }
            guest.Ssid = this.textSsid.Text;

            // The address and the mask are each checked alone before the pair is checked together,
            // and an error on the pair is shown at the address box.
            notice = this.labelDhcpIpAddress.Text;
            if (!Utility.CheckIP(ref notice, this.textDhcpIpAddress.Text, false))
            {
                return this.showError(notice, this.textDhcpIpAddress);
            }
            notice = this.labelDhcpSubnetMask.Text;
            if (!Utility.CheckSubMask(ref notice, this.textDhcpSubnetMask.Text))
            {
                return this.showError(notice, this.textDhcpSubnetMask);
            }
            // notice is reset to the label before each check, so its message reads the label
            // followed by a single reason.
            notice = this.labelDhcpIpAddress.Text;
            if (!Utility.CheckIPMask(ref notice, this.textDhcpIpAddress.Text, this.textDhcpSubnetMask.Text))
            {
                return this.showError(notice, this.textDhcpIpAddress);
            }
            // Both values are stored only after all three checks pass.
            guest.DhcpIpAddress = this.textDhcpIpAddress.Text;
            guest.DhcpSubnetMask = this.textDhcpSubnetMask.Text;

            notice = this.labelDhcpLeaseTime.Text;
            if (!FormGuestNetwork.checkNumber(ref notice, this.textDhcpLeaseTime.Text, 1, 168))
            {
                return this.showError(notice, this.textDhcpLeaseTime);
            }
            guest.DhcpLeaseTime = int.Parse(this.textDhcpLeaseTime.Text);

            // Both ends must be hosts of the DHCP network, differ from the DHCP IP address and
            // run upwards.
            string network = Utility.IPtoNetAddress(guest.DhcpIpAddress, guest.DhcpSubnetMask);
            // Start and end are both checked before they are compared, and each error message
            // carries the label of the box that failed.
            foreach (TextBox text in new TextBox[] { this.textDhcpStartAddress, this.textDhcpEndAddress })
            {
                notice = (text == this.textDhcpStartAddress) ? this.labelDhcpStartAddress.Text : this.labelDhcpEndAddress.Text;
                // The || short-circuits, so the mask check runs only on text that passed CheckIP,
                // and either check's reason lands in the same notice.
                if (!Utility.CheckIP(ref notice, text.Text, false) || !Utility.CheckIPMask(ref notice, text.Text, guest.DhcpSubnetMask))
                {
                    return this.showError(notice, text);
                }
                // The result of IPtoNetAddress for the box is compared with that of the DHCP IP
                // address under the same mask, so both ends must fall in the same network.
                if (Utility.IPtoNetAddress(text.Text, guest.DhcpSubnetMask) != network)
                {
                    return this.showError(notice + "がDHCP IPアドレスと異なるネットワークです。", text);
                }
                if (text.Text == guest.DhcpIpAddress)
                {
                    return this.showError(notice + "がDHCP IPアドレスと同じです。", text);
                }
            }
            // Start and end are compared as the numbers IPtoUInt32 returns, and equal addresses
            // are rejected as well as a reversed range.
            if (Utility.IPtoUInt32(this.textDhcpStartAddress.Text) >= Utility.IPtoUInt32(this.textDhcpEndAddress.Text))
            {
                return this.showError("無効なIPのアドレス範囲です。\r\n終了IPアドレスは、開始IPアドレスよりも大きくなければなりません。", this.textDhcpEndAddress);
            }
            guest.DhcpStartAddress = this.textDhcpStartAddress.Text;
            guest.DhcpEndAddress = this.textDhcpEndAddress.Text;

            // Zero is accepted for both time limits, unlike the lease time, which must be at least
            // 1.
            notice = this.labelConnectableTime.Text;
            if (!FormGuestNetwork.checkNumber(ref notice, this.textConnectableTime.Text, 0, 9999))
            {
                return this.showError(notice, this.textConnectableTime);
            }
            guest.ConnectableTime = int.Parse(this.textConnectableTime.Text);

            notice = this.labelRestrictionTime.Text;
            if (!FormGuestNetwork.checkNumber(ref notice, this.textRestrictionTime.Text, 0, 9999))
            {
                return this.showError(notice, this.textRestrictionTime);
            }
            guest.RestrictionTime = int.Parse(this.textRestrictionTime.Text);

            // The Enabled state repeats updateEnabled's rule, so a feature that some listed AP
            // lacks is skipped here and keeps the copied value.
            if (this.textConnectableTimes.Enabled)
            {
                notice = this.labelConnectableTimes.Text;
                if (!FormGuestNetwork.checkNumber(ref notice, this.textConnectableTimes.Text, 0, 9999))
                {
                    return this.showError(notice, this.textConnectableTimes);
                }
                guest.ConnectableTimes = int.Parse(this.textConnectableTimes.Text);
            }

            if (this.textLoadBalancing.Enabled)
            {
                notice = this.labelLoadBalancing.Text;
                // The limit passed is the smallest MaxSSIDLoadBalancing among the checked APs.
                if (!Utility.checkLoadBalancing(ref notice, this.textLoadBalancing.Text, targets.Min(x => x.MaxSSIDLoadBalancing)))
                {
                    return this.showError(notice, this.textLoadBalancing);
                }
                guest.LoadBalancing = int.Parse(this.textLoadBalancing.Text);
            }

            notice = this.labelAuthType.Text;
            if (this.comboAuthType.SelectedIndex < 0)
            {
                return this.showError(notice + "を選択してください。", this.comboAuthType);
            }
            // The combo index is stored directly as AuthType, and the text stored is the same
            // entry from AuthTypeTexts.
            guest.AuthType = this.comboAuthType.SelectedIndex;
            guest.AuthTypeString = FormGuestNetwork.AuthTypeTexts[guest.AuthType];

            // The name is required only when the box is enabled: AuthType 1 or 2, and every listed
            // AP supports public AP names.
            if (this.textGuestApName.Enabled)
            {
                notice = this.labelGuestApName.Text;
                if (this.textGuestApName.Text.Length == 0)
                {
                    return this.showError(notice + "を入力してください。", this.textGuestApName);
                }
                guest.GuestApName = this.textGuestApName.Text;
            }

            // The mail settings are read only for mail authentication; with other types they keep
            // the copied values.
            if (guest.AuthType == 2)
            {
                foreach (TextBox text in new TextBox[] { this.textEmailAddress, this.textSmtpServerAddress })
                {
                    notice = (text == this.textEmailAddress) ? this.labelEmailAddress.Text : this.labelSmtpServerAddress.Text;
                    if (text.Text.Length == 0)
                    {
                        return this.showError(notice + "を入力してください。", text);
                    }
                }
                // IndexOf returns -1 when there is no @ and 0 when the text starts with one, so
                // both are rejected; a@b passes with index 1, and nothing after the @ is checked.
                if (this.textEmailAddress.Text.IndexOf('@') <= 0)
                {
                    return this.showError(this.labelEmailAddress.Text + "の形式が正しくありません。", this.textEmailAddress);
                }
                guest.EmailAddress = this.textEmailAddress.Text;
                guest.SmtpServerAddress = this.textSmtpServerAddress.Text;

                notice = this.labelSmtpServerPort.Text;
                if (!FormGuestNetwork.checkNumber(ref notice, this.textSmtpServerPort.Text, 1, 65535))
                {
                    return this.showError(notice, this.textSmtpServerPort);
                }
                guest.SmtpServerPort = int.Parse(this.textSmtpServerPort.Text);

                // The domain is stored unchecked and may be empty; it is read only when every
                // listed AP supports domain names.
                if (this.textSmtpServerDomain.Enabled)
                {
                    guest.SmtpServerDomain = this.textSmtpServerDomain.Text;
                }

                notice = this.labelSmtpAuthType.Text;
                if (this.comboSmtpAuthType.SelectedIndex < 0)
                {
                    return this.showError(notice + "を選択してください。", this.comboSmtpAuthType);
                }
                // This uses the same GetValues order that filled the combo, so the index maps back
                // to the enum member shown.
                guest.SmtpAuthType = (ApItem.GuestNetworkSmtpAuthType)Enum.GetValues(typeof(ApItem.GuestNetworkSmtpAuthType)).GetValue(this.comboSmtpAuthType.SelectedIndex);
                // The stored string is the enum name displayed in the combo.
                guest.SmtpAuthTypeString = this.comboSmtpAuthType.Text;

                // Account and password are required only for SSL or TLS; for other types they keep
                // the copied values.
                if (this.isSslOrTls())
                {
                    foreach (TextBox text in new TextBox[] { this.textSslAccount, this.textSslPassword })
                    {
                        notice = (text == this.textSslAccount) ? this.labelSslAccount.Text : this.labelSslPassword.Text;
                        if (text.Text.Length == 0)
                        {
                            return this.showError(notice + "を入力してください。", text);
                        }
                    }
                    guest.SslAccount = this.textSslAccount.Text;
                    guest.SslPassword = this.textSslPassword.Text;
                }
            }

            // The rate is checked and stored only with shaping on, in the range 1 to 999999;
            // otherwise the copied rate stays.
            guest.TrafficShapingEnable = this.comboTrafficShaping.SelectedIndex == 1;
            if (guest.TrafficShapingEnable)
            {
                notice = this.labelLimitedRate.Text;
                if (!FormGuestNetwork.checkNumber(ref notice, this.textLimitedRate.Text, 1, 999999))
                {
                    return this.showError(notice, this.textLimitedRate);
                }
                guest.LimitedRate = int.Parse(this.textLimitedRate.Text);
            }

            // The administrator device's MAC address may be left empty.
            string mac = this.textAdminMac.Text;
            if (mac.Length > 0)
            {
                notice = this.labelAdminMac.Text;
                // mac is passed by ref, so whatever form checkMacAddress leaves in it is written
                // back to the box and stored.
                if (!Utility.checkMacAddress(ref notice, ref mac))
                {
                    return this.showError(notice, this.textAdminMac);
                }
                this.textAdminMac.Text = mac;
            }
            // Left empty, the address is stored as an empty string rather than kept from the copy.
            guest.AdminMac = mac;
            return true;
        }

        /// <summary>
        /// The setting starts as a copy of the first checked AP's guest network, so the port
        /// restrictions and any input left disabled keep that AP's values. After the settings
        /// dialog has run, this dialog closes.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // CheckedItems lists rows in list order, so targets keep row order and targets[0] is
            // the topmost checked AP.
            int checkedNum = this.listViewAP.CheckedItems.Count;
            if (checkedNum == 0)
            {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ApDevice[] targets = new ApDevice[checkedNum];
            for (int i = 0; i < checkedNum; i++)
            {
                // A row's Index is its position in apDeviceList, because rows were added in array
                // order.
                targets[i] = this.apDeviceList[this.listViewAP.CheckedItems[i].Index];
            }
            foreach (ApDevice device in targets)
            {
                // One unsupported AP, whether the flag is missing or the firmware is older than
                // AFTER_PHASE2, cancels the whole send; nothing is sent to the others.
                if (!device.IsGuestNetworkSupport || device.VersionCheckValue < FirmwareVersion.AFTER_PHASE2)
                {
                    MessageBox.Show("ゲストネットワーク設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            ApItem.GuestNetworkProperty source = targets[0].GuestNetworkProps;
            // checkParam writes into this new object, not into the AP's own GuestNetworkProps, so
            // a failed check leaves the AP's stored setting untouched.
            ApItem.GuestNetworkProperty guest = new ApItem.GuestNetworkProperty();
            guest.Enable = source.Enable;
            guest.TrafficShapingEnable = source.TrafficShapingEnable;
            guest.Frequency = source.Frequency;
            guest.SsidIndex = source.SsidIndex;
            guest.DhcpLeaseTime = source.DhcpLeaseTime;
            guest.ConnectableTime = source.ConnectableTime;
            guest.RestrictionTime = source.RestrictionTime;
            guest.ConnectableTimes = source.ConnectableTimes;
            guest.LoadBalancing = source.LoadBalancing;
            guest.SmtpServerPort = source.SmtpServerPort;
            guest.LimitedRate = source.LimitedRate;
            guest.Ssid = source.Ssid;
            guest.DhcpIpAddress = source.DhcpIpAddress;
            guest.DhcpSubnetMask = source.DhcpSubnetMask;
            guest.DhcpStartAddress = source.DhcpStartAddress;
            guest.DhcpEndAddress = source.DhcpEndAddress;
            guest.AuthTypeString = source.AuthTypeString;
            guest.GuestApName = source.GuestApName;
            guest.EmailAddress = source.EmailAddress;
            guest.SmtpServerAddress = source.SmtpServerAddress;
            guest.SmtpServerDomain = source.SmtpServerDomain;
            guest.SmtpAuthTypeString = source.SmtpAuthTypeString;
            guest.SslAccount = source.SslAccount;
            guest.SslPassword = source.SslPassword;
            guest.AdminMac = source.AdminMac;
            guest.AuthType = source.AuthType;
            guest.SmtpAuthType = source.SmtpAuthType;
            guest.availablePort = source.availablePort;
            // On failure, showError has already reported the problem and focused the input; the
            // form stays open for correction.
            if (!this.checkParam(guest, targets))
            {
                return;
            }

            try
            {
                // If creating or showing the settings dialog throws, the message box reports it
                // and this form stays open.
                FormApSetting form = new FormApSetting(SettingType.GuestNetwork, targets);
                form.InitGuestNetwork(guest);
                form.ShowDialog(this);
                form.Dispose();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderIP;
        private Label labelEnable;
        private ComboBox comboEnable;
        private Label labelFrequency;
        private ComboBox comboFrequency;
        private Label labelSsidIndex;
        private TextBox textSsidIndex;
        private Label labelSsid;
        private TextBox textSsid;
        private Label labelDhcpIpAddress;
        private TextBox textDhcpIpAddress;
        private Label labelDhcpSubnetMask;
        private TextBox textDhcpSubnetMask;
        private Label labelDhcpLeaseTime;
        private TextBox textDhcpLeaseTime;
        private Label labelDhcpStartAddress;
        private TextBox textDhcpStartAddress;
        private Label labelDhcpEndAddress;
        private TextBox textDhcpEndAddress;
        private Label labelConnectableTime;
        private TextBox textConnectableTime;
        private Label labelRestrictionTime;
        private TextBox textRestrictionTime;
        private Label labelConnectableTimes;
        private TextBox textConnectableTimes;
        private Label labelLoadBalancing;
        private TextBox textLoadBalancing;
        private Label labelAuthType;
        private ComboBox comboAuthType;
        private Label labelGuestApName;
        private TextBox textGuestApName;
        private Label labelEmailAddress;
        private TextBox textEmailAddress;
        private Label labelSmtpServerAddress;
        private TextBox textSmtpServerAddress;
        private Label labelSmtpServerPort;
        private TextBox textSmtpServerPort;
        private Label labelSmtpServerDomain;
        private TextBox textSmtpServerDomain;
        private Label labelSmtpAuthType;
        private ComboBox comboSmtpAuthType;
        private Label labelSslAccount;
        private TextBox textSslAccount;
        private Label labelSslPassword;
        private TextBox textSslPassword;
        private Label labelTrafficShaping;
        private ComboBox comboTrafficShaping;
        private Label labelLimitedRate;
        private TextBox textLimitedRate;
        private Label labelAdminMac;
        private TextBox textAdminMac;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places one label and its input on a row: the label at x, the input 180 pixels to its
        /// right.
        /// </summary>
        private void addRow(Label label, Control control, string name, string text, int x, int y)
        {
            // The label sits 3 pixels lower than its input so that the two texts line up.
            label.AutoSize = true;
            label.Location = new Point(x, y + 3);
            label.Name = "label" + name;
            label.Text = text;
            control.Location = new Point(x + 180, y);
            // The control name gets the prefix combo or text from the control's type, plus the
            // shared row name.
            control.Name = ((control is ComboBox) ? "combo" : "text") + name;
            control.Size = new Size(160, 25);
            ComboBox combo = control as ComboBox;
            if (combo != null)
            {
                // DropDownList stops free typing, so a combo's text is always one of its items and
                // SelectedIndex is either an item position or -1.
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.SelectedIndexChanged += new EventHandler(this.combo_SelectedIndexChanged);
            }
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        /// <summary>
        /// Lays out two columns of rows 30 pixels apart starting at y 154, the left one at x 12 and
        /// the right at x 384. Only the enable and traffic-shaping combos get their items here; the
        /// constructor fills the other combos after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAPList = new Label();
            this.listViewAP = new ListView();
            this.columnHeaderName = new ColumnHeader();
            this.columnHeaderIP = new ColumnHeader();
            this.labelEnable = new Label();
            this.comboEnable = new ComboBox();
            this.labelFrequency = new Label();
            this.comboFrequency = new ComboBox();
            this.labelSsidIndex = new Label();
            this.textSsidIndex = new TextBox();
            this.labelSsid = new Label();
            this.textSsid = new TextBox();
            this.labelDhcpIpAddress = new Label();
            this.textDhcpIpAddress = new TextBox();
            this.labelDhcpSubnetMask = new Label();
            this.textDhcpSubnetMask = new TextBox();
            this.labelDhcpLeaseTime = new Label();
            this.textDhcpLeaseTime = new TextBox();
            this.labelDhcpStartAddress = new Label();
            this.textDhcpStartAddress = new TextBox();
            this.labelDhcpEndAddress = new Label();
            this.textDhcpEndAddress = new TextBox();
            this.labelConnectableTime = new Label();
            this.textConnectableTime = new TextBox();
            this.labelRestrictionTime = new Label();
            this.textRestrictionTime = new TextBox();
            this.labelConnectableTimes = new Label();
            this.textConnectableTimes = new TextBox();
            this.labelLoadBalancing = new Label();
            this.textLoadBalancing = new TextBox();
            this.labelAuthType = new Label();
            this.comboAuthType = new ComboBox();
            this.labelGuestApName = new Label();
            this.textGuestApName = new TextBox();
            this.labelEmailAddress = new Label();
            this.textEmailAddress = new TextBox();
            this.labelSmtpServerAddress = new Label();
            this.textSmtpServerAddress = new TextBox();
            this.labelSmtpServerPort = new Label();
            this.textSmtpServerPort = new TextBox();
            this.labelSmtpServerDomain = new Label();
            this.textSmtpServerDomain = new TextBox();
            this.labelSmtpAuthType = new Label();
            this.comboSmtpAuthType = new ComboBox();
            this.labelSslAccount = new Label();
            this.textSslAccount = new TextBox();
            this.labelSslPassword = new Label();
            this.textSslPassword = new TextBox();
            this.labelTrafficShaping = new Label();
            this.comboTrafficShaping = new ComboBox();
            this.labelLimitedRate = new Label();
            this.textLimitedRate = new TextBox();
            this.labelAdminMac = new Label();
            this.textAdminMac = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Location = new Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Text = "設定対象AP";
            // 
            // listViewAP
            // 
            this.listViewAP.CheckBoxes = true;
            this.listViewAP.Columns.AddRange(new ColumnHeader[] { this.columnHeaderName, this.columnHeaderIP });
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new Point(12, 32);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new Size(712, 110);
            this.listViewAP.TabIndex = 0;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = View.Details;
            this.listViewAP.SelectedIndexChanged += new EventHandler(this.listViewAP_SelectedIndexChanged);
            this.columnHeaderName.Text = "AP名";
            this.columnHeaderIP.Text = "IPアドレス";
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            // 
            // 左列: ネットワーク・DHCP・接続制限
            // 
            this.comboEnable.Items.AddRange(new object[] { "無効", "有効" });
            this.addRow(this.labelEnable, this.comboEnable, "Enable", "ゲストネットワーク", 12, 154);
            this.addRow(this.labelFrequency, this.comboFrequency, "Frequency", "無線", 12, 184);
            this.addRow(this.labelSsidIndex, this.textSsidIndex, "SsidIndex", "SSIDインデックス", 12, 214);
            this.addRow(this.labelSsid, this.textSsid, "Ssid", "SSID", 12, 244);
            this.addRow(this.labelDhcpIpAddress, this.textDhcpIpAddress, "DhcpIpAddress", "DHCP IPアドレス", 12, 274);
            this.addRow(this.labelDhcpSubnetMask, this.textDhcpSubnetMask, "DhcpSubnetMask", "DHCP サブネットマスク", 12, 304);
            this.addRow(this.labelDhcpLeaseTime, this.textDhcpLeaseTime, "DhcpLeaseTime", "DHCP リース時間", 12, 334);
            this.addRow(this.labelDhcpStartAddress, this.textDhcpStartAddress, "DhcpStartAddress", "DHCP 開始IPアドレス", 12, 364);
            this.addRow(this.labelDhcpEndAddress, this.textDhcpEndAddress, "DhcpEndAddress", "DHCP 終了IPアドレス", 12, 394);
            this.addRow(this.labelConnectableTime, this.textConnectableTime, "ConnectableTime", "ゲスト接続可能時間", 12, 424);
            this.addRow(this.labelRestrictionTime, this.textRestrictionTime, "RestrictionTime", "接続制限時間", 12, 454);
            this.addRow(this.labelConnectableTimes, this.textConnectableTimes, "ConnectableTimes", "接続可能回数", 12, 484);
            this.addRow(this.labelLoadBalancing, this.textLoadBalancing, "LoadBalancing", "接続制限台数", 12, 514);
            // 
            // 右列: 認証・メール・トラフィック
            // 
            this.addRow(this.labelAuthType, this.comboAuthType, "AuthType", "認証タイプ", 384, 154);
            this.addRow(this.labelGuestApName, this.textGuestApName, "GuestApName", "公開用AP名称", 384, 184);
            this.addRow(this.labelEmailAddress, this.textEmailAddress, "EmailAddress", "送信元電子メールアドレス", 384, 214);
            this.addRow(this.labelSmtpServerAddress, this.textSmtpServerAddress, "SmtpServerAddress", "SMTPサーバーアドレス", 384, 244);
            this.addRow(this.labelSmtpServerPort, this.textSmtpServerPort, "SmtpServerPort", "SMTPサーバーポート", 384, 274);
            this.addRow(this.labelSmtpServerDomain, this.textSmtpServerDomain, "SmtpServerDomain", "ドメイン名", 384, 304);
            this.addRow(this.labelSmtpAuthType, this.comboSmtpAuthType, "SmtpAuthType", "有効認証", 384, 334);
            this.addRow(this.labelSslAccount, this.textSslAccount, "SslAccount", "アカウント", 384, 364);
            this.addRow(this.labelSslPassword, this.textSslPassword, "SslPassword", "パスワード", 384, 394);
            this.comboTrafficShaping.Items.AddRange(new object[] { "無効", "有効" });
            this.addRow(this.labelTrafficShaping, this.comboTrafficShaping, "TrafficShaping", "トラフィックシェーピング", 384, 424);
            this.addRow(this.labelLimitedRate, this.textLimitedRate, "LimitedRate", "レート制限（kbps）", 384, 454);
            this.addRow(this.labelAdminMac, this.textAdminMac, "AdminMac", "管理用デバイスのMACアドレス", 384, 484);
            this.textSslPassword.UseSystemPasswordChar = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(536, 554);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(91, 29);
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(633, 554);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(91, 29);
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            // 
            // FormGuestNetwork
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(736, 595);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGuestNetwork";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ゲストネットワーク設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
