using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using static APManagerApSytemex.ApItem;

namespace APManagerApSytemex
{
    /// <summary>
    /// ルーター機能の設定 (動作モード、WAN、LAN、固定DHCP、アクセス制限、DDNS、QoS、DMZ、ポートフォワーディング)
    /// </summary>
    /// <remarks>
    /// 列挙の別名 (Route = Router など) は画面ごとに綴りの違う同じ値。ApDictionary.xml には
    /// 元の名前だけを書くよう、保存される列挙の別名には [XmlIgnore] を付ける。
    /// </remarks>
    public class RouterParameter
    {
        /// <summary>
        /// 動作モード
        /// </summary>
        public enum OperationMode
        {
            AP,
            Router,
            /// <summary>
            /// Route compares equal to Router (1), and none counts on from it as 2.
            /// </summary>
            [XmlIgnore]
            Route = Router,
            /// <summary>
            /// 動作モードを切り替えられない機種
            /// </summary>
            none
        }

        public OperationMode OpeMode = OperationMode.AP;
        /// <summary>
        /// Every sub-setting is created together with the parameter, so none of them start as null.
        /// </summary>
        public AccessSetting SnmpAccess = new AccessSetting();
        public AccessSetting HttpAccess = new AccessSetting();
        public WANSetting Wan = new WANSetting();
        public LanSetting Lan = new LanSetting();
        /// <summary>
        /// 有線LAN MACフィルタ (許可リスト、または単一のリスト)
        /// </summary>
        public List<string> WiredLanMacFilter = new List<string>();
        /// <summary>
        /// 有線LAN MACフィルタの拒否リスト (許可/拒否の2リストを持つ機種)
        /// </summary>
        public List<string> WiredLanMacFilterEx = new List<string>();
        public FixedDhcpSetting FixedDhcp = new FixedDhcpSetting();
        public DDNSSetting DDNS = new DDNSSetting();
        public QoSSetting QoS = new QoSSetting();
        public DMZSetting DMZ = new DMZSetting();
        public PortFowardSetting PortFoward = new PortFowardSetting();

        /// <summary>
        /// 動作モードの表示文字列
        /// </summary>
        [XmlIgnore]
        public string OpeModeString
        {
            get
            {
                switch (OpeMode)
                {
                    case OperationMode.AP:
                        return "APモード";
                    case OperationMode.Router:
                        return "ルーターモード";
                    default:
                        // none and any value outside the enum show "---".
                        return "---";
                }
            }
        }

        /// <summary>
        /// 機能の有効/無効の表示文字列
        /// </summary>
        private static string toEnabledText(FunctionEnabled enabled)
        {
            // Any value other than FunctionEnabled.Enabled reads as "無効", so the display has only
            // two states.
            return enabled == FunctionEnabled.Enabled ? "有効" : "無効";
        }

        /// <summary>
        /// HTTP/SNMPアクセスの設定。HTTPはホストを3つ、SNMPは1つ (IPAddress1/SubnetMask1) 使う
        /// </summary>
        public class AccessSetting
        {
            /// <summary>
            /// アクセスを許可するホスト
            /// </summary>
            public enum AllowedHost
            {
                /// <summary>
                /// すべてのホスト
                /// </summary>
                All,
                /// <summary>
                /// 指定したホストだけ
                /// </summary>
                Restrict,
                [XmlIgnore]
                Allow = Restrict
            }

            public FunctionEnabled Enabled;
            public AllowedHost AllowHost = AllowedHost.All;
            public string IPAddress1 = "0.0.0.0";
            public string SubnetMask1 = "255.255.255.255";
            public string IPAddress2 = "0.0.0.0";
            public string SubnetMask2 = "255.255.255.255";
            public string IPAddress3 = "0.0.0.0";
            public string SubnetMask3 = "255.255.255.255";

            /// <summary>
            /// This display text is derived from Enabled, and [XmlIgnore] keeps it out of the saved
            /// XML.
            /// </summary>
            [XmlIgnore]
            public string EnabledString
            {
                get { return toEnabledText(Enabled); }
            }

            [XmlIgnore]
            public string AllowHostString
            {
                // The alias Allow equals Restrict and also shows "任意".
                get { return AllowHost == AllowedHost.Restrict ? "任意" : "すべて"; }
            }
        }

        /// <summary>
        /// WAN設定
        /// </summary>
        public class WANSetting
        {
            /// <summary>
            /// WANアクセスタイプ
            /// </summary>
            public enum AccessType
            {
                /// <summary>
                /// Each alias takes its base's value and the next member counts on from it. DHCP
                /// and Dynamic are 0, STATICIP 1, PPPoE 2, IPV4_IPV6_AUTO 3, IPV6_MAPE 4 and
                /// IPV6_6RD 5.
                /// </summary>
                DHCP,
                [XmlIgnore]
                Dynamic = DHCP,
                STATICIP,
                [XmlIgnore]
                Static = STATICIP,
                PPPoE,
                /// <summary>
                /// IPv4/IPv6の自動判別
                /// </summary>
                IPV4_IPV6_AUTO,
                [XmlIgnore]
                Auto = IPV4_IPV6_AUTO,
                /// <summary>
                /// IPv4 over IPv6 トンネル
                /// </summary>
                IPV6_MAPE,
                [XmlIgnore]
                IPv6DsLitePPPoE = IPV6_MAPE,
                /// <summary>
                /// IPv6 over IPv4 トンネル
                /// </summary>
                IPV6_6RD,
                [XmlIgnore]
                IPv6PPPoE = IPV6_6RD
            }

            /// <summary>
            /// IPv6トンネル (IPV6_MAPE / IPV6_6RD) の設定項目
            /// </summary>
            public enum IPv6Param
            {
                IPv6TunnelBRAddress,
                /// <summary>
                /// TunnelBrAddress and AssignedIPv4 equal their base members, so GetIPv6ParamString
                /// returns the same text for them.
                /// </summary>
                TunnelBrAddress = IPv6TunnelBRAddress,
                InterfaceID,
                AssignedIPv4Address,
                AssignedIPv4 = AssignedIPv4Address,
                UpdateUserID,
                UpdatePassword
            }

            /// <summary>
            /// DNSサーバーアドレスの取得方法
            /// </summary>
            public enum DNSServerAddressGet
            {
                Automatic,
                Manual
            }

            /// <summary>
            /// WANアクセスタイプと表示文字列の組
            /// </summary>
            public class AccessTypeItem
            {
                public AccessType type;
                public string text;

                public AccessTypeItem(AccessType type, string text)
                {
                    this.type = type;
                    this.text = text;
                }
            }

            /// <summary>
            /// WANアクセスタイプの選択肢 (画面の表示順)
            /// </summary>
            public static readonly AccessTypeItem[] access_type_array =
            {
                new AccessTypeItem(AccessType.DHCP, "自動取得 (DHCP)"),
                new AccessTypeItem(AccessType.STATICIP, "固定IP"),
                new AccessTypeItem(AccessType.PPPoE, "PPPoE"),
                new AccessTypeItem(AccessType.IPV4_IPV6_AUTO, "IPv4/IPv6 自動判別"),
                new AccessTypeItem(AccessType.IPV6_MAPE, "IPv6 (MAP-E)"),
                new AccessTypeItem(AccessType.IPV6_6RD, "IPv6 (6rd)"),
            };

            /// <summary>
            /// The default DHCP is also the first choice on screen.
            /// </summary>
            public AccessType AccType = AccessType.DHCP;
            public string StaticIpAddress = "0.0.0.0";
            public string SubnetMask = "0.0.0.0";
            public string DefaultGateway = "0.0.0.0";
            public string PPPoEUserName = string.Empty;
            public string PPPoEPassword = string.Empty;
            public int MTUSize = 1500;
            public DNSServerAddressGet DnsServerGet = DNSServerAddressGet.Automatic;
            public string DNSServer1 = "0.0.0.0";
            public string DNSServer2 = "0.0.0.0";
            public string MacAddressCopy = "00:00:00:00:00:00";
            public FunctionEnabled UPNPEnable;
            public FunctionEnabled IPv6PassEnable;
            public FunctionEnabled PingResponseFromWanEnable;
            public FunctionEnabled HWNATEnable;
            public FunctionEnabled DNSRebindingProtection;
            /// <summary>
            /// IPv4/IPv6自動判別で現在使っている接続タイプ (APが返す文字列)
            /// </summary>
            public string CurrentWANType = string.Empty;
            public string IPv6TunnelBRAddress = string.Empty;
            public string InterfaceID = string.Empty;
            public string AssignedIPv4Address = "0.0.0.0";
            public string UpdateUserID = string.Empty;
            public string UpdatePassword = string.Empty;

            [XmlIgnore]
            public string DnsServerGetString
            {
                // Only Manual shows "手動設定". Every other value reads as automatic.
                get { return DnsServerGet == DNSServerAddressGet.Manual ? "手動設定" : "自動取得"; }
            }

            /// <summary>
            /// WANアクセスタイプの表示文字列
            /// </summary>
            public static string GetAccessTypeString(AccessType type)
            {
                // This searches in screen order. An alias finds its base's entry, and a value not
                // listed in access_type_array gives an empty string.
                foreach (AccessTypeItem item in access_type_array)
                {
                    if (item.type == type)
                    {
                        return item.text;
                    }
                }
                return string.Empty;
            }

            /// <summary>
            /// IPv6トンネルの設定項目名。トンネルでないアクセスタイプには空文字列を返す
            /// </summary>
            public static string GetIPv6ParamString(AccessType type, IPv6Param param)
            {
                // Only the two tunnel types have these items. Every other access type, aliases
                // included, gets an empty string.
                if (type != AccessType.IPV6_MAPE && type != AccessType.IPV6_6RD)
                {
                    return string.Empty;
                }
                switch (param)
                {
                    case IPv6Param.IPv6TunnelBRAddress:
                        return "トンネル終端IPv6アドレス";
                    case IPv6Param.InterfaceID:
                        return "Interface ID";
                    case IPv6Param.AssignedIPv4Address:
                        return "グローバルIPv4アドレス";
                    case IPv6Param.UpdateUserID:
                        return "アップデートサーバーユーザーID";
                    default:
                        // This covers UpdatePassword and also any value outside the enum.
                        return "アップデートサーバーパスワード";
                }
            }
        }

        /// <summary>
        /// LAN設定
        /// </summary>
        public class LanSetting
        {
            /// <summary>
            /// 有線LAN MACアドレスフィルタの適用
            /// </summary>
            public enum MacFilterApply
            {
                /// <summary>
                /// OFF is 0, so a MacFilter that was never set means no filtering.
                /// </summary>
                OFF,
                /// <summary>
                /// 登録されたMACアドレスだけ許可する
                /// </summary>
                Accept_mac_filtering_table,
                /// <summary>
                /// MAC_allow equals Accept_mac_filtering_table (1), and MAC_allow_deny equals
                /// Deny_mac_filtering_table (2).
                /// </summary>
                [XmlIgnore]
                MAC_allow = Accept_mac_filtering_table,
                /// <summary>
                /// 登録されたMACアドレスだけ拒否する
                /// </summary>
                Deny_mac_filtering_table,
                [XmlIgnore]
                MAC_allow_deny = Deny_mac_filtering_table
            }

            public string IPAddress = "0.0.0.0";
            public string SubnetMask = "0.0.0.0";
            public string DHCPStartAddress = "0.0.0.0";
            public string DHCPEndAddress = "0.0.0.0";
            /// <summary>
            /// DHCPリース時間 (時間、1～168)
            /// </summary>
            public int DHCPLeaseTime = 24;
            public MacFilterApply MacFilter = MacFilterApply.OFF;
            /// <summary>
            /// DHCPでアドレスを割り当てた端末
            /// </summary>
            public List<STAIPInformation> StaIpList = new List<STAIPInformation>();

            [XmlIgnore]
            public string MacFilterString
            {
                get
                {
                    switch (MacFilter)
                    {
                        case MacFilterApply.Accept_mac_filtering_table:
                            return "登録されたMACアドレスのアクセスを許可、他は拒否";
                        case MacFilterApply.Deny_mac_filtering_table:
                            return "登録されたMACアドレスのアクセスを拒否、他は許可";
                        default:
                            // OFF and any value outside the enum show "無効".
                            return "無効";
                    }
                }
            }
        }

        /// <summary>
        /// 固定DHCP設定
        /// </summary>
        public class FixedDhcpSetting
        {
            /// <summary>
            /// 固定でIPアドレスを割り当てる端末
            /// </summary>
            public class IPInformation
            {
                public string IPAddress = string.Empty;
                public string MacAddress = string.Empty;
                public string Comment = string.Empty;
            }

            public FunctionEnabled Enabled;
            public List<IPInformation> IpInformationList = new List<IPInformation>();
        }

        /// <summary>
        /// DDNS設定
        /// </summary>
        public class DDNSSetting
        {
            /// <summary>
            /// サービスプロバイダー。画面の選択肢の順番は値 - 1
            /// </summary>
            public enum Provider
            {
                /// <summary>
                /// The screen index is the value minus 1: SkyLink is at 0, and DynDNS (or its alias
                /// Dlink) is at 1. None has no entry and maps to -1.
                /// </summary>
                None,
                SkyLink,
                DynDNS,
                [XmlIgnore]
                Dlink = DynDNS
            }

            public FunctionEnabled Enabled;
            public Provider ProviderName = Provider.None;
            /// <summary>
            /// ドメイン名 (DynDNSだけ)
            /// </summary>
            public string DomainName = string.Empty;
            public string UserName = string.Empty;
            public string Password = string.Empty;

            [XmlIgnore]
            public string ProviderNameString
            {
                get
                {
                    switch (ProviderName)
                    {
                        case Provider.SkyLink:
                            return "SkyLink DDNS";
                        case Provider.DynDNS:
                            return "DynDNS";
                        default:
                            // None and any value outside the enum show "なし".
                            return "なし";
                    }
                }
            }
        }

        /// <summary>
        /// QoS設定
        /// </summary>
        public class QoSSetting
        {
            /// <summary>
            /// 帯域を制御する端末ごとの規則
            /// </summary>
            public class QoSItem
            {
                /// <summary>
                /// 通信方向
                /// </summary>
                public enum Direction
                {
                    Upload,
                    Download
                }

                /// <summary>
                /// 帯域幅を上限とするか下限 (保証) とするか
                /// </summary>
                public enum Limitation
                {
                    Maximum,
                    Minimum
                }

                /// <summary>
                /// The defaults Upload and Maximum are the 0 members of their enums.
                /// </summary>
                public Direction DirectionType = Direction.Upload;
                public Limitation LimitationType = Limitation.Maximum;
                /// <summary>
                /// 帯域幅 (Mbps)
                /// </summary>
                public int BandWidth;
                public string IPAddress = string.Empty;

                [XmlIgnore]
                public string DirectionTypeString
                {
                    get { return DirectionType == Direction.Download ? "ダウンロード" : "アップロード"; }
                }

                [XmlIgnore]
                public string LimitationTypeString
                {
                    // Only Minimum reads as "下限". Every other value is shown as an upper limit.
                    get { return LimitationType == Limitation.Minimum ? "下限" : "上限"; }
                }
            }

            public FunctionEnabled Enabled;
            /// <summary>
            /// ダウンロード帯域幅 (Mbps)
            /// </summary>
            public int DownBandWidth;
            /// <summary>
            /// アップロード帯域幅 (Mbps)
            /// </summary>
            public int UpBandWidth;
            /// <summary>
            /// This starts as an empty array, not null, so an unset list yields zero rules.
            /// </summary>
            public QoSItem[] QoSList = new QoSItem[0];
        }

        /// <summary>
        /// DMZ設定
        /// </summary>
        public class DMZSetting
        {
            public FunctionEnabled Enabled;
            public string IPAddress = "0.0.0.0";
        }

        /// <summary>
        /// ポートフォワーディング設定
        /// </summary>
        public class PortFowardSetting
        {
            /// <summary>
            /// 転送規則
            /// </summary>
            public class PortFowardingItem
            {
                /// <summary>
                /// 転送するプロトコル
                /// </summary>
                public enum Protcol
                {
                    TCP,
                    UDP,
                    Both
                }

                public string IPAddress = string.Empty;
                public string Comment = string.Empty;
                public Protcol ProtcolType = Protcol.TCP;
                public int PortNumber;

                [XmlIgnore]
                public string ProtcolTypeString
                {
                    get
                    {
                        switch (ProtcolType)
                        {
                            case Protcol.UDP:
                                return "UDP";
                            case Protcol.Both:
                                return "TCP/UDP";
                            default:
                                // TCP and any value outside the enum show "TCP".
                                return "TCP";
                        }
                    }
                }
            }

            public FunctionEnabled Enabled;
            /// <summary>
            /// This starts as an empty array, not null, so an unset list yields zero rules.
            /// </summary>
            public PortFowardingItem[] RuleList = new PortFowardingItem[0];
        }
    }
}
