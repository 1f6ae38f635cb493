/*
 * Edits one SSID entry shared by a group of access points in a modal dialog, and offers only the
 * options that every device in the list supports. The constructor stores the device list and the
 * target SsidItem, fills the text boxes, then builds and binds the combo box tables, resetting
 * stored values that some device cannot run. Selection handlers keep the dependent controls in
 * step with the chosen modes, enabling or locking them and limiting key lengths: encryption, WEP
 * key size and type, PSK type, MAC filter number and MAC RADIUS type and password. On OK the
 * control state is copied into a scratch SsidItem and checked with Utility helpers, each failure
 * showing a Japanese message and focusing the field. Only after every check passes are the values
 * copied onto the target, and DialogResult tells the caller which button closed the dialog.
 */
namespace APManagerApplication
{
    using APManagerApSytemex;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class FormMultiSsidDetailSetting : Form
    {
        /// <summary>
        /// Nothing in InitializeComponent assigns this container, so Dispose only disposes it when
        /// it has been set.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Bound to a DataTable whose "id" column holds AdditionalAuth values. Its handler reads
        /// that table by row index, and setAdditionalAuth and setAdditionalAuthEap clear and refill
        /// the same table in place, so it must stay bound to a DataTable.
        /// </summary>
        private ComboBox comboBoxAdditional;
        /// <summary>
        /// Bound to a DataTable of Auth values, which is built once in InitializeComboBox from the
        /// modes every device supports.
        /// </summary>
        private ComboBox comboBoxAuth;
        /// <summary>
        /// Holds two fixed string items from InitializeComponent. Index 0 means Disable and index 1
        /// means Enable, both when the dialog loads and when it saves.
        /// </summary>
        private ComboBox comboBoxBroadcastSSID;
        /// <summary>
        /// The type of its SelectedValue depends on the chosen auth mode, and saveSelectedValues
        /// casts it to the encryption enum of that mode.
        /// </summary>
        private ComboBox comboBoxEnc;
        /// <summary>
        /// Holds WEPKeyLength values. Each change rebinds comboBoxKeyType with either the 64-bit or
        /// the 128-bit key type table.
        /// </summary>
        private ComboBox comboBoxKeyLength;
        /// <summary>
        /// Rebound by setKeyType64, so its SelectedValue is either a WEPKeyType64 or a
        /// WEPKeyType128, and its handler tells them apart by runtime type.
        /// </summary>
        private ComboBox comboBoxKeyType;
        private ComboBox comboBoxMacFilter;
        /// <summary>
        /// Unbound list of two display strings added in InitializeComboBox. Its index plus one
        /// gives the stored MacRadiusType.
        /// </summary>
        private ComboBox comboBoxMacRadiusType;
        /// <summary>
        /// Rebuilt by setPSKTypeComboBox each time the available PSK types depend on a new auth
        /// mode.
        /// </summary>
        private ComboBox comboBoxPSKType;
        /// <summary>
        /// Enabled only when every device allows separator editing. Otherwise the stored value is
        /// left unchanged on save.
        /// </summary>
        private ComboBox comboBoxSeparator;
        private Button buttonCancel;
        private Button buttonOK;
        /// <summary>
        /// The devices this SSID is applied to. Every Is... property and every list filter is
        /// evaluated across all of them, and the Min calls on it need at least one element.
        /// </summary>
        private List<ApDevice> apList;
        /// <summary>
        /// The SSID entry being edited, and also the object passed as the ssid constructor
        /// argument. InitializeComboBox and setPSKTypeComboBox write normalised values into it, and
        /// OK overwrites it with the dialog's values.
        /// </summary>
        private SsidItem ssidItemTarget;
        private ApDevice targetDevice;
        private Label labelAddtional;
        private Label labelAuthMode;
        private Label labelBroadcastSSID;
        private Label labelEnc;
        private Label labelKeyLength;
        private Label labelKeyRenewInterval;
        private Label labelKeyType;
        private Label labelLoadBalancing;
        private Label labelMacFilter;
        /// <summary>
        /// Caption of the row that holds the MAC RADIUS type list and the password box.
        /// </summary>
        private Label label12;
        private Label labelPSK;
        private Label labelPSKType;
        private Label labelSeparator;
        /// <summary>
        /// Its Text is the starting message passed to Utility.checkSSID.
        /// </summary>
        private Label labelSsid;
        private Label labelWepKey;
        /// <summary>
        /// MaxLength follows the PSK type: 63 for ASCII and 64 for HEX.
        /// </summary>
        private TextBox textBoxPSK;
        /// <summary>
        /// Enabled only while the second MAC RADIUS type entry is selected.
        /// </summary>
        private TextBox textBoxMacRadiusPassword;
        private TextBox textBoxSsid;
        /// <summary>
        /// MaxLength follows the WEP key type, so typing stops at the length checkInputValues
        /// requires.
        /// </summary>
        private TextBox textBoxWepKey;
        /// <summary>
        /// Validated as text in checkKeyRenewInterval and parsed with int.TryParse in
        /// saveSelectedValues.
        /// </summary>
        private TextBox textKeyRenewInterval;
        /// <summary>
        /// Validated as text against the smallest per-device limit in checkLoadBalancing.
        /// </summary>
        private TextBox textLoadBalancing;

        /// <summary>
        /// Fields are assigned before InitializeTextBox and InitializeComboBox because both read
        /// apList and ssidItemTarget. apList must hold at least one device, since the MAC filter
        /// and client limit code call Min on it, and Min throws on an empty sequence.
        /// </summary>
        public FormMultiSsidDetailSetting(List<ApDevice> apList, SsidItem ssid, ApDevice targetDevice)
        {
            // Runs first so the controls exist and their selection handlers are attached before
            // any of the following steps sets a value.
            this.InitializeComponent();
            this.apList = apList;
            this.ssidItemTarget = ssid;
            this.targetDevice = targetDevice;
            // Fills the key, password, interval and client limit boxes from the target before the
            // combo boxes are bound.
            this.InitializeTextBox();
            this.InitializeComboBox();
            // ssid is the same object as ssidItemTarget, so this shows the stored SSID name.
            this.textBoxSsid.Text = ssid.Ssid;
            // The client limit box does not depend on auth, so it is unlocked once here, and stays
            // read-only if any device lacks the feature.
            this.enableLoadBalancing(true);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // ShowDialog returns this value to the caller, and Close ends the modal loop.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Everything is first copied into a scratch SsidItem, and all checks read that copy. The
        /// edited target is written only after every check passes, so a failed check or Cancel
        /// leaves the target as it was before OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Discarded when any check fails, so nothing reaches the target on a failed OK.
            SsidItem ssid = new SsidItem();
            // Order matters: saveSelectedValues must run first because checkInputValues and the
            // MAC RADIUS check read the values it copies. A false from saveSelectedValues closes
            // nothing and shows no message.
            if (!this.saveSelectedValues(ssid) || !this.checkSsidText() || !this.checkInputValues(ssid) || !this.checkLoadBalancing(ssid))
            {
                // Each failing check other than saveSelectedValues has already shown its message
                // and focused its field, so returning keeps the dialog open for correction.
                return;
            }
            // saveSelectedValues sets the type to None for additional modes without MAC RADIUS, so
            // those modes skip the password check.
            if (ssid.macRadiusType == SsidItem.MacRadiusType.Password)
            {
                // Passed by ref, so Utility.checkMacRadiusPassword can change the text that is
                // shown when the check fails.
                string message = "SSID:  " + ssid.Ssid + "のMacRADIUSパスワード";
                if (!Utility.checkMacRadiusPassword(ref message, ssid.macRadiusPassword))
                {
                    MessageBox.Show(message, "MacRADIUS設定エラー");
                    this.textBoxMacRadiusPassword.Focus();
                    return;
                }
            }
            // The first call on the scratch item already showed that no required selection is
            // null, and no control changes between the calls, so this result is not checked.
            this.saveSelectedValues(this.ssidItemTarget);
            // Set only after the target has been overwritten, so a caller that sees OK can read
            // the edited values from the SsidItem it passed in.
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Runs after checkSsidText on the scratch copy and checks only the fields that belong to
        /// the selected auth mode. The first failure shows a message, focuses the field and returns
        /// false.
        /// </summary>
        private bool checkInputValues(SsidItem ssid)
        {
            switch (ssid.auth)
            {
                case SsidItem.Auth.WEP:
                {
                    // The empty key check comes before the length lookup, so every WEP combination
                    // needs a key, including the ones with no expected length.
                    if (ssid.wep_key.Length == 0)
                    {
                        MessageBox.Show("SSID: " + ssid.Ssid + "のWEPキーを入力してください。", "WEPキー入力エラー");
                        this.textBoxWepKey.Focus();
                        return false;
                    }
                    // The expected length comes from key size and type. ASCII 64-bit needs 5, hex
                    // 64-bit needs 10, ASCII 128-bit needs 13 and hex 128-bit needs 0x1a (26). Any
                    // other combination leaves keyLength at 0 and skips the remaining checks, so
                    // only the non-empty rule applies.
                    int keyLength = 0;
                    bool isHex = false;
                    if (ssid.key_length == SsidItem.WEPKeyLength._64BIT)
                    {
                        if (ssid.key_type64 == SsidItem.WEPKeyType64.ASCII)
                        {
                            keyLength = 5;
                        }
                        else if (ssid.key_type64 == SsidItem.WEPKeyType64.HEX)
                        {
                            keyLength = 10;
                            isHex = true;
                        }
                    }
                    else if (ssid.key_length == SsidItem.WEPKeyLength._128BIT)
                    {
                        if (ssid.key_type128 == SsidItem.WEPKeyType128.ASCII)
                        {
                            keyLength = 13;
                        }
                        else if (ssid.key_type128 == SsidItem.WEPKeyType128.HEX)
                        {
                            keyLength = 0x1a;
                            isHex = true;
                        }
                    }
                    if (keyLength > 0)
                    {
                        // Traced: a 128-bit ASCII key of "abc" has length 3, which is not 13, so
                        // it fails here before the format checks.
                        if (ssid.wep_key.Length != keyLength)
                        {
                            MessageBox.Show("SSID: " + ssid.Ssid + "のキーの長さが無効です", "WEPキー入力エラー");
                            this.textBoxWepKey.Focus();
                            return false;
                        }
                        // Traced: a 64-bit HEX key of 10 characters passes the length test and
                        // must still pass Utility.isHexString.
                        if (isHex && !Utility.isHexString(ssid.wep_key))
                        {
                            MessageBox.Show("SSID:  " + ssid.Ssid + "のキーの形式が無効です", "WEPキー形式エラー");
                            this.textBoxWepKey.Focus();
                            return false;
                        }
                        // "[^ -~]" matches any character outside printable ASCII, space (0x20)
                        // through tilde (0x7E). ASCII keys must not contain one.
                        if (!isHex && Regex.IsMatch(ssid.wep_key, "[^ -~]"))
                        {
                            MessageBox.Show("SSID: " + ssid.Ssid + "のWEPキーに無効な文字列が含まれています。", "WEPキー形式エラー");
                            this.textBoxWepKey.Focus();
                            return false;
                        }
                    }
                    break;
                }
                // The PSK is checked as hex only when psk_type is HEX. All PSK and EAP modes also
                // get the key renewal interval check, but NONE, IEEE8021X, TRN_* and ENHANCED_OPEN
                // get no check here.
                case SsidItem.Auth.WPA_PSK:
                case SsidItem.Auth.WPA2_PSK:
                case SsidItem.Auth.WPA_MIX_PSK:
                case SsidItem.Auth.WPA3_PSK:
                case SsidItem.Auth.WPA2_3_MIX_PSK:
                {
                    // Passed by ref to Utility.checkPresharedKey, which can change the text that
                    // is shown on failure.
                    string message = "SSID: " + ssid.Ssid + "のPre-sharedキー";
                    // The third argument is true only for HEX psk_type. WPA3_PSK always reaches
                    // here with ASCII because saveSelectedValues forces that type.
                    if (!Utility.checkPresharedKey(ref message, ssid.wpa_psk, ssid.psk_type == SsidItem.PSKType.HEX))
                    {
                        MessageBox.Show(message, "Pre-sharedキー入力エラー");
                        this.textBoxPSK.Focus();
                        return false;
                    }
                    // The interval is checked only after the key passes, so at most one error
                    // message appears per OK.
                    if (!this.checkKeyRenewInterval(ssid))
                    {
                        return false;
                    }
                    break;
                }
                case SsidItem.Auth.WPA_EAP:
                case SsidItem.Auth.WPA2_EAP:
                case SsidItem.Auth.WPA_MIX_EAP:
                case SsidItem.Auth.WPA3_BOTH:
                case SsidItem.Auth.WPA3_EAP:
                case SsidItem.Auth.WPA2_3_MIX_EAP:
                    // EAP modes have no key field, so the interval check is their only one.
                    if (!this.checkKeyRenewInterval(ssid))
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Checks the text box rather than the parsed number, so text that int.TryParse turned into
        /// 0 is still judged as typed. The check is skipped entirely when any device lacks the
        /// feature.
        /// </summary>
        private bool checkKeyRenewInterval(SsidItem ssid)
        {
            // When some device lacks the feature the box stays read-only and holds no text, so
            // skipping the check lets OK proceed.
            if (this.IsWPAKeyRenewIntervalSupport)
            {
                string message = "SSID:  " + ssid.Ssid + "のキー更新間隔";
                // Checks the raw text, so an empty box is judged by Utility.checkKeyInterval
                // rather than being treated as 0.
                if (!Utility.checkKeyInterval(ref message, this.textKeyRenewInterval.Text))
                {
                    MessageBox.Show(message, "キー更新間隔入力エラー");
                    this.textKeyRenewInterval.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ssid is used only for the SSID name in the message. The value checked is the text box
        /// content.
        /// </summary>
        private bool checkLoadBalancing(SsidItem ssid)
        {
            if (this.IsSSIDLoadBalancingSupport)
            {
                string message = "SSID:  " + ssid.Ssid + "の接続制限台数";
                // The limit is the smallest MaxSSIDLoadBalancing among devices. For example, 64
                // and 32 give 32.
                int maxLoadBalancing = this.apList.Min(x => x.MaxSSIDLoadBalancing);
                // The limit passed in is the smallest per-device maximum, so a value accepted here
                // fits every device.
                if (!Utility.checkLoadBalancing(ref message, this.textLoadBalancing.Text, maxLoadBalancing))
                {
                    MessageBox.Show(message, "接続制限台数入力エラー");
                    this.textLoadBalancing.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the text box directly. The message starts from the SSID label text and is filled
        /// in by Utility.checkSSID.
        /// </summary>
        private bool checkSsidText()
        {
            string message = this.labelSsid.Text;
            // Checks the text box, not the scratch copy, although both hold the same SSID text at
            // this point.
            if (!Utility.checkSSID(ref message, this.textBoxSsid.Text))
            {
                MessageBox.Show(message, "SSID入力エラー");
                this.textBoxSsid.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reached through SelectedIndexChanged, including when the list is cleared or refilled. It
        /// reads the "id" column of the bound table at the selected index instead of SelectedValue.
        /// </summary>
        private void comboBoxAdditional_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast fails unless InitializeComboBox has already bound the DataTable, and it has
            // by the time any selection exists.
            DataTable dataSource = (DataTable) this.comboBoxAdditional.DataSource;
            int selectedIndex = this.comboBoxAdditional.SelectedIndex;
            // Index -1 appears while the table is cleared or rebound. In that case no control
            // state changes.
            if (selectedIndex >= 0)
            {
                // The filter number is editable only for the three filter variants and only when
                // IsMacFilterSupport holds.
                if ((((SsidItem.AdditionalAuth) dataSource.Rows[selectedIndex]["id"]) == SsidItem.AdditionalAuth.MAC_Filter_Only) || ((((SsidItem.AdditionalAuth) dataSource.Rows[selectedIndex]["id"]) == SsidItem.AdditionalAuth.MAC_Filter_Only_EAP) || (((SsidItem.AdditionalAuth) dataSource.Rows[selectedIndex]["id"]) == SsidItem.AdditionalAuth.MAC_Filter_RADIUS)))
                {
                    // Without IsMacFilterSupport the filter list was never bound, so it stays
                    // disabled even for the filter variants.
                    this.comboBoxMacFilter.Enabled = this.IsMacFilterSupport;
                }
                else
                {
                    this.comboBoxMacFilter.Enabled = false;
                }
                if (((((SsidItem.AdditionalAuth) dataSource.Rows[selectedIndex]["id"]) == SsidItem.AdditionalAuth.MAC_RADIUS) || (((SsidItem.AdditionalAuth) dataSource.Rows[selectedIndex]["id"]) == SsidItem.AdditionalAuth.MAC_Filter_RADIUS)) || (((SsidItem.AdditionalAuth) dataSource.Rows[selectedIndex]["id"]) == SsidItem.AdditionalAuth.MAC_RADIUS_EAP))
                {
                    // The three MAC RADIUS variants unlock the type list, which also decides
                    // whether the password box is usable.
                    this.comboBoxMacRadiusType.Enabled = true;
                    // If the list has no selection when it becomes enabled, the first entry is
                    // picked so saveSelectedValues never computes a type from index -1.
                    if ((this.comboBoxMacRadiusType.SelectedIndex < 0) && (this.comboBoxMacRadiusType.Items.Count > 0))
                    {
                        this.comboBoxMacRadiusType.SelectedIndex = 0;
                    }
                }
                else
                {
                    this.comboBoxMacRadiusType.Enabled = false;
                    if (this.comboBoxMacRadiusType.SelectedIndex >= 0)
                    {
                        // Clearing the selection raises
                        // comboBoxMacRadiusType_SelectedIndexChanged, which locks the password
                        // box, and saveSelectedValues stores None for these modes anyway.
                        this.comboBoxMacRadiusType.SelectedIndex = -1;
                    }
                }
                // Called directly because leaving SelectedIndex unchanged raises no event. Without
                // this call the password box could keep an enabled state that no longer fits the
                // selection.
                this.comboBoxMacRadiusType_SelectedIndexChanged(this, null);
            }
        }

        /// <summary>
        /// Reached through SelectedIndexChanged. Each valid auth value is passed on to
        /// setComboBoxesWithSelectedAuth.
        /// </summary>
        private void comboBoxAuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores any SelectedValue that is not a SsidItem.Auth, such as null or a row object
            // seen during rebinding.
            if ((this.comboBoxAuth.SelectedValue != null) && (this.comboBoxAuth.SelectedValue.GetType() == typeof(SsidItem.Auth)))
            {
                // The GetType test above ensures that this unboxing succeeds.
                SsidItem.Auth selectedValue = (SsidItem.Auth) this.comboBoxAuth.SelectedValue;
                this.setComboBoxesWithSelectedAuth(selectedValue);
            }
        }

        /// <summary>
        /// Reached through SelectedIndexChanged. When either list has no value, the WEP key box
        /// keeps its current read-only state.
        /// </summary>
        private void comboBoxEnc_SelectedValueChanged(object sender, EventArgs e)
        {
            if ((this.comboBoxEnc.SelectedValue != null) && (this.comboBoxAuth.SelectedValue != null))
            {
                // The WEP key is editable only when auth is WEP and the encryption value is an
                // AuthWepEnc equal to WEP. In every other case it becomes read-only.
                if ((((SsidItem.Auth) this.comboBoxAuth.SelectedValue) == SsidItem.Auth.WEP) && (this.comboBoxEnc.SelectedValue.GetType() == typeof(SsidItem.AuthWepEnc)))
                {
                    // Only WEP encryption under WEP auth unlocks the key, so any other case leaves
                    // the switch and locks the box below.
                    switch (((SsidItem.AuthWepEnc) this.comboBoxEnc.SelectedValue))
                    {
                        case SsidItem.AuthWepEnc.WEP:
                            this.SetWepKeyEnabled(true);
                            return;
                    }
                }
                // Reached for every auth except WEP, and for WEP auth with a non-WEP encryption
                // value.
                this.SetWepKeyEnabled(false);
            }
        }

        /// <summary>
        /// Reached through SelectedIndexChanged. Any WEPKeyLength other than _64BIT, such as
        /// _128BIT, binds the 128-bit key type table.
        /// </summary>
        private void comboBoxKeyLength_SelectedValueChanged(object sender, EventArgs e)
        {
            if ((this.comboBoxKeyLength.SelectedValue != null) && (this.comboBoxKeyLength.SelectedValue.GetType() == typeof(SsidItem.WEPKeyLength)))
            {
                if (((SsidItem.WEPKeyLength) this.comboBoxKeyLength.SelectedValue) == SsidItem.WEPKeyLength._64BIT)
                {
                    // The rebinding selects the first key type and raises comboBoxKeyType's
                    // handler, which then sets the WEP key MaxLength.
                    this.setKeyType64(true);
                }
                else
                {
                    this.setKeyType64(false);
                }
            }
        }

        /// <summary>
        /// Reached through SelectedIndexChanged, which fires when setKeyType64 rebinds the list. A
        /// null or row-typed value leaves MaxLength unchanged.
        /// </summary>
        private void comboBoxKeyType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.comboBoxKeyType.SelectedValue != null)
            {
                // The runtime type of SelectedValue tells whether the 64-bit or the 128-bit key
                // type table is bound.
                if (this.comboBoxKeyType.SelectedValue.GetType() == typeof(SsidItem.WEPKeyType64))
                {
                    switch (((SsidItem.WEPKeyType64) this.comboBoxKeyType.SelectedValue))
                    {
                        case SsidItem.WEPKeyType64.ASCII:
                            // WEP key sizes: 64-bit means 5 ASCII characters or 10 hex digits, and
                            // 128-bit means 13 ASCII characters or 26 hex digits. Unknown values
                            // fall back to the hex length.
                            this.textBoxWepKey.MaxLength = 5;
                            return;

                        case SsidItem.WEPKeyType64.HEX:
                            this.textBoxWepKey.MaxLength = 10;
                            return;
                    }
                    // A WEPKeyType64 value that matches neither case gets the hex limit of 10.
                    this.textBoxWepKey.MaxLength = 10;
                    return;
                }
                if (this.comboBoxKeyType.SelectedValue.GetType() == typeof(SsidItem.WEPKeyType128))
                {
                    switch (((SsidItem.WEPKeyType128) this.comboBoxKeyType.SelectedValue))
                    {
                        case SsidItem.WEPKeyType128.ASCII:
                            this.textBoxWepKey.MaxLength = 13;
                            return;

                        case SsidItem.WEPKeyType128.HEX:
                            this.textBoxWepKey.MaxLength = 0x1a;
                            return;
                    }
                    // A WEPKeyType128 value that matches neither case gets the hex limit of 26.
                    this.textBoxWepKey.MaxLength = 0x1a;
                }
            }
        }

        /// <summary>
        /// Index 1 is the second listed MacRadiusType, which stands for value 2. Only that entry
        /// enables the password box. Index 0 and -1 (no selection) lock it.
        /// </summary>
        private void comboBoxMacRadiusType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also called directly by comboBoxAdditional_SelectedIndexChanged, so the password box
            // follows both lists.
            if (this.comboBoxMacRadiusType.SelectedIndex == 1)
            {
                this.textBoxMacRadiusPassword.Enabled = true;
            }
            else
            {
                this.textBoxMacRadiusPassword.Enabled = false;
            }
        }

        /// <summary>
        /// Reached through SelectedIndexChanged, which fires when setPSKTypeComboBox rebinds the
        /// list. Values that are not a PSKType leave MaxLength unchanged.
        /// </summary>
        private void comboBoxPSKType_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.comboBoxPSKType.SelectedValue != null)
            {
                if (this.comboBoxPSKType.SelectedValue.GetType() == typeof(SsidItem.PSKType))
                {
                    switch (((SsidItem.PSKType) this.comboBoxPSKType.SelectedValue))
                    {
                        case SsidItem.PSKType.ASCII:
                            // These are the same limits that setPSKTypeComboBox applies after a
                            // rebind: 63 for ASCII and 64 for HEX.
                            this.textBoxPSK.MaxLength = 0x3f;
                            return;

                        case SsidItem.PSKType.HEX:
                            this.textBoxPSK.MaxLength = 0x40;
                            return;
                    }
                    // A PSKType value other than ASCII or HEX gets the larger limit of 64.
                    this.textBoxPSK.MaxLength = 0x40;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container. Disposal of the form's controls is
            // left to base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Encryption cannot be chosen for WPA3_BOTH, and every other mode enables it.
        /// </summary>
        private void enableEncryption(SsidItem.Auth auth)
        {
            // The list stays bound either way. Only whether the user can change it differs.
            if (auth == SsidItem.Auth.WPA3_BOTH)
            {
                this.comboBoxEnc.Enabled = false;
            }
            else
            {
                this.comboBoxEnc.Enabled = true;
            }
        }

        /// <summary>
        /// The box is editable only when flag is true and every device supports key renewal
        /// intervals.
        /// </summary>
        private void enableKeyRenewInterval(bool flag)
        {
            // Uses ReadOnly rather than Enabled, so the stored interval stays visible when it
            // cannot be edited.
            if (flag)
            {
                if (this.IsWPAKeyRenewIntervalSupport)
                {
                    this.textKeyRenewInterval.ReadOnly = false;
                }
                else
                {
                    this.textKeyRenewInterval.ReadOnly = true;
                }
            }
            else
            {
                this.textKeyRenewInterval.ReadOnly = true;
            }
        }

        /// <summary>
        /// The box is editable only when flag is true and every device supports a client limit.
        /// </summary>
        private void enableLoadBalancing(bool flag)
        {
            if (flag)
            {
                if (this.IsSSIDLoadBalancingSupport)
                {
                    this.textLoadBalancing.ReadOnly = false;
                }
                else
                {
                    this.textLoadBalancing.ReadOnly = true;
                }
            }
            else
            {
                this.textLoadBalancing.ReadOnly = true;
            }
        }

        /// <summary>
        /// One flag drives both the PSK type list and the key box, so they are never editable on
        /// their own.
        /// </summary>
        private void enablePSK(bool pskInputEnable)
        {
            // When the key is locked the box keeps its text, and saveSelectedValues copies it only
            // for PSK modes.
            if (pskInputEnable)
            {
                this.comboBoxPSKType.Enabled = true;
                this.textBoxPSK.ReadOnly = false;
            }
            else
            {
                this.comboBoxPSKType.Enabled = false;
                this.textBoxPSK.ReadOnly = true;
            }
        }

        /// <summary>
        /// Changes only whether the user can pick a value, not which values are listed.
        /// </summary>
        private void enableWepKeyLength(bool b)
        {
            this.comboBoxKeyLength.Enabled = b;
        }

        /// <summary>
        /// As with the key length list, only the enabled state changes.
        /// </summary>
        private void enableWepKeyType(bool b)
        {
            this.comboBoxKeyType.Enabled = b;
        }

        /// <summary>
        /// List.Find returns null when no element matches, so each property below is true unless
        /// some device fails the test.
        /// </summary>
        private bool IsWPAKeyRenewIntervalSupport
        {
            get
            {
                // True when no device lacks the feature, that is, when every device supports it.
                // An empty apList also yields true. The other Is... properties below follow the
                // same all-devices rule.
                return (this.apList.Find(x => !x.IsWPAKeyRenewIntervalSupport) == null);
            }
        }

        /// <summary>
        /// Controls whether the client limit box is filled, editable, parsed on save and validated.
        /// </summary>
        private bool IsSSIDLoadBalancingSupport
        {
            get
            {
                return (this.apList.Find(x => !x.IsSSIDLoadBalancingSupport) == null);
            }
        }

        /// <summary>
        /// When false the separator list is disabled and saveSelectedValues leaves separater
        /// unchanged.
        /// </summary>
        private bool IsSeparatorEditSupport
        {
            get
            {
                return (this.apList.Find(x => !x.IsSeparatorEditSupport) == null);
            }
        }

        /// <summary>
        /// When false StaAndSsid is left out of the separator list, and a stored StaAndSsid is
        /// reset to Disable.
        /// </summary>
        private bool IsStaAndSsidSeparatorSupport
        {
            get
            {
                return (this.apList.Find(x => !x.IsStaAndSsidSeparatorSupport) == null);
            }
        }

        /// <summary>
        /// Chooses the allow/deny variant of the additional auth table in InitializeComboBox,
        /// setAdditionalAuth and setAdditionalAuthEap.
        /// </summary>
        private bool IsMACFilterAllowDenyMode
        {
            get
            {
                return (this.apList.Find(x => !x.IsMACFilterAllowDenyMode) == null);
            }
        }

        /// <summary>
        /// Controls whether the filter number list is bound, enabled and saved.
        /// </summary>
        private bool IsMacFilterSupport
        {
            get
            {
                // True only when every device reports MacFiliterMode as
                // ApItem.MACFilterModeType.Filter (numbered filters).
                return (this.apList.Find(x => !(x.MacFiliterMode == ApItem.MACFilterModeType.Filter)) == null);
            }
        }

        /// <summary>
        /// Builds every list from the features that all devices in apList share, then normalises
        /// the stored values on ssidItemTarget itself. Separator, auth, additional, macRadiusType
        /// and, through setPSKTypeComboBox, psk_type are rewritten on the target even if the dialog
        /// is later cancelled.
        /// </summary>
        private void InitializeComboBox()
        {
            // Index 1 of the broadcast list stands for Enable and index 0 for Disable.
            // saveSelectedValues uses the same mapping.
            this.comboBoxBroadcastSSID.SelectedIndex = (this.ssidItemTarget.broadcast_ssid == ApItem.FunctionEnabled.Enable) ? 1 : 0;

            // The "id" column is typed Enum so it can hold any enum value, and SelectedValue
            // returns that boxed enum once ValueMember is set.
            DataTable separatorTable = new DataTable();
            separatorTable.Columns.Add("id", typeof(Enum));
            separatorTable.Columns.Add("text", typeof(string));
            // StaAndSsid is listed only when every device supports it. Every other entry is always
            // listed.
            foreach (SsidItem.SeparetorItem item in SsidItem.SeparetorItemTable)
            {
                if ((item.separetor != SsidItem.Separetor.StaAndSsid) || this.IsStaAndSsidSeparatorSupport)
                {
                    DataRow row = separatorTable.NewRow();
                    row["id"] = item.separetor;
                    row["text"] = item.text;
                    separatorTable.Rows.Add(row);
                }
            }
            separatorTable.AcceptChanges();
            // DataSource is set before ValueMember, so until the next two lines run, SelectedValue
            // yields the row view rather than the enum. The handlers' GetType checks cover that
            // state.
            this.comboBoxSeparator.DataSource = separatorTable;
            this.comboBoxSeparator.DisplayMember = "text";
            this.comboBoxSeparator.ValueMember = "id";
            // A stored StaAndSsid separator that some device cannot run is reset to Disable on the
            // target, matching the list built above, which omits it.
            SsidItem.Separetor separater = this.ssidItemTarget.separater;
            if ((separater == SsidItem.Separetor.StaAndSsid) && !this.IsStaAndSsidSeparatorSupport)
            {
                separater = SsidItem.Separetor.Disable;
            }
            this.ssidItemTarget.separater = separater;
            // Selecting by a boxed enum value matches the row whose "id" holds that same value.
            this.comboBoxSeparator.SelectedValue = separater;
            // A disabled list still shows the stored separator.
            this.comboBoxSeparator.Enabled = this.IsSeparatorEditSupport;

            // The auth table is built from one of three rules: 6GHz, all devices WPA3-capable, or
            // any device without WPA3.
            DataTable authTable = new DataTable();
            authTable.Columns.Add("id", typeof(Enum));
            authTable.Columns.Add("text", typeof(string));
            // On 6GHz only WPA3_PSK, WPA3_BOTH, WPA3_EAP and ENHANCED_OPEN are offered, with no
            // per-device check. ENHANCED_OPEN appears only in this branch, because the branch
            // below drops it through default.
            if (this.ssidItemTarget.freq == SsidItem.Frequency._6GHz)
            {
                // The 6GHz branch uses the WPA3 table, filtered only by mode and not by device.
                foreach (SsidItem.SSIDAuthItem item in SsidItem.auth_array_wpa3_support)
                {
                    if ((item.auth == SsidItem.Auth.WPA3_PSK) || (item.auth == SsidItem.Auth.WPA3_BOTH) || (item.auth == SsidItem.Auth.WPA3_EAP) || (item.auth == SsidItem.Auth.ENHANCED_OPEN))
                    {
                        DataRow row = authTable.NewRow();
                        row["id"] = item.auth;
                        row["text"] = item.text;
                        authTable.Rows.Add(row);
                    }
                }
            }
            else if (this.apList.Find(x => !x.IsWPA3Support) == null)
            {
                // Every device supports WPA3 here, and each remaining mode is still checked
                // against its own device feature. Any table entry not named in a case, such as
                // WPA_PSK or WPA_EAP if the table holds them, is dropped by the default case.
                foreach (SsidItem.SSIDAuthItem item in SsidItem.auth_array_wpa3_support)
                {
                    bool add;
                    switch (item.auth)
                    {
                        // These three modes are offered with no device check.
                        case SsidItem.Auth.NONE:
                        case SsidItem.Auth.WPA2_PSK:
                        case SsidItem.Auth.WPA_MIX_PSK:
                            add = true;
                            break;

                        case SsidItem.Auth.WEP:
                            // Traced: with two devices, one lacking IsWEPSupport, Find returns
                            // that device, add is false and WEP is not listed.
                            add = this.apList.Find(x => !x.IsWEPSupport) == null;
                            break;

                        case SsidItem.Auth.IEEE8021X:
                            add = this.apList.Find(x => !x.IsIEEE8021xEAPSupport) == null;
                            break;

                        case SsidItem.Auth.WPA2_EAP:
                        case SsidItem.Auth.WPA_MIX_EAP:
                            add = this.apList.Find(x => !x.IsWPA2EnterpriseSupport) == null;
                            break;

                        case SsidItem.Auth.WPA3_EAP:
                            add = this.apList.Find(x => !x.IsWPA3EnterpriseSupport) == null;
                            break;

                        case SsidItem.Auth.WPA3_PSK:
                        case SsidItem.Auth.WPA2_3_MIX_PSK:
                        case SsidItem.Auth.TRN_OFF:
                            add = this.apList.Find(x => !x.IsWPA3Support) == null;
                            break;

                        case SsidItem.Auth.TRN_ON:
                            add = this.apList.Find(x => !x.IsTransitionModeOnSupport) == null;
                            break;

                        case SsidItem.Auth.WPA2_3_MIX_EAP:
                            add = this.apList.Find(x => !x.IsWPA2WPA3EnterpriseSupport) == null;
                            break;

                        case SsidItem.Auth.WPA3_BOTH:
                            add = this.apList.Find(x => !x.IsWPA3Enterprise192bitSupport) == null;
                            break;

                        default:
                            add = false;
                            break;
                    }
                    if (add)
                    {
                        DataRow row = authTable.NewRow();
                        row["id"] = item.auth;
                        row["text"] = item.text;
                        authTable.Rows.Add(row);
                    }
                }
            }
            else
            {
                // When any device lacks WPA3, the older table is used, and only modes every device
                // supports are added.
                foreach (SsidItem.SSIDAuthItem item in SsidItem.auth_array)
                {
                    // This older table is filtered per mode in the same way, and only this branch
                    // offers the WPA1 modes.
                    bool add;
                    switch (item.auth)
                    {
                        case SsidItem.Auth.NONE:
                        case SsidItem.Auth.WPA2_PSK:
                        case SsidItem.Auth.WPA_MIX_PSK:
                            add = true;
                            break;

                        case SsidItem.Auth.WEP:
                            add = this.apList.Find(x => !x.IsWEPSupport) == null;
                            break;

                        case SsidItem.Auth.IEEE8021X:
                            add = this.apList.Find(x => !x.IsIEEE8021xEAPSupport) == null;
                            break;

                        // WPA_PSK and WPA_EAP need every device to report IsWPA1Support.
                        case SsidItem.Auth.WPA_PSK:
                        case SsidItem.Auth.WPA_EAP:
                            add = this.apList.Find(x => !x.IsWPA1Support) == null;
                            break;

                        case SsidItem.Auth.WPA2_EAP:
                        case SsidItem.Auth.WPA_MIX_EAP:
                            add = this.apList.Find(x => !x.IsWPA2EnterpriseSupport) == null;
                            break;

                        default:
                            add = false;
                            break;
                    }
                    if (add)
                    {
                        DataRow row = authTable.NewRow();
                        row["id"] = item.auth;
                        row["text"] = item.text;
                        authTable.Rows.Add(row);
                    }
                }
            }
            // AcceptChanges marks the new rows as unchanged before the table is bound.
            authTable.AcceptChanges();
            this.comboBoxAuth.DataSource = authTable;
            this.comboBoxAuth.DisplayMember = "text";
            this.comboBoxAuth.ValueMember = "id";

            // Any stored auth that some device cannot run falls back to NONE. The value is written
            // back to the target before it is selected.
            SsidItem.Auth auth = this.ssidItemTarget.auth;
            // Decides whether the stored auth can stay, using the same device features as the list
            // filters. Traced: stored WPA_EAP with one device lacking IsWPA1Support becomes NONE.
            bool authSupported;
            switch (auth)
            {
                case SsidItem.Auth.WEP:
                    authSupported = this.apList.Find(x => !x.IsWEPSupport) == null;
                    break;

                case SsidItem.Auth.IEEE8021X:
                    authSupported = this.apList.Find(x => !x.IsIEEE8021xEAPSupport) == null;
                    break;

                case SsidItem.Auth.WPA2_EAP:
                case SsidItem.Auth.WPA_MIX_EAP:
                    authSupported = this.apList.Find(x => !x.IsWPA2EnterpriseSupport) == null;
                    break;

                case SsidItem.Auth.WPA_PSK:
                case SsidItem.Auth.WPA_EAP:
                    authSupported = this.apList.Find(x => !x.IsWPA1Support) == null;
                    break;

                case SsidItem.Auth.WPA3_EAP:
                    authSupported = this.apList.Find(x => !x.IsWPA3EnterpriseSupport) == null;
                    break;

                case SsidItem.Auth.WPA3_BOTH:
                    authSupported = this.apList.Find(x => !x.IsWPA3Enterprise192bitSupport) == null;
                    break;

                case SsidItem.Auth.WPA2_3_MIX_EAP:
                    authSupported = this.apList.Find(x => !x.IsWPA2WPA3EnterpriseSupport) == null;
                    break;

                case SsidItem.Auth.WPA3_PSK:
                case SsidItem.Auth.WPA2_3_MIX_PSK:
                case SsidItem.Auth.TRN_OFF:
                case SsidItem.Auth.ENHANCED_OPEN:
                    authSupported = this.apList.Find(x => !x.IsWPA3Support) == null;
                    break;

                case SsidItem.Auth.TRN_ON:
                    authSupported = this.apList.Find(x => !x.IsTransitionModeOnSupport) == null;
                    break;

                // NONE, WPA2_PSK, WPA_MIX_PSK and any mode not named here keep their stored value.
                default:
                    authSupported = true;
                    break;
            }
            if (!authSupported)
            {
                auth = SsidItem.Auth.NONE;
            }
            this.ssidItemTarget.auth = auth;
            // Assigning the selection raises comboBoxAuth's handler when the index changes.
            this.comboBoxAuth.SelectedValue = auth;
            // Called directly as well, so the dependent controls are set even when assigning
            // SelectedValue raises no index change.
            this.setComboBoxesWithSelectedAuth(auth);

            // For these three EAP modes the MAC RADIUS variants are neither offered nor kept. The
            // stored value falls back to None below by the same rule.
            bool eapAuth = (auth == SsidItem.Auth.WPA_EAP) || (auth == SsidItem.Auth.WPA2_EAP) || (auth == SsidItem.Auth.WPA_MIX_EAP);
            // The additional table is built after auth is final, because eapAuth depends on it.
            DataTable additionalTable = new DataTable();
            additionalTable.Columns.Add("id", typeof(Enum));
            additionalTable.Columns.Add("text", typeof(string));
            // The allow/deny table is used only when every device runs its MAC filter in
            // allow/deny mode.
            foreach (SsidItem.AdditionalAuthItem item in this.IsMACFilterAllowDenyMode ? SsidItem.additional_auth_array_allow_deny_mode : SsidItem.additional_auth_array)
            {
                bool add;
                switch (item.auth)
                {
                    case SsidItem.AdditionalAuth.None:
                    case SsidItem.AdditionalAuth.RADIUS_Only:
                    case SsidItem.AdditionalAuth.MAC_Filter_Only:
                        add = true;
                        break;

                    case SsidItem.AdditionalAuth.MAC_RADIUS:
                    case SsidItem.AdditionalAuth.MAC_RADIUS_EAP:
                    case SsidItem.AdditionalAuth.MAC_Filter_RADIUS:
                        // Traced: for auth WPA2_EAP eapAuth is true, so all three MAC RADIUS
                        // variants are left out even when every device supports MAC RADIUS.
                        add = (this.apList.Find(x => !x.IsMacRadiusSupport) == null) && !eapAuth;
                        break;

                    case SsidItem.AdditionalAuth.MAC_Filter_Deny:
                    case SsidItem.AdditionalAuth.MAC_Filter_Only_EAP:
                        // The deny and EAP filter entries need every device to report
                        // IsMacFiliterDenySupport.
                        add = this.apList.Find(x => !x.IsMacFiliterDenySupport) == null;
                        break;

                    default:
                        add = false;
                        break;
                }
                if (add)
                {
                    DataRow row = additionalTable.NewRow();
                    row["id"] = item.auth;
                    row["text"] = item.text;
                    additionalTable.Rows.Add(row);
                }
            }
            // This same table object is later cleared and refilled by setAdditionalAuth and
            // setAdditionalAuthEap.
            additionalTable.AcceptChanges();
            this.comboBoxAdditional.DataSource = additionalTable;
            this.comboBoxAdditional.DisplayMember = "text";
            this.comboBoxAdditional.ValueMember = "id";

            // Stored additional modes that some device cannot run fall back to None, using the
            // same rules as the list above.
            SsidItem.AdditionalAuth additional = this.ssidItemTarget.additional;
            switch (additional)
            {
                case SsidItem.AdditionalAuth.MAC_RADIUS:
                case SsidItem.AdditionalAuth.MAC_RADIUS_EAP:
                case SsidItem.AdditionalAuth.MAC_Filter_RADIUS:
                    // A MAC RADIUS variant is dropped when any device lacks MAC RADIUS or when
                    // auth is one of the three EAP modes.
                    if ((this.apList.Find(x => !x.IsMacRadiusSupport) != null) || eapAuth)
                    {
                        additional = SsidItem.AdditionalAuth.None;
                    }
                    break;

                case SsidItem.AdditionalAuth.MAC_Filter_Deny:
                case SsidItem.AdditionalAuth.MAC_Filter_Only_EAP:
                    if (this.apList.Find(x => !x.IsMacFiliterDenySupport) != null)
                    {
                        additional = SsidItem.AdditionalAuth.None;
                    }
                    break;
            }
            // The normalised value is written back to the target before it is selected.
            this.ssidItemTarget.additional = additional;
            // This raises comboBoxAdditional's handler. comboBoxMacRadiusType has no items yet, so
            // the handler's Items.Count guard skips picking an entry, and the selection is set at
            // the end of this method.
            this.comboBoxAdditional.SelectedValue = additional;

            // The filter number list is bound only when every device uses numbered filters.
            // Otherwise it stays empty and disabled.
            if (this.IsMacFilterSupport)
            {
                // Here the "id" column is int, and saveSelectedValues unboxes it as int for
                // macAddressFilter.
                DataTable filterTable = new DataTable();
                filterTable.Columns.Add("id", typeof(int));
                filterTable.Columns.Add("text", typeof(string));
                // Uses the smallest filter count across devices, so every device has the chosen
                // filter number. For example, counts of 8 and 4 give Filter01..Filter04.
                int maxNumber = this.apList.Min(x => x.MacFilterMaxNumber);
                // The ids run from 1 to maxNumber, matching the 1-based macAddressFilter.
                for (int number = 1; number <= maxNumber; number++)
                {
                    DataRow row = filterTable.NewRow();
                    row["id"] = number;
                    // The "{0:00}" format pads to two digits, so 1 becomes "Filter01" and 12 stays
                    // "Filter12".
                    row["text"] = "Filter" + string.Format("{0:00}", number);
                    filterTable.Rows.Add(row);
                }
                filterTable.AcceptChanges();
                this.comboBoxMacFilter.DataSource = filterTable;
                this.comboBoxMacFilter.DisplayMember = "text";
                this.comboBoxMacFilter.ValueMember = "id";
                // macAddressFilter is 1-based and the list index is 0-based. A value of 3 selects
                // index 2 ("Filter03"). A value of 0 or less selects the first entry.
                this.comboBoxMacFilter.SelectedIndex = (this.ssidItemTarget.macAddressFilter > 0) ? (Math.Min(this.ssidItemTarget.macAddressFilter, maxNumber) - 1) : 0;
                // Uses the same three filter variants as comboBoxAdditional_SelectedIndexChanged,
                // so the initial state matches what that handler would set.
                this.comboBoxMacFilter.Enabled = (additional == SsidItem.AdditionalAuth.MAC_Filter_Only) || (additional == SsidItem.AdditionalAuth.MAC_Filter_Only_EAP) || (additional == SsidItem.AdditionalAuth.MAC_Filter_RADIUS);
            }
            else
            {
                // With no table bound, the handler also keeps the list disabled, because
                // IsMacFilterSupport is false.
                this.comboBoxMacFilter.Enabled = false;
            }

            // Only entries 1 and 2 of MacRadiusTypeItemTable are listed, so list index i stands
            // for MacRadiusType value i+1. saveSelectedValues reverses this with SelectedIndex +
            // 1.
            this.comboBoxMacRadiusType.Items.Add(SsidItem.MacRadiusTypeItemTable[1].text);
            // Adding the items raises no selection change. The selection is assigned below.
            this.comboBoxMacRadiusType.Items.Add(SsidItem.MacRadiusTypeItemTable[2].text);
            // None has no entry in the list, so it is turned into MacAddress on the target before
            // the index is computed.
            if (this.ssidItemTarget.macRadiusType == SsidItem.MacRadiusType.None)
            {
                this.ssidItemTarget.macRadiusType = SsidItem.MacRadiusType.MacAddress;
            }
            // Traced: a stored Password value of 2 selects index 1, which raises the type handler
            // and enables the password box.
            this.comboBoxMacRadiusType.SelectedIndex = ((int) this.ssidItemTarget.macRadiusType) - 1;
        }

        /// <summary>
        /// The handlers named ..._SelectedValueChanged are attached to SelectedIndexChanged, not to
        /// SelectedValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormMultiSsidDetailSetting));
            this.labelAddtional = new Label();
            this.comboBoxAdditional = new ComboBox();
            this.labelWepKey = new Label();
            this.labelKeyType = new Label();
            this.comboBoxKeyType = new ComboBox();
            this.labelKeyLength = new Label();
            this.labelPSK = new Label();
            this.comboBoxKeyLength = new ComboBox();
            this.textBoxWepKey = new TextBox();
            this.labelPSKType = new Label();
            this.comboBoxPSKType = new ComboBox();
            this.textBoxPSK = new TextBox();
            this.textBoxSsid = new TextBox();
            this.labelEnc = new Label();
            this.labelAuthMode = new Label();
            this.comboBoxEnc = new ComboBox();
            this.comboBoxAuth = new ComboBox();
            this.labelSsid = new Label();
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.label12 = new Label();
            this.textBoxMacRadiusPassword = new TextBox();
            this.comboBoxMacRadiusType = new ComboBox();
            this.labelBroadcastSSID = new Label();
            this.comboBoxBroadcastSSID = new ComboBox();
            this.textKeyRenewInterval = new TextBox();
            this.labelKeyRenewInterval = new Label();
            this.textLoadBalancing = new TextBox();
            this.labelLoadBalancing = new Label();
            this.labelSeparator = new Label();
            this.comboBoxSeparator = new ComboBox();
            this.labelMacFilter = new Label();
            this.comboBoxMacFilter = new ComboBox();
            base.SuspendLayout();
            this.labelAddtional.AutoSize = true;
            this.labelAddtional.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelAddtional.Location = new Point(14, 410);
            this.labelAddtional.Name = "labelAddtional";
            this.labelAddtional.Size = new Size(0x38, 0x12);
            this.labelAddtional.TabIndex = 0x18;
            this.labelAddtional.Text = "追加認証";
            this.comboBoxAdditional.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAdditional.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxAdditional.FormattingEnabled = true;
            this.comboBoxAdditional.Location = new Point(0x9f, 0x197);
            this.comboBoxAdditional.Name = "comboBoxAdditional";
            this.comboBoxAdditional.Size = new Size(0x146, 0x1a);
            this.comboBoxAdditional.TabIndex = 0x19;
            this.comboBoxAdditional.SelectedIndexChanged += new EventHandler(this.comboBoxAdditional_SelectedIndexChanged);
            this.labelWepKey.AutoSize = true;
            this.labelWepKey.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelWepKey.Location = new Point(14, 0x175);
            this.labelWepKey.Name = "labelWepKey";
            this.labelWepKey.Size = new Size(0x5e, 0x12);
            this.labelWepKey.TabIndex = 0x16;
            this.labelWepKey.Text = "WEP暗号化キー";
            this.labelKeyType.AutoSize = true;
            this.labelKeyType.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelKeyType.Location = new Point(14, 0x156);
            this.labelKeyType.Name = "labelKeyType";
            this.labelKeyType.Size = new Size(0x44, 0x12);
            this.labelKeyType.TabIndex = 20;
            this.labelKeyType.Text = "キータイプ";
            this.comboBoxKeyType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxKeyType.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxKeyType.FormattingEnabled = true;
            this.comboBoxKeyType.Location = new Point(0x9f, 0x153);
            this.comboBoxKeyType.Name = "comboBoxKeyType";
            this.comboBoxKeyType.Size = new Size(0x146, 0x1a);
            this.comboBoxKeyType.TabIndex = 0x15;
            this.comboBoxKeyType.SelectedIndexChanged += new EventHandler(this.comboBoxKeyType_SelectedValueChanged);
            this.labelKeyLength.AutoSize = true;
            this.labelKeyLength.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelKeyLength.Location = new Point(14, 0x137);
            this.labelKeyLength.Name = "labelKeyLength";
            this.labelKeyLength.Size = new Size(0x44, 0x12);
            this.labelKeyLength.TabIndex = 0x12;
            this.labelKeyLength.Text = "キーの長さ";
            this.labelPSK.AutoSize = true;
            this.labelPSK.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelPSK.Location = new Point(14, 0x112);
            this.labelPSK.Name = "labelPSK";
            this.labelPSK.Size = new Size(0x63, 0x12);
            this.labelPSK.TabIndex = 0x10;
            this.labelPSK.Text = "Pre-shared キー";
            this.comboBoxKeyLength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxKeyLength.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxKeyLength.FormattingEnabled = true;
            this.comboBoxKeyLength.Location = new Point(0x9f, 0x134);
            this.comboBoxKeyLength.Name = "comboBoxKeyLength";
            this.comboBoxKeyLength.Size = new Size(0x146, 0x1a);
            this.comboBoxKeyLength.TabIndex = 0x13;
            this.comboBoxKeyLength.SelectedIndexChanged += new EventHandler(this.comboBoxKeyLength_SelectedValueChanged);
            this.textBoxWepKey.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textBoxWepKey.Location = new Point(0x9f, 370);
            this.textBoxWepKey.Name = "textBoxWepKey";
            this.textBoxWepKey.Size = new Size(0x146, 0x19);
            this.textBoxWepKey.TabIndex = 0x17;
            this.labelPSKType.AutoSize = true;
            this.labelPSKType.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelPSKType.Location = new Point(14, 0xf3);
            this.labelPSKType.Name = "labelPSKType";
            this.labelPSKType.Size = new Size(0x8b, 0x12);
            this.labelPSKType.TabIndex = 14;
            this.labelPSKType.Text = "Pre-shared キータイプ ";
            this.comboBoxPSKType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPSKType.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxPSKType.FormattingEnabled = true;
            this.comboBoxPSKType.Location = new Point(0x9f, 240);
            this.comboBoxPSKType.Name = "comboBoxPSKType";
            this.comboBoxPSKType.Size = new Size(0x146, 0x1a);
            this.comboBoxPSKType.TabIndex = 15;
            this.comboBoxPSKType.SelectedIndexChanged += new EventHandler(this.comboBoxPSKType_SelectedValueChanged);
            this.textBoxPSK.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textBoxPSK.Location = new Point(0x9f, 0x10f);
            this.textBoxPSK.MaxLength = 0x40;
            this.textBoxPSK.Name = "textBoxPSK";
            this.textBoxPSK.Size = new Size(0x146, 0x19);
            this.textBoxPSK.TabIndex = 0x11;
            this.textBoxSsid.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textBoxSsid.Location = new Point(0x9f, 14);
            this.textBoxSsid.MaxLength = 0x40;
            this.textBoxSsid.Name = "textBoxSsid";
            this.textBoxSsid.Size = new Size(0x146, 0x19);
            this.textBoxSsid.TabIndex = 1;
            this.labelEnc.AutoSize = true;
            this.labelEnc.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelEnc.Location = new Point(14, 0xb0);
            this.labelEnc.Name = "labelEnc";
            this.labelEnc.Size = new Size(0x2c, 0x12);
            this.labelEnc.TabIndex = 10;
            this.labelEnc.Text = "暗号化";
            this.labelAuthMode.AutoSize = true;
            this.labelAuthMode.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelAuthMode.Location = new Point(14, 0x92);
            this.labelAuthMode.Name = "labelAuthMode";
            this.labelAuthMode.Size = new Size(0x38, 0x12);
            this.labelAuthMode.TabIndex = 8;
            this.labelAuthMode.Text = "認証方式";
            this.comboBoxEnc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEnc.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxEnc.FormattingEnabled = true;
            this.comboBoxEnc.Location = new Point(0x9f, 0xad);
            this.comboBoxEnc.Name = "comboBoxEnc";
            this.comboBoxEnc.Size = new Size(0x146, 0x1a);
            this.comboBoxEnc.TabIndex = 11;
            this.comboBoxEnc.SelectedIndexChanged += new EventHandler(this.comboBoxEnc_SelectedValueChanged);
            this.comboBoxAuth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAuth.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxAuth.FormattingEnabled = true;
            this.comboBoxAuth.Location = new Point(0x9f, 0x8e);
            this.comboBoxAuth.Name = "comboBoxAuth";
            this.comboBoxAuth.Size = new Size(0x146, 0x1a);
            this.comboBoxAuth.TabIndex = 9;
            this.comboBoxAuth.SelectedIndexChanged += new EventHandler(this.comboBoxAuth_SelectedIndexChanged);
            this.labelSsid.AutoSize = true;
            this.labelSsid.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelSsid.Location = new Point(14, 0x11);
            this.labelSsid.Name = "labelSsid";
            this.labelSsid.Size = new Size(0x26, 0x12);
            this.labelSsid.TabIndex = 0;
            this.labelSsid.Text = "SSID";
            this.buttonCancel.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.buttonCancel.Location = new Point(390, 0x215);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x5f, 0x1a);
            this.buttonCancel.TabIndex = 0x20;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonOK.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.buttonOK.Location = new Point(0x12b, 0x215);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x55, 0x1a);
            this.buttonOK.TabIndex = 0x1f;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.label12.AutoSize = true;
            this.label12.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.label12.Location = new Point(14, 0x1d9);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x8a, 0x12);
            this.label12.TabIndex = 0x1c;
            this.label12.Text = "MacRADIUSパスワード";
            this.textBoxMacRadiusPassword.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textBoxMacRadiusPassword.Location = new Point(0x9f, 502);
            this.textBoxMacRadiusPassword.Name = "textBoxMacRadiusPassword";
            this.textBoxMacRadiusPassword.Size = new Size(0x146, 0x19);
            this.textBoxMacRadiusPassword.TabIndex = 30;
            this.comboBoxMacRadiusType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMacRadiusType.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxMacRadiusType.FormattingEnabled = true;
            this.comboBoxMacRadiusType.Location = new Point(0x9f, 0x1d6);
            this.comboBoxMacRadiusType.Name = "comboBoxMacRadiusType";
            this.comboBoxMacRadiusType.Size = new Size(0x146, 0x1a);
            this.comboBoxMacRadiusType.TabIndex = 0x1d;
            this.comboBoxMacRadiusType.SelectedIndexChanged += new EventHandler(this.comboBoxMacRadiusType_SelectedIndexChanged);
            this.labelBroadcastSSID.AutoSize = true;
            this.labelBroadcastSSID.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelBroadcastSSID.Location = new Point(14, 0x30);
            this.labelBroadcastSSID.Name = "labelBroadcastSSID";
            this.labelBroadcastSSID.Size = new Size(0x86, 0x12);
            this.labelBroadcastSSID.TabIndex = 2;
            this.labelBroadcastSSID.Text = "ブロードキャストSSID";
            this.comboBoxBroadcastSSID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBroadcastSSID.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxBroadcastSSID.FormattingEnabled = true;
            this.comboBoxBroadcastSSID.Items.AddRange(new object[] { "無効", "有効" });
            this.comboBoxBroadcastSSID.Location = new Point(0x9f, 0x2c);
            this.comboBoxBroadcastSSID.Name = "comboBoxBroadcastSSID";
            this.comboBoxBroadcastSSID.Size = new Size(0x146, 0x1a);
            this.comboBoxBroadcastSSID.TabIndex = 3;
            this.textKeyRenewInterval.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textKeyRenewInterval.Location = new Point(0x9f, 210);
            this.textKeyRenewInterval.MaxLength = 0x40;
            this.textKeyRenewInterval.Name = "textKeyRenewInterval";
            this.textKeyRenewInterval.Size = new Size(0x146, 0x19);
            this.textKeyRenewInterval.TabIndex = 13;
            this.labelKeyRenewInterval.AutoSize = true;
            this.labelKeyRenewInterval.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelKeyRenewInterval.Location = new Point(14, 0xd5);
            this.labelKeyRenewInterval.Name = "labelKeyRenewInterval";
            this.labelKeyRenewInterval.Size = new Size(0x66, 0x12);
            this.labelKeyRenewInterval.TabIndex = 12;
            this.labelKeyRenewInterval.Text = "キー更新間隔(分)";
            this.textLoadBalancing.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.textLoadBalancing.Location = new Point(0x9f, 0x6a);
            this.textLoadBalancing.MaxLength = 0x40;
            this.textLoadBalancing.Name = "textLoadBalancing";
            this.textLoadBalancing.Size = new Size(0x146, 0x19);
            this.textLoadBalancing.TabIndex = 7;
            this.labelLoadBalancing.AutoSize = true;
            this.labelLoadBalancing.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelLoadBalancing.Location = new Point(14, 0x6d);
            this.labelLoadBalancing.Name = "labelLoadBalancing";
            this.labelLoadBalancing.Size = new Size(0x50, 0x12);
            this.labelLoadBalancing.TabIndex = 6;
            this.labelLoadBalancing.Text = "接続制限台数";
            this.labelSeparator.AutoSize = true;
            this.labelSeparator.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelSeparator.Location = new Point(14, 0x4f);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new Size(0x68, 0x12);
            this.labelSeparator.TabIndex = 4;
            this.labelSeparator.Text = "セパレーター機能";
            this.comboBoxSeparator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSeparator.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxSeparator.FormattingEnabled = true;
            this.comboBoxSeparator.Location = new Point(0x9f, 0x4b);
            this.comboBoxSeparator.Name = "comboBoxSeparator";
            this.comboBoxSeparator.Size = new Size(0x146, 0x1a);
            this.comboBoxSeparator.TabIndex = 5;
            this.labelMacFilter.AutoSize = true;
            this.labelMacFilter.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.labelMacFilter.Location = new Point(14, 0x1b9);
            this.labelMacFilter.Name = "labelMacFilter";
            this.labelMacFilter.Size = new Size(0x8e, 0x12);
            this.labelMacFilter.TabIndex = 0x1a;
            this.labelMacFilter.Text = "MACアドレスフィルター";
            this.comboBoxMacFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMacFilter.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            this.comboBoxMacFilter.FormattingEnabled = true;
            this.comboBoxMacFilter.Location = new Point(0x9f, 0x1b6);
            this.comboBoxMacFilter.Name = "comboBoxMacFilter";
            this.comboBoxMacFilter.Size = new Size(0x146, 0x1a);
            this.comboBoxMacFilter.TabIndex = 0x1b;
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.ClientSize = new Size(500, 0x239);
            base.Controls.Add(this.labelMacFilter);
            base.Controls.Add(this.comboBoxMacFilter);
            base.Controls.Add(this.labelSeparator);
            base.Controls.Add(this.comboBoxSeparator);
            base.Controls.Add(this.textLoadBalancing);
            base.Controls.Add(this.labelLoadBalancing);
            base.Controls.Add(this.textKeyRenewInterval);
            base.Controls.Add(this.labelKeyRenewInterval);
            base.Controls.Add(this.labelBroadcastSSID);
            base.Controls.Add(this.comboBoxBroadcastSSID);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.textBoxMacRadiusPassword);
            base.Controls.Add(this.comboBoxMacRadiusType);
            base.Controls.Add(this.labelAddtional);
            base.Controls.Add(this.comboBoxAdditional);
            base.Controls.Add(this.labelWepKey);
            base.Controls.Add(this.labelKeyType);
            base.Controls.Add(this.comboBoxKeyType);
            base.Controls.Add(this.labelKeyLength);
            base.Controls.Add(this.labelPSK);
            base.Controls.Add(this.comboBoxKeyLength);
            base.Controls.Add(this.textBoxWepKey);
            base.Controls.Add(this.labelPSKType);
            base.Controls.Add(this.comboBoxPSKType);
            base.Controls.Add(this.textBoxPSK);
            base.Controls.Add(this.textBoxSsid);
            base.Controls.Add(this.labelEnc);
            base.Controls.Add(this.labelAuthMode);
            base.Controls.Add(this.comboBoxEnc);
            base.Controls.Add(this.comboBoxAuth);
            base.Controls.Add(this.labelSsid);
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            this.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Margin = new Padding(3, 4, 3, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormMultiSsidDetailSetting";
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "SSID詳細設定";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// A negative stored interval or client limit is shown as an empty box. These boxes are
        /// filled only when every device supports the feature.
        /// </summary>
        private void InitializeTextBox()
        {
            // The key and password texts are copied whatever the auth mode is. Whether they can be
            // edited is decided later by the combo box handlers.
            this.textBoxPSK.Text = this.ssidItemTarget.wpa_psk;
            this.textBoxWepKey.Text = this.ssidItemTarget.wep_key;
            this.textBoxMacRadiusPassword.Text = this.ssidItemTarget.macRadiusPassword;
            // When some device lacks the feature the box stays empty, and the check and the save
            // skip it.
            if (this.IsWPAKeyRenewIntervalSupport)
            {
                // Traced: a stored value of -1 shows an empty box, and 30 shows "30".
                this.textKeyRenewInterval.Text = (this.ssidItemTarget.keyRenewInterval < 0) ? "" : this.ssidItemTarget.keyRenewInterval.ToString();
            }
            if (this.IsSSIDLoadBalancingSupport)
            {
                this.textLoadBalancing.Text = (this.ssidItemTarget.loadBalancing < 0) ? "" : this.ssidItemTarget.loadBalancing.ToString();
            }
        }

        /// <summary>
        /// Copies the control state into ssidItem and returns false, without a message, as soon as
        /// a required selection is null. Fields it does not reach keep whatever ssidItem already
        /// held. A new SsidItem keeps its defaults, and the edited target keeps its earlier values.
        /// </summary>
        private bool saveSelectedValues(SsidItem ssidItem)
        {
            // The SSID text is copied before any early return, so it is always set on the item.
            ssidItem.Ssid = this.textBoxSsid.Text;
            // Any index other than 1, including -1 for no selection, stores Disable.
            ssidItem.broadcast_ssid = (this.comboBoxBroadcastSSID.SelectedIndex == 1) ? ApItem.FunctionEnabled.Enable : ApItem.FunctionEnabled.Disable;
            // When separator editing is unsupported the item's separater is not touched, so the
            // target keeps the value InitializeComboBox settled.
            if (this.IsSeparatorEditSupport)
            {
                if (this.comboBoxSeparator.SelectedValue == null)
                {
                    return false;
                }
                ssidItem.separater = (SsidItem.Separetor) this.comboBoxSeparator.SelectedValue;
            }
            if (this.IsSSIDLoadBalancingSupport)
            {
                // int.TryParse stores 0 when the text is empty or not a number. The text itself is
                // validated later by checkLoadBalancing.
                int.TryParse(this.textLoadBalancing.Text, out ssidItem.loadBalancing);
            }
            // Auth and additional auth are needed for every mode, so a missing value stops the
            // save before any auth field is written.
            if ((this.comboBoxAuth.SelectedValue == null) || (this.comboBoxAdditional.SelectedValue == null))
            {
                return false;
            }
            // comboBoxAuth is bound with ValueMember "id", so SelectedValue is the boxed Auth
            // enum.
            ssidItem.auth = (SsidItem.Auth) this.comboBoxAuth.SelectedValue;
            bool pskAuth = false;
            bool keyRenewAuth = false;
            // Each branch writes only the encryption field for its own mode. The fields of other
            // modes keep whatever the item already held.
            switch (ssidItem.auth)
            {
                case SsidItem.Auth.NONE:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    // NONE stores only its encryption choice. No key, PSK or interval is saved for
                    // it.
                    ssidItem.none_enc = (SsidItem.AuthNoneEnc) this.comboBoxEnc.SelectedValue;
                    break;

                case SsidItem.Auth.WEP:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wep_enc = (SsidItem.AuthWepEnc) this.comboBoxEnc.SelectedValue;
                    if (this.comboBoxKeyLength.SelectedValue == null)
                    {
                        return false;
                    }
                    // The key length decides which of the two key type fields receives the
                    // selection.
                    ssidItem.key_length = (SsidItem.WEPKeyLength) this.comboBoxKeyLength.SelectedValue;
                    // If no key type is selected, ASCII is stored for the chosen key size.
                    if (this.comboBoxKeyType.SelectedValue != null)
                    {
                        // Traced: with _128BIT the value goes to key_type128, and key_type64 keeps
                        // its earlier value.
                        if (ssidItem.key_length == SsidItem.WEPKeyLength._64BIT)
                        {
                            ssidItem.key_type64 = (SsidItem.WEPKeyType64) this.comboBoxKeyType.SelectedValue;
                        }
                        else
                        {
                            ssidItem.key_type128 = (SsidItem.WEPKeyType128) this.comboBoxKeyType.SelectedValue;
                        }
                    }
                    else if (ssidItem.key_length == SsidItem.WEPKeyLength._64BIT)
                    {
                        ssidItem.key_type64 = SsidItem.WEPKeyType64.ASCII;
                    }
                    else
                    {
                        ssidItem.key_type128 = SsidItem.WEPKeyType128.ASCII;
                    }
                    // Stored exactly as typed. checkInputValues later checks its length and
                    // characters against key_length and the key type.
                    ssidItem.wep_key = this.textBoxWepKey.Text;
                    break;

                // IEEE8021X stores the key length but no key type or key.
                case SsidItem.Auth.IEEE8021X:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.ieee_enc = (SsidItem.AuthIeeeEnc) this.comboBoxEnc.SelectedValue;
                    if (this.comboBoxKeyLength.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.key_length = (SsidItem.WEPKeyLength) this.comboBoxKeyLength.SelectedValue;
                    break;

                case SsidItem.Auth.WPA_PSK:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa_psk_enc = (SsidItem.AuthWpaPskEnc) this.comboBoxEnc.SelectedValue;
                    // The PSK type is read from the list as it stands, since setPSKTypeComboBox
                    // selects a value whenever auth changes.
                    ssidItem.psk_type = (SsidItem.PSKType) this.comboBoxPSKType.SelectedValue;
                    pskAuth = true;
                    break;

                case SsidItem.Auth.WPA2_PSK:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa2_psk_enc = (SsidItem.AuthWpa2PskEnc) this.comboBoxEnc.SelectedValue;
                    ssidItem.psk_type = (SsidItem.PSKType) this.comboBoxPSKType.SelectedValue;
                    pskAuth = true;
                    break;

                case SsidItem.Auth.WPA_MIX_PSK:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa_mix_psk_enc = (SsidItem.AuthWpaMixPskEnc) this.comboBoxEnc.SelectedValue;
                    ssidItem.psk_type = (SsidItem.PSKType) this.comboBoxPSKType.SelectedValue;
                    pskAuth = true;
                    break;

                case SsidItem.Auth.WPA2_3_MIX_PSK:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa2_3_mix_psk_enc = (SsidItem.AuthWpa2_3MixPskEnc) this.comboBoxEnc.SelectedValue;
                    ssidItem.psk_type = (SsidItem.PSKType) this.comboBoxPSKType.SelectedValue;
                    pskAuth = true;
                    break;

                case SsidItem.Auth.WPA3_PSK:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    // WPA3_PSK has its own encryption field, like the other PSK modes.
                    ssidItem.wpa3_psk_enc = (SsidItem.AuthWpa3PskEnc) this.comboBoxEnc.SelectedValue;
                    // WPA3_PSK always stores ASCII, because setPSKTypeComboBox never offers HEX
                    // for it.
                    ssidItem.psk_type = SsidItem.PSKType.ASCII;
                    pskAuth = true;
                    break;

                case SsidItem.Auth.WPA_EAP:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa_eap_enc = (SsidItem.AuthWpaEapEnc) this.comboBoxEnc.SelectedValue;
                    // EAP modes store no PSK text. Only the interval may be saved, through
                    // keyRenewAuth below.
                    keyRenewAuth = true;
                    break;

                case SsidItem.Auth.WPA2_EAP:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa2_eap_enc = (SsidItem.AuthWpa2EapEnc) this.comboBoxEnc.SelectedValue;
                    keyRenewAuth = true;
                    break;

                case SsidItem.Auth.WPA_MIX_EAP:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa_mix_eap_enc = (SsidItem.AuthWpaMixEapEnc) this.comboBoxEnc.SelectedValue;
                    keyRenewAuth = true;
                    break;

                case SsidItem.Auth.WPA2_3_MIX_EAP:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa2_3_mix_eap_enc = (SsidItem.AuthWpa2_3MixEapEnc) this.comboBoxEnc.SelectedValue;
                    keyRenewAuth = true;
                    break;

                case SsidItem.Auth.WPA3_EAP:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa3_eap_enc = (SsidItem.AuthWpa3EapEnc) this.comboBoxEnc.SelectedValue;
                    keyRenewAuth = true;
                    break;

                case SsidItem.Auth.WPA3_BOTH:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.wpa3_eap192_enc = (SsidItem.AuthWpa3Eap192Enc) this.comboBoxEnc.SelectedValue;
                    keyRenewAuth = true;
                    break;

                case SsidItem.Auth.TRN_OFF:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    // Transition modes store only their encryption choice: no PSK text and no
                    // interval.
                    ssidItem.trn_off_enc = (SsidItem.AuthTrnOffEnc) this.comboBoxEnc.SelectedValue;
                    break;

                case SsidItem.Auth.TRN_ON:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    ssidItem.trn_on_enc = (SsidItem.AuthTrnOnEnc) this.comboBoxEnc.SelectedValue;
                    break;

                case SsidItem.Auth.ENHANCED_OPEN:
                    if (this.comboBoxEnc.SelectedValue == null)
                    {
                        return false;
                    }
                    // ENHANCED_OPEN stores only its encryption choice.
                    ssidItem.enhanced_open_enc = (SsidItem.AuthEnhancedOpenEnc) this.comboBoxEnc.SelectedValue;
                    break;
            }
            // Every PSK mode also counts as a key renewal mode, so the interval is saved for PSK
            // and EAP modes alike. It is never saved for NONE, WEP, IEEE8021X, TRN_* or
            // ENHANCED_OPEN.
            if (pskAuth)
            {
                // The PSK text is saved only for the five PSK modes, and the other modes keep the
                // item's earlier key.
                ssidItem.wpa_psk = this.textBoxPSK.Text;
                keyRenewAuth = true;
            }
            // Both conditions are needed: a WPA mode and every device supporting renewal
            // intervals.
            if (keyRenewAuth && this.IsWPAKeyRenewIntervalSupport)
            {
                // Like the client limit, empty or non-numeric text parses to 0, while the check
                // reads the text itself.
                int.TryParse(this.textKeyRenewInterval.Text, out ssidItem.keyRenewInterval);
            }
            // comboBoxAdditional holds AdditionalAuth values in its "id" column, so this unboxing
            // matches what was bound.
            ssidItem.additional = (SsidItem.AdditionalAuth) this.comboBoxAdditional.SelectedValue;
            // A password is kept only for the password type. Every other type, and any additional
            // mode without MAC RADIUS, stores an empty password.
            if ((ssidItem.additional == SsidItem.AdditionalAuth.MAC_RADIUS) || (ssidItem.additional == SsidItem.AdditionalAuth.MAC_Filter_RADIUS) || (ssidItem.additional == SsidItem.AdditionalAuth.MAC_RADIUS_EAP))
            {
                // Traced: index 0 stores type value 1 and index 1 stores value 2, Password.
                ssidItem.macRadiusType = (SsidItem.MacRadiusType) (this.comboBoxMacRadiusType.SelectedIndex + 1);
                if (ssidItem.macRadiusType == SsidItem.MacRadiusType.Password)
                {
                    ssidItem.macRadiusPassword = this.textBoxMacRadiusPassword.Text;
                }
                else
                {
                    ssidItem.macRadiusPassword = string.Empty;
                }
            }
            else
            {
                // None is never listed in comboBoxMacRadiusType. It is stored only for additional
                // modes without MAC RADIUS.
                ssidItem.macRadiusType = SsidItem.MacRadiusType.None;
                ssidItem.macRadiusPassword = string.Empty;
            }
            // The filter number is saved only for the three filter variants and only when
            // IsMacFilterSupport holds. Otherwise the item keeps its earlier value.
            if (this.IsMacFilterSupport && ((ssidItem.additional == SsidItem.AdditionalAuth.MAC_Filter_Only) || (ssidItem.additional == SsidItem.AdditionalAuth.MAC_Filter_Only_EAP) || (ssidItem.additional == SsidItem.AdditionalAuth.MAC_Filter_RADIUS)))
            {
                // A filter variant with no filter number selected stops the save without a
                // message, like the other missing selections.
                if (this.comboBoxMacFilter.SelectedValue == null)
                {
                    return false;
                }
                // The list's "id" column is int, so this unboxing matches the 1-based filter
                // number.
                ssidItem.macAddressFilter = (int) this.comboBoxMacFilter.SelectedValue;
            }
            return true;
        }

        /// <summary>
        /// Refills the bound table in place, and does nothing until InitializeComboBox has set a
        /// DataSource. Unlike InitializeComboBox, the MAC RADIUS variants are filtered only by
        /// device support and not by auth.
        /// </summary>
        private void setAdditionalAuth()
        {
            // The guard makes calls made before InitializeComboBox binds the table do nothing.
            if (this.comboBoxAdditional.DataSource != null)
            {
                DataTable dataSource = (DataTable) this.comboBoxAdditional.DataSource;
                // Clearing the rows empties the list, and comboBoxAdditional's handler ignores the
                // resulting index -1.
                dataSource.Rows.Clear();
                foreach (SsidItem.AdditionalAuthItem item in this.IsMACFilterAllowDenyMode ? SsidItem.additional_auth_array_allow_deny_mode : SsidItem.additional_auth_array)
                {
                    switch (item.auth)
                    {
                        case SsidItem.AdditionalAuth.None:
                        case SsidItem.AdditionalAuth.RADIUS_Only:
                        case SsidItem.AdditionalAuth.MAC_Filter_Only:
                        {
                            DataRow row = dataSource.NewRow();
                            row["id"] = item.auth;
                            row["text"] = item.text;
                            dataSource.Rows.Add(row);
                            // Goes on to the next table entry. Entries that match no case are
                            // never added.
                            continue;
                        }
                        case SsidItem.AdditionalAuth.MAC_RADIUS:
                        case SsidItem.AdditionalAuth.MAC_RADIUS_EAP:
                        case SsidItem.AdditionalAuth.MAC_Filter_RADIUS:
                        {
                            // The MAC RADIUS variants are added when every device supports MAC
                            // RADIUS, whatever the auth mode.
                            if (this.apList.Find(x => !x.IsMacRadiusSupport) == null)
                            {
                                DataRow row2 = dataSource.NewRow();
                                row2["id"] = item.auth;
                                row2["text"] = item.text;
                                dataSource.Rows.Add(row2);
                            }
                            continue;
                        }
                        case SsidItem.AdditionalAuth.MAC_Filter_Deny:
                        case SsidItem.AdditionalAuth.MAC_Filter_Only_EAP:
                        {
                            // The deny and EAP filter entries need every device to report
                            // IsMacFiliterDenySupport.
                            if (this.apList.Find(x => !x.IsMacFiliterDenySupport) == null)
                            {
                                DataRow row3 = dataSource.NewRow();
                                row3["id"] = item.auth;
                                row3["text"] = item.text;
                                dataSource.Rows.Add(row3);
                            }
                            continue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The EAP list has no per-device checks. In allow/deny mode it offers None,
        /// MAC_Filter_Only and MAC_Filter_Only_EAP, and otherwise None and RADIUS_Only.
        /// </summary>
        private void setAdditionalAuthEap()
        {
            // The guard makes calls made before InitializeComboBox binds the table do nothing.
            if (this.comboBoxAdditional.DataSource != null)
            {
                DataTable dataSource = (DataTable) this.comboBoxAdditional.DataSource;
                dataSource.Rows.Clear();
                // The allow/deny choice follows the same device test that InitializeComboBox uses
                // to pick its table.
                if (this.IsMACFilterAllowDenyMode)
                {
                    foreach (SsidItem.AdditionalAuthItem item in SsidItem.additional_auth_array_allow_deny_mode)
                    {
                        if (((item.auth == SsidItem.AdditionalAuth.None) || (item.auth == SsidItem.AdditionalAuth.MAC_Filter_Only)) || (item.auth == SsidItem.AdditionalAuth.MAC_Filter_Only_EAP))
                        {
                            DataRow row = dataSource.NewRow();
                            row["id"] = item.auth;
                            row["text"] = item.text;
                            dataSource.Rows.Add(row);
                        }
                    }
                }
                else
                {
                    foreach (SsidItem.AdditionalAuthItem item2 in SsidItem.additional_auth_array)
                    {
                        if ((item2.auth == SsidItem.AdditionalAuth.None) || (item2.auth == SsidItem.AdditionalAuth.RADIUS_Only))
                        {
                            DataRow row2 = dataSource.NewRow();
                            row2["id"] = item2.auth;
                            row2["text"] = item2.text;
                            dataSource.Rows.Add(row2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the old table first, then binds a fresh table of 64-bit or 128-bit key types.
        /// Binding the new table selects its first row.
        /// </summary>
        private void setKeyType64(bool is64BIT)
        {
            // While the list is unbound its handler sees a null SelectedValue and changes nothing.
            this.comboBoxKeyType.DataSource = null;
            DataTable table = new DataTable();
            // The "id" column is Enum typed, so it can hold either WEPKeyType64 or WEPKeyType128
            // values.
            table.Columns.Add("id", typeof(Enum));
            table.Columns.Add("text", typeof(string));
            if (is64BIT)
            {
                foreach (SsidItem.WEPKeyType64Item item in SsidItem.auth_wep_keytype64_array)
                {
                    DataRow row = table.NewRow();
                    row["id"] = item.type;
                    row["text"] = item.text;
                    table.Rows.Add(row);
                }
            }
            else
            {
                foreach (SsidItem.WEPKeyType128Item item2 in SsidItem.auth_wep_keytype128_array)
                {
                    DataRow row2 = table.NewRow();
                    row2["id"] = item2.type;
                    row2["text"] = item2.text;
                    table.Rows.Add(row2);
                }
            }
            table.AcceptChanges();
            // Binding raises the key type handler for the first row, which sets
            // textBoxWepKey.MaxLength to match it.
            this.comboBoxKeyType.DataSource = table;
            this.comboBoxKeyType.DisplayMember = "text";
            this.comboBoxKeyType.ValueMember = "id";
        }

        /// <summary>
        /// Rebuilds the PSK type list for the given auth. HEX is always dropped for WPA3_PSK. For
        /// WPA2_3_MIX_PSK it is dropped when any single device reports
        /// IsWPA2WPA3PersonalHexCodeDisable.
        /// </summary>
        private void setPSKTypeComboBox(SsidItem.Auth auth)
        {
            bool hexCodeDisable = this.apList.Find(x => x.IsWPA2WPA3PersonalHexCodeDisable) != null;
            // Records whether HEX was dropped, so the stored type is not selected when it is no
            // longer listed.
            bool hexRemoved = false;
            // Unbinding first means the PSK type handler sees null during the rebuild and leaves
            // MaxLength alone.
            this.comboBoxPSKType.DataSource = null;
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(Enum));
            table.Columns.Add("text", typeof(string));
            foreach (SsidItem.PSKTypeItem item in SsidItem.psk_type_array)
            {
                // Traced: for WPA2_3_MIX_PSK with one device reporting the flag, HEX is skipped
                // and hexRemoved becomes true, so ASCII is selected below.
                if (hexCodeDisable && (item.type == SsidItem.PSKType.HEX) && (auth == SsidItem.Auth.WPA2_3_MIX_PSK))
                {
                    hexRemoved = true;
                }
                else if ((item.type != SsidItem.PSKType.HEX) || (auth != SsidItem.Auth.WPA3_PSK))
                {
                    DataRow row = table.NewRow();
                    row["id"] = item.type;
                    row["text"] = item.text;
                    table.Rows.Add(row);
                }
            }
            table.AcceptChanges();
            // Binding selects the first row and raises the PSK type handler before the selection
            // below is applied.
            this.comboBoxPSKType.DataSource = table;
            this.comboBoxPSKType.DisplayMember = "text";
            this.comboBoxPSKType.ValueMember = "id";
            // None has no list entry, so it is turned into ASCII on the target itself before it is
            // used for the selection.
            if (this.ssidItemTarget.psk_type == SsidItem.PSKType.None)
            {
                this.ssidItemTarget.psk_type = SsidItem.PSKType.ASCII;
            }
            // The stored type is restored only for these PSK modes and only while HEX is still
            // listed. WPA3_PSK and all other modes show ASCII, which matches saveSelectedValues
            // forcing ASCII for WPA3_PSK.
            bool pskAuth = (auth == SsidItem.Auth.WPA_PSK) || (auth == SsidItem.Auth.WPA2_PSK) || (auth == SsidItem.Auth.WPA_MIX_PSK) || (auth == SsidItem.Auth.WPA2_3_MIX_PSK);
            if (pskAuth && !hexRemoved)
            {
                // Restores the stored ASCII or HEX for the four PSK modes that can still offer
                // both.
                this.comboBoxPSKType.SelectedValue = this.ssidItemTarget.psk_type;
            }
            else
            {
                this.comboBoxPSKType.SelectedValue = SsidItem.PSKType.ASCII;
            }
            // If nothing is selected, unboxing a null SelectedValue throws NullReferenceException,
            // and the ASCII limit of 63 is used.
            try
            {
                // Reads back the selection rather than the value just assigned, so the limit
                // follows what the list actually shows.
                if (((SsidItem.PSKType) this.comboBoxPSKType.SelectedValue) == SsidItem.PSKType.ASCII)
                {
                    // WPA passphrases are 8 to 63 ASCII characters, and a raw PSK is 64 hex
                    // digits.
                    this.textBoxPSK.MaxLength = 0x3f;
                }
                else if (((SsidItem.PSKType) this.comboBoxPSKType.SelectedValue) == SsidItem.PSKType.HEX)
                {
                    // HEX allows 64 characters, one more than ASCII.
                    this.textBoxPSK.MaxLength = 0x40;
                }
            }
            catch (NullReferenceException)
            {
                // Reached when the selection is null, so the ASCII limit of 63 is used.
                this.textBoxPSK.MaxLength = 0x3f;
            }
        }

        /// <summary>
        /// Toggles ReadOnly rather than Enabled, so the stored key stays visible while it cannot be
        /// edited.
        /// </summary>
        private void SetWepKeyEnabled(bool flag)
        {
            if (flag)
            {
                this.textBoxWepKey.ReadOnly = false;
            }
            else
            {
                this.textBoxWepKey.ReadOnly = true;
            }
        }
    }
}
