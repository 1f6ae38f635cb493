/*
 * Shows the WDS settings for one band as confirmation rows and maps that band to a WDS SettingType
 * for FormApSetting. The layout depends on whether every selected AP supports MLO. With MLO
 * support it shows the action mode, interface selection on the MLO band, MAC lists for each
 * enabled mode, and authentication. Otherwise it shows the local MAC address and numbered WDS peer
 * addresses. Both layouts then show the VLAN and encryption rows, and the pre-shared key when one
 * is stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// WDS設定の確認画面。WDSの設定内容と対象APを表示し、OKで設定を実行する
    /// </summary>
    public class FormWDSConfirm : FormSettingConfirm
    {
        /// <summary>
        /// Both the parameter object and the band are kept for CreateApSetting, which passes them
        /// together to InitWDS.
        /// </summary>
        private WDSParameter wdsParameter;
        private SsidItem.Frequency freq;

        /// <summary>
        /// freq is the band FormWDS edits (Frequency2_4G, Frequency5G, Frequency6G or
        /// FrequencyMLO). The action mode rows are shown only when every AP supports MLO, which is
        /// when FormWDS uses the Wi-Fi 7 controls that fill Mode.
        /// </summary>
        public FormWDSConfirm(ApDevice[] apDeviceList, WDSParameter wdsParameter, SsidItem.Frequency freq)
            : base(apDeviceList, "WDS設定確認")
        {
            this.wdsParameter = wdsParameter;
            this.freq = freq;
            // Find returns null when no AP lacks MLO support, so an empty apDeviceList also counts
            // as supported.
            bool isMLOSupport = new List<ApDevice>(apDeviceList).Find(x => x.IsMLOSupport == false) == null;

            this.addValue("周波数", SsidItem.getFrequencyText(freq));
            this.addValue("WDS機能", WDSParameter.ToString(wdsParameter.Functionality));
            if (isMLOSupport)
            {
                // Mode is treated as bit flags. Both flags set gives "AP STA"; neither flag set
                // gives an empty action mode row.
                bool ap = (wdsParameter.Mode & WDSParameter.WDS_ACTION_MODE_AP) == WDSParameter.WDS_ACTION_MODE_AP;
                bool sta = (wdsParameter.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA;
                this.addValue("動作モード", (ap && sta) ? "AP STA" : (ap ? "AP" : (sta ? "STA" : "")));
                if (freq == SsidItem.Frequency.FrequencyMLO)
                {
                    this.addValue("インターフェース選択", WDSParameter.ToString(wdsParameter.Interface));
                }
                if (ap)
                {
                    foreach (KeyValuePair<int, string> pair in wdsParameter.MACAddressMap)
                    {
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            // On the MLO band each map key is looked up in MLOFreqMap to name the
                            // row, so every key must be present there or the lookup throws. Other
                            // bands number the row instead; for example, key 2 gives "#2".
                            string key = (freq == SsidItem.Frequency.FrequencyMLO) ? WDSParameter.MLOFreqMap[pair.Key] : "#" + pair.Key.ToString();
                            this.addValue("AP 接続許可MACアドレス " + key, pair.Value);
                        }
                    }
                }
                if (sta)
                {
                    foreach (KeyValuePair<int, string> pair in wdsParameter.StaMACAddressMap)
                    {
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            // On single bands STA rows carry no suffix at all; only the MLO band
                            // appends a space and the band name.
                            string key = (freq == SsidItem.Frequency.FrequencyMLO) ? " " + WDSParameter.MLOFreqMap[pair.Key] : "";
                            this.addValue("STA 接続先MACアドレス" + key, pair.Value);
                        }
                    }
                }
            }
            else
            {
                // Without MLO support the action mode is not consulted: every non-empty
                // MACAddressMap entry is listed as a numbered WDS peer, and no STA list is shown.
                this.addValue("ローカルMACアドレス", wdsParameter.LocalMACAddress);
                foreach (KeyValuePair<int, string> pair in wdsParameter.MACAddressMap)
                {
                    if (!string.IsNullOrEmpty(pair.Value))
                    {
                        this.addValue("WDS #" + pair.Key.ToString() + " MACアドレス", pair.Value);
                    }
                }
            }
            this.addValue("VLANモード", WDSParameter.ToString(wdsParameter.VLAN));
            // The controls read the VLAN ID only in their tagged mode (Tag in UserControlWDS,
            // Tagged in the Wi-Fi 7 controls).
            if (wdsParameter.VLAN == WDSParameter.VLANMode.Tag || wdsParameter.VLAN == WDSParameter.VLANMode.Tagged)
            {
                this.addValue("VLAN ID", wdsParameter.VLANID.ToString());
            }
            if (isMLOSupport)
            {
                // Authentication is listed only in the MLO layout; encryption below is listed in
                // both.
                this.addValue("認証方式", WDSParameter.ToString(wdsParameter.Auth));
            }
            this.addValue("暗号化", WDSParameter.ToString(wdsParameter.Enc));
            // The controls store a key only when the encryption uses one.
            if (!string.IsNullOrEmpty(wdsParameter.PresharedKey))
            {
                this.addValue("Pre-sharedキー", wdsParameter.PresharedKey);
            }
        }

        /// <summary>
        /// Any freq other than 5 GHz, 6 GHz or MLO, including the 2.4 GHz value, falls back to
        /// WDS2_4G.
        /// </summary>
        protected override FormApSetting CreateApSetting()
        {
            SettingType type = SettingType.WDS2_4G;
            if (this.freq == SsidItem.Frequency.Frequency5G)
            {
                type = SettingType.WDS5G;
            }
            else if (this.freq == SsidItem.Frequency.Frequency6G)
            {
                type = SettingType.WDS6G;
            }
            else if (this.freq == SsidItem.Frequency.FrequencyMLO)
            {
                type = SettingType.WDSMLO;
            }
            FormApSetting form = new FormApSetting(type, this.apDeviceList);
            form.InitWDS(this.wdsParameter, this.freq);
            return form;
        }
    }
}
