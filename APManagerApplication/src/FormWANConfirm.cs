/*
 * Turns the Router.Wan block of a prepared ApItem into confirmation rows, then passes that whole
 * ApItem to a RouterWan FormApSetting through InitApItem. The access type decides which rows
 * appear. Static IP, DHCP and PPPoE share the MTU, DNS, MAC copy and feature rows; static IP adds
 * addressing and PPPoE adds credentials. MAP-E and 6rd show tunnel parameters whose labels depend
 * on the type. Whatever the type, the list ends with the DNS rebinding row.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// WAN設定の確認。FormWAN が作った ApItem の Router.Wan を、選択されたすべてのAPへ送る
    /// </summary>
    public class FormWANConfirm : FormSettingConfirm
    {
        /// <summary>
        /// Stored whole because CreateApSetting passes the full ApItem to InitApItem, not only its
        /// WAN block.
        /// </summary>
        private ApItem apItem;

        /// <summary>
        /// Only the fields the chosen access type uses are listed, as FormWAN fills only those.
        /// </summary>
        public FormWANConfirm(ApDevice[] apDeviceList, ApItem apItem)
            : base(apDeviceList, "WAN設定確認")
        {
            this.apItem = apItem;

            RouterParameter.WANSetting wan = apItem.Router.Wan;
            RouterParameter.WANSetting.AccessType type = wan.AccType;
            addValue("WANアクセスタイプ", RouterParameter.WANSetting.GetAccessTypeString(type));
            // DHCP enters this branch but matches neither inner case, so it shows only the shared
            // rows starting at MTU.
            if (type == RouterParameter.WANSetting.AccessType.STATICIP
                || type == RouterParameter.WANSetting.AccessType.DHCP
                || type == RouterParameter.WANSetting.AccessType.PPPoE)
            {
                if (type == RouterParameter.WANSetting.AccessType.STATICIP)
                {
                    addValue("IPアドレス", wan.StaticIpAddress);
                    addValue("サブネットマスク", wan.SubnetMask);
                    addValue("デフォルトゲートウェイ", wan.DefaultGateway);
                }
                else if (type == RouterParameter.WANSetting.AccessType.PPPoE)
                {
                    addValue("ユーザー名", wan.PPPoEUserName);
                    // The password is passed through mask before it is shown, as the update
                    // password is in the tunnel branch.
                    addValue("パスワード", mask(wan.PPPoEPassword));
                }
                addValue("MTUサイズ", wan.MTUSize.ToString());
                // Only Manual lists the two server addresses; any other DnsServerGet value is
                // shown as automatic, with no addresses.
                if (wan.DnsServerGet == RouterParameter.WANSetting.DNSServerAddressGet.Manual)
                {
                    addValue("DNSサーバーアドレス", "手動");
                    addValue("DNS1", wan.DNSServer1);
                    addValue("DNS2", wan.DNSServer2);
                }
                else
                {
                    addValue("DNSサーバーアドレス", "自動取得");
                }
                addValue("MACアドレスコピー", wan.MacAddressCopy);
                addValue("UPnP", ApItem.GetEnabledText(wan.UPNPEnable));
                addValue("WAN側からのpingに対する応答", ApItem.GetEnabledText(wan.PingResponseFromWanEnable));
                addValue("IPv6 パススルー", ApItem.GetEnabledText(wan.IPv6PassEnable));
                addValue("HW NAT", ApItem.GetEnabledText(wan.HWNATEnable));
            }
            else if (type == RouterParameter.WANSetting.AccessType.IPV6_MAPE
                || type == RouterParameter.WANSetting.AccessType.IPV6_6RD)
            {
                // Labels come from GetIPv6ParamString, which takes the access type as well as the
                // parameter, so the same field can be labelled differently for MAP-E and 6rd.
                addValue(RouterParameter.WANSetting.GetIPv6ParamString(type, RouterParameter.WANSetting.IPv6Param.IPv6TunnelBRAddress), wan.IPv6TunnelBRAddress);
                addValue(RouterParameter.WANSetting.GetIPv6ParamString(type, RouterParameter.WANSetting.IPv6Param.InterfaceID), wan.InterfaceID);
                addValue(RouterParameter.WANSetting.GetIPv6ParamString(type, RouterParameter.WANSetting.IPv6Param.AssignedIPv4Address), wan.AssignedIPv4Address);
                addValue(RouterParameter.WANSetting.GetIPv6ParamString(type, RouterParameter.WANSetting.IPv6Param.UpdateUserID), wan.UpdateUserID);
                addValue(RouterParameter.WANSetting.GetIPv6ParamString(type, RouterParameter.WANSetting.IPv6Param.UpdatePassword), mask(wan.UpdatePassword));
                // The tunnel types list only UPnP and ping response from the feature flags; MTU,
                // DNS, IPv6 pass-through and HW NAT are not shown for them.
                addValue("UPnP", ApItem.GetEnabledText(wan.UPNPEnable));
                addValue("WAN側からのpingに対する応答", ApItem.GetEnabledText(wan.PingResponseFromWanEnable));
            }
            // 自動 (IPv4/IPv6) を含む全タイプで送られる
            addValue("DNS リバインディングプロテクション", ApItem.GetEnabledText(wan.DNSRebindingProtection));
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting formApSetting = new FormApSetting(SettingType.RouterWan, apDeviceList);
            formApSetting.InitApItem(apItem);
            return formApSetting;
        }
    }
}
