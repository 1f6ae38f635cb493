using System;
using System.Data;
using APManagerApSytemex;

namespace APManagerApplication
{
    public partial class FormMultiSsidDetailSetting
    {
        /// <summary>
        /// Fills the encryption, WEP key length/type and PSK type lists for auth and enables the
        /// inputs that auth uses. Each list starts at the value stored on ssidItemTarget. The
        /// additional-auth list is refilled only once InitializeComboBox has bound it: WPA_EAP,
        /// WPA2_EAP and WPA_MIX_EAP get the EAP list, every other auth the full one.
        /// </summary>
        private void setComboBoxesWithSelectedAuth(SsidItem.Auth auth)
        {
            bool wep = false;
            bool keyLength = false;
            bool psk = false;
            bool keyRenew = false;
            bool eap = false;
            Type encType;
            object enc;
            switch (auth)
            {
                case SsidItem.Auth.WEP:
                    encType = typeof(SsidItem.AuthWepEnc);
                    enc = this.ssidItemTarget.wep_enc;
                    wep = true;
                    keyLength = true;
                    break;
                case SsidItem.Auth.IEEE8021X:
                    encType = typeof(SsidItem.AuthIeeeEnc);
                    enc = this.ssidItemTarget.ieee_enc;
                    keyLength = true;
                    break;
                case SsidItem.Auth.WPA_PSK:
                    encType = typeof(SsidItem.AuthWpaPskEnc);
                    enc = this.ssidItemTarget.wpa_psk_enc;
                    psk = true;
                    break;
                case SsidItem.Auth.WPA2_PSK:
                    encType = typeof(SsidItem.AuthWpa2PskEnc);
                    enc = this.ssidItemTarget.wpa2_psk_enc;
                    psk = true;
                    break;
                case SsidItem.Auth.WPA_MIX_PSK:
                    encType = typeof(SsidItem.AuthWpaMixPskEnc);
                    enc = this.ssidItemTarget.wpa_mix_psk_enc;
                    psk = true;
                    break;
                case SsidItem.Auth.WPA2_3_MIX_PSK:
                    encType = typeof(SsidItem.AuthWpa2_3MixPskEnc);
                    enc = this.ssidItemTarget.wpa2_3_mix_psk_enc;
                    psk = true;
                    break;
                case SsidItem.Auth.WPA3_PSK:
                    encType = typeof(SsidItem.AuthWpa3PskEnc);
                    enc = this.ssidItemTarget.wpa3_psk_enc;
                    psk = true;
                    break;
                case SsidItem.Auth.WPA_EAP:
                    encType = typeof(SsidItem.AuthWpaEapEnc);
                    enc = this.ssidItemTarget.wpa_eap_enc;
                    keyRenew = true;
                    eap = true;
                    break;
                case SsidItem.Auth.WPA2_EAP:
                    encType = typeof(SsidItem.AuthWpa2EapEnc);
                    enc = this.ssidItemTarget.wpa2_eap_enc;
                    keyRenew = true;
                    eap = true;
                    break;
                case SsidItem.Auth.WPA_MIX_EAP:
                    encType = typeof(SsidItem.AuthWpaMixEapEnc);
                    enc = this.ssidItemTarget.wpa_mix_eap_enc;
                    keyRenew = true;
                    eap = true;
                    break;
                case SsidItem.Auth.WPA2_3_MIX_EAP:
                    encType = typeof(SsidItem.AuthWpa2_3MixEapEnc);
                    enc = this.ssidItemTarget.wpa2_3_mix_eap_enc;
                    keyRenew = true;
                    break;
                case SsidItem.Auth.WPA3_EAP:
                    encType = typeof(SsidItem.AuthWpa3EapEnc);
                    enc = this.ssidItemTarget.wpa3_eap_enc;
                    keyRenew = true;
                    break;
                case SsidItem.Auth.WPA3_BOTH:
                    encType = typeof(SsidItem.AuthWpa3Eap192Enc);
                    enc = this.ssidItemTarget.wpa3_eap192_enc;
                    keyRenew = true;
                    break;
                case SsidItem.Auth.TRN_OFF:
                    encType = typeof(SsidItem.AuthTrnOffEnc);
                    enc = this.ssidItemTarget.trn_off_enc;
                    break;
                case SsidItem.Auth.TRN_ON:
                    encType = typeof(SsidItem.AuthTrnOnEnc);
                    enc = this.ssidItemTarget.trn_on_enc;
                    break;
                case SsidItem.Auth.ENHANCED_OPEN:
                    encType = typeof(SsidItem.AuthEnhancedOpenEnc);
                    enc = this.ssidItemTarget.enhanced_open_enc;
                    break;
                default:
                    encType = typeof(SsidItem.AuthNoneEnc);
                    enc = this.ssidItemTarget.none_enc;
                    break;
            }

            // 暗号化: every value of the auth's encryption enum, shown by name. As on the
            // setting list, WPA mixed PSK offers more than TKIP only when every AP supports AES
            // there, and WPA mixed EAP offers only TKIP when a GW model is selected.
            bool tkipOnly = false;
            if (auth == SsidItem.Auth.WPA_MIX_PSK)
            {
                tkipOnly = this.apList.Find(x => !x.IsWPAMixPskAESSupport) != null;
            }
            else if (auth == SsidItem.Auth.WPA_MIX_EAP)
            {
                tkipOnly = this.apList.Find(x => x.Model == ApBase.ApModel.GW03_LX || x.Model == ApBase.ApModel.GW02_Mesh_LX || x.Model == ApBase.ApModel.GW04_LX) != null;
            }
            this.comboBoxEnc.DataSource = null;
            DataTable encTable = new DataTable();
            encTable.Columns.Add("id", typeof(Enum));
            encTable.Columns.Add("text", typeof(string));
            foreach (Enum value in Enum.GetValues(encType))
            {
                if (tkipOnly && (value.ToString() != "Enc_TKIP"))
                {
                    continue;
                }
                DataRow row = encTable.NewRow();
                row["id"] = value;
                row["text"] = value.ToString();
                encTable.Rows.Add(row);
            }
            encTable.AcceptChanges();
            this.comboBoxEnc.DataSource = encTable;
            this.comboBoxEnc.DisplayMember = "text";
            this.comboBoxEnc.ValueMember = "id";
            this.comboBoxEnc.SelectedValue = enc;
            if ((this.comboBoxEnc.SelectedIndex < 0) && (this.comboBoxEnc.Items.Count > 0))
            {
                this.comboBoxEnc.SelectedIndex = 0;
            }
            this.enableEncryption(auth);

            // WEPキーの長さ / キータイプ: the length list raises setKeyType64, which binds the
            // matching key type list; the stored type is then selected in it.
            this.comboBoxKeyLength.DataSource = null;
            DataTable lengthTable = new DataTable();
            lengthTable.Columns.Add("id", typeof(Enum));
            lengthTable.Columns.Add("text", typeof(string));
            foreach (SsidItem.WEPKeyLength length in new SsidItem.WEPKeyLength[] { SsidItem.WEPKeyLength._64BIT, SsidItem.WEPKeyLength._128BIT })
            {
                DataRow row = lengthTable.NewRow();
                row["id"] = length;
                row["text"] = SsidItem.getKeyLenTypeText(length);
                lengthTable.Rows.Add(row);
            }
            lengthTable.AcceptChanges();
            this.comboBoxKeyLength.DataSource = lengthTable;
            this.comboBoxKeyLength.DisplayMember = "text";
            this.comboBoxKeyLength.ValueMember = "id";
            this.comboBoxKeyLength.SelectedValue = this.ssidItemTarget.key_length;
            this.setKeyType64(this.ssidItemTarget.key_length == SsidItem.WEPKeyLength._64BIT);
            if (this.ssidItemTarget.key_length == SsidItem.WEPKeyLength._64BIT)
            {
                this.comboBoxKeyType.SelectedValue = this.ssidItemTarget.key_type64;
            }
            else
            {
                this.comboBoxKeyType.SelectedValue = this.ssidItemTarget.key_type128;
            }
            this.enableWepKeyLength(keyLength);
            this.enableWepKeyType(wep);
            // The WEP key box follows the encryption handler, which unlocks it only for WEP auth
            // with WEP encryption; it is run here because the selection may not have changed.
            this.SetWepKeyEnabled(false);
            this.comboBoxEnc_SelectedValueChanged(this, null);

            // Pre-shared キー: every PSK mode also uses the key renewal interval.
            this.setPSKTypeComboBox(auth);
            this.enablePSK(psk);
            this.enableKeyRenewInterval(psk || keyRenew);

            // 追加認証: keeps the chosen entry when the new list still has it.
            if (this.comboBoxAdditional.DataSource != null)
            {
                object additional = this.comboBoxAdditional.SelectedValue;
                if (eap)
                {
                    this.setAdditionalAuthEap();
                }
                else
                {
                    this.setAdditionalAuth();
                }
                if (additional != null)
                {
                    this.comboBoxAdditional.SelectedValue = additional;
                }
                if ((this.comboBoxAdditional.SelectedIndex < 0) && (this.comboBoxAdditional.Items.Count > 0))
                {
                    this.comboBoxAdditional.SelectedIndex = 0;
                }
            }
        }
    }
}
