using System;
using System.Collections.Generic;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    public class ApItem : ApBase
    {
        public ApItem(string p0, string p1, string p2, ApModel p3, string p4, string p5) { }
        public ApItem(ApBase p0) { }
        public WirelessDetailParameter WirelessDetail2;
        public WirelessDetailParameter WirelessDetail5;
        public WirelessDetailParameter WirelessDetail6;
        public List<SsidItem> SsidList;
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
        public bool EmergencyMode;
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
        public string ModelString;
        public string SyslogServerAddressString;
        public string ntpServerAddressString;
        public string DefaultGatewayString;
        public string PrimaryDnsServer;
        public string SecondaryDnsServer;
        public string SubnetMaskString;
        public string GetCommunityName;
        public string SetCommunityName;
        public string LoginUsername;
        public string LoginPassword;
        public string SysLocation;
        public WDSParameter WDSMLO;
        public WDSParameter WDS2;
        public WDSParameter WDS5;
        public WDSParameter WDS6;
        public SnmpVersionParameter SnmpVersion;
        public MACFilterModeType WiredLanMacFiliterMode;
        public MACFilterModeType MacFiliterMode;
        public Vendor VendorCode;
        public int WDSAllowMacMaxNumber;
        public int MaxSSIDLoadBalancing;
        public int VersionCheckValue;
        public int WiredLanMacFilterMaxCount;
        public int MaxSSIDNum;
        public int IfBoundary2GHz;
        public int MacFilterMaxNumber;
        public int MacFilterMaxCount;
        public int VersionValue;
        public RouterParameter Router;
        public WirelessProperties WirelessProps2;
        public WirelessProperties WirelessProps5;
        public WirelessProperties WirelessProps6;
        public MLOParameter MLO;
        public RadiusServerProperties[] RadiusServer;
        public FunctionEnabled ntpServerEnabled;
        public string[] mac_filter;
        public string[] mac_filterEx;
        public List<MACFilterParameter> MACFilters;
        public GuestNetworkProperty GuestNetworkProps;
        public AdminLinkParameter AdminLink;
        public List<STAIPInformation> EmergencyAvailablePort;
        public RebootScheduleParameter RebootSchedule;
        public IPAddressAllocation IPAllocation;
        public DefaultGWDnsServerIP DefaultGatewayAllocation;
        public DefaultGWDnsServerIP PrimaryDnsAllocation;
        public DefaultGWDnsServerIP SecondaryDnsAllocation;
        public LanDhcpProperty LanDhcp;
        public VLanProperty VLanProps;
        public BandwidthParameterTypes BandwidthParameterType;
        public DateTime LatestGettingInfoDateTime;
        public FunctionEnabled FwAutoUpdate;
        public static string[] RadiusServerPropertyNames;
        public static WirelessChannelAuto2Item[] WirelessChannelAuto2ItemTable;
        public static WirelessChannelManual2Item[] WirelessChannelManual2ItemTable;
        public static WirelessChannelAuto5Item[] WirelessChannelAuto5ItemTable;
        public static WirelessChannelManual5Item[] WirelessChannelManual5ItemTable;
        public static WirelessChannelAuto6Item[] WirelessChannelAuto6ItemTable;
        public static WirelessChannelManual6Item[] WirelessChannelManual6ItemTable;
        public static WirelessBandWidthItem[] WirelessBandWidthItemTable;
        public static WirelessBSSItem[] WirelessBSSItemTable;
        public static AvailablePortItem[] available_port_array;
        public static VLanModeItem[] VLanModeItemTable;
        public static List<FunctionEnabledItem> FunctionEnabledItemTable;
        public static WirelessMode2Item[] WirelessMode2ItemTable;
        public static WirelessMode5Item[] WirelessMode5ItemTable;
        public static WirelessMode6Item[] WirelessMode6ItemTable;
        public bool IsEmergency() { throw new NotImplementedException(); }
        public bool IsMyMacAddress(string p0) { throw new NotImplementedException(); }
        public static string GetMacFiliterSubString(int p0) { throw new NotImplementedException(); }
        public static string GetEnabledText(FunctionEnabled p0) { throw new NotImplementedException(); }
        public static string GetDhcpLeaseTimeText(int p0) { throw new NotImplementedException(); }
        public static string GetIPAddressAllocationText(IPAddressAllocation p0) { throw new NotImplementedException(); }
        public static string GetVLanModeText(VLanMode p0) { throw new NotImplementedException(); }
        public static string GetWirelessModeText(WirelessMode2 p0) { throw new NotImplementedException(); }
        public bool IsInitialState() { throw new NotImplementedException(); }
        public int GetAssociatedStations() { throw new NotImplementedException(); }
        public static string GetRouterIpAddressAllocationText(RouterParameter.WANSetting.AccessType p0) { throw new NotImplementedException(); }
        public static string GetWirelessModeText(WirelessMode5 p0) { throw new NotImplementedException(); }
        public static string GetWirelessModeText(WirelessMode6 p0) { throw new NotImplementedException(); }
        public class AvailablePortItem
        {
            public int port;
            public string name;
        }
        public class AvailablePortProperty
        {
            public string PortTypeString;
            public AvailablePortType PortType;
            public Dictionary<int, bool> PortMap;
        }
        public enum AvailablePortType
        {
            Customize,
            ManualMode
        }
        public enum BandwidthParameterTypes
        {
            NEW,
            OLD
        }
        public enum DefaultGWDnsServerIP
        {
            Auto
        }
        public enum FunctionEnabled
        {
            DISABLE,
            DISABLED,
            Disable,
            Disabled,
            ENABLE,
            ENABLED,
            Enable,
            Enabled,
            ON,
            enable
        }
        public class FunctionEnabledItem
        {
            public FunctionEnabled enabled;
            public string text;
        }
        public class GuestNetworkProperty
        {
            public bool Enable;
            public bool TrafficShapingEnable;
            public SsidItem.Frequency Frequency;
            public int SsidIndex;
            public int DhcpLeaseTime;
            public int ConnectableTime;
            public int RestrictionTime;
            public int ConnectableTimes;
            public int LoadBalancing;
            public int SmtpServerPort;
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
            public int AuthType;
            public GuestNetworkSmtpAuthType SmtpAuthType;
            public List<STAIPInformation> availablePort;
        }
        public enum GuestNetworkSmtpAuthType
        {
            SSL,
            TLS
        }
        public enum InitializationMethod
        {

        }
        public enum IPAddressAllocation
        {
            Auto
        }
        public class LanDhcpProperty
        {
            public FunctionEnabled Enabled;
            public string DHCPStartAddress;
            public string DHCPEndAddress;
            public int DHCPLeaseTime;
            public List<STAIPInformation> StaIpList;
        }
        public enum MACFilterModeType
        {
            Accept_and_Deny,
            AllowDeny,
            Allow_Deny,
            Black,
            Black_2G5G,
            Disable,
            EX,
            Filter,
            MacUpload2,
            No,
            NonType,
            None,
            NotWork,
            Single2,
            TPLINK2,
            TPLINK3
        }
        public class RadiusServerProperties
        {
            public string Url;
            public string SharedSecret;
            public int AuthPort;
            public int SessionTimeout;
            public int ManagementPort;
            public bool Management;
        }
        public enum Vendor
        {
            Buffalo,
            Bufferlow,
            Elecom,
            NEC,
            Sytemex
        }
        public enum VLanMode
        {
            Trunk
        }
        public class VLanModeItem
        {
            public VLanMode vLanMode;
            public string text;
        }
        public class VLanProperty
        {
            public List<InterfaceData> IfList;
            public int ManagementId;
            public class InterfaceData
            {
                public int Number;
                public int Mode;
                public int Id;
            }
        }
        public enum WirelessBandWidth
        {
            Auto_160__80_40_20,
            Auto_40__20,
            CH_20M_Only,
            CH_40M_Only,
            CH_80M_Only,
            NONE
        }
        public class WirelessBandWidthItem
        {
            public WirelessBandWidth band;
        }
        public enum WirelessBSS
        {
            Mbps_0_5_1_2_5_5,
            Mbps_6_12_24,
            Mbps_6_9_12_18_24_36_48_54,
            NONE
        }
        public class WirelessBSSItem
        {
            public WirelessBSS bss;
            public string text;
        }
        public enum WirelessChannelAuto2
        {
            CH_36,
            NONE
        }
        public class WirelessChannelAuto2Item
        {
            public WirelessChannelAuto2 channel;
            public string text;
        }
        public enum WirelessChannelAuto5
        {
            NONE,
            W53_52_Low
        }
        public class WirelessChannelAuto5Item
        {
            public WirelessChannelAuto5 channel;
            public string text;
        }
        public enum WirelessChannelAuto6
        {
            NONE,
            W_All
        }
        public class WirelessChannelAuto6Item
        {
            public WirelessChannelAuto6 channel;
            public string text;
        }
        public enum WirelessChannelManual2
        {
            Channel11,
            EMPTY
        }
        public class WirelessChannelManual2Item
        {
            public WirelessChannelManual2 channel;
            public string text;
        }
        public enum WirelessChannelManual5
        {
            Channel132,
            Channel136,
            Channel140,
            Channel144,
            Channel36,
            EMPTY
        }
        public class WirelessChannelManual5Item
        {
            public WirelessChannelManual5 channel;
            public string text;
        }
        public enum WirelessChannelManual6
        {
            Channel1,
            EMPTY
        }
        public class WirelessChannelManual6Item
        {
            public WirelessChannelManual6 channel;
            public string text;
        }
        public enum WirelessMode2
        {
            BE6_ONLY,
            B_G_MIX,
            N6_ONLY,
            NONE,
            N_ONLY
        }
        public class WirelessMode2Item
        {
            public WirelessMode2 mode;
            public string text;
        }
        public enum WirelessMode5
        {
            NONE,
            N_AC_AX_BE_MIX,
            N_AC_AX_MIX,
            N_AC_MIX,
            N_MIX
        }
        public class WirelessMode5Item
        {
            public WirelessMode5 mode;
            public string text;
        }
        public enum WirelessMode6
        {
            A6_AC6_AX6_MIX,
            G6_N6_AC6_AX6_MIX,
            NONE
        }
        public class WirelessMode6Item
        {
            public WirelessMode6 mode;
            public string text;
        }
        public class WirelessProperties
        {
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
            public int MaxSSID;
            public string TxPower;
            public static string GetChannelAuto2Text(WirelessChannelAuto2 p0) { throw new NotImplementedException(); }
            public static string GetChannelAuto5Text(WirelessChannelAuto5 p0) { throw new NotImplementedException(); }
            public static string GetChannelAuto6Text(WirelessChannelAuto6 p0) { throw new NotImplementedException(); }
            public static string GetChannelManual2Text(WirelessChannelManual2 p0) { throw new NotImplementedException(); }
            public static string GetChannelManual5Text(WirelessChannelManual5 p0) { throw new NotImplementedException(); }
            public static string GetChannelManual6Text(WirelessChannelManual6 p0) { throw new NotImplementedException(); }
            public static string GetChannelBandWitdhText(WirelessBandWidth p0, Frequency p1) { throw new NotImplementedException(); }
            public static string GetBssText(WirelessBSS p0) { throw new NotImplementedException(); }
            public static bool isEnableBandSetting(FunctionEnabled p0, FunctionEnabled p1, WirelessMode2 p2, WirelessChannelAuto2 p3, WirelessChannelManual2 p4, WirelessBandWidth p5, BandwidthParameterTypes p6) { throw new NotImplementedException(); }
            public static bool isEnableBssSetting(WirelessMode2 p0, WirelessBSS p1) { throw new NotImplementedException(); }
            public static bool isEnableBandSetting(FunctionEnabled p0, FunctionEnabled p1, WirelessMode5 p2, WirelessChannelAuto5 p3, WirelessChannelManual5 p4, WirelessBandWidth p5, bool p6, BandwidthParameterTypes p7) { throw new NotImplementedException(); }
            public static bool isEnableBssSetting(WirelessMode5 p0, WirelessBSS p1) { throw new NotImplementedException(); }
            public static bool isEnableBandSetting(FunctionEnabled p0, FunctionEnabled p1, WirelessMode6 p2, WirelessChannelAuto6 p3, WirelessChannelManual6 p4, WirelessBandWidth p5) { throw new NotImplementedException(); }
            public static bool isEnableBssSetting(WirelessMode6 p0, WirelessBSS p1) { throw new NotImplementedException(); }
        }
    }
}
