/*
 * Edits one set of WDS settings of an AP device for a chosen band. The constructor fills the three
 * drop-downs from WDSParameter's ordered lists, so each combo's SelectedIndex maps straight back
 * into the matching list. Reload picks the device's 2.4 GHz or 5 GHz WDSParameter and copies its
 * values into the controls. Get reads the controls back in screen order and validates them,
 * building a new WDSParameter. On the first failure it returns null, focuses the bad control and
 * leaves a message in notice. The two selection handlers enable the VLAN ID and pre-shared key
 * boxes only when Get will read them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    public partial class UserControlWDS : UserControl
    {
        private SsidItem.Frequency freq;
        private ApDevice apDevice;
        /// <summary>
        /// The set chosen by the last Reload; Get builds a fresh WDSParameter rather than changing
        /// this one.
        /// </summary>
        private WDSParameter wdsParameter;

        /// <summary>
        /// The eight peer MAC boxes in order; a box's position plus one is its key in
        /// MACAddressMap, so the order must stay 1 to 8.
        /// </summary>
        private List<TextBox> textMACAddressList = new List<TextBox>();

        // ------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        // ------------------------------------------------------------------------
        public UserControlWDS()
        {
            InitializeComponent();

            // Add to combobox item
            foreach (WDSParameter.WDSFunctionality functionality in WDSParameter.WDSFunctionalityList)
            {
                // Items are added in list order so that WDSFunctionalityList[SelectedIndex] gives
                // back the chosen value; the VLAN mode and encryption combos below follow the same
                // rule.
                comboFunctionality.Items.Add(WDSParameter.ToString(functionality));
            }
            foreach (WDSParameter.VLANMode vlanMode in WDSParameter.VLANModeList)
            {
                comboVLANMode.Items.Add(WDSParameter.ToString(vlanMode));
            }
            foreach (WDSParameter.WDSEncryption encryption in WDSParameter.EncryptionList)
            {
                comboEncryption.Items.Add(WDSParameter.ToString(encryption));
            }

            // Add to TextBox List
            textMACAddressList.Add(textMACAddress1);
            textMACAddressList.Add(textMACAddress2);
            textMACAddressList.Add(textMACAddress3);
            textMACAddressList.Add(textMACAddress4);
            textMACAddressList.Add(textMACAddress5);
            textMACAddressList.Add(textMACAddress6);
            textMACAddressList.Add(textMACAddress7);
            textMACAddressList.Add(textMACAddress8);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// On Load method
        /// </summary>
        /// <param name="sender">Event Object</param>
        /// <param name="e">Parameters</param>
        // ------------------------------------------------------------------------
        private void UserControlWDS_Load(object sender, EventArgs e)
        {
            // The local MAC is display-only; Get still copies its text into the result without
            // checking it.
            textLocalMACAddress.Enabled = false;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// VLAN Mode selected method
        /// </summary>
        /// <param name="sender">Event Object</param>
        /// <param name="e">Parameters</param>
        // ------------------------------------------------------------------------
        private void comboVLANMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            WDSParameter.VLANMode vlanMode = WDSParameter.VLANModeList[comboVLANMode.SelectedIndex];
            // The VLAN ID box is editable only in Tag mode, the only mode in which Get reads and
            // checks it.
            textVLANID.Enabled = (vlanMode == WDSParameter.VLANMode.Tag);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Encryption selected method
        /// </summary>
        /// <param name="sender">Event Object</param>
        /// <param name="e">Parameters</param>
        // ------------------------------------------------------------------------
        private void comboEncryption_SelectedIndexChanged(object sender, EventArgs e)
        {
            WDSParameter.WDSEncryption encryption = WDSParameter.EncryptionList[comboEncryption.SelectedIndex];
            // The key box is editable only for Aes, the only case in which Get checks and stores
            // the key.
            textPresharedKey.Enabled = (encryption == WDSParameter.WDSEncryption.Aes);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Convert MAC Address method
        /// </summary>
        /// <param name="mac">MAC Address</param>
        /// <returns>get MAC Address</returns>
        // ------------------------------------------------------------------------
        private static string convertMacAddress(string mac)
        {
            // Utility.convertMacAddress rewrites the string through ref; this wrapper returns the
            // result so it can be used inside an expression.
            Utility.convertMacAddress(ref mac);
            return mac;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Reload method
        /// </summary>
        /// <param name="freq">Frequency</param>
        /// <param name="ap">AP Device</param>
        // ------------------------------------------------------------------------
        public void Reload(SsidItem.Frequency freq, ApDevice ap)
        {
            this.freq = freq;
            this.apDevice = ap;

            // Only the two known bands select a set; any other frequency returns after storing
            // freq and ap, leaving the controls and wdsParameter as they were.
            if (freq == SsidItem.Frequency.Band2450MHz)
            {
                wdsParameter = ap.WDS2;
            }
            else if (freq == SsidItem.Frequency.Band5GHz)
            {
                wdsParameter = ap.WDS5;
            }
            else
            {
                return;
            }

            int i = 0;
            // Array.IndexOf gives -1 for a value not in the list, which clears the selection, and
            // Get then reports the field as not selected.
            comboFunctionality.SelectedIndex = Array.IndexOf(WDSParameter.WDSFunctionalityList, wdsParameter.Functionality);
            textLocalMACAddress.Text = convertMacAddress(wdsParameter.LocalMACAddress);
            foreach (TextBox text in textMACAddressList)
            {
                // The pre-increment makes the first box look up key 1 and the eighth key 8; a box
                // with no entry is cleared so text from an earlier Reload does not remain.
                if (wdsParameter.MACAddressMap.ContainsKey(++i))
                {
                    text.Text = convertMacAddress(wdsParameter.MACAddressMap[i]);
                }
                else
                {
                    text.Text = "";
                }
                
            }
            // Setting SelectedIndex raises comboVLANMode_SelectedIndexChanged, which updates
            // whether the VLAN ID box is enabled; the encryption combo below does the same for the
            // key box.
            comboVLANMode.SelectedIndex = Array.IndexOf(WDSParameter.VLANModeList, wdsParameter.VLAN);
            textVLANID.Text = wdsParameter.VLANID.ToString();
            comboEncryption.SelectedIndex = Array.IndexOf(WDSParameter.EncryptionList, wdsParameter.Enc);
            textPresharedKey.Text = wdsParameter.PresharedKey;
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Get method
        /// </summary>
        /// <param name="notice">return parameter(notice)</param>
        /// <returns>get WDS Parameter</returns>
        // ------------------------------------------------------------------------
        public WDSParameter Get(ref string notice)
        {
            int i = 0;
            WDSParameter result = new WDSParameter();

            // notice starts as the field's label, so a failed check yields e.g. "WDS機能" followed
            // by "を選択してください。".
            notice = labelFunctionality.Text;
            if (comboFunctionality.SelectedIndex < 0)
            {
                notice += "を選択してください。";
                comboFunctionality.Focus();
                return null;
            }
            result.Functionality = WDSParameter.WDSFunctionalityList[comboFunctionality.SelectedIndex];

            result.LocalMACAddress = textLocalMACAddress.Text;
            foreach (TextBox text in textMACAddressList)
            {
                string macAddress = text.Text;
                // Empty boxes skip validation and are stored as empty strings, so the map always
                // gets all eight keys 1 to 8.
                if (text.Text.Length > 0)
                {
                    if (!Utility.checkMacAddress(ref notice, ref macAddress))
                    {
                        text.Focus();
                        return null;
                    }
                    // checkMacAddress may rewrite macAddress through ref; the rewritten form is
                    // shown back in the box and stored.
                    text.Text = macAddress;
                }

                result.MACAddressMap[++i] = macAddress;
            }

            notice = labelVLANMode.Text;
            if (comboVLANMode.SelectedIndex < 0)
            {
                notice += "を選択してください。";
                comboVLANMode.Focus();
                return null;
            }
            result.VLAN = WDSParameter.VLANModeList[comboVLANMode.SelectedIndex];

            // Outside Tag mode VLANID is not set and keeps whatever the new WDSParameter starts
            // with; int.Parse relies on checkVlanId having accepted the same text.
            if (result.VLAN == WDSParameter.VLANMode.Tag)
            {
                notice = labelVLANID.Text;
                if (!Utility.checkVlanId(ref notice, textVLANID.Text))
                {
                    textVLANID.Focus();
                    return null;
                }
                result.VLANID = int.Parse(textVLANID.Text);
            }

            notice = labelEncryption.Text;
            if (comboEncryption.SelectedIndex < 0)
            {
                notice += "を選択してください。";
                comboEncryption.Focus();
                return null;
            }
            result.Enc = WDSParameter.EncryptionList[comboEncryption.SelectedIndex];

            // Likewise the pre-shared key is checked and stored only for Aes.
            if (result.Enc == WDSParameter.WDSEncryption.Aes)
            {
                notice = labelPresharedKey.Text;
                if (!Utility.checkPresharedKey(ref notice, textPresharedKey.Text, false))
                {
                    textPresharedKey.Focus();
                    return null;
                }
                result.PresharedKey = textPresharedKey.Text;
            }

            // Reached only when every check passed; every failure path above returns null with
            // notice describing the field.
            return result;
        }
    }
}
