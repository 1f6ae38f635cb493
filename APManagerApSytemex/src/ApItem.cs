/*
 * Holds what is known about one AP: per-band radio settings, SSIDs, MAC filters, network, guest
 * and admin link settings, and capability flags. Every constructor reaches the parameterless one,
 * which fills the eight RADIUS slots. Static tables pair option enum values with display text, and
 * the Get…Text helpers scan them in order, returning an empty string for a value they lack. The
 * nested WirelessProperties decides which bandwidth and BSS rate choices fit a band's mode and
 * channel. Enums with several names per value make differently spelled names compare equal.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    /// <summary>
    /// APの設定と状態。SNMPで読んだ値を持ち、ApDevice として ApDictionary.xml に保存される
    /// （XmlSerializerのため公開フィールドと引数なしコンストラクタだけで持つ）。
    /// Is…Support はAPから読んだ機能の有無。
    /// </summary>
    public class ApItem : ApBase
    {
        /// <summary>
        /// 入れ物はすべて空で作る（どの画面にもnullなしで表示できる）。
        /// </summary>
        public ApItem()
        {
            // The field initializer has already sized the array to 8 before this body runs, so
            // each slot gets its own instance here. Without this loop every slot would be null.
            for (int i = 0; i < RadiusServer.Length; i++)
            {
                RadiusServer[i] = new RadiusServerProperties();
            }
        }

        /// <summary>
        /// Chains to this() first so the RADIUS slots exist before the six values are set.
        /// GetApBase uses this form with empty strings as starting values.
        /// </summary>
        public ApItem(string ipAddressString, string macAddressString, string name, ApModel model, string modelString, string version) : this()
        {
            IPAddressString = ipAddressString;
            MacAddressString = macAddressString;
            Name = name;
            Model = model;
            ModelString = modelString;
            Version = version;
        }

        /// <summary>
        /// AP検索で見つけた基本情報から作る。
        /// </summary>
        public ApItem(ApBase apBase) : this()
        {
            // Copies only the six ApBase fields. ModelString is not part of ApBase and stays null,
            // and every setting keeps its default.
            MacAddressString = apBase.MacAddressString;
            IPAddressString = apBase.IPAddressString;
            Version = apBase.Version;
            Name = apBase.Name;
            Model = apBase.Model;
            IsManual = apBase.IsManual;
        }

        /// <summary>
        /// Each band's detail object is created up front, so the field is not null on a fresh item.
        /// </summary>
        public WirelessDetailParameter WirelessDetail2 = new WirelessDetailParameter();
        public WirelessDetailParameter WirelessDetail5 = new WirelessDetailParameter();
        public WirelessDetailParameter WirelessDetail6 = new WirelessDetailParameter();
        /// <summary>
        /// Starts empty rather than null, so callers can enumerate it before any SSID is stored.
        /// </summary>
        public List<SsidItem> SsidList = new List<SsidItem>();
        /// <summary>
        /// Every capability flag from here on is false on a new item, so a function counts as
        /// unsupported until true is stored.
        /// </summary>
        public bool Is80211vProhibitedToDisable;
        public bool IsAirtimeFairnessSupport;
        public bool IsMultiUnicastConversionSupport;
        public bool IsAnthennaSupport;
        public bool IsFastRoamingSupport;
        public bool Is80211kSupport;
        public bool Is80211vSupport;
        public bool Is80211rSupport;
        public bool IsWireless5GHzSupport;
        public bool IsWireless6GHzSupport;
        public bool IsMLOSupport;
        public bool Is11BeSupport;
        public bool IsDNSRebindingProtectionSupport;
        public bool IsSSIDLoadBalancingSupport;
        public bool IsWPAKeyRenewIntervalSupport;
        public bool IsWPA3Support;
        public bool IsMACFilterAllowDenyMode;
        public bool IsWDSSupport;
        public bool IsRadiusServerSupport;
        public bool IsRadiusManagementPortSupport;
        public bool IsGuestNetworkSupport;
        public bool IsGNWConnectableTimesSupport;
        public bool IsGNWLoadBalancingSupport;
        public bool IsGNWApNameSupport;
        public bool IsGNWDomainNameSupport;
        public bool IsPortsRestrictionSupport;
        public bool IsAdminLinkSupport;
        public bool IsEmergencyModeSupport;
        /// <summary>災害モード設定</summary>
        public bool EmergencyMode;
        /// <summary>災害モード実行（共用SSIDの開始）</summary>
        public bool EmergencyExec;
        public bool IsRebootScheduleSupport;
        public bool IsAPModeDHCPServerSupport;
        public bool IsAirtimeFarnessFixedAuto;
        public bool IsIPv6Support;
        public bool IsWANAccess;
        public bool IsProperIpSubnetRule;
        public bool Is11AcSupport;
        public bool Is11AxSupport;
        public bool IsCh144Support;
        public bool IsBandWidthAuto160Support;
        public bool IsSeparatorEditSupport;
        public bool IsWEPSupport;
        public bool IsIEEE8021xEAPSupport;
        public bool IsWPA2EnterpriseSupport;
        public bool IsWPA1Support;
        public bool IsWPAMixPskAESSupport;
        public bool IsWPA3EnterpriseSupport;
        public bool IsWPA3Enterprise192bitSupport;
        public bool IsWPA2WPA3EnterpriseSupport;
        public bool IsTransitionModeOnSupport;
        public bool IsMacRadiusSupport;
        public bool IsMacFiliterDenySupport;
        public bool IsStaAndSsidSeparatorSupport;
        public bool IsWPA2WPA3PersonalHexCodeDisable;
        public bool IsStandardChannelBandWitdh;
        public bool IsJcStarSupport;
        /// <summary>
        /// Raw model text as reported; ToModel derives the Model enum from this kind of string.
        /// </summary>
        public string ModelString;
        public string SyslogServerAddressString;
        public string ntpServerAddressString;
        public string DefaultGatewayString;
        public string PrimaryDnsServer;
        public string SecondaryDnsServer;
        public string SubnetMaskString;
        public string GetCommunityName;
        /// <summary>
        /// Community names sit beside SnmpVersion but are separate fields; a new item has them
        /// null.
        /// </summary>
        public string SetCommunityName;
        public string LoginUsername;
        public string LoginPassword;
        public string SysLocation;
        public WDSParameter WDSMLO = new WDSParameter();
        public WDSParameter WDS2 = new WDSParameter();
        public WDSParameter WDS5 = new WDSParameter();
        public WDSParameter WDS6 = new WDSParameter();
        /// <summary>
        /// Created up front so SNMP settings can be read from a new item without a null check.
        /// </summary>
        public SnmpVersionParameter SnmpVersion = new SnmpVersionParameter();
        /// <summary>有線LAN MACフィルタのリストの持ち方</summary>
        public MACFilterModeType WiredLanMacFiliterMode;
        /// <summary>無線MACアドレスフィルタのリストの持ち方</summary>
        public MACFilterModeType MacFiliterMode;
        /// <summary>
        /// Aliased members share a value, so either spelling compares equal; a new item has 0, the
        /// first value.
        /// </summary>
        public Vendor VendorCode;
        /// <summary>
        /// These limits are 0 on a new item until a value is stored.
        /// </summary>
        public int WDSAllowMacMaxNumber;
        public int MaxSSIDLoadBalancing;
        public int WiredLanMacFilterMaxCount;
        public int MaxSSIDNum;
        public int IfBoundary2GHz;
        public int MacFilterMaxNumber;
        /// <summary>
        /// The display name for each slot is at the same index in RadiusServerPropertyNames.
        /// </summary>
        public int MacFilterMaxCount;
        public RouterParameter Router = new RouterParameter();
        public WirelessProperties WirelessProps2 = new WirelessProperties();
        public WirelessProperties WirelessProps5 = new WirelessProperties();
        public WirelessProperties WirelessProps6 = new WirelessProperties();
        public MLOParameter MLO = new MLOParameter();
        /// <summary>RadiusServerPropertyNames の順（2.4GHz、5GHz、6GHz、MLOのプライマリ/セカンダリ）</summary>
        public RadiusServerProperties[] RadiusServer = new RadiusServerProperties[8];
        /// <summary>
        /// Defaults to 0, which is Disabled.
        /// </summary>
        public FunctionEnabled ntpServerEnabled;
        /// <summary>MACフィルタのリスト（2.4GHz / 許可 / 1つだけのリスト）</summary>
        public string[] mac_filter = new string[0];
        /// <summary>MACフィルタの2つ目のリスト（5GHz / 拒否）</summary>
        public string[] mac_filterEx = new string[0];
        /// <summary>番号付きのMACフィルタ（MACFilterModeType.Filter）</summary>
        public List<MACFilterParameter> MACFilters = new List<MACFilterParameter>();
        public GuestNetworkProperty GuestNetworkProps = new GuestNetworkProperty();
        public AdminLinkParameter AdminLink = new AdminLinkParameter();
        /// <summary>災害モード実行中に利用できるポート</summary>
        public AvailablePortProperty EmergencyAvailablePort = new AvailablePortProperty();
        public RebootScheduleParameter RebootSchedule = new RebootScheduleParameter();
        /// <summary>
        /// These allocation fields default to 0, which is Auto in both enums.
        /// </summary>
        public IPAddressAllocation IPAllocation;
        public DefaultGWDnsServerIP DefaultGatewayAllocation;
        public DefaultGWDnsServerIP PrimaryDnsAllocation;
        public DefaultGWDnsServerIP SecondaryDnsAllocation;
        public LanDhcpProperty LanDhcp = new LanDhcpProperty();
        public VLanProperty VLanProps = new VLanProperty();
        /// <summary>
        /// Defaults to NEW (0); IsBandOfType restricts the bandwidth choices when it is OLD.
        /// </summary>
        public BandwidthParameterTypes BandwidthParameterType;
        /// <summary>
        /// Stays DateTime.MinValue until a value is stored.
        /// </summary>
        public DateTime LatestGettingInfoDateTime;
        public FunctionEnabled FwAutoUpdate;
        /// <summary>APが工場出荷時の初期状態と応答している（初期設定が先に要る）</summary>
        public bool InitialState;
        /// <summary>接続中の端末（全SSID）。SNMPで読み直す値なので保存しない。</summary>
        [XmlIgnore]
        public List<StationItem> StationList = new List<StationItem>();

        /// <summary>
        /// Version を数値にしたもの（"a.b.c" → a * 10000 + b * 100 + c。数字がなければ0）。
        /// </summary>
        public int VersionValue
        {
            get
            {
                int value = 0;
                // The weights 10000, 100 and 1 give each later part two decimal digits: "1.2.3"
                // gives 10000 + 200 + 3 = 10203, and "2.10" gives 20000 + 1000 = 21000.
                int weight = 10000;
                if (Version != null)
                {
                    // Only runs of digits count, so dots and letters are skipped: "v1.2.3b" also
                    // gives 10203, and a version with no digit gives 0.
                    foreach (Match m in Regex.Matches(Version, "[0-9]+"))
                    {
                        if (weight == 0)
                        {
                            break;
                        }
                        int part;
                        // A run of digits too long for int fails TryParse and leaves part 0, so
                        // that part adds nothing.
                        int.TryParse(m.Value, out part);
                        // Later parts must stay below 100 for the order to hold: "1.100" gives
                        // 10000 + 10000 = 20000, the same as "2.0".
                        value += part * weight;
                        weight /= 100;
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// 機能の対応を FirmwareVersion.AFTER_PHASE2 と比べるときのバージョン値（VersionValue と同じ）。
        /// </summary>
        public int VersionCheckValue
        {
            // Comparisons against a version threshold go through here, so any change to
            // VersionValue changes them as well.
            get { return VersionValue; }
        }

        /// <summary>RadiusServer の並びの名前</summary>
        public static string[] RadiusServerPropertyNames =
        {
            "2.4GHz プライマリ", "2.4GHz セカンダリ",
            "5GHz プライマリ", "5GHz セカンダリ",
            "6GHz プライマリ", "6GHz セカンダリ",
            "MLO プライマリ", "MLO セカンダリ"
        };

        /// <summary>
        /// 無線・オートチャンネル・MLOなどの有効/無効の選択肢
        /// </summary>
        public static List<FunctionEnabledItem> FunctionEnabledItemTable = new List<FunctionEnabledItem>
        {
            new FunctionEnabledItem(FunctionEnabled.Disabled, "無効"),
            new FunctionEnabledItem(FunctionEnabled.Enabled, "有効")
        };

        /// <summary>VLANモードの選択肢（コンボボックスの位置が値になるので値の順）</summary>
        public static VLanModeItem[] VLanModeItemTable =
        {
            new VLanModeItem(VLanMode.Untagged, "タグなし"),
            new VLanModeItem(VLanMode.Trunk, "タグ付き")
        };

        /// <summary>災害モードで制限できるポート</summary>
        public static AvailablePortItem[] available_port_array =
        {
            new AvailablePortItem(53, "DNS"),
            new AvailablePortItem(80, "HTTP"),
            new AvailablePortItem(443, "HTTPS"),
            new AvailablePortItem(25, "SMTP"),
            new AvailablePortItem(587, "SMTP(サブミッション)"),
            new AvailablePortItem(110, "POP3"),
            new AvailablePortItem(995, "POP3S"),
            new AvailablePortItem(143, "IMAP"),
            new AvailablePortItem(993, "IMAPS")
        };

        /// <summary>2.4GHzの無線モード（NONEは未設定）</summary>
        public static WirelessMode2Item[] WirelessMode2ItemTable =
        {
            new WirelessMode2Item(WirelessMode2.NONE, ""),
            new WirelessMode2Item(WirelessMode2.B_G_MIX, "11b/g/n"),
            new WirelessMode2Item(WirelessMode2.G_N_MIX, "11g/n"),
            new WirelessMode2Item(WirelessMode2.N_ONLY, "11n"),
            new WirelessMode2Item(WirelessMode2.N6_ONLY, "11b/g/n/ax"),
            new WirelessMode2Item(WirelessMode2.BE6_ONLY, "11b/g/n/ax/be")
        };

        /// <summary>5GHzの無線モード（NONEは未設定）</summary>
        public static WirelessMode5Item[] WirelessMode5ItemTable =
        {
            new WirelessMode5Item(WirelessMode5.NONE, ""),
            new WirelessMode5Item(WirelessMode5.N_MIX, "11a/n"),
            new WirelessMode5Item(WirelessMode5.N_AC_MIX, "11a/n/ac"),
            new WirelessMode5Item(WirelessMode5.N_AC_AX_MIX, "11a/n/ac/ax"),
            new WirelessMode5Item(WirelessMode5.N_AC_AX_BE_MIX, "11a/n/ac/ax/be")
        };

        /// <summary>6GHzの無線モード（NONEは未設定）</summary>
        public static WirelessMode6Item[] WirelessMode6ItemTable =
        {
            new WirelessMode6Item(WirelessMode6.NONE, ""),
            new WirelessMode6Item(WirelessMode6.A6_AC6_AX6_MIX, "11ax"),
            new WirelessMode6Item(WirelessMode6.G6_N6_AC6_AX6_MIX, "11ax/be")
        };

        /// <summary>2.4GHzのオートチャンネルの範囲（NONEは未設定）</summary>
        public static WirelessChannelAuto2Item[] WirelessChannelAuto2ItemTable =
        {
            new WirelessChannelAuto2Item(WirelessChannelAuto2.NONE, ""),
            new WirelessChannelAuto2Item(WirelessChannelAuto2.CH_36, "1-13ch"),
            new WirelessChannelAuto2Item(WirelessChannelAuto2.CH_1_11, "1-11ch"),
            new WirelessChannelAuto2Item(WirelessChannelAuto2.CH_1_6_11, "1, 6, 11ch")
        };

        /// <summary>5GHzのオートチャンネルの範囲（NONEは未設定）</summary>
        public static WirelessChannelAuto5Item[] WirelessChannelAuto5ItemTable =
        {
            new WirelessChannelAuto5Item(WirelessChannelAuto5.NONE, ""),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W52, "W52"),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W53, "W53"),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W56, "W56"),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W53_52_Low, "W52/W53"),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W52_W56, "W52/W56"),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W53_W56, "W53/W56"),
            new WirelessChannelAuto5Item(WirelessChannelAuto5.W52_W53_W56, "W52/W53/W56")
        };

        /// <summary>6GHzのオートチャンネルの範囲（NONEは未設定）</summary>
        public static WirelessChannelAuto6Item[] WirelessChannelAuto6ItemTable =
        {
            new WirelessChannelAuto6Item(WirelessChannelAuto6.NONE, ""),
            new WirelessChannelAuto6Item(WirelessChannelAuto6.W_All, "1-93ch")
        };

        /// <summary>2.4GHzの手動チャンネル（EMPTYは未設定、値がチャンネル番号）</summary>
        public static WirelessChannelManual2Item[] WirelessChannelManual2ItemTable = CreateManual2Table();
        /// <summary>5GHzの手動チャンネル（EMPTYは未設定、値がチャンネル番号）</summary>
        public static WirelessChannelManual5Item[] WirelessChannelManual5ItemTable = CreateManual5Table();
        /// <summary>6GHzの手動チャンネル（EMPTYは未設定、値がチャンネル番号）</summary>
        public static WirelessChannelManual6Item[] WirelessChannelManual6ItemTable = CreateManual6Table();

        /// <summary>チャンネル帯域幅（表示は WirelessProperties.GetChannelBandWitdhText）</summary>
        public static WirelessBandWidthItem[] WirelessBandWidthItemTable =
        {
            new WirelessBandWidthItem(WirelessBandWidth.CH_20M_Only),
            new WirelessBandWidthItem(WirelessBandWidth.CH_40M_Only),
            new WirelessBandWidthItem(WirelessBandWidth.CH_80M_Only),
            new WirelessBandWidthItem(WirelessBandWidth.CH_160M_Only),
            new WirelessBandWidthItem(WirelessBandWidth.Auto_40__20),
            new WirelessBandWidthItem(WirelessBandWidth.Auto_80__40_20),
            new WirelessBandWidthItem(WirelessBandWidth.Auto_160__80_40_20)
        };

        /// <summary>BSS BasicRateSet</summary>
        public static WirelessBSSItem[] WirelessBSSItemTable =
        {
            new WirelessBSSItem(WirelessBSS.Mbps_1_2, "1, 2 Mbps"),
            new WirelessBSSItem(WirelessBSS.Mbps_0_5_1_2_5_5, "1, 2, 5.5, 11 Mbps"),
            new WirelessBSSItem(WirelessBSS.Mbps_All, "すべて"),
            new WirelessBSSItem(WirelessBSS.Mbps_6_12_24, "6, 12, 24 Mbps"),
            new WirelessBSSItem(WirelessBSS.Mbps_6_9_12_18_24_36_48_54, "6, 9, 12, 18, 24, 36, 48, 54 Mbps")
        };

        /// <summary>
        /// Builds one entry per enum member in ascending value order, so EMPTY (0) comes first with
        /// empty text. Each channel is labelled from its numeric value, so Channel11 gives "11ch".
        /// It runs during static initialization, before any lookup uses the table.
        /// </summary>
        private static WirelessChannelManual2Item[] CreateManual2Table()
        {
            var list = new List<WirelessChannelManual2Item>();
            foreach (WirelessChannelManual2 channel in Enum.GetValues(typeof(WirelessChannelManual2)))
            {
                list.Add(new WirelessChannelManual2Item(channel, (channel == WirelessChannelManual2.EMPTY) ? "" : (int)channel + "ch"));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Same scheme as CreateManual2Table. The values jump from 64 to 100, and the list follows
        /// them: "36ch" through "64ch", then "100ch" through "144ch".
        /// </summary>
        private static WirelessChannelManual5Item[] CreateManual5Table()
        {
            var list = new List<WirelessChannelManual5Item>();
            foreach (WirelessChannelManual5 channel in Enum.GetValues(typeof(WirelessChannelManual5)))
            {
                list.Add(new WirelessChannelManual5Item(channel, (channel == WirelessChannelManual5.EMPTY) ? "" : (int)channel + "ch"));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Same scheme; the 6GHz labels run from "1ch" to "93ch" in steps of 4.
        /// </summary>
        private static WirelessChannelManual6Item[] CreateManual6Table()
        {
            var list = new List<WirelessChannelManual6Item>();
            foreach (WirelessChannelManual6 channel in Enum.GetValues(typeof(WirelessChannelManual6)))
            {
                list.Add(new WirelessChannelManual6Item(channel, (channel == WirelessChannelManual6.EMPTY) ? "" : (int)channel + "ch"));
            }
            return list.ToArray();
        }

        /// <summary>
        /// 災害モードを設定し、実行中（共用SSIDを開始している）。
        /// </summary>
        public bool IsEmergency()
        {
            // A mode that is set but not running, or running without the mode set, does not count.
            return EmergencyMode && EmergencyExec;
        }

        /// <summary>
        /// APが工場出荷時の初期状態と応答した（SNMPの読み出しで InitialState が立つ）。
        /// </summary>
        public bool IsInitialState()
        {
            // Only returns the stored flag; it does not contact the AP.
            return InitialState;
        }

        /// <summary>
        /// この機器のMACアドレスか。同じ機器のインターフェースは最下位バイトが1つ違いのMACを
        /// 持つので（死活監視と同じ扱い）、それも同じ機器とする。大文字小文字、':'/'-'は問わない。
        /// </summary>
        public bool IsMyMacAddress(string macAddress)
        {
            // Both addresses are parsed to six bytes. A null or malformed address on either side
            // gives false rather than an exception.
            byte[] mine = ParseMac(MacAddressString);
            byte[] other = ParseMac(macAddress);
            if (mine == null || other == null)
            {
                return false;
            }
            // The first five bytes must match exactly; only the last byte may differ.
            for (int i = 0; i < 5; i++)
            {
                if (mine[i] != other[i])
                {
                    return false;
                }
            }
            // The last bytes may differ by at most one, compared as numbers, so case is
            // irrelevant. "02:00:00:00:00:0a" matches "02-00-00-00-00-0B" and "02:00:00:00:00:09",
            // but not "02:00:00:00:00:0C".
            return Math.Abs(mine[5] - other[5]) <= 1;
        }

        private static byte[] ParseMac(string mac)
        {
            if (mac == null)
            {
                return null;
            }
            // Either separator is accepted, even mixed within one address. Any count other than
            // six parts rejects the address.
            string[] parts = mac.Split(':', '-');
            if (parts.Length != 6)
            {
                return null;
            }
            byte[] bytes = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                // Each part must be one or two hex digits, so "a" and "0A" both give 10. An empty
                // part or a part such as "0aa" rejects the whole address.
                if (parts[i].Length == 0 || parts[i].Length > 2 || !byte.TryParse(parts[i], System.Globalization.NumberStyles.HexNumber, null, out bytes[i]))
                {
                    return null;
                }
            }
            return bytes;
        }

        /// <summary>
        /// 接続中の端末数（全SSIDの合計）
        /// </summary>
        public int GetAssociatedStations()
        {
            // Counts StationList, which is not stored in XML, so the result is 0 until stations
            // are stored.
            return StationList.Count;
        }

        /// <summary>
        /// MACフィルタの一覧でAP名の後ろに付ける、どのリストかの表示。CloneNumber が 0/1 は
        /// 2.4GHz/5GHz、2/3 は許可/拒否、負の数は番号付きフィルタ（-1 → Filter01）。
        /// </summary>
        public static string GetMacFiliterSubString(int cloneNumber)
        {
            // Negative numbers name numbered filters, shown with at least two digits: -1 gives
            // "(Filter01)" and -12 gives "(Filter12)".
            if (cloneNumber < 0)
            {
                return "(Filter" + string.Format("{0:00}", -cloneNumber) + ")";
            }
            // 0 to 3 follow the MACFilterModeType list numbering: 0 and 1 for the 2.4GHz/5GHz
            // pair, 2 and 3 for allow/deny. 4 and above give an empty string.
            switch (cloneNumber)
            {
                case 0:
                    return "(2.4GHz)";
                case 1:
                    return "(5GHz)";
                case 2:
                    return "(許可リスト)";
                case 3:
                    return "(拒否リスト)";
                default:
                    return "";
            }
        }

        public static string GetEnabledText(FunctionEnabled enabled)
        {
            // Every alias matches because the values are shared; an integer outside 0 and 1 gives
            // "".
            foreach (var item in FunctionEnabledItemTable)
            {
                if (item.enabled == enabled)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// DHCPリース時間（分）の表示。60分単位なら時間で表す（90 → "90分"、120 → "2時間"）。
        /// </summary>
        public static string GetDhcpLeaseTimeText(int minutes)
        {
            // Only positive whole hours switch to hours: 120 gives "2時間", 90 gives "90分", and 0
            // gives "0分".
            if (minutes > 0 && minutes % 60 == 0)
            {
                return (minutes / 60).ToString() + "時間";
            }
            return minutes.ToString() + "分";
        }

        public static string GetIPAddressAllocationText(IPAddressAllocation allocation)
        {
            // Only Auto and Manual have text; any other integer cast to the enum gives "".
            if (allocation == IPAddressAllocation.Auto)
            {
                return "自動取得";
            }
            if (allocation == IPAddressAllocation.Manual)
            {
                return "手動設定";
            }
            return "";
        }

        public static string GetVLanModeText(VLanMode mode)
        {
            foreach (var item in VLanModeItemTable)
            {
                if (item.vLanMode == mode)
                {
                    return item.text;
                }
            }
            return "";
        }

        public static string GetWirelessModeText(WirelessMode2 mode)
        {
            foreach (var item in WirelessMode2ItemTable)
            {
                if (item.mode == mode)
                {
                    return item.text;
                }
            }
            return "";
        }

        public static string GetWirelessModeText(WirelessMode5 mode)
        {
            foreach (var item in WirelessMode5ItemTable)
            {
                if (item.mode == mode)
                {
                    return item.text;
                }
            }
            return "";
        }

        public static string GetWirelessModeText(WirelessMode6 mode)
        {
            foreach (var item in WirelessMode6ItemTable)
            {
                if (item.mode == mode)
                {
                    return item.text;
                }
            }
            return "";
        }

        /// <summary>
        /// ルーターモードでのWAN側IPアドレスの取得方法の表示。
        /// （AccessType は綴りの違う同じ値を持つので switch にしない）
        /// </summary>
        public static string GetRouterIpAddressAllocationText(RouterParameter.WANSetting.AccessType accessType)
        {
            // Each access type is tested under both of its names. The auto and static cases reuse
            // the LAN labels so both screens use the same wording.
            if (accessType == RouterParameter.WANSetting.AccessType.Dynamic || accessType == RouterParameter.WANSetting.AccessType.DHCP)
            {
                return GetIPAddressAllocationText(IPAddressAllocation.Auto);
            }
            if (accessType == RouterParameter.WANSetting.AccessType.Static || accessType == RouterParameter.WANSetting.AccessType.STATICIP)
            {
                return GetIPAddressAllocationText(IPAddressAllocation.Manual);
            }
            if (accessType == RouterParameter.WANSetting.AccessType.PPPoE)
            {
                return "PPPoE";
            }
            if (accessType == RouterParameter.WANSetting.AccessType.IPv6PPPoE)
            {
                return "IPv6 PPPoE";
            }
            if (accessType == RouterParameter.WANSetting.AccessType.IPv6DsLitePPPoE)
            {
                return "DS-Lite";
            }
            if (accessType == RouterParameter.WANSetting.AccessType.IPV6_MAPE)
            {
                return "MAP-E";
            }
            if (accessType == RouterParameter.WANSetting.AccessType.IPV6_6RD)
            {
                return "6rd";
            }
            // Any access type not listed here gives an empty string.
            if (accessType == RouterParameter.WANSetting.AccessType.Auto || accessType == RouterParameter.WANSetting.AccessType.IPV4_IPV6_AUTO)
            {
                return "自動判別";
            }
            return "";
        }

        /// <summary>
        /// One row of available_port_array: a port number and its service name.
        /// </summary>
        public class AvailablePortItem
        {
            public int port;
            public string name;

            public AvailablePortItem(int port, string name)
            {
                this.port = port;
                this.name = name;
            }
        }

        /// <summary>
        /// 災害モード・ゲストネットワークで利用できるポート
        /// </summary>
        public class AvailablePortProperty
        {
            /// <summary>PortType の表示</summary>
            public string PortTypeString;
            /// <summary>
            /// All means no restriction; PortMap only matters for Customize.
            /// </summary>
            public AvailablePortType PortType;
            /// <summary>ポート番号 → 利用可（手動設定のときだけ使う）</summary>
            public SerializableDictionary<int, bool> PortMap = new SerializableDictionary<int, bool>();
        }

        public enum AvailablePortType
        {
            /// <summary>制限なし</summary>
            All = 0,
            /// <summary>ポートごとの手動設定</summary>
            Customize = 1,
            /// <summary>
            /// Shares Customize's value, so either name compares equal.
            /// </summary>
            ManualMode = Customize
        }

        /// <summary>
        /// チャンネル帯域幅の設定値の形式。OLDの機種は固定幅が20MHzだけで、160MHzもない。
        /// </summary>
        public enum BandwidthParameterTypes
        {
            /// <summary>
            /// OLD limits the choices to the three widths accepted in IsBandOfType.
            /// </summary>
            NEW = 0,
            OLD = 1
        }

        public enum DefaultGWDnsServerIP
        {
            /// <summary>DHCPで取得</summary>
            Auto = 0,
            /// <summary>
            /// Defaults to Auto (0), so a new item shows DHCP for gateway and DNS.
            /// </summary>
            Manual = 1
        }

        /// <summary>
        /// 有効/無効。ファイルごとに綴りが違うが値は2つだけ。
        /// </summary>
        public enum FunctionEnabled
        {
            /// <summary>
            /// All the names fold into two values, so a test against Enabled is true for every
            /// Enabled spelling. The field default 0 is Disabled.
            /// </summary>
            Disabled = 0,
            DISABLED = Disabled,
            Disable = Disabled,
            DISABLE = Disabled,
            Enabled = 1,
            ENABLED = Enabled,
            Enable = Enabled,
            ENABLE = Enabled,
            enable = Enabled,
            ON = Enabled
        }

        public class FunctionEnabledItem
        {
            /// <summary>
            /// Pairs one value with its display text; GetEnabledText returns text by value.
            /// </summary>
            public FunctionEnabled enabled;
            public string text;

            public FunctionEnabledItem(FunctionEnabled enabled, string text)
            {
                this.enabled = enabled;
                this.text = text;
            }
        }

        public class GuestNetworkProperty
        {
            /// <summary>
            /// A new GuestNetworkProperty has every number 0 and every string null; only
            /// availablePort is created up front.
            /// </summary>
            public bool Enable;
            public bool TrafficShapingEnable;
            public Frequency Frequency;
            public int SsidIndex;
            /// <summary>分</summary>
            public int DhcpLeaseTime;
            /// <summary>時間</summary>
            public int ConnectableTime;
            /// <summary>時間</summary>
            public int RestrictionTime;
            public int ConnectableTimes;
            public int LoadBalancing;
            public int SmtpServerPort;
            /// <summary>kbps</summary>
            public int LimitedRate;
            public string Ssid;
            public string DhcpIpAddress;
            public string DhcpSubnetMask;
            public string DhcpStartAddress;
            public string DhcpEndAddress;
            public string AuthTypeString;
            public string GuestApName;
            public string EmailAddress;
            public string SmtpServerAddress;
            public string SmtpServerDomain;
            public string SmtpAuthTypeString;
            public string SslAccount;
            public string SslPassword;
            public string AdminMac;
            /// <summary>1: 公開用AP名称を使う認証、2: メール認証</summary>
            public int AuthType;
            public GuestNetworkSmtpAuthType SmtpAuthType;
            /// <summary>
            /// Separate from ApItem.EmergencyAvailablePort; each has its own PortType and PortMap.
            /// </summary>
            public AvailablePortProperty availablePort = new AvailablePortProperty();
        }

        public enum GuestNetworkSmtpAuthType
        {
            /// <summary>
            /// None is 0, the default for a new guest network.
            /// </summary>
            None = 0,
            SSL = 1,
            TLS = 2
        }

        /// <summary>
        /// ファームウェア初期化の方法
        /// </summary>
        public enum InitializationMethod
        {
            /// <summary>すべての設定を初期化</summary>
            All = 0,
            /// <summary>ネットワーク設定を残して初期化</summary>
            KeepNetwork = 1
        }

        /// <summary>
        /// APモードでのLAN側IPアドレスの割り当て
        /// </summary>
        public enum IPAddressAllocation
        {
            /// <summary>DHCPクライアント</summary>
            Auto = 0,
            /// <summary>
            /// Manual is 1 in both allocation enums, so the two compare by the same numbers.
            /// </summary>
            Manual = 1
        }

        /// <summary>
        /// APモードのLAN側DHCPサーバー
        /// </summary>
        public class LanDhcpProperty
        {
            /// <summary>
            /// Defaults to Disabled; the address strings stay null until set.
            /// </summary>
            public FunctionEnabled Enabled;
            public string DHCPStartAddress;
            public string DHCPEndAddress;
            public int DHCPLeaseTime;
            /// <summary>
            /// Starts empty so the list can be enumerated on a new item.
            /// </summary>
            public List<STAIPInformation> StaIpList = new List<STAIPInformation>();
        }

        /// <summary>
        /// MACフィルタのリストの持ち方。ファイルごとに綴りが違うので、同じ持ち方の名前を
        /// 同じ値にまとめている。
        /// </summary>
        public enum MACFilterModeType
        {
            /// <summary>リスト1つ（mac_filter / WiredLanMacFilter）</summary>
            Black = 0,
            /// <summary>
            /// Black (0) is the default, meaning one list held in mac_filter.
            /// </summary>
            No = Black,
            None = Black,
            Disable = Black,
            /// <summary>2.4GHz（mac_filter）と5GHz（mac_filterEx）の2つ。CloneNumber 0/1。</summary>
            Black_2G5G = 1,
            /// <summary>
            /// The two-list modes use mac_filter for the first list and mac_filterEx for the
            /// second.
            /// </summary>
            AllowDeny = Black_2G5G,
            /// <summary>許可（mac_filter）と拒否（mac_filterEx）の2つ。CloneNumber 2/3。</summary>
            Allow_Deny = 2,
            Single2 = Allow_Deny,
            Accept_and_Deny = Allow_Deny,
            EX = Allow_Deny,
            /// <summary>番号付きのフィルタ（MACFilters）。CloneNumber は -番号。</summary>
            Filter = 3,
            NonType = Filter,
            MacUpload2 = Filter,
            NotWork = Filter,
            /// <summary>TP-Link機の持ち方（他の機種とまとめて設定できない）</summary>
            TPLINK2 = 4,
            TPLINK3 = 5
        }

        public class RadiusServerProperties
        {
            /// <summary>
            /// Every slot created by the ApItem constructor starts with null strings, zero ports,
            /// zero timeout and Management false.
            /// </summary>
            public string Url;
            public string SharedSecret;
            public int AuthPort;
            /// <summary>秒</summary>
            public int SessionTimeout;
            public int ManagementPort;
            public bool Management;
        }

        /// <summary>
        /// 機器のメーカー。Elecom は Sytemex、Bufferlow は Buffalo の別の綴り。
        /// </summary>
        public enum Vendor
        {
            /// <summary>
            /// The aliased names share a value, so either spelling compares equal; 0 is the default
            /// for a new item.
            /// </summary>
            Sytemex = 0,
            Elecom = Sytemex,
            Buffalo = 1,
            Bufferlow = Buffalo,
            NEC = 2
        }

        public enum VLanMode
        {
            Untagged = 0,
            Trunk = 1
        }

        public class VLanModeItem
        {
            public VLanMode vLanMode;
            public string text;

            public VLanModeItem(VLanMode vLanMode, string text)
            {
                this.vLanMode = vLanMode;
                this.text = text;
            }
        }

        public class VLanProperty
        {
            /// <summary>
            /// Starts empty; entries are added per interface number.
            /// </summary>
            public List<InterfaceData> IfList = new List<InterfaceData>();
            /// <summary>
            /// Defaults to 0 until a value is stored.
            /// </summary>
            public int ManagementId;

            /// <summary>
            /// Number 1 は有線ポート(PD)、2 は有線ポート(PSE)、それ以外はSSIDのインターフェース番号。
            /// Mode は VLanMode の値。
            /// </summary>
            public class InterfaceData
            {
                public int Number;
                public int Mode;
                public int Id;
            }
        }

        public enum WirelessBandWidth
        {
            /// <summary>
            /// NONE is the default and has no table entry, so GetChannelBandWitdhText returns ""
            /// for it and IsBandOfType rejects it.
            /// </summary>
            NONE = 0,
            CH_20M_Only,
            CH_40M_Only,
            CH_80M_Only,
            CH_160M_Only,
            Auto_40__20,
            Auto_80__40_20,
            Auto_160__80_40_20
        }

        public class WirelessBandWidthItem
        {
            public WirelessBandWidth band;

            public WirelessBandWidthItem(WirelessBandWidth band)
            {
                this.band = band;
            }
        }

        public enum WirelessBSS
        {
            /// <summary>
            /// NONE has no table entry, so GetBssText returns "" and every isEnableBssSetting
            /// returns false.
            /// </summary>
            NONE = 0,
            Mbps_1_2,
            /// <summary>1, 2, 5.5, 11 Mbps</summary>
            Mbps_0_5_1_2_5_5,
            Mbps_All,
            Mbps_6_12_24,
            Mbps_6_9_12_18_24_36_48_54
        }

        public class WirelessBSSItem
        {
            public WirelessBSS bss;
            public string text;

            public WirelessBSSItem(WirelessBSS bss, string text)
            {
                this.bss = bss;
                this.text = text;
            }
        }

        public enum WirelessChannelAuto2
        {
            /// <summary>
            /// NONE (0) is the first table entry and shows as empty text.
            /// </summary>
            NONE = 0,
            /// <summary>1-13ch（全チャンネル）</summary>
            CH_36,
            CH_1_11,
            CH_1_6_11
        }

        public class WirelessChannelAuto2Item
        {
            public WirelessChannelAuto2 channel;
            public string text;

            public WirelessChannelAuto2Item(WirelessChannelAuto2 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        public enum WirelessChannelAuto5
        {
            /// <summary>
            /// NONE (0) shows as empty text. The single ranges W52 and W53 are the only ones that
            /// cap the 5GHz bandwidth at 80MHz.
            /// </summary>
            NONE = 0,
            W52,
            W53,
            W56,
            /// <summary>W52/W53</summary>
            W53_52_Low,
            W52_W56,
            W53_W56,
            W52_W53_W56
        }

        public class WirelessChannelAuto5Item
        {
            public WirelessChannelAuto5 channel;
            public string text;

            public WirelessChannelAuto5Item(WirelessChannelAuto5 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        public enum WirelessChannelAuto6
        {
            /// <summary>
            /// NONE (0) shows as empty text; W_All is the only 6GHz range.
            /// </summary>
            NONE = 0,
            W_All
        }

        public class WirelessChannelAuto6Item
        {
            public WirelessChannelAuto6 channel;
            public string text;

            public WirelessChannelAuto6Item(WirelessChannelAuto6 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>2.4GHzのチャンネル（値がチャンネル番号）</summary>
        public enum WirelessChannelManual2
        {
            /// <summary>
            /// Because the values are channel numbers, the manual tables take their labels from
            /// them and the 5GHz check compares them numerically.
            /// </summary>
            EMPTY = 0,
            Channel1 = 1, Channel2 = 2, Channel3 = 3, Channel4 = 4, Channel5 = 5, Channel6 = 6, Channel7 = 7,
            Channel8 = 8, Channel9 = 9, Channel10 = 10, Channel11 = 11, Channel12 = 12, Channel13 = 13
        }

        public class WirelessChannelManual2Item
        {
            public WirelessChannelManual2 channel;
            public string text;

            public WirelessChannelManual2Item(WirelessChannelManual2 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>5GHzのチャンネル（W52、W53、W56。値がチャンネル番号）</summary>
        public enum WirelessChannelManual5
        {
            EMPTY = 0,
            Channel36 = 36, Channel40 = 40, Channel44 = 44, Channel48 = 48,
            Channel52 = 52, Channel56 = 56, Channel60 = 60, Channel64 = 64,
            Channel100 = 100, Channel104 = 104, Channel108 = 108, Channel112 = 112, Channel116 = 116, Channel120 = 120,
            /// <summary>
            /// The 5GHz bandwidth check caps 132 and above at 80MHz; EMPTY (0) stays below that
            /// limit.
            /// </summary>
            Channel124 = 124, Channel128 = 128, Channel132 = 132, Channel136 = 136, Channel140 = 140, Channel144 = 144
        }

        public class WirelessChannelManual5Item
        {
            public WirelessChannelManual5 channel;
            public string text;

            public WirelessChannelManual5Item(WirelessChannelManual5 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>6GHzのチャンネル（5925-6425MHz。値がチャンネル番号）</summary>
        public enum WirelessChannelManual6
        {
            /// <summary>
            /// EMPTY (0) is the default and shows as empty text.
            /// </summary>
            EMPTY = 0,
            Channel1 = 1, Channel5 = 5, Channel9 = 9, Channel13 = 13, Channel17 = 17, Channel21 = 21,
            Channel25 = 25, Channel29 = 29, Channel33 = 33, Channel37 = 37, Channel41 = 41, Channel45 = 45,
            Channel49 = 49, Channel53 = 53, Channel57 = 57, Channel61 = 61, Channel65 = 65, Channel69 = 69,
            Channel73 = 73, Channel77 = 77, Channel81 = 81, Channel85 = 85, Channel89 = 89, Channel93 = 93
        }

        public class WirelessChannelManual6Item
        {
            public WirelessChannelManual6 channel;
            public string text;

            public WirelessChannelManual6Item(WirelessChannelManual6 channel, string text)
            {
                this.channel = channel;
                this.text = text;
            }
        }

        /// <summary>2.4GHzの無線モード</summary>
        public enum WirelessMode2
        {
            /// <summary>
            /// NONE (0) is the default and fails every isEnable check for 2.4GHz.
            /// </summary>
            NONE = 0,
            /// <summary>11b/g/n</summary>
            B_G_MIX,
            /// <summary>11g/n</summary>
            G_N_MIX,
            /// <summary>11n</summary>
            N_ONLY,
            /// <summary>11b/g/n/ax</summary>
            N6_ONLY,
            /// <summary>11b/g/n/ax/be</summary>
            BE6_ONLY
        }

        public class WirelessMode2Item
        {
            public WirelessMode2 mode;
            public string text;

            public WirelessMode2Item(WirelessMode2 mode, string text)
            {
                this.mode = mode;
                this.text = text;
            }
        }

        /// <summary>5GHzの無線モード</summary>
        public enum WirelessMode5
        {
            /// <summary>
            /// NONE (0) fails both 5GHz checks; N_MIX caps the bandwidth at 40MHz.
            /// </summary>
            NONE = 0,
            /// <summary>11a/n</summary>
            N_MIX,
            /// <summary>11a/n/ac</summary>
            N_AC_MIX,
            /// <summary>11a/n/ac/ax</summary>
            N_AC_AX_MIX,
            /// <summary>11a/n/ac/ax/be</summary>
            N_AC_AX_BE_MIX
        }

        public class WirelessMode5Item
        {
            public WirelessMode5 mode;
            public string text;

            public WirelessMode5Item(WirelessMode5 mode, string text)
            {
                this.mode = mode;
                this.text = text;
            }
        }

        /// <summary>6GHzの無線モード</summary>
        public enum WirelessMode6
        {
            /// <summary>
            /// NONE (0) fails both 6GHz checks.
            /// </summary>
            NONE = 0,
            /// <summary>11ax</summary>
            A6_AC6_AX6_MIX,
            /// <summary>11ax/be</summary>
            G6_N6_AC6_AX6_MIX
        }

        public class WirelessMode6Item
        {
            public WirelessMode6 mode;
            public string text;

            public WirelessMode6Item(WirelessMode6 mode, string text)
            {
                this.mode = mode;
                this.text = text;
            }
        }

        /// <summary>
        /// 帯域ごとの無線設定。未設定のモード・チャンネル・帯域幅・BSSは NONE / EMPTY。
        /// </summary>
        public class WirelessProperties
        {
            /// <summary>
            /// A new instance has 0 in every enum field, that is Disabled, NONE or EMPTY, and a
            /// null TxPower.
            /// </summary>
            public FunctionEnabled WirelessEnabled;
            public FunctionEnabled AutoChannel;
            public WirelessMode2 Mode2;
            public WirelessMode5 Mode5;
            public WirelessMode6 Mode6;
            public WirelessChannelAuto2 ChannelAuto2;
            public WirelessChannelAuto5 ChannelAuto5;
            public WirelessChannelAuto6 ChannelAuto6;
            public WirelessChannelManual2 ChannelManual2;
            public WirelessChannelManual5 ChannelManual5;
            public WirelessChannelManual6 ChannelManual6;
            public WirelessBandWidth BandWidth;
            public WirelessBSS Bss;
            /// <summary>有効SSID数</summary>
            public int MaxSSID;
            /// <summary>送信出力（%の数字）</summary>
            public string TxPower;

            /// <summary>
            /// Linear scan of the outer ApItem table; a value not listed gives "".
            /// </summary>
            public static string GetChannelAuto2Text(WirelessChannelAuto2 channel)
            {
                foreach (var item in WirelessChannelAuto2ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            public static string GetChannelAuto5Text(WirelessChannelAuto5 channel)
            {
                foreach (var item in WirelessChannelAuto5ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            public static string GetChannelAuto6Text(WirelessChannelAuto6 channel)
            {
                foreach (var item in WirelessChannelAuto6ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// Finds text from the table built by CreateManual2Table, so EMPTY gives "" and
            /// Channel6 gives "6ch".
            /// </summary>
            public static string GetChannelManual2Text(WirelessChannelManual2 channel)
            {
                foreach (var item in WirelessChannelManual2ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            public static string GetChannelManual5Text(WirelessChannelManual5 channel)
            {
                foreach (var item in WirelessChannelManual5ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            public static string GetChannelManual6Text(WirelessChannelManual6 channel)
            {
                foreach (var item in WirelessChannelManual6ItemTable)
                {
                    if (item.channel == channel)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>
            /// チャンネル帯域幅の表示（どの帯域でも同じ表示）。
            /// </summary>
            public static string GetChannelBandWitdhText(WirelessBandWidth band, Frequency freq)
            {
                // The text does not depend on freq. NONE and any unknown value give "".
                switch (band)
                {
                    case WirelessBandWidth.CH_20M_Only:
                        return "20 MHz";
                    case WirelessBandWidth.CH_40M_Only:
                        return "40 MHz";
                    case WirelessBandWidth.CH_80M_Only:
                        return "80 MHz";
                    case WirelessBandWidth.CH_160M_Only:
                        return "160 MHz";
                    case WirelessBandWidth.Auto_40__20:
                        return "Auto 40/20 MHz";
                    case WirelessBandWidth.Auto_80__40_20:
                        return "Auto 80/40/20 MHz";
                    case WirelessBandWidth.Auto_160__80_40_20:
                        return "Auto 160/80/40/20 MHz";
                    default:
                        return "";
                }
            }

            /// <summary>
            /// Linear scan of WirelessBSSItemTable; NONE is not listed and gives "".
            /// </summary>
            public static string GetBssText(WirelessBSS bss)
            {
                foreach (var item in WirelessBSSItemTable)
                {
                    if (item.bss == bss)
                    {
                        return item.text;
                    }
                }
                return "";
            }

            /// <summary>帯域幅の最大（MHz）。NONE は0。</summary>
            private static int GetMaxWidth(WirelessBandWidth band)
            {
                // Fixed and auto widths with the same top width count alike: Auto_80__40_20 counts
                // as 80, the same as CH_80M_Only.
                switch (band)
                {
                    case WirelessBandWidth.CH_20M_Only:
                        return 20;
                    case WirelessBandWidth.CH_40M_Only:
                    case WirelessBandWidth.Auto_40__20:
                        return 40;
                    case WirelessBandWidth.CH_80M_Only:
                    case WirelessBandWidth.Auto_80__40_20:
                        return 80;
                    case WirelessBandWidth.CH_160M_Only:
                    case WirelessBandWidth.Auto_160__80_40_20:
                        return 160;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// 設定値の形式が持つ帯域幅か。OLD は 20MHz、Auto 40/20、Auto 80/40/20 だけ。
            /// </summary>
            private static bool IsBandOfType(WirelessBandWidth band, BandwidthParameterTypes wpType)
            {
                // NONE is never a valid choice under either format.
                if (band == WirelessBandWidth.NONE)
                {
                    return false;
                }
                if (wpType == BandwidthParameterTypes.OLD)
                {
                    // Under OLD, CH_40M_Only, CH_80M_Only, CH_160M_Only and Auto_160__80_40_20 are
                    // rejected.
                    return band == WirelessBandWidth.CH_20M_Only || band == WirelessBandWidth.Auto_40__20 || band == WirelessBandWidth.Auto_80__40_20;
                }
                // NEW accepts every width other than NONE; the band-specific caps come afterwards.
                return true;
            }

            /// <summary>
            /// 2.4GHz: 40MHzまで（どのチャンネルでも40MHzの組が取れる）。
            /// </summary>
            public static bool isEnableBandSetting(FunctionEnabled wifiEnabled, FunctionEnabled autoEnabled, WirelessMode2 mode, WirelessChannelAuto2 channelAuto, WirelessChannelManual2 channelManual, WirelessBandWidth band, BandwidthParameterTypes wpType)
            {
                // No mode, or a width the format lacks, ends the check first.
                if (mode == WirelessMode2.NONE || !IsBandOfType(band, wpType))
                {
                    return false;
                }
                // Only the top width decides: CH_40M_Only and Auto_40__20 pass; Auto_80__40_20
                // (80) fails. Under OLD only CH_20M_Only and Auto_40__20 can pass.
                return GetMaxWidth(band) <= 40;
            }

            /// <summary>
            /// 2.4GHz: 11b のレート（1, 2, 5.5, 11 Mbps）は 11b を含むモードだけ。
            /// </summary>
            public static bool isEnableBssSetting(WirelessMode2 mode, WirelessBSS bss)
            {
                // NONE on either side is never valid.
                if (mode == WirelessMode2.NONE || bss == WirelessBSS.NONE)
                {
                    return false;
                }
                if (IsBssWith11b(bss))
                {
                    // Rates with 11b pass only with B_G_MIX, N6_ONLY or BE6_ONLY: G_N_MIX with
                    // Mbps_1_2 fails, while N_ONLY with Mbps_6_12_24 passes.
                    return mode == WirelessMode2.B_G_MIX || mode == WirelessMode2.N6_ONLY || mode == WirelessMode2.BE6_ONLY;
                }
                return true;
            }

            /// <summary>
            /// 5GHz: 11a/n は40MHzまで、11ac以降は160MHzまで。160MHzの組が取れない範囲
            /// （W52だけ、W53だけ、132-144ch）は80MHzまで。固定160MHzは全機種が11be対応のときだけ。
            /// </summary>
            public static bool isEnableBandSetting(FunctionEnabled wifiEnabled, FunctionEnabled autoEnabled, WirelessMode5 mode, WirelessChannelAuto5 channelAuto, WirelessChannelManual5 channelManual, WirelessBandWidth band, bool is11BeSupport, BandwidthParameterTypes wpType)
            {
                // The same NONE and format test as the 2.4GHz check runs first.
                if (mode == WirelessMode5.NONE || !IsBandOfType(band, wpType))
                {
                    return false;
                }
                // Only the fixed 160MHz width needs 11be support; Auto_160__80_40_20 is not
                // affected by this test.
                if (band == WirelessBandWidth.CH_160M_Only && !is11BeSupport)
                {
                    return false;
                }
                // The 11a/n mode caps the width at 40; every other mode starts at 160.
                int max = (mode == WirelessMode5.N_MIX) ? 40 : 160;
                if (autoEnabled == FunctionEnabled.Enabled)
                {
                    // With auto channel on, the manual channel is ignored. Only W52 alone or W53
                    // alone lower the cap to 80; combined ranges such as W52_W56 keep 160.
                    if (channelAuto == WirelessChannelAuto5.W52 || channelAuto == WirelessChannelAuto5.W53)
                    {
                        max = Math.Min(max, 80);
                    }
                }
                else if (channelManual >= WirelessChannelManual5.Channel132)
                {
                    // With auto channel off, the manual channel is compared by number: 132, 136,
                    // 140 and 144 cap at 80, and EMPTY (0) does not.
                    max = Math.Min(max, 80);
                }
                // Example: N_AC_AX_MIX with auto channel on W52 and Auto_160__80_40_20 gives max
                // 80 against width 160, so false. With W52_W56 it stays 160, so true.
                return GetMaxWidth(band) <= max;
            }

            /// <summary>
            /// 5GHz: 11b のレートは使えない。
            /// </summary>
            public static bool isEnableBssSetting(WirelessMode5 mode, WirelessBSS bss)
            {
                // 5GHz accepts any BSS other than NONE and the three 11b sets.
                return mode != WirelessMode5.NONE && bss != WirelessBSS.NONE && !IsBssWith11b(bss);
            }

            /// <summary>
            /// 6GHz: どのモード・チャンネルでも160MHzまで。
            /// </summary>
            public static bool isEnableBandSetting(FunctionEnabled wifiEnabled, FunctionEnabled autoEnabled, WirelessMode6 mode, WirelessChannelAuto6 channelAuto, WirelessChannelManual6 channelManual, WirelessBandWidth band)
            {
                // 6GHz accepts any mode other than NONE with any width other than NONE, including
                // fixed 160MHz. It applies no format or 11be test.
                return mode != WirelessMode6.NONE && band != WirelessBandWidth.NONE;
            }

            /// <summary>
            /// 6GHz: 11b のレートは使えない。
            /// </summary>
            public static bool isEnableBssSetting(WirelessMode6 mode, WirelessBSS bss)
            {
                // Same rule as 5GHz: no NONE, and none of the 11b sets.
                return mode != WirelessMode6.NONE && bss != WirelessBSS.NONE && !IsBssWith11b(bss);
            }

            private static bool IsBssWith11b(WirelessBSS bss)
            {
                // Mbps_All includes the 11b rates, so it counts as an 11b set alongside the two
                // explicit ones.
                return bss == WirelessBSS.Mbps_1_2 || bss == WirelessBSS.Mbps_0_5_1_2_5_5 || bss == WirelessBSS.Mbps_All;
            }
        }
    }
}
