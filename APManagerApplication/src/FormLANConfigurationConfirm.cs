using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// LAN設定の確認。FormLANConfiguration が作った ApItem の Router.Lan を、選択されたすべてのAPへ送る
    /// </summary>
    public class FormLANConfigurationConfirm : FormSettingConfirm
    {
        private ApItem apItem;

        /// <summary>
        /// Lists the values FormLANConfiguration filled in Router.Lan.
        /// </summary>
        public FormLANConfigurationConfirm(ApDevice[] apDeviceList, ApItem apItem)
            : base(apDeviceList, "LAN設定確認")
        {
            this.apItem = apItem;

            RouterParameter.LanSetting lan = apItem.Router.Lan;
            addValue("IPアドレス", lan.IPAddress);
            addValue("サブネットマスク", lan.SubnetMask);
            addValue("DHCP 開始IPアドレス", lan.DHCPStartAddress);
            addValue("DHCP 終了IPアドレス", lan.DHCPEndAddress);
            addValue("DHCPリース時間", lan.DHCPLeaseTime.ToString() + "時間");
            // FormLANConfiguration の選択肢と同じ文言
            string macFilter = "無効";
            if (lan.MacFilter == RouterParameter.LanSetting.MacFilterApply.MAC_allow)
            {
                macFilter = "登録されたMACアドレスのアクセスを許可、他は拒否";
            }
            else if (lan.MacFilter == RouterParameter.LanSetting.MacFilterApply.MAC_allow_deny)
            {
                macFilter = "登録されたMACアドレスのアクセスを拒否、他は許可";
            }
            addValue("MACアドレスフィルタ（有線）", macFilter);
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting formApSetting = new FormApSetting(SettingType.RouterLan, apDeviceList);
            formApSetting.InitApItem(apItem);
            return formApSetting;
        }
    }
}
