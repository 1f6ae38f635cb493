/*
 * Shows the radio settings of one band as confirmation rows and hands apDeviceSetup to an
 * ApSetting FormApSetting for that band. The settings are read from the matching WirelessProps of
 * apDeviceSetup. The band selects both the properties object and the band-specific mode and
 * channel getters. The remaining rows use fields every band has: WirelessEnabled, AutoChannel,
 * BandWidth and Bss.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 無線設定の確認画面。1つの周波数帯の設定内容と対象APを表示し、OKで設定を実行する
    /// </summary>
    public class FormWiFiSettingConfirm : FormSettingConfirm
    {
        private ApDevice apDeviceSetup;
        private SsidItem.Frequency freq;

        /// <summary>
        /// apDeviceSetup holds only the band given by freq (band2_4GHz, band5GHz or band6GHz);
        /// the other bands of it are not read.
        /// </summary>
        public FormWiFiSettingConfirm(ApDevice[] apDeviceList, ApDevice apDeviceSetup, SsidItem.Frequency freq)
            : base(apDeviceList, "無線設定確認")
        {
            this.apDeviceSetup = apDeviceSetup;
            this.freq = freq;

            ApItem.WirelessProperties props;
            string modeText;
            string channelText;
            // Each band has its own mode and channel fields, so the band decides which getters
            // run. Any freq that is neither band5GHz nor band6GHz is read as 2.4 GHz.
            if (freq == SsidItem.Frequency.band5GHz)
            {
                props = apDeviceSetup.WirelessProps5;
                modeText = ApItem.GetWirelessModeText(props.Mode5);
                // With AutoChannel enabled the row shows the automatic channel setting, otherwise
                // the manual channel. The オートチャンネル row tells which of the two applies.
                channelText = (props.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                    ? ApItem.WirelessProperties.GetChannelAuto5Text(props.ChannelAuto5)
                    : ApItem.WirelessProperties.GetChannelManual5Text(props.ChannelManual5);
            }
            else if (freq == SsidItem.Frequency.band6GHz)
            {
                props = apDeviceSetup.WirelessProps6;
                modeText = ApItem.GetWirelessModeText(props.Mode6);
                channelText = (props.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                    ? ApItem.WirelessProperties.GetChannelAuto6Text(props.ChannelAuto6)
                    : ApItem.WirelessProperties.GetChannelManual6Text(props.ChannelManual6);
            }
            else
            {
                props = apDeviceSetup.WirelessProps2;
                modeText = ApItem.GetWirelessModeText(props.Mode2);
                channelText = (props.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                    ? ApItem.WirelessProperties.GetChannelAuto2Text(props.ChannelAuto2)
                    : ApItem.WirelessProperties.GetChannelManual2Text(props.ChannelManual2);
            }
            addValue("周波数", SsidItem.getFrequencyText(freq));
            addValue("無線", ApItem.GetEnabledText(props.WirelessEnabled));
            addValue("無線通信モード", modeText);
            addValue("オートチャンネル", ApItem.GetEnabledText(props.AutoChannel));
            addValue("チャンネル", channelText);
            // The bandwidth text is built from both BandWidth and freq rather than from BandWidth
            // alone.
            addValue("チャンネル帯域幅", ApItem.WirelessProperties.GetChannelBandWitdhText(props.BandWidth, freq));
            addValue("BSS BasicRateSet", ApItem.WirelessProperties.GetBssText(props.Bss));
        }

        /// <summary>
        /// As in the constructor, any band other than 5 GHz or 6 GHz maps to the 2.4 GHz setting
        /// type. The whole apDeviceSetup is passed, not only the props shown.
        /// </summary>
        protected override FormApSetting CreateApSetting()
        {
            SettingType type = SettingType.ApSetting2_4G;
            if (this.freq == SsidItem.Frequency.band5GHz)
            {
                type = SettingType.ApSetting5G;
            }
            else if (this.freq == SsidItem.Frequency.band6GHz)
            {
                type = SettingType.ApSetting6G;
            }
            FormApSetting form = new FormApSetting(type, this.apDeviceList);
            form.InitApDevice(this.apDeviceSetup);
            return form;
        }
    }
}
