/*
 * Shows and edits one radio band's detailed wireless settings for an access point: transmit power,
 * airtime fairness, multicast/unicast conversion, antenna switching, fast roaming and 802.11k/v/r.
 * The constructor fills each drop-down from the option lists on WirelessDetailParameter, so a
 * combo's SelectedIndex is a position in the same list. Reload picks the band's parameter object
 * from the device, builds the per-SSID shared-rate entries and selects the matching items.
 * SetFairnessFixedAuto decides which fairness combo is shown and which one Get reads. Get turns
 * the current selections back into a new parameter object, so Reload must have filled the combos
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    public partial class UserControlWirelessDetail : UserControl
    {
        /// <summary>
        /// Band from the last Reload. The three buttons check device support for it, and it is
        /// passed on to the fast roaming dialog.
        /// </summary>
        private SsidItem.Frequency freq;
        /// <summary>
        /// The device's stored parameters for the band. The fast roaming handler compares the combo
        /// against this object's FastRoaming to detect a switch from Disabled to Enabled.
        /// </summary>
        private WirelessDetailParameter detail;
        /// <summary>
        /// One entry per SSID on the band, holding its name, interface number and shared rate. The
        /// list itself is handed to the fairness dialog, and Get reads each entry's Index and Rate
        /// back when fairness is Manual.
        /// </summary>
        private List<FormWirelessFairness.FairnessRateItem> items;
        private ApDevice apDevice;
        /// <summary>
        /// Set only by SetFairnessFixedAuto. When true, Get reads cbFairnessAuto instead of
        /// cbFairness.
        /// </summary>
        private bool fixedAuto;

        public UserControlWirelessDetail()
        {
            InitializeComponent();

            // Items are added in list order, so combo index i stands for list element i. Reload
            // relies on this through Array.IndexOf and Get through list indexing.
            foreach (WirelessDetailParameter.AirtimeFairness type in WirelessDetailParameter.AirtimeFairnessList)
            {
                cbFairness.Items.Add(WirelessDetailParameter.ToString(type));
            }
            foreach (WirelessDetailParameter.SwitchAntenna type in WirelessDetailParameter.SwitchAnthennaList)
            {
                cbAnthenna.Items.Add(WirelessDetailParameter.ToString(type));
            }
            foreach (ApItem.FunctionEnabled enabled in WirelessDetailParameter.FunctionEnabledList)
            {
                cbMultiUni.Items.Add(WirelessDetailParameter.ToString(enabled));
            }
            foreach (WirelessDetailParameter.TxPower power in WirelessDetailParameter.TxPowerList)
            {
                cbTxPower.Items.Add(WirelessDetailParameter.ToString(power));
            }
            // One loop fills all four enable/disable combos, so they share the same item order as
            // FunctionEnabledList.
            foreach (ApItem.FunctionEnabled enabled in WirelessDetailParameter.FunctionEnabledList)
            {
                cbFastRoaming.Items.Add(WirelessDetailParameter.ToString(enabled));
                cb80211k.Items.Add(WirelessDetailParameter.ToString(enabled));
                cb80211v.Items.Add(WirelessDetailParameter.ToString(enabled));
                cb80211r.Items.Add(WirelessDetailParameter.ToString(enabled));
            }
            foreach (WirelessDetailParameter.AirtimeFairnessFixedAuto type in WirelessDetailParameter.AirtimeFairnessFixedAutoList)
            {
                cbFairnessAuto.Items.Add(WirelessDetailParameter.ToString(type));
            }
        }

        /// <summary>
        /// Only toggles visibility, not selections. cbFairness and cbFairnessAuto sit at the same
        /// location, so exactly one of them is seen at a time, and the shared-rate button is shown
        /// only with the manual combo.
        /// </summary>
        public void SetFairnessFixedAuto( bool fixedAuto )
        {
            //-------------------------------------------------------
            //  平等機能変更表示 --> フェアネス変更
            //-------------------------------------------------------
            this.fixedAuto = fixedAuto;
            cbFairness.Visible = (fixedAuto==false)? true : false;
            btFairness.Visible = (fixedAuto == false) ? true : false;
            cbFairnessAuto.Visible = (fixedAuto == true) ? true : false;
        }

        /// <summary>
        /// Copies the device's stored settings for one band into the controls and sets which
        /// controls the device supports.
        /// </summary>
        public void Reload(SsidItem.Frequency freq, ApDevice ap)
        {
            // freq and apDevice are stored before the band check. For any other band the method
            // returns early, leaving the previous detail, items and selections in place.
            this.freq = freq;
            this.apDevice = ap;
            if (freq == SsidItem.Frequency.Freq2_4GHz)
            {
                this.detail = ap.WirelessDetail2;
            }
            else if (freq == SsidItem.Frequency.Freq5GHz)
            {
                this.detail = ap.WirelessDetail5;
            }
            else if (freq == SsidItem.Frequency.Freq6GHz)
            {
                this.detail = ap.WirelessDetail6;
            }
            else
            {
                return;
            }

            items = new List<FormWirelessFairness.FairnessRateItem>();
            // FindAll keeps the SSID list order. Each entry's rate is looked up in detail by the
            // SSID's interface number.
            List<SsidItem> list = ap.SsidList.FindAll(x => x.freq == freq);
            foreach (SsidItem ssid in list)
            {
                int rate = detail.GetSharedRate(ssid.ifNumber);
                items.Add(new FormWirelessFairness.FairnessRateItem(ssid.Ssid, ssid.ifNumber, rate));
            }

            // Array.IndexOf gives the value's position in the list the combo was filled from. For
            // example, a value stored as the second list element selects item 1. Setting the index
            // raises SelectedIndexChanged for cbFairness and cbFastRoaming, which updates the rate
            // button and the 802.11k/v/r panel.
            cbFairness.SelectedIndex = Array.IndexOf<WirelessDetailParameter.AirtimeFairness>(WirelessDetailParameter.AirtimeFairnessList, detail.AirtimeFairnessType);
            cbAnthenna.SelectedIndex = Array.IndexOf<WirelessDetailParameter.SwitchAntenna>(WirelessDetailParameter.SwitchAnthennaList, detail.SwitchAnthennaType);
            cbMultiUni.SelectedIndex = Array.IndexOf<ApItem.FunctionEnabled>(WirelessDetailParameter.FunctionEnabledList, detail.MultiUnicastConversion);
            cbTxPower.SelectedIndex = Array.IndexOf<WirelessDetailParameter.TxPower>(WirelessDetailParameter.TxPowerList, detail.TxPowerLevel);
            // detail already holds this band's object here, so the handler sees the stored
            // FastRoaming equal to the selection and skips its k/v/r reset. The k/v/r combos are
            // set just below in any case, so the stored values are what end up shown.
            cbFastRoaming.SelectedIndex = Array.IndexOf<ApItem.FunctionEnabled>(WirelessDetailParameter.FunctionEnabledList, detail.FastRoaming);
            cb80211k.SelectedIndex = Array.IndexOf<ApItem.FunctionEnabled>(WirelessDetailParameter.FunctionEnabledList, detail.Enable80211k);
            // When the device forbids disabling 802.11v, the combo shows Enabled whatever is
            // stored. It is also greyed out below, so Get returns Enabled for it.
            cb80211v.SelectedIndex = Array.IndexOf<ApItem.FunctionEnabled>(WirelessDetailParameter.FunctionEnabledList, ap.Is80211vProhibitedToDisable ? ApItem.FunctionEnabled.Enabled : detail.Enable80211v);
            cb80211r.SelectedIndex = Array.IndexOf<ApItem.FunctionEnabled>(WirelessDetailParameter.FunctionEnabledList, detail.Enable80211r);
            cbFairnessAuto.SelectedIndex = Array.IndexOf<WirelessDetailParameter.AirtimeFairnessFixedAuto>(WirelessDetailParameter.AirtimeFairnessFixedAutoList, detail.AirtimeFairnesFixedAutoType);

            //-------------------------------------------------------
            //  コンボボックスのenable
            //-------------------------------------------------------
            // フェアネス
            this.cbFairness.Enabled = ((ap.IsAirtimeFairnessSupport) ? (true) : (false));
            // マルチキャスト
            this.cbMultiUni.Enabled = ((ap.IsMultiUnicastConversionSupport) ? (true) : (false));
            // アンテナ
            this.cbAnthenna.Enabled = ((ap.IsAnthennaSupport) ? (true) : (false));
            // 高速ローミング
            this.cbFastRoaming.Enabled = ((ap.IsFastRoamingSupport)         ? (true) : (false));
            // Unlike the other combos, this one is tied to the prohibition flag rather than a
            // support flag.
            this.cb80211v.Enabled = (!ap.Is80211vProhibitedToDisable);
            this.btConDisconHistory.Enabled = ((ap.IsFastRoamingSupport)    ? (true) : (false));
            this.btNeighborAP.Enabled = ((ap.IsFastRoamingSupport) ? (true) : (false));

            // 高速ローミング：802.11k / 802.11v / 802.11r
            this.lb80211k.Visible = ((ap.Is80211kSupport) ? (true) : (false));
            this.cb80211k.Visible = ((ap.Is80211kSupport) ? (true) : (false));
            this.lb80211v.Visible = ((ap.Is80211vSupport) ? (true) : (false));
            this.cb80211v.Visible = ((ap.Is80211vSupport) ? (true) : (false));
            this.lb80211r.Visible = ((ap.Is80211rSupport) ? (true) : (false));
            this.cb80211r.Visible = ((ap.Is80211rSupport) ? (true) : (false));
         }

        /// <summary>
        /// The shared-rate dialog only makes sense for the Manual fairness mode, so the button is
        /// enabled only then.
        /// </summary>
        private void cbFairness_SelectedIndexChanged(object sender, EventArgs e)
        {
            btFairness.Enabled = (WirelessDetailParameter.AirtimeFairnessList[cbFairness.SelectedIndex] == WirelessDetailParameter.AirtimeFairness.Manual);
        }

        private void cbFastRoaming_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The 802.11k/v/r panel appears only while fast roaming is selected as Enabled.
            panel80211kvr.Visible = (WirelessDetailParameter.FunctionEnabledList[cbFastRoaming.SelectedIndex] == ApItem.FunctionEnabled.Enabled);

            //-------------------------------------------------------
            //  高速ローミングを無効 --> 有効にしたとき、k,v,rを同様な設定にする
            //-------------------------------------------------------
            if (detail.FastRoaming        == ApItem.FunctionEnabled.Disabled &&
                WirelessDetailParameter.FunctionEnabledList[cbFastRoaming.SelectedIndex] == ApItem.FunctionEnabled.Enabled)
            {
                // The test uses the value stored at the last Reload, not the combo's previous
                // selection. So every time the combo becomes Enabled for a band stored as
                // Disabled, all three of k/v/r are reset to Enabled.
                this.cb80211k.SelectedIndex = Array.IndexOf<ApItem.FunctionEnabled>(WirelessDetailParameter.FunctionEnabledList, ApItem.FunctionEnabled.Enabled);
                this.cb80211v.SelectedIndex = Array.IndexOf<ApItem.FunctionEnabled>(WirelessDetailParameter.FunctionEnabledList, ApItem.FunctionEnabled.Enabled);
                this.cb80211r.SelectedIndex = Array.IndexOf<ApItem.FunctionEnabled>(WirelessDetailParameter.FunctionEnabledList, ApItem.FunctionEnabled.Enabled);
            }
        }

        /// <summary>
        /// The band checks are the same as in the other two buttons. 2.4 GHz is never blocked.
        /// </summary>
        private void btFairness_Click(object sender, EventArgs e)
        {
            if( this.freq == SsidItem.Frequency.Freq5GHz )
            {
                if( this.apDevice.IsWireless5GHzSupport == false )
                {
                    //-------------------------------------------------------
                    //  エラー：5GHz対非対応
                    //-------------------------------------------------------
                    MessageBox.Show("無線 5GHzに対応していないAPです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (this.freq == SsidItem.Frequency.Freq6GHz)
            {
                if (this.apDevice.IsWireless6GHzSupport == false)
                {
                    //-------------------------------------------------------
                    //  エラー：6GHz対非対応
                    //-------------------------------------------------------
                    MessageBox.Show("無線 6GHzに対応していないAPです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The modal dialog receives the items list itself along with the device's emergency
            // state. It is disposed once it closes.
            FormWirelessFairness form = new FormWirelessFairness();
            form.Reload(items, this.apDevice.IsEmergency());
            form.ShowDialog();
            form.Dispose();
        }

        private void btConDisconHistory_Click(object sender, EventArgs e)
        {
            if (this.freq == SsidItem.Frequency.Freq5GHz)
            {
                if (this.apDevice.IsWireless5GHzSupport == false)
                {
                    //-------------------------------------------------------
                    //  エラー：5GHz対非対応
                    //-------------------------------------------------------
                    MessageBox.Show("無線 5GHzに対応していないAPです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (this.freq == SsidItem.Frequency.Freq6GHz)
            {
                if (this.apDevice.IsWireless6GHzSupport == false)
                {
                    //-------------------------------------------------------
                    //  エラー：6GHz対非対応
                    //-------------------------------------------------------
                    MessageBox.Show("無線 6GHzに対応していないAPです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Opens the fast roaming dialog on the connect/disconnect history view for this band
            // and device.
            FormFastRoamingInfo form = new FormFastRoamingInfo(this.freq, FormFastRoamingInfo.ViewType.ConnectDisconnectHistory, this.apDevice);
            form.ShowDialog();
            form.Dispose();
        }

        private void btNeighborAP_Click(object sender, EventArgs e)
        {
            if (this.freq == SsidItem.Frequency.Freq5GHz)
            {
                if (this.apDevice.IsWireless5GHzSupport == false)
                {
                    //-------------------------------------------------------
                    //  エラー：5GHz対非対応
                    //-------------------------------------------------------
                    MessageBox.Show("無線 5GHzに対応していないAPです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (this.freq == SsidItem.Frequency.Freq6GHz)
            {
                if (this.apDevice.IsWireless6GHzSupport == false)
                {
                    //-------------------------------------------------------
                    //  エラー：6GHz対非対応
                    //-------------------------------------------------------
                    MessageBox.Show("無線 6GHzに対応していないAPです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Same dialog as the history button, opened on the neighbour AP view.
            FormFastRoamingInfo form = new FormFastRoamingInfo(this.freq, FormFastRoamingInfo.ViewType.NeighborAP, this.apDevice);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Builds a fresh WirelessDetailParameter from the selections. The local variable hides the
        /// field, so the device's stored object is not modified here.
        /// </summary>
        public WirelessDetailParameter Get()
        {

            WirelessDetailParameter detail = new WirelessDetailParameter();
            // In fixed/auto mode the chosen option is mapped by ConvertAirtimeFairness to an
            // AirtimeFairness value. That value also decides the Manual check below.
            if( this.fixedAuto == true )
            {
                detail.AirtimeFairnessType      = WirelessDetailParameter.ConvertAirtimeFairness((WirelessDetailParameter.AirtimeFairnessFixedAuto)Enum.ToObject(typeof(WirelessDetailParameter.AirtimeFairnessFixedAuto),
                    WirelessDetailParameter.AirtimeFairnessFixedAutoList[cbFairnessAuto.SelectedIndex]));
            }
            else
            {
                detail.AirtimeFairnessType      = (WirelessDetailParameter.AirtimeFairness)Enum.ToObject(typeof(WirelessDetailParameter.AirtimeFairness),
                    WirelessDetailParameter.AirtimeFairnessList[cbFairness.SelectedIndex]);
            }
            detail.SwitchAnthennaType           = (WirelessDetailParameter.SwitchAntenna)Enum.ToObject(typeof(WirelessDetailParameter.SwitchAntenna),
                WirelessDetailParameter.SwitchAnthennaList[cbAnthenna.SelectedIndex]);
            detail.MultiUnicastConversion       = (ApItem.FunctionEnabled)Enum.ToObject(typeof(ApItem.FunctionEnabled),
                WirelessDetailParameter.FunctionEnabledList[cbMultiUni.SelectedIndex]);
            detail.TxPowerLevel                 = (WirelessDetailParameter.TxPower)Enum.ToObject(typeof(WirelessDetailParameter.TxPower),
                WirelessDetailParameter.TxPowerList[cbTxPower.SelectedIndex]);
            detail.FastRoaming                  = (ApItem.FunctionEnabled)Enum.ToObject(typeof(ApItem.FunctionEnabled),
                WirelessDetailParameter.FunctionEnabledList[cbFastRoaming.SelectedIndex]);
            detail.Enable80211k                 = (ApItem.FunctionEnabled)Enum.ToObject(typeof(ApItem.FunctionEnabled),
                WirelessDetailParameter.FunctionEnabledList[cb80211k.SelectedIndex]);
            detail.Enable80211v                 = (ApItem.FunctionEnabled)Enum.ToObject(typeof(ApItem.FunctionEnabled),
                WirelessDetailParameter.FunctionEnabledList[cb80211v.SelectedIndex]);
            detail.Enable80211r                 = (ApItem.FunctionEnabled)Enum.ToObject(typeof(ApItem.FunctionEnabled),
                WirelessDetailParameter.FunctionEnabledList[cb80211r.SelectedIndex]);

            // Shared rates are copied only in Manual mode, from the entries built at Reload.
            // Otherwise the new object keeps whatever rates its constructor gives.
            if (detail.AirtimeFairnessType == WirelessDetailParameter.AirtimeFairness.Manual)
            {
                foreach (FormWirelessFairness.FairnessRateItem item in items)
                {
                    detail.SetSharedRate(item.Index, item.Rate);
                }
            }

            return detail;
        }
    }
}
