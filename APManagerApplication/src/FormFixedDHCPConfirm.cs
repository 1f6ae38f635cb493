using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 固定DHCP設定の確認。FormFixedDHCP が作った ApItem の Router.FixedDhcp を送る。
    /// 有効で登録が1件もないときは、APの固定DHCPリストをすべて削除する
    /// </summary>
    public class FormFixedDHCPConfirm : FormSettingConfirm
    {
        private ApItem apItem;
        private SettingType settingType = SettingType.RouterFixedDhcp;

        /// <summary>
        /// FormFixedDHCP fills the list only when fixed DHCP is enabled; an enabled, empty list
        /// means "delete all" (its limit text reads 1 to 20 entries).
        /// </summary>
        public FormFixedDHCPConfirm(ApDevice[] apDeviceList, ApItem apItem)
            : base(apDeviceList, "固定DHCP設定確認")
        {
            this.apItem = apItem;

            RouterParameter.FixedDhcpSetting fixedDhcp = apItem.Router.FixedDhcp;
            addValue("固定DHCP", ApItem.GetEnabledText(fixedDhcp.Enabled));
            if (fixedDhcp.Enabled == ApItem.FunctionEnabled.Enable)
            {
                // 有効で空のリストは、APの固定DHCPリストの全削除として送る
                if (fixedDhcp.IpInformationList.Count == 0)
                {
                    settingType = SettingType.RouterFixedDhcpDelete;
                    addValue("固定DHCPリスト", "すべてを削除");
                }
                int count = 0;
                foreach (RouterParameter.FixedDhcpSetting.IPInformation info in fixedDhcp.IpInformationList)
                {
                    count++;
                    addValue("固定DHCP設定" + count.ToString(), info.IPAddress + "  " + info.MacAddress + "  " + info.Comment);
                }
            }
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting formApSetting = new FormApSetting(settingType, apDeviceList);
            formApSetting.InitApItem(apItem);
            return formApSetting;
        }
    }
}
