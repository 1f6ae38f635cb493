using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// LAN側IPアドレス DHCPサーバー設定の確認画面
    /// </summary>
    public class FormLanDhcpSettingConfirm : FormSettingConfirm
    {
        private ApItem apItem;

        /// <summary>
        /// apItem.LanDhcp の値を一覧にします。無効のときはアドレスとリース時間を表示しません。
        /// </summary>
        /// <param name="apDeviceList">設定対象AP</param>
        /// <param name="apItem">設定値 (LanDhcp)</param>
        public FormLanDhcpSettingConfirm(ApDevice[] apDeviceList, ApItem apItem)
            : base(apDeviceList, "LAN側IPアドレス DHCPサーバー設定確認")
        {
            this.apItem = apItem;
            ApItem.LanDhcpProperty dhcp = apItem.LanDhcp;
            addValue("DHCPサーバー", ApItem.GetEnabledText(dhcp.Enabled));
            if (dhcp.Enabled == ApItem.FunctionEnabled.Enabled)
            {
                addValue("DHCP開始IPアドレス", dhcp.DHCPStartAddress);
                addValue("DHCP終了IPアドレス", dhcp.DHCPEndAddress);
                addValue("DHCPリース時間", dhcp.DHCPLeaseTime.ToString() + "時間");
            }
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting form = new FormApSetting(SettingType.LanDhcpSetting, apDeviceList);
            form.InitApItem(apItem);
            return form;
        }
    }
}
