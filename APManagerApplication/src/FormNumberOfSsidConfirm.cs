using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 有効SSID数設定の確認画面。周波数帯と有効SSID数、対象APを表示し、OKで設定を実行する
    /// </summary>
    public class FormNumberOfSsidConfirm : FormSettingConfirm
    {
        private int numOfSsid;
        private SsidItem.Frequency freq;

        /// <summary>
        /// freq is band2_4GHz, band5GHz or band6GHz; any other band is sent as 2.4 GHz.
        /// </summary>
        public FormNumberOfSsidConfirm(ApDevice[] apDeviceList, int numOfSsid, SsidItem.Frequency freq)
            : base(apDeviceList, "有効SSID数設定確認")
        {
            this.numOfSsid = numOfSsid;
            this.freq = freq;
            addValue("周波数", SsidItem.getFrequencyText(freq));
            addValue("有効SSID数", numOfSsid.ToString());
        }

        protected override FormApSetting CreateApSetting()
        {
            SettingType type = SettingType.NumOfSsid2_4G;
            if (this.freq == SsidItem.Frequency.band5GHz)
            {
                type = SettingType.NumOfSsid5G;
            }
            else if (this.freq == SsidItem.Frequency.band6GHz)
            {
                type = SettingType.NumOfSsid6G;
            }
            FormApSetting form = new FormApSetting(type, this.apDeviceList);
            form.InitNumOfSsidSetting(this.numOfSsid, this.freq);
            return form;
        }
    }
}
