/*
 * Reads and writes an access point's settings over SNMP by mapping OIDs under
 * SytemexOid.ENTERPRISE to fields of ApItem and its nested objects through one table. Reading
 * picks the table rows under a field path and fetches the plain values and each list's row count
 * in batches of 20 OIDs. It then fetches list columns cell by cell and assigns the results through
 * reflection, converting each SNMP value to the declared type of its target member. Writing goes
 * the other way: a path, a dictionary of field names or a single OID chooses the rows, values are
 * taken from a source object by reflection and turned into varbinds, and SetAll sends them in
 * batches of 20. A list is always sent as its row count at OID.0 followed by every cell. Each call
 * builds its own client, from the SNMPv3 settings given or else from the instance's v2c community
 * names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;

namespace APManagerApSytemex
{
    /// <summary>
    /// APとのSNMP通信（APの設定の読み出しと書き込み）
    /// </summary>
    public class ApSytemexInterface
    {
        /// <summary>
        /// Built by the static initializer and handed out by GetInstance, so every caller going
        /// through GetInstance shares this object and its community names.
        /// </summary>
        private static ApSytemexInterface instance = new ApSytemexInterface();

        /// <summary>
        /// SNMP v1/v2c で読み出しに使うコミュニティ名
        /// </summary>
        public string GetCommunityName = "public";

        /// <summary>
        /// SNMP v1/v2c で書き込みに使うコミュニティ名
        /// </summary>
        public string SetCommunityName = "private";

        /// <summary>
        /// オプションのSNMPv3設定
        /// </summary>
        public SnmpVersionParameter V3Sp = new SnmpVersionParameter();

        // 一回の要求に入れるOIDの数
        private const int OIDS_PER_REQUEST = 20;

        // 応答待ち時間の既定値（ms）
        private const int DEFAULT_TIMEOUT = 2000;

        /// <summary>
        /// OIDの表: { SytemexOid.ENTERPRISE からのOID, ApItem のフィールド }。UpdateApItem はすべてを読み、
        /// set… はそれぞれの範囲を書く。"A.B" は入れ子のフィールド、"L[]" はリスト（OID.0 が行数）、
        /// "L[].F" はその列（OID.行 がセル）。文字列のリストと辞書はカンマ区切りの文字列一つで持つ
        /// </summary>
        private static readonly string[,] OID_TABLE =
        {
            // 本体
            { "1.1", "MacAddressString" },
            { "1.2", "ModelString" },
            { "1.3", "Version" },
            { "1.4", "Name" },
            { "1.5", "IPAddressString" },
            { "1.6", "SubnetMaskString" },
            { "1.7", "DefaultGatewayString" },
            { "1.8", "PrimaryDnsServer" },
            { "1.9", "SecondaryDnsServer" },
            { "1.10", "IPAllocation" },
            { "1.11", "DefaultGatewayAllocation" },
            { "1.12", "PrimaryDnsAllocation" },
            { "1.13", "SecondaryDnsAllocation" },
            { "1.14", "VendorCode" },
            { "1.15", "InitialState" },
            { "1.16", "EmergencyMode" },
            { "1.17", "EmergencyExec" },
            { "1.18", "EmergencyAvailablePort.PortType" },
            { "1.19", "EmergencyAvailablePort.PortMap" },
            { "1.20", "BandwidthParameterType" },

            // 管理
            { "2.1", "GetCommunityName" },
            { "2.2", "SetCommunityName" },
            { "2.3", "SyslogServerAddressString" },
            { "2.4", "ntpServerEnabled" },
            { "2.5", "ntpServerAddressString" },
            { "2.6", "LoginUsername" },
            { "2.7", "LoginPassword" },
            { "2.8", "SysLocation" },
            { "2.9", "FwAutoUpdate" },
            { "2.10.1", "SnmpVersion.VersionCode" },
            { "2.10.2", "SnmpVersion.UserName" },
            { "2.10.3", "SnmpVersion.AuthenticationType" },
            { "2.10.4", "SnmpVersion.Password" },
            { "2.10.5", "SnmpVersion.EncryptionType" },
            { "2.10.6", "SnmpVersion.PreSharedKey" },

            // SSID
            { "3", "SsidList[]" },
            { "3.1", "SsidList[].ifNumber" },
            { "3.2", "SsidList[].index" },
            { "3.3", "SsidList[].Ssid" },
            { "3.4", "SsidList[].freq" },
            { "3.5", "SsidList[].auth" },
            { "3.6", "SsidList[].additional" },
            { "3.7", "SsidList[].broadcast_ssid" },
            { "3.8", "SsidList[].separater" },
            { "3.9", "SsidList[].wpa_psk" },
            { "3.10", "SsidList[].psk_type" },
            { "3.11", "SsidList[].wep_key" },
            { "3.12", "SsidList[].key_length" },
            { "3.13", "SsidList[].key_type64" },
            { "3.14", "SsidList[].key_type128" },
            { "3.15", "SsidList[].keyRenewInterval" },
            { "3.16", "SsidList[].loadBalancing" },
            { "3.17", "SsidList[].macAddressFilter" },
            { "3.18", "SsidList[].macRadiusType" },
            { "3.19", "SsidList[].macRadiusPassword" },
            { "3.20", "SsidList[].none_enc" },
            { "3.21", "SsidList[].wep_enc" },
            { "3.22", "SsidList[].ieee_enc" },
            { "3.23", "SsidList[].wpa_psk_enc" },
            { "3.24", "SsidList[].wpa2_psk_enc" },
            { "3.25", "SsidList[].wpa_mix_psk_enc" },
            { "3.26", "SsidList[].wpa2_3_mix_psk_enc" },
            { "3.27", "SsidList[].wpa3_psk_enc" },
            { "3.28", "SsidList[].wpa_eap_enc" },
            { "3.29", "SsidList[].wpa2_eap_enc" },
            { "3.30", "SsidList[].wpa_mix_eap_enc" },
            { "3.31", "SsidList[].wpa2_3_mix_eap_enc" },
            { "3.32", "SsidList[].wpa3_eap_enc" },
            { "3.33", "SsidList[].wpa3_eap192_enc" },
            { "3.34", "SsidList[].trn_off_enc" },
            { "3.35", "SsidList[].trn_on_enc" },
            { "3.36", "SsidList[].enhanced_open_enc" },
            { "3.37", "SsidList[].out_packet_count" },
            { "3.38", "SsidList[].in_packet_count" },
            { "3.39", "SsidList[].out_error_packet_count" },
            { "3.40", "SsidList[].in_error_packet_count" },

            // 無線 2.4GHz
            { "4.2.1", "WirelessProps2.WirelessEnabled" },
            { "4.2.2", "WirelessProps2.AutoChannel" },
            { "4.2.3", "WirelessProps2.Mode2" },
            { "4.2.4", "WirelessProps2.ChannelAuto2" },
            { "4.2.5", "WirelessProps2.ChannelManual2" },
            { "4.2.6", "WirelessProps2.BandWidth" },
            { "4.2.7", "WirelessProps2.Bss" },
            { "4.2.8", "WirelessProps2.MaxSSID" },
            { "4.2.9", "WirelessProps2.TxPower" },
            // 無線 5GHz
            { "4.5.1", "WirelessProps5.WirelessEnabled" },
            { "4.5.2", "WirelessProps5.AutoChannel" },
            { "4.5.3", "WirelessProps5.Mode5" },
            { "4.5.4", "WirelessProps5.ChannelAuto5" },
            { "4.5.5", "WirelessProps5.ChannelManual5" },
            { "4.5.6", "WirelessProps5.BandWidth" },
            { "4.5.7", "WirelessProps5.Bss" },
            { "4.5.8", "WirelessProps5.MaxSSID" },
            { "4.5.9", "WirelessProps5.TxPower" },
            // 無線 6GHz
            { "4.6.1", "WirelessProps6.WirelessEnabled" },
            { "4.6.2", "WirelessProps6.AutoChannel" },
            { "4.6.3", "WirelessProps6.Mode6" },
            { "4.6.4", "WirelessProps6.ChannelAuto6" },
            { "4.6.5", "WirelessProps6.ChannelManual6" },
            { "4.6.6", "WirelessProps6.BandWidth" },
            { "4.6.7", "WirelessProps6.Bss" },
            { "4.6.8", "WirelessProps6.MaxSSID" },
            { "4.6.9", "WirelessProps6.TxPower" },
            // 無線詳細 2.4GHz
            { "4.12.1", "WirelessDetail2.AirtimeFairnessType" },
            { "4.12.2", "WirelessDetail2.SwitchAnthennaType" },
            { "4.12.3", "WirelessDetail2.MultiUnicastConversion" },
            { "4.12.4", "WirelessDetail2.FastRoaming" },
            { "4.12.5", "WirelessDetail2.Enable80211k" },
            { "4.12.6", "WirelessDetail2.Enable80211v" },
            { "4.12.7", "WirelessDetail2.Enable80211r" },
            { "4.12.8", "WirelessDetail2.TxPowerLevel" },
            { "4.12.10", "WirelessDetail2.SharedRateMap" },
            // 無線詳細 5GHz
            { "4.15.1", "WirelessDetail5.AirtimeFairnessType" },
            { "4.15.2", "WirelessDetail5.SwitchAnthennaType" },
            { "4.15.3", "WirelessDetail5.MultiUnicastConversion" },
            { "4.15.4", "WirelessDetail5.FastRoaming" },
            { "4.15.5", "WirelessDetail5.Enable80211k" },
            { "4.15.6", "WirelessDetail5.Enable80211v" },
            { "4.15.7", "WirelessDetail5.Enable80211r" },
            { "4.15.8", "WirelessDetail5.TxPowerLevel" },
            { "4.15.10", "WirelessDetail5.SharedRateMap" },
            // 無線詳細 6GHz
            { "4.16.1", "WirelessDetail6.AirtimeFairnessType" },
            { "4.16.2", "WirelessDetail6.SwitchAnthennaType" },
            { "4.16.3", "WirelessDetail6.MultiUnicastConversion" },
            { "4.16.4", "WirelessDetail6.FastRoaming" },
            { "4.16.5", "WirelessDetail6.Enable80211k" },
            { "4.16.6", "WirelessDetail6.Enable80211v" },
            { "4.16.7", "WirelessDetail6.Enable80211r" },
            { "4.16.8", "WirelessDetail6.TxPowerLevel" },
            { "4.16.10", "WirelessDetail6.SharedRateMap" },

            // MACアドレスフィルタ
            { "5.1", "MacFiliterMode" },
            { "5.2", "mac_filter" },
            { "5.3", "mac_filterEx" },
            { "5.4", "WiredLanMacFiliterMode" },
            { "5.10", "MACFilters[]" },
            { "5.10.1", "MACFilters[].Number" },
            { "5.10.2", "MACFilters[].Name" },
            { "5.10.3", "MACFilters[].FilterList" },

            // ルーター
            { "6.1", "Router.OpeMode" },
            { "6.2", "Router.WiredLanMacFilter" },
            { "6.3", "Router.WiredLanMacFilterEx" },
            { "6.10.1", "Router.Wan.AccType" },
            { "6.10.2", "Router.Wan.StaticIpAddress" },
            { "6.10.3", "Router.Wan.SubnetMask" },
            { "6.10.4", "Router.Wan.DefaultGateway" },
            { "6.10.5", "Router.Wan.PPPoEUserName" },
            { "6.10.6", "Router.Wan.PPPoEPassword" },
            { "6.10.7", "Router.Wan.DnsServerGet" },
            { "6.10.8", "Router.Wan.DNSServer1" },
            { "6.10.9", "Router.Wan.DNSServer2" },
            { "6.10.10", "Router.Wan.MacAddressCopy" },
            { "6.10.11", "Router.Wan.CurrentWANType" },
            { "6.10.12", "Router.Wan.IPv6TunnelBRAddress" },
            { "6.10.13", "Router.Wan.InterfaceID" },
            { "6.10.14", "Router.Wan.AssignedIPv4Address" },
            { "6.10.15", "Router.Wan.UpdateUserID" },
            { "6.10.16", "Router.Wan.UpdatePassword" },
            { "6.10.17", "Router.Wan.MTUSize" },
            { "6.10.18", "Router.Wan.UPNPEnable" },
            { "6.10.19", "Router.Wan.IPv6PassEnable" },
            { "6.10.20", "Router.Wan.PingResponseFromWanEnable" },
            { "6.10.21", "Router.Wan.HWNATEnable" },
            { "6.10.22", "Router.Wan.DNSRebindingProtection" },
            { "6.11.1", "Router.Lan.IPAddress" },
            { "6.11.2", "Router.Lan.SubnetMask" },
            { "6.11.3", "Router.Lan.DHCPStartAddress" },
            { "6.11.4", "Router.Lan.DHCPEndAddress" },
            { "6.11.5", "Router.Lan.DHCPLeaseTime" },
            { "6.11.6", "Router.Lan.MacFilter" },
            { "6.11.20", "Router.Lan.StaIpList[]" },
            { "6.11.20.1", "Router.Lan.StaIpList[].IPAddress" },
            { "6.11.20.2", "Router.Lan.StaIpList[].MACAddress" },
            { "6.11.20.3", "Router.Lan.StaIpList[].RemainingTime" },
            { "6.12.1", "Router.FixedDhcp.Enabled" },
            { "6.12.20", "Router.FixedDhcp.IpInformationList[]" },
            { "6.12.20.1", "Router.FixedDhcp.IpInformationList[].IPAddress" },
            { "6.12.20.2", "Router.FixedDhcp.IpInformationList[].MacAddress" },
            { "6.12.20.3", "Router.FixedDhcp.IpInformationList[].Comment" },
            { "6.13.1", "Router.HttpAccess.Enabled" },
            { "6.13.2", "Router.HttpAccess.AllowHost" },
            { "6.13.3", "Router.HttpAccess.IPAddress1" },
            { "6.13.4", "Router.HttpAccess.SubnetMask1" },
            { "6.13.5", "Router.HttpAccess.IPAddress2" },
            { "6.13.6", "Router.HttpAccess.SubnetMask2" },
            { "6.13.7", "Router.HttpAccess.IPAddress3" },
            { "6.13.8", "Router.HttpAccess.SubnetMask3" },
            { "6.14.1", "Router.SnmpAccess.Enabled" },
            { "6.14.2", "Router.SnmpAccess.AllowHost" },
            { "6.14.3", "Router.SnmpAccess.IPAddress1" },
            { "6.14.4", "Router.SnmpAccess.SubnetMask1" },
            { "6.14.5", "Router.SnmpAccess.IPAddress2" },
            { "6.14.6", "Router.SnmpAccess.SubnetMask2" },
            { "6.14.7", "Router.SnmpAccess.IPAddress3" },
            { "6.14.8", "Router.SnmpAccess.SubnetMask3" },
            { "6.15.1", "Router.DDNS.Enabled" },
            { "6.15.2", "Router.DDNS.ProviderName" },
            { "6.15.3", "Router.DDNS.DomainName" },
            { "6.15.4", "Router.DDNS.UserName" },
            { "6.15.5", "Router.DDNS.Password" },
            { "6.16.1", "Router.QoS.Enabled" },
            { "6.16.2", "Router.QoS.DownBandWidth" },
            { "6.16.3", "Router.QoS.UpBandWidth" },
            { "6.16.20", "Router.QoS.QoSList[]" },
            { "6.16.20.1", "Router.QoS.QoSList[].DirectionType" },
            { "6.16.20.2", "Router.QoS.QoSList[].LimitationType" },
            { "6.16.20.3", "Router.QoS.QoSList[].IPAddress" },
            { "6.16.20.4", "Router.QoS.QoSList[].BandWidth" },
            { "6.17.1", "Router.DMZ.Enabled" },
            { "6.17.2", "Router.DMZ.IPAddress" },
            { "6.18.1", "Router.PortFoward.Enabled" },
            { "6.18.20", "Router.PortFoward.RuleList[]" },
            { "6.18.20.1", "Router.PortFoward.RuleList[].IPAddress" },
            { "6.18.20.2", "Router.PortFoward.RuleList[].Comment" },
            { "6.18.20.3", "Router.PortFoward.RuleList[].ProtcolType" },
            { "6.18.20.4", "Router.PortFoward.RuleList[].PortNumber" },

            // ゲストネットワーク
            { "7.1", "GuestNetworkProps.Enable" },
            { "7.2", "GuestNetworkProps.TrafficShapingEnable" },
            { "7.3", "GuestNetworkProps.Frequency" },
            { "7.4", "GuestNetworkProps.SsidIndex" },
            { "7.5", "GuestNetworkProps.DhcpLeaseTime" },
            { "7.6", "GuestNetworkProps.ConnectableTime" },
            { "7.7", "GuestNetworkProps.RestrictionTime" },
            { "7.8", "GuestNetworkProps.ConnectableTimes" },
            { "7.9", "GuestNetworkProps.LoadBalancing" },
            { "7.10", "GuestNetworkProps.SmtpServerPort" },
            { "7.11", "GuestNetworkProps.LimitedRate" },
            { "7.12", "GuestNetworkProps.Ssid" },
            { "7.13", "GuestNetworkProps.DhcpIpAddress" },
            { "7.14", "GuestNetworkProps.DhcpSubnetMask" },
            { "7.15", "GuestNetworkProps.DhcpStartAddress" },
            { "7.16", "GuestNetworkProps.DhcpEndAddress" },
            { "7.17", "GuestNetworkProps.GuestApName" },
            { "7.18", "GuestNetworkProps.EmailAddress" },
            { "7.19", "GuestNetworkProps.SmtpServerAddress" },
            { "7.20", "GuestNetworkProps.SmtpServerDomain" },
            { "7.21", "GuestNetworkProps.SslAccount" },
            { "7.22", "GuestNetworkProps.SslPassword" },
            { "7.23", "GuestNetworkProps.AdminMac" },
            { "7.24", "GuestNetworkProps.AuthType" },
            { "7.25", "GuestNetworkProps.SmtpAuthType" },
            { "7.40", "GuestNetworkProps.availablePort.PortType" },
            { "7.41", "GuestNetworkProps.availablePort.PortMap" },

            // 機能
            { "10.1", "Is80211vProhibitedToDisable" },
            { "10.2", "IsAirtimeFairnessSupport" },
            { "10.3", "IsMultiUnicastConversionSupport" },
            { "10.4", "IsAnthennaSupport" },
            { "10.5", "IsFastRoamingSupport" },
            { "10.6", "Is80211kSupport" },
            { "10.7", "Is80211vSupport" },
            { "10.8", "Is80211rSupport" },
            { "10.9", "IsWireless5GHzSupport" },
            { "10.10", "IsWireless6GHzSupport" },
            { "10.11", "IsMLOSupport" },
            { "10.12", "Is11BeSupport" },
            { "10.13", "IsDNSRebindingProtectionSupport" },
            { "10.14", "IsSSIDLoadBalancingSupport" },
            { "10.15", "IsWPAKeyRenewIntervalSupport" },
            { "10.16", "IsWPA3Support" },
            { "10.17", "IsMACFilterAllowDenyMode" },
            { "10.18", "IsWDSSupport" },
            { "10.19", "IsRadiusServerSupport" },
            { "10.20", "IsRadiusManagementPortSupport" },
            { "10.21", "IsGuestNetworkSupport" },
            { "10.22", "IsGNWConnectableTimesSupport" },
            { "10.23", "IsGNWLoadBalancingSupport" },
            { "10.24", "IsGNWApNameSupport" },
            { "10.25", "IsGNWDomainNameSupport" },
            { "10.26", "IsPortsRestrictionSupport" },
            { "10.27", "IsAdminLinkSupport" },
            { "10.28", "IsEmergencyModeSupport" },
            { "10.29", "IsRebootScheduleSupport" },
            { "10.30", "IsAPModeDHCPServerSupport" },
            { "10.31", "IsAirtimeFarnessFixedAuto" },
            { "10.32", "IsIPv6Support" },
            { "10.33", "IsWANAccess" },
            { "10.34", "IsProperIpSubnetRule" },
            { "10.35", "Is11AcSupport" },
            { "10.36", "Is11AxSupport" },
            { "10.37", "IsCh144Support" },
            { "10.38", "IsBandWidthAuto160Support" },
            { "10.39", "IsSeparatorEditSupport" },
            { "10.40", "IsWEPSupport" },
            { "10.41", "IsIEEE8021xEAPSupport" },
            { "10.42", "IsWPA2EnterpriseSupport" },
            { "10.43", "IsWPA1Support" },
            { "10.44", "IsWPAMixPskAESSupport" },
            { "10.45", "IsWPA3EnterpriseSupport" },
            { "10.46", "IsWPA3Enterprise192bitSupport" },
            { "10.47", "IsWPA2WPA3EnterpriseSupport" },
            { "10.48", "IsTransitionModeOnSupport" },
            { "10.49", "IsMacRadiusSupport" },
            { "10.50", "IsMacFiliterDenySupport" },
            { "10.51", "IsStaAndSsidSeparatorSupport" },
            { "10.52", "IsWPA2WPA3PersonalHexCodeDisable" },
            { "10.53", "IsStandardChannelBandWitdh" },
            { "10.54", "IsJcStarSupport" },
            { "10.100.1", "MaxSSIDNum" },
            { "10.100.2", "MaxSSIDLoadBalancing" },
            { "10.100.3", "MacFilterMaxNumber" },
            { "10.100.4", "MacFilterMaxCount" },
            { "10.100.5", "WiredLanMacFilterMaxCount" },
            { "10.100.6", "WDSAllowMacMaxNumber" },
            { "10.100.7", "IfBoundary2GHz" },

            // MLO
            { "11.1", "MLO.Enabled" },
            { "11.2", "MLO.BroadcastSSID" },
            { "11.3", "MLO.SSID" },
            { "11.4", "MLO.MACAddress" },
            { "11.5", "MLO.PresharedKey" },
            { "11.6", "MLO.MacRadiusPassword" },
            { "11.7", "MLO.Interface" },
            { "11.8", "MLO.VLAN" },
            { "11.9", "MLO.Separator" },
            { "11.10", "MLO.LoadBalancing" },
            { "11.11", "MLO.Enc" },
            { "11.12", "MLO.KeyInterval" },
            { "11.13", "MLO.MacAddressFilter" },
            { "11.14", "MLO.Auth" },
            { "11.15", "MLO.AdditionalAuth" },
            { "11.16", "MLO.MacRadiusType" },
            { "11.17", "MLO.KeyType" },

            // WDS2
            { "12.2.1", "WDS2.Functionality" },
            { "12.2.2", "WDS2.Mode" },
            { "12.2.3", "WDS2.Interface" },
            { "12.2.4", "WDS2.MACAddressMap" },
            { "12.2.5", "WDS2.StaMACAddressMap" },
            { "12.2.6", "WDS2.VLAN" },
            { "12.2.7", "WDS2.VLANID" },
            { "12.2.8", "WDS2.Auth" },
            { "12.2.9", "WDS2.PresharedKey" },
            { "12.2.10", "WDS2.LocalMACAddress" },
            { "12.2.11", "WDS2.Channel" },
            { "12.2.12", "WDS2.Enc" },
            // WDS5
            { "12.5.1", "WDS5.Functionality" },
            { "12.5.2", "WDS5.Mode" },
            { "12.5.3", "WDS5.Interface" },
            { "12.5.4", "WDS5.MACAddressMap" },
            { "12.5.5", "WDS5.StaMACAddressMap" },
            { "12.5.6", "WDS5.VLAN" },
            { "12.5.7", "WDS5.VLANID" },
            { "12.5.8", "WDS5.Auth" },
            { "12.5.9", "WDS5.PresharedKey" },
            { "12.5.10", "WDS5.LocalMACAddress" },
            { "12.5.11", "WDS5.Channel" },
            { "12.5.12", "WDS5.Enc" },
            // WDS6
            { "12.6.1", "WDS6.Functionality" },
            { "12.6.2", "WDS6.Mode" },
            { "12.6.3", "WDS6.Interface" },
            { "12.6.4", "WDS6.MACAddressMap" },
            { "12.6.5", "WDS6.StaMACAddressMap" },
            { "12.6.6", "WDS6.VLAN" },
            { "12.6.7", "WDS6.VLANID" },
            { "12.6.8", "WDS6.Auth" },
            { "12.6.9", "WDS6.PresharedKey" },
            { "12.6.10", "WDS6.LocalMACAddress" },
            { "12.6.11", "WDS6.Channel" },
            { "12.6.12", "WDS6.Enc" },
            // WDSMLO
            { "12.7.1", "WDSMLO.Functionality" },
            { "12.7.2", "WDSMLO.Mode" },
            { "12.7.3", "WDSMLO.Interface" },
            { "12.7.4", "WDSMLO.MACAddressMap" },
            { "12.7.5", "WDSMLO.StaMACAddressMap" },
            { "12.7.6", "WDSMLO.VLAN" },
            { "12.7.7", "WDSMLO.VLANID" },
            { "12.7.8", "WDSMLO.Auth" },
            { "12.7.9", "WDSMLO.PresharedKey" },
            { "12.7.10", "WDSMLO.LocalMACAddress" },
            { "12.7.11", "WDSMLO.Channel" },
            { "12.7.12", "WDSMLO.Enc" },

            // アドミリンク
            { "13.1", "AdminLink.Enabled" },
            { "13.2", "AdminLink.ProxyServerUsed" },
            { "13.3", "AdminLink.RemoteControlPermission" },
            { "13.4", "AdminLink.ConfigFileUploadPermission" },
            { "13.5", "AdminLink.LogFileUploadPermission" },
            { "13.6", "AdminLink.ClientFileUploadPermission" },
            { "13.7", "AdminLink.ProxyServerAddress" },
            { "13.8", "AdminLink.ProxyServerUser" },
            { "13.9", "AdminLink.ProxyServerPassword" },
            { "13.10", "AdminLink.ProxyServerPort" },
            { "13.11", "AdminLink.Interval" },
            // 再起動スケジュール
            { "14.1", "RebootSchedule.Enabled" },
            { "14.20", "RebootSchedule.SucheduledItemList[]" },
            { "14.20.1", "RebootSchedule.SucheduledItemList[].DayOfWeek" },
            { "14.20.2", "RebootSchedule.SucheduledItemList[].RebootTime" },
            // LAN側DHCPサーバー
            { "15.1", "LanDhcp.Enabled" },
            { "15.2", "LanDhcp.DHCPStartAddress" },
            { "15.3", "LanDhcp.DHCPEndAddress" },
            { "15.4", "LanDhcp.DHCPLeaseTime" },
            { "15.20", "LanDhcp.StaIpList[]" },
            { "15.20.1", "LanDhcp.StaIpList[].IPAddress" },
            { "15.20.2", "LanDhcp.StaIpList[].MACAddress" },
            { "15.20.3", "LanDhcp.StaIpList[].RemainingTime" },
            // VLAN
            { "16.1", "VLanProps.ManagementId" },
            { "16.20", "VLanProps.IfList[]" },
            { "16.20.1", "VLanProps.IfList[].Number" },
            { "16.20.2", "VLanProps.IfList[].Mode" },
            { "16.20.3", "VLanProps.IfList[].Id" },
            // RADIUSサーバー
            { "17", "RadiusServer[]" },
            { "17.1", "RadiusServer[].Url" },
            { "17.2", "RadiusServer[].SharedSecret" },
            { "17.3", "RadiusServer[].AuthPort" },
            { "17.4", "RadiusServer[].SessionTimeout" },
            { "17.5", "RadiusServer[].ManagementPort" },
            { "17.6", "RadiusServer[].Management" },
            // 接続端末
            { "18", "StationList[]" },
            { "18.1", "StationList[].ifNumber" },
            { "18.2", "StationList[].MacAddressString" },
            { "18.3", "StationList[].ipAddressString" },
        };

        /// <summary>
        /// Returns the one shared object; there is no lazy creation or locking.
        /// </summary>
        public static ApSytemexInterface GetInstance()
        {
            return instance;
        }

        #region 読み出し

        /// <summary>
        /// APのMACアドレスを読む（応答がなければ例外）
        /// </summary>
        public string GetMacAddress(string ip, int retry, SnmpVersionParameter sp)
        {
            // A read client, so v2c uses GetCommunityName, with the default 2000 ms wait.
            SnmpClient client = this.NewClient(IPAddress.Parse(ip), sp, false, DEFAULT_TIMEOUT);
            // retry is handed to the client's Retries; the other read paths leave Retries at the
            // client's default.
            client.Retries = retry;
            try
            {
                // Only the first varbind of the reply is used; an octet string that arrives as
                // bytes is decoded by ToText as UTF-8.
                return ToText(client.Get(SytemexOid.OID_MAC_ADDRESS)[0]);
            }
            catch (SnmpException ex)
            {
                // Only SnmpException is wrapped, with the cause kept as the inner exception; other
                // failures reach the caller unchanged.
                throw new ApSytemexInterfaceException("Request failed: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// APの設定をすべて読んでitemに入れる（spがnullならitemのSNMP設定で）
        /// </summary>
        public void UpdateApItem(string ip, ApItem item, SnmpVersionParameter sp)
        {
            // The empty path matches every table row in Entries, so this reads the whole table,
            // every list included.
            this.ReadFields(ip, item, sp, "");
            // The time is set only after the read finished without an exception, so a failed read
            // keeps the earlier time.
            item.LatestGettingInfoDateTime = DateTime.Now;
        }

        /// <summary>
        /// 表のうちpathsで始まるフィールドを読んでitemに入れる（応答がなければ例外）
        /// </summary>
        protected void ReadFields(string ip, ApItem item, SnmpVersionParameter sp, params string[] paths)
        {
            // When sp is null the AP's own stored SNMP settings choose the client; either way it
            // is a read client.
            SnmpClient client = this.NewClient(IPAddress.Parse(ip), sp ?? item.SnmpVersion, false, DEFAULT_TIMEOUT);
            try
            {
                // Paths are read in order through one client; an exception stops the loop, and
                // fields already assigned stay in item, so a failure can leave item partly
                // updated.
                foreach (string path in paths)
                {
                    Read(client, item, path);
                }
            }
            catch (SnmpException ex)
            {
                throw new ApSytemexInterfaceException("Request failed: " + ex.Message, ex);
            }
        }

        #endregion

        #region 書き込み

        /// <summary>
        /// 文字列を一つ書く。失敗したらnull
        /// </summary>
        public string setSnmpString(IPAddress ip, string oid, string value, SnmpVersionParameter sp, int timeout)
        {
            // timeout is in seconds here and becomes milliseconds, e.g. 5 becomes 5000; SetOne
            // sends once with no retries, and the written value is echoed back on success.
            return this.SetOne(ip, sp, new SnmpVarbind(oid, SnmpType.OctetString, value), timeout * 1000) ? value : null;
        }

        /// <summary>
        /// This overload waits the default 2000 ms instead of taking seconds from the caller.
        /// </summary>
        public string setSnmpString(IPAddress ip, string oid, string value, SnmpVersionParameter sp)
        {
            return this.SetOne(ip, sp, new SnmpVarbind(oid, SnmpType.OctetString, value), DEFAULT_TIMEOUT) ? value : null;
        }

        /// <summary>
        /// IPアドレスを一つ書く。失敗したらnull
        /// </summary>
        public IPAddress setSnmpIPAddress(IPAddress ip, string oid, IPAddress value, SnmpVersionParameter sp, int timeout)
        {
            // Same seconds-to-milliseconds rule as setSnmpString; the value is sent with the
            // IpAddress SNMP type, not as text.
            return this.SetOne(ip, sp, new SnmpVarbind(oid, SnmpType.IpAddress, value), timeout * 1000) ? value : null;
        }

        public SNMP_RESULT setSyslogServer(IPAddress ip, string address, SnmpVersionParameter sp)
        {
            // The path names one scalar row, so Write uses address itself as the value.
            return this.Write(ip, sp, "SyslogServerAddressString", address);
        }

        public SNMP_RESULT setApReboot(IPAddress ip, SnmpVersionParameter sp)
        {
            // Integer 1 goes to the reboot OID once, with no retries and a 2000 ms wait; any
            // SnmpException becomes FAILURE.
            return this.SetOne(ip, sp, new SnmpVarbind(SytemexOid.OID_REBOOT, SnmpType.Integer, 1), DEFAULT_TIMEOUT) ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
        }

        public SNMP_RESULT setApCommunityName(IPAddress ip, string set, string get, SnmpVersionParameter sp)
        {
            // Both names go in one request as two varbinds, set community first, through the
            // client sp selects; for v2c that client still uses the instance's SetCommunityName.
            return this.Write(ip, sp, new Dictionary<string, object> { { "SetCommunityName", set }, { "GetCommunityName", get } });
        }

        public SNMP_RESULT setWirelessProperties(IPAddress ip, ApItem ap, SsidItem.Frequency freq, SnmpVersionParameter sp, bool isStandardChannelBandWitdh)
        {
            // 無線設定の画面が決める値だけを書く（チャンネルは自動か手動の一方、有効SSID数と送信出力は書かない）
            string path = BandField("WirelessProps", freq);
            // The last character of the band field name is the band digit, e.g. "WirelessProps5"
            // gives "5"; any frequency other than F5 and F6, WDS and MLO included, gives "2".
            string band = path.Substring(path.Length - 1);
            // The cast needs the ApItem member for that band to hold an ApItem.WirelessProperties
            // object.
            ApItem.WirelessProperties props = (ApItem.WirelessProperties)GetPath(ap, path);
            // Picks the one channel field that matches the mode, e.g. AutoChannel ENABLED on 5 GHz
            // gives "ChannelAuto5", otherwise "ChannelManual5".
            string channel = (props.AutoChannel == ApItem.FunctionEnabled.ENABLED ? "ChannelAuto" : "ChannelManual") + band;
            // Builds table keys such as "WirelessProps5.BandWidth" with values read from props by
            // the same member names; six varbinds fit one request, so they reach the AP in one
            // set.
            return this.Write(ip, sp, new[] { "WirelessEnabled", "AutoChannel", "Mode" + band, channel, "BandWidth", "Bss" }.ToDictionary(f => path + "." + f, f => GetPath(props, f)));
        }

        /// <summary>
        /// SSIDを一つ書く（APのSSIDのうちifNumberが同じものを置き換え、ないものは加える）
        /// </summary>
        public SNMP_RESULT setSsidItem(IPAddress ip, SsidItem ssid, ApItem ap, SnmpVersionParameter sp)
        {
            // A copy, so the AP's SsidList is not changed when the SSID is added or swapped in.
            List<SsidItem> list = new List<SsidItem>(ap.SsidList);
            // Matching is by ifNumber only; the first match is replaced, and with no match the
            // SSID is appended.
            int index = list.FindIndex(x => x.ifNumber == ssid.ifNumber);
            if (index < 0)
            {
                list.Add(ssid);
            }
            else
            {
                list[index] = ssid;
            }
            // The whole list is written again, not only the changed row.
            return this.setMultiSsid(ip, list, ap, sp);
        }

        /// <summary>
        /// APのSSIDをssidsにする（マルチSSID設定で決めたリスト。ないSSIDはAPから消える。
        /// マルチSSID設定が扱わないWDSのインターフェースはAPのものを残す）
        /// </summary>
        public SNMP_RESULT setMultiSsid(IPAddress ip, List<SsidItem> ssids, ApItem ap, SnmpVersionParameter sp)
        {
            // Non-WDS entries come from ssids in their given order, then the AP's current WDS
            // entries follow; table row numbers follow this combined order, not ifNumber. With
            // four entries in all, the write sends the count 4 at ENTERPRISE.3.0 plus 40 columns ×
            // 4 rows, 161 varbinds, which SetAll splits into 9 requests.
            return this.Write(ip, sp, "SsidList", ssids.Where(x => x.freq != SsidItem.Frequency.WDS).Concat(ap.SsidList.Where(x => x.freq == SsidItem.Frequency.WDS)).ToList());
        }

        public SNMP_RESULT setNumberOfSsid(IPAddress ip, int number, SsidItem.Frequency freq, SnmpVersionParameter sp)
        {
            // A path such as "WirelessProps2.MaxSSID" names one scalar row, so number itself is
            // sent as an integer.
            return this.Write(ip, sp, BandField("WirelessProps", freq) + ".MaxSSID", number);
        }

        public SNMP_RESULT setWirelessDetail(IPAddress ip, SsidItem.Frequency freq, WirelessDetailParameter detail, ApItem ap)
        {
            // Uses the AP's stored SNMP settings instead of a separate parameter; the path selects
            // the nine WirelessDetail rows of the band, and SharedRateMap goes through ToVarbind's
            // rules for its type.
            return this.Write(ip, ap.SnmpVersion, BandField("WirelessDetail", freq), detail);
        }

        public SNMP_RESULT setWDSSetting(IPAddress ip, SsidItem.Frequency freq, WDSParameter wds, ApItem ap)
        {
            // MLO has its own WDSMLO rows; every other frequency goes through BandField, so WDS
            // itself maps to WDS2.
            return this.Write(ip, ap.SnmpVersion, (freq == SsidItem.Frequency.MLO) ? "WDSMLO" : BandField("WDS", freq), wds);
        }

        public SNMP_RESULT setMLOSetting(IPAddress ip, MLOParameter mlo, ApItem ap)
        {
            // Writes the seventeen MLO rows from the members of mlo with the same names.
            return this.Write(ip, ap.SnmpVersion, "MLO", mlo);
        }

        public SNMP_RESULT setGuestNetwork(IPAddress ip, ApItem.GuestNetworkProperty guest, ApItem ap, SnmpVersionParameter sp)
        {
            // Also covers the nested rows availablePort.PortType and availablePort.PortMap, read
            // from guest.availablePort.
            return this.Write(ip, sp, "GuestNetworkProps", guest);
        }

        /// <summary>
        /// MACアドレスフィルタに加える（numberが0以上なら偶数は mac_filter、奇数は mac_filterEx、負なら番号 -number のフィルタ）
        /// </summary>
        public SNMP_RESULT addMacFilter(IPAddress ip, string[] add, string[] current, int number, SnmpVersionParameter sp)
        {
            // Union keeps current's order, drops entries that differ only in letter case, then
            // appends new addresses; e.g. current {"aa","BB"} plus add {"bb","cc"} gives
            // {"aa","BB","cc"}, sent as the single string "aa,BB,cc".
            return this.WriteFilter(ip, sp, MacFilterField(number), current.Union(add, StringComparer.OrdinalIgnoreCase).ToList());
        }

        public SNMP_RESULT delMacFilterAll(IPAddress ip, int number, SnmpVersionParameter sp)
        {
            // The empty list goes out as one varbind holding an empty string.
            return this.WriteFilter(ip, sp, MacFilterField(number), new List<string>());
        }

        public SNMP_RESULT delSelectedMacFilter(IPAddress ip, string[] delete, int number, SnmpVersionParameter sp)
        {
            // The filter's current list is read from the AP first, so the caller does not pass it.
            return this.DeleteFromFilter(ip, sp, MacFilterField(number), delete);
        }

        public SNMP_RESULT setMacFilterName(IPAddress ip, string name, int number, SnmpVersionParameter sp)
        {
            // For a negative number the field becomes "MACFilters[n].Name", which FieldOid turns
            // into the Name cell of row n.
            return this.WriteFilter(ip, sp, MacFilterField(number).Replace("FilterList", "Name"), name);
        }

        public SNMP_RESULT addWiredMacFilter(IPAddress ip, string[] add, string[] current, int number, SnmpVersionParameter sp)
        {
            // Same union rule as addMacFilter, but the wired filter is a plain table row, so Write
            // sends it.
            return this.Write(ip, sp, WiredMacFilterField(number), current.Union(add, StringComparer.OrdinalIgnoreCase).ToList());
        }

        public SNMP_RESULT delWiredMacFilterAll(IPAddress ip, int number, SnmpVersionParameter sp)
        {
            // The row is chosen by number's parity, and the empty list is sent as an empty string.
            return this.Write(ip, sp, WiredMacFilterField(number), new List<string>());
        }

        public SNMP_RESULT delSelectedWiredMacFilter(IPAddress ip, string[] delete, int number, SnmpVersionParameter sp)
        {
            // Reads and rewrites the wired list the same way the wireless lists are handled.
            return this.DeleteFromFilter(ip, sp, WiredMacFilterField(number), delete);
        }

        public SNMP_RESULT setNtpServer(IPAddress ip, bool enable, string address, SnmpVersionParameter sp)
        {
            // The flag goes as the integer value of the FunctionEnabled member and the address as
            // text, both in one request.
            return this.Write(ip, sp, new Dictionary<string, object> { { "ntpServerEnabled", enable ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled }, { "ntpServerAddressString", address } });
        }

        public SNMP_RESULT setRadiusServer(IPAddress ip, ApItem.RadiusServerProperties[] radius, ApItem ap)
        {
            // "RadiusServer" has the header row "RadiusServer[]", so the array is written as a
            // list: its length at the header's .0, then six columns per element.
            return this.Write(ip, ap.SnmpVersion, "RadiusServer", radius);
        }

        public SNMP_RESULT setEmergencyMode(IPAddress ip, bool emergencyMode, bool emergencyExec, ApItem.AvailablePortProperty availablePort, ApItem ap, SnmpVersionParameter sp)
        {
            // Both flags go in one request as integers 1 or 0.
            SNMP_RESULT result = this.Write(ip, sp, new Dictionary<string, object> { { "EmergencyMode", emergencyMode }, { "EmergencyExec", emergencyExec } });
            // The port setting is a second, separate request, sent only when the first succeeded
            // and a port object was given; if it fails, the flags have already been sent.
            return (result == SNMP_RESULT.SUCCESS && availablePort != null) ? this.Write(ip, sp, "EmergencyAvailablePort", availablePort) : result;
        }

        /// <summary>
        /// LAN側のIPアドレス、マスク、ゲートウェイ、DNS（APのIPアドレスが変わる）
        /// </summary>
        public SNMP_RESULT setLanSetting(IPAddress ip, ApItem ap, SnmpVersionParameter sp)
        {
            // Six varbinds, fewer than 20, so they travel in one set request to ip, the address
            // passed in.
            return this.Write(ip, sp, new Dictionary<string, object>
            {
                { "IPAllocation", ap.IPAllocation },
                { "SubnetMaskString", ap.SubnetMaskString },
                { "DefaultGatewayString", ap.DefaultGatewayString },
                { "PrimaryDnsServer", ap.PrimaryDnsServer },
                { "SecondaryDnsServer", ap.SecondaryDnsServer },
                { "IPAddressString", ap.IPAddressString },
            });
        }

        public SNMP_RESULT setLanDhcpSetting(IPAddress ip, ApItem.LanDhcpProperty lanDhcp, SnmpVersionParameter sp)
        {
            // Writes the four LanDhcp scalars and also the StaIpList count and cells from lanDhcp.
            return this.Write(ip, sp, "LanDhcp", lanDhcp);
        }

        public SNMP_RESULT setManagement(IPAddress ip, ApItem ap, SnmpVersionParameter sp)
        {
            // Three text values in one request.
            return this.Write(ip, sp, new Dictionary<string, object> { { "LoginUsername", ap.LoginUsername }, { "LoginPassword", ap.LoginPassword }, { "SysLocation", ap.SysLocation } });
        }

        public SNMP_RESULT setVLan(IPAddress ip, ApItem.VLanProperty vlan, SnmpVersionParameter sp)
        {
            // Writes ManagementId and the IfList count with three columns per row.
            return this.Write(ip, sp, "VLanProps", vlan);
        }

        /// <summary>
        /// 初期状態のAPに管理者とコミュニティを設定する（APは初期状態でなくなる）
        /// </summary>
        public SNMP_RESULT setInitialSetting(IPAddress ip, ApItem ap, string set, string get, ApItem current)
        {
            // Sent with current's SNMP settings; InitialState false goes as integer 0, and all
            // five values share one request.
            return this.Write(ip, current.SnmpVersion, new Dictionary<string, object>
            {
                { "LoginUsername", ap.LoginUsername },
                { "LoginPassword", ap.LoginPassword },
                { "SetCommunityName", set },
                { "GetCommunityName", get },
                { "InitialState", false },
            });
        }

        /// <summary>
        /// APのSNMPのバージョン（v3のユーザー）とコミュニティを書く。成功したら以後この設定でAPと通信する
        /// </summary>
        public SNMP_RESULT setSnmpVersion(IPAddress ip, ApItem ap, ApItem current)
        {
            // The new version, user and keys are sent with the settings in current, which the AP
            // still uses at this point.
            SNMP_RESULT result = this.Write(ip, current.SnmpVersion, "SnmpVersion", ap.SnmpVersion);
            if (result == SNMP_RESULT.SUCCESS)
            {
                // Only after success are ap's settings passed to current.SnmpVersion.Copy, so the
                // community write below and later calls go through the new settings; on failure
                // current is untouched.
                current.SnmpVersion.Copy(ap.SnmpVersion);
                // v1/v2cのコミュニティは、新しい設定で書く
                result = this.setApCommunityName(ip, ap.SetCommunityName, ap.GetCommunityName, current.SnmpVersion);
            }
            // SUCCESS only when both writes succeeded; if the community write fails, current
            // already holds the new version settings.
            return result;
        }

        public SNMP_RESULT setOperationMode(IPAddress ip, ApItem ap, ApItem current)
        {
            // One scalar row, so the OpeMode value itself is sent, converted by ToVarbind's type
            // rules.
            return this.Write(ip, current.SnmpVersion, "Router.OpeMode", ap.Router.OpeMode);
        }

        public SNMP_RESULT setWanConfig(IPAddress ip, RouterParameter.WANSetting wan, ApItem ap)
        {
            // Selects the 22 Router.Wan rows, each read from wan by its relative name, e.g.
            // "AccType".
            return this.Write(ip, ap.SnmpVersion, "Router.Wan", wan);
        }

        public SNMP_RESULT setLanConfig(IPAddress ip, RouterParameter.LanSetting lan, ApItem ap)
        {
            // Also writes the StaIpList under Router.Lan as a count plus three columns per row
            // from lan.StaIpList.
            return this.Write(ip, ap.SnmpVersion, "Router.Lan", lan);
        }

        public SNMP_RESULT setFixedDHCPSetting(IPAddress ip, RouterParameter.FixedDhcpSetting fixedDhcp, ApItem ap)
        {
            // Enabled plus the IpInformationList count and its three columns per row.
            return this.Write(ip, ap.SnmpVersion, "Router.FixedDhcp", fixedDhcp);
        }

        public SNMP_RESULT deleteAllFixedDHCPClient(IPAddress ip, ApItem ap)
        {
            // The path names a list header, so only the count 0 is sent: with no rows AddRows adds
            // the header varbind and no cells.
            return this.Write(ip, ap.SnmpVersion, "Router.FixedDhcp.IpInformationList", new List<RouterParameter.FixedDhcpSetting.IPInformation>());
        }

        public SNMP_RESULT setHttpAccess(IPAddress ip, RouterParameter.AccessSetting access, ApItem ap)
        {
            // Eight Router.HttpAccess rows, each taken from access by its member name.
            return this.Write(ip, ap.SnmpVersion, "Router.HttpAccess", access);
        }

        public SNMP_RESULT setSnmpAccess(IPAddress ip, RouterParameter.AccessSetting access, ApItem ap)
        {
            // The same AccessSetting type drives the eight Router.SnmpAccess rows.
            return this.Write(ip, ap.SnmpVersion, "Router.SnmpAccess", access);
        }

        public SNMP_RESULT setDDNSSetting(IPAddress ip, RouterParameter.DDNSSetting ddns, ApItem ap)
        {
            // Five DDNS rows taken from ddns by name.
            return this.Write(ip, ap.SnmpVersion, "Router.DDNS", ddns);
        }

        public SNMP_RESULT setQoSSetting(IPAddress ip, RouterParameter.QoSSetting qos, ApItem ap)
        {
            // Three scalars plus the QoSList count and four columns per rule.
            return this.Write(ip, ap.SnmpVersion, "Router.QoS", qos);
        }

        public SNMP_RESULT deleteAllQosRules(IPAddress ip, ApItem ap)
        {
            // An empty array sends only the count 0 at the QoSList header's .0.
            return this.Write(ip, ap.SnmpVersion, "Router.QoS.QoSList", new RouterParameter.QoSSetting.QoSItem[0]);
        }

        public SNMP_RESULT setDMZSetting(IPAddress ip, RouterParameter.DMZSetting dmz, ApItem ap)
        {
            // Two rows, Enabled and IPAddress.
            return this.Write(ip, ap.SnmpVersion, "Router.DMZ", dmz);
        }

        public SNMP_RESULT setPortFowardSetting(IPAddress ip, RouterParameter.PortFowardSetting portFoward, ApItem ap)
        {
            // Enabled plus the RuleList count and four columns per rule.
            return this.Write(ip, ap.SnmpVersion, "Router.PortFoward", portFoward);
        }

        public SNMP_RESULT deleteAllPortFoward(IPAddress ip, ApItem ap)
        {
            // Like the QoS case, only the count 0 is sent.
            return this.Write(ip, ap.SnmpVersion, "Router.PortFoward.RuleList", new RouterParameter.PortFowardSetting.PortFowardingItem[0]);
        }

        public SNMP_RESULT setRebootScheduleSetting(IPAddress ip, RebootScheduleParameter schedule, ApItem ap)
        {
            // Enabled plus the SucheduledItemList count with DayOfWeek and RebootTime per row.
            return this.Write(ip, ap.SnmpVersion, "RebootSchedule", schedule);
        }

        public SNMP_RESULT deleteAllRebootSchedules(IPAddress ip, ApItem ap)
        {
            // An empty list sends just the count 0.
            return this.Write(ip, ap.SnmpVersion, "RebootSchedule.SucheduledItemList", new List<RebootScheduleParameter.SucheduledItem>());
        }

        public SNMP_RESULT setAdminLinkSetting(IPAddress ip, AdminLinkParameter adminLink, ApItem ap)
        {
            // Eleven AdminLink rows from adminLink by name.
            return this.Write(ip, ap.SnmpVersion, "AdminLink", adminLink);
        }

        public SNMP_RESULT setFwAutoUpdateSetting(IPAddress ip, ApItem.FunctionEnabled autoUpdate, ApItem ap)
        {
            // One scalar row, so autoUpdate is sent as its integer value.
            return this.Write(ip, ap.SnmpVersion, "FwAutoUpdate", autoUpdate);
        }

        public SNMP_RESULT fwCheckLatestVersion(IPAddress ip, ApItem ap)
        {
            // Like the reboot call, integer 1 goes once without retries; only whether the set was
            // accepted is reported.
            return this.SetOne(ip, ap.SnmpVersion, new SnmpVarbind(SytemexOid.OID_FW_CHECK_LATEST_VERSION, SnmpType.Integer, 1), DEFAULT_TIMEOUT) ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
        }

        public SNMP_RESULT fwUpdateNow(IPAddress ip, ApItem ap)
        {
            // Same one-shot integer 1 write, to the update-now OID.
            return this.SetOne(ip, ap.SnmpVersion, new SnmpVarbind(SytemexOid.OID_FW_UPDATE_NOW, SnmpType.Integer, 1), DEFAULT_TIMEOUT) ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
        }

        public SNMP_RESULT setFirmwareInitialize(IPAddress ip, ApItem.InitializationMethod method, ApItem ap)
        {
            // The method's underlying integer value is sent.
            return this.SetOne(ip, ap.SnmpVersion, new SnmpVarbind(SytemexOid.OID_FW_INITIALIZE, SnmpType.Integer, (int)method), DEFAULT_TIMEOUT) ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
        }

        /// <summary>
        /// 周波数の帯のフィールド名（"WirelessProps" と F5 なら "WirelessProps5"）
        /// </summary>
        private static string BandField(string name, SsidItem.Frequency freq)
        {
            switch (freq)
            {
                case SsidItem.Frequency.F5:
                    return name + "5";
                case SsidItem.Frequency.F6:
                    return name + "6";
                default:
                    // Every other value, WDS and MLO included, gets the suffix "2".
                    return name + "2";
            }
        }

        /// <summary>
        /// フィルタ番号のリスト（0以上: 偶数 mac_filter、奇数 mac_filterEx。負: 番号 -number のフィルタ）
        /// </summary>
        private static string MacFilterField(int number)
        {
            if (number < 0)
            {
                // e.g. -3 gives "MACFilters[3].FilterList", which FieldOid turns into the
                // FilterList column cell of row 3.
                return "MACFilters[" + (-number) + "].FilterList";
            }
            // 0 and 2 give mac_filter, 1 and 3 give mac_filterEx.
            return (number % 2 == 0) ? "mac_filter" : "mac_filterEx";
        }

        private static string WiredMacFilterField(int number)
        {
            // C#'s % keeps the sign, so a negative odd number such as -3 gives -1 and picks the Ex
            // row, like a positive odd one.
            return (number % 2 == 0) ? "Router.WiredLanMacFilter" : "Router.WiredLanMacFilterEx";
        }

        /// <summary>
        /// フィルタのリスト（または番号つきフィルタのセル "MACFilters[n].F"）に値を書く
        /// </summary>
        private SNMP_RESULT WriteFilter(IPAddress ip, SnmpVersionParameter sp, string field, object value)
        {
            // Always exactly one varbind, so one request; a string list goes as a comma-joined
            // string and a name as plain text.
            return this.SetAll(ip, sp, new List<SnmpVarbind> { ToVarbind(FieldOid(field), value) });
        }

        /// <summary>
        /// フィルタのリストから指定したMACアドレスを消す（今のリストはAPから読む）
        /// </summary>
        private SNMP_RESULT DeleteFromFilter(IPAddress ip, SnmpVersionParameter sp, string field, string[] delete)
        {
            // A read client, so for v2c the list is read with GetCommunityName and later written
            // with SetCommunityName.
            SnmpClient client = this.NewClient(ip, sp, false, DEFAULT_TIMEOUT);
            List<string> list;
            try
            {
                // The list arrives as one comma-separated string; FromVarbind splits it, drops
                // empty items and builds a List<string>.
                list = ((List<string>)FromVarbind(client.Get(FieldOid(field))[0], typeof(List<string>)));
            }
            catch (SnmpException)
            {
                // A failed read gives FAILURE with no write attempted.
                return SNMP_RESULT.FAILURE;
            }
            // Matching ignores case, and every occurrence of a listed address is removed.
            list.RemoveAll(x => delete.Contains(x, StringComparer.OrdinalIgnoreCase));
            return this.WriteFilter(ip, sp, field, list);
        }

        #endregion

        #region 表による読み書き

        /// <summary>
        /// SNMPの相手を作る（spがv3ならそのユーザーで、v1なら書き込みは書き込み用のコミュニティで）
        /// </summary>
        private SnmpClient NewClient(IPAddress ip, SnmpVersionParameter sp, bool forSet, int timeout)
        {
            SnmpClient client;
            // Only an explicit V3 setting builds a v3 client; a null sp or any other version gets
            // v2c with the instance's community names, and nothing else in sp is used.
            if (sp != null && sp.VersionCode == SnmpVersionParameter.Version.V3)
            {
                client = new SnmpClient(ip, sp);
            }
            else
            {
                client = new SnmpClient(ip, forSet ? this.SetCommunityName : this.GetCommunityName, SnmpWireVersion.V2c);
            }
            // Milliseconds: callers pass DEFAULT_TIMEOUT (2000) or seconds × 1000.
            client.Timeout = timeout;
            return client;
        }

        /// <summary>
        /// 一つのOIDを書く（応答を待つ時間はtimeout ms、送り直さない）
        /// </summary>
        private bool SetOne(IPAddress ip, SnmpVersionParameter sp, SnmpVarbind varbind, int timeout)
        {
            // A write client, so v2c uses SetCommunityName.
            SnmpClient client = this.NewClient(ip, sp, true, timeout);
            // Zero retries, so the set is sent once.
            client.Retries = 0;
            try
            {
                client.Set(new[] { varbind });
                return true;
            }
            catch (SnmpException)
            {
                // Only SnmpException becomes false; other exceptions reach the caller.
                return false;
            }
        }

        /// <summary>
        /// 表のうちpathで始まるフィールドを、pathにあたるオブジェクトsourceから書く
        /// </summary>
        private SNMP_RESULT Write(IPAddress ip, SnmpVersionParameter sp, string path, object source)
        {
            List<SnmpVarbind> varbinds = new List<SnmpVarbind>();
            // A path that names a list, e.g. "SsidList" whose table row is "SsidList[]", means
            // source is the list itself.
            if (Entries(path + "[]").Any(i => OID_TABLE[i, 1] == path + "[]"))
            {
                // リストそのものを書く
                AddRows(varbinds, Entries(path + "[]").First(), (IList)source, 1);
                // The header row precedes its columns in the table, so First gives the header that
                // AddRows expects.
                return this.SetAll(ip, sp, varbinds);
            }
            // Entries yields rows equal to path or under it, e.g. "Router.Lan" yields the six Lan
            // scalars, the StaIpList header and its three columns.
            foreach (int i in Entries(path))
            {
                string field = OID_TABLE[i, 1];
                // The table name minus the path and its dot, e.g. "Router.Lan.SubnetMask" under
                // "Router.Lan" gives "SubnetMask"; when path is the row itself the result is empty
                // and GetPath returns source unchanged, which is how single values such as
                // "FwAutoUpdate" get written.
                string relative = field.Substring(path.Length).TrimStart('.');
                if (field.Contains("[]"))
                {
                    // リストは見出しの行で行数とすべてのセルを書く
                    if (field.EndsWith("[]"))
                    {
                        // For a header such as "Router.Lan.StaIpList[]" the relative name
                        // "StaIpList[]" loses its brackets, the list is read from source, and
                        // AddRows sends its count and all its cells.
                        AddRows(varbinds, i, (IList)GetPath(source, relative.TrimEnd('[', ']')), 1);
                    }
                    // Column rows are skipped here because AddRows already covered them from the
                    // header.
                    continue;
                }
                // Scalars are sent in table order.
                varbinds.Add(ToVarbind(Oid(OID_TABLE[i, 0]), GetPath(source, relative)));
            }
            // With no matching rows the list stays empty, and SetAll then sends nothing and
            // reports SUCCESS.
            return this.SetAll(ip, sp, varbinds);
        }

        /// <summary>
        /// フィールドと値の組を書く
        /// </summary>
        private SNMP_RESULT Write(IPAddress ip, SnmpVersionParameter sp, Dictionary<string, object> values)
        {
            // Each key must be a table name exactly, or First throws; pairs go in the dictionary's
            // enumeration order and are batched by SetAll.
            return this.SetAll(ip, sp, values.Select(pair => ToVarbind(Oid(OID_TABLE[Entries(pair.Key).First(), 0]), pair.Value)).ToList());
        }

        /// <summary>
        /// リストpath（"L[]"）の行を書く。行は1から
        /// </summary>
        private SNMP_RESULT WriteRows(IPAddress ip, SnmpVersionParameter sp, string path, IList rows, int firstRow, int count)
        {
            List<SnmpVarbind> varbinds = new List<SnmpVarbind>();
            // path must be the header name with its brackets, e.g. "SsidList[]".
            int header = Entries(path).First();
            // AddRows puts the header varbind first, so index 0 below is the header.
            AddRows(varbinds, header, rows, firstRow);
            // AddRows' count, the last row number, is replaced by count; e.g. rows 3 and 4 written
            // with count 10 send 10 as the row total.
            varbinds[0] = new SnmpVarbind(varbinds[0].Oid, SnmpType.Integer, count);
            return this.SetAll(ip, sp, varbinds);
        }

        private SNMP_RESULT SetAll(IPAddress ip, SnmpVersionParameter sp, List<SnmpVarbind> varbinds)
        {
            SnmpClient client = this.NewClient(ip, sp, true, DEFAULT_TIMEOUT);
            try
            {
                // Up to 20 varbinds per set request; e.g. 45 varbinds go as 20, 20 and 5.
                for (int i = 0; i < varbinds.Count; i += OIDS_PER_REQUEST)
                {
                    // Each batch is its own request, so when a later batch fails the earlier ones
                    // have already been sent and the result is FAILURE.
                    client.Set(varbinds.Skip(i).Take(OIDS_PER_REQUEST).ToList());
                }
                // An empty list sends no request and still reports success.
                return SNMP_RESULT.SUCCESS;
            }
            catch (SnmpException)
            {
                return SNMP_RESULT.FAILURE;
            }
        }

        /// <summary>
        /// 表の見出しiのリストの行数と、firstRow行目からのセルを加える
        /// </summary>
        private static void AddRows(List<SnmpVarbind> varbinds, int header, IList rows, int firstRow)
        {
            string field = OID_TABLE[header, 1];
            // The count is the number of the last row written: with firstRow 1 it equals
            // rows.Count, e.g. 3 rows give 3, and with firstRow 4 and 2 rows it gives 5.
            varbinds.Add(new SnmpVarbind(Oid(OID_TABLE[header, 0]) + ".0", SnmpType.Integer, rows.Count + firstRow - 1));
            // The trailing dot makes Entries return only this list's columns, not the header.
            foreach (int column in Entries(field + "."))
            {
                // The column name after the list name and its dot, e.g. "SsidList[].Ssid" gives
                // "Ssid".
                string name = OID_TABLE[column, 1].Substring(field.Length + 1);
                for (int row = 0; row < rows.Count; row++)
                {
                    // Cells go column by column, each column covering all rows; a cell's OID is
                    // the column OID plus the row number, e.g. column 3.3 of the first row is
                    // ENTERPRISE.3.3.1.
                    varbinds.Add(ToVarbind(Oid(OID_TABLE[column, 0]) + "." + (row + firstRow), GetPath(rows[row], name)));
                }
            }
        }

        /// <summary>
        /// 表のうちpathで始まるフィールドをすべて読んでrootに入れる。APにないOIDは読み飛ばす
        /// </summary>
        private static void Read(SnmpClient client, object root, string path)
        {
            List<int> scalars = new List<int>();
            List<int> lists = new List<int>();
            foreach (int i in Entries(path))
            {
                // Rows without "[]" are plain values; among list rows only headers are kept, since
                // ReadRows fetches the columns itself.
                if (!OID_TABLE[i, 1].Contains("[]"))
                {
                    scalars.Add(i);
                }
                else if (OID_TABLE[i, 1].EndsWith("[]"))
                {
                    lists.Add(i);
                }
            }

            // One ordered OID list: all scalars, then the ".0" count of each list header; with
            // path "" that is every scalar in the table plus eleven list counts, fetched in
            // batches of 20.
            List<SnmpVarbind> values = Get(client, scalars.Select(i => Oid(OID_TABLE[i, 0])).Concat(lists.Select(i => Oid(OID_TABLE[i, 0]) + ".0")).ToList());
            for (int n = 0; n < scalars.Count; n++)
            {
                // Relies on the reply holding one varbind per requested OID in the same order;
                // values the AP lacks are skipped by SetPath, so those members keep what they had.
                SetPath(root, OID_TABLE[scalars[n], 1], values[n]);
            }
            for (int n = 0; n < lists.Count; n++)
            {
                SnmpVarbind count = values[scalars.Count + n];
                // If the AP has no count for a list, the list already in root is left as it is.
                if (IsMissing(count))
                {
                    continue;
                }
                // A count of 0 still goes through ReadRows, which puts an empty list in place.
                ReadRows(client, root, lists[n], count.ToInt());
            }
        }

        /// <summary>
        /// 表の見出しheaderのリストをcount行読んでrootのリストを置き換える
        /// </summary>
        private static void ReadRows(SnmpClient client, object root, int header, int count)
        {
            string field = OID_TABLE[header, 1];
            // Drops the trailing "[]", e.g. "Router.Lan.StaIpList[]" becomes
            // "Router.Lan.StaIpList".
            string listPath = field.Substring(0, field.Length - 2);
            // The member's declared type decides whether an array or a generic list is built.
            Type listType = PathType(root, listPath);
            // For a generic list the first type argument is the element type, e.g. List<SsidItem>
            // gives SsidItem.
            Type elementType = listType.IsArray ? listType.GetElementType() : listType.GetGenericArguments()[0];

            object[] elements = new object[count];
            for (int row = 0; row < count; row++)
            {
                // The element type needs a public parameterless constructor; every row object
                // exists before any column is read.
                elements[row] = Activator.CreateInstance(elementType);
            }
            foreach (int column in Entries(field + "."))
            {
                // Each column is fetched as cells .1 to .count in batches of 20; e.g. 45 rows with
                // three columns take nine get requests.
                List<SnmpVarbind> cells = Get(client, Enumerable.Range(1, count).Select(row => Oid(OID_TABLE[column, 0]) + "." + row).ToList());
                string name = OID_TABLE[column, 1].Substring(field.Length + 1);
                for (int row = 0; row < count; row++)
                {
                    // Absent cells are skipped, leaving that member at the new element's default.
                    SetPath(elements[row], name, cells[row]);
                }
            }

            IList list;
            if (listType.IsArray)
            {
                // An array is made at the exact size and filled by index; a list is created empty
                // and filled with Add.
                list = Array.CreateInstance(elementType, count);
            }
            else
            {
                list = (IList)Activator.CreateInstance(listType);
            }
            for (int row = 0; row < count; row++)
            {
                if (listType.IsArray)
                {
                    list[row] = elements[row];
                }
                else
                {
                    list.Add(elements[row]);
                }
            }
            // The new collection replaces whatever root had; the old list object is not reused.
            SetPath(root, listPath, list);
        }

        private static List<SnmpVarbind> Get(SnmpClient client, List<string> oids)
        {
            List<SnmpVarbind> values = new List<SnmpVarbind>();
            for (int i = 0; i < oids.Count; i += OIDS_PER_REQUEST)
            {
                // Each batch is a separate get; an SnmpException from any batch leaves the method,
                // and no partial result is returned.
                values.AddRange(client.Get(oids.Skip(i).Take(OIDS_PER_REQUEST).ToArray()));
            }
            return values;
        }

        /// <summary>
        /// 表でpathそのもの、またはpathで始まる行の番号
        /// </summary>
        private static IEnumerable<int> Entries(string path)
        {
            for (int i = 0; i < OID_TABLE.GetLength(0); i++)
            {
                string field = OID_TABLE[i, 1];
                // A prefix counts only at a name boundary: "mac_filter" matches itself but not
                // "mac_filterEx", "SsidList" matches "SsidList[]" and its columns, and a path
                // ending in "." such as "SsidList[]." matches the columns but not the header; the
                // empty path matches every row.
                if (field == path || path.Length == 0 || (field.StartsWith(path) && (path.EndsWith(".") || field[path.Length] == '.' || field[path.Length] == '[')))
                {
                    // Rows come out in table order, which puts each list header before its
                    // columns.
                    yield return i;
                }
            }
        }

        /// <summary>
        /// フィールドのOID（"L[n].F" はリストLの列Fのn行目）
        /// </summary>
        private static string FieldOid(string field)
        {
            int open = field.IndexOf('[');
            if (open < 0)
            {
                // Plain names use the first matching row, which is the row itself when the name is
                // exact.
                return Oid(OID_TABLE[Entries(field).First(), 0]);
            }
            int close = field.IndexOf(']');
            // Rebuilds the column's table name by putting "[]" back, e.g.
            // "MACFilters[3].FilterList" becomes "MACFilters[].FilterList", row 5.10.3.
            string column = field.Substring(0, open) + "[]" + field.Substring(close + 1);
            // The text inside the brackets becomes the row suffix as written, giving
            // ENTERPRISE.5.10.3.3 for that example.
            return Oid(OID_TABLE[Entries(column).First(), 0]) + "." + field.Substring(open + 1, close - open - 1);
        }

        private static string Oid(string relative)
        {
            // Every table OID is relative to SytemexOid.ENTERPRISE; e.g. "1.4" becomes ENTERPRISE
            // followed by ".1.4".
            return SytemexOid.ENTERPRISE + "." + relative;
        }

        private static bool IsMissing(SnmpVarbind varbind)
        {
            // The SNMPv2 exception values for an absent object or instance or the end of the MIB,
            // plus Null; any of them means there is no value to use.
            return varbind.Type == SnmpType.NoSuchObject || varbind.Type == SnmpType.NoSuchInstance || varbind.Type == SnmpType.EndOfMibView || varbind.Type == SnmpType.Null;
        }

        private static string ToText(SnmpVarbind varbind)
        {
            // Octet strings that arrive as bytes are decoded as UTF-8; everything else uses the
            // varbind's own text form.
            return (varbind.Value is byte[]) ? Encoding.UTF8.GetString((byte[])varbind.Value) : varbind.ToText();
        }

        #endregion

        #region フィールドと値の変換

        private static MemberInfo Member(Type type, string name)
        {
            // A public field wins over a property of the same name; with neither, the result is
            // null.
            return (MemberInfo)type.GetField(name) ?? type.GetProperty(name);
        }

        private static object GetValue(object target, string name)
        {
            MemberInfo member = Member(target.GetType(), name);
            // Reads fields and properties the same way; properties are read without index
            // arguments.
            return (member is FieldInfo) ? ((FieldInfo)member).GetValue(target) : ((PropertyInfo)member).GetValue(target, null);
        }

        private static Type MemberType(Type type, string name)
        {
            MemberInfo member = Member(type, name);
            // The declared type of the member, which decides how an SNMP value is converted.
            return (member is FieldInfo) ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
        }

        private static object GetPath(object root, string path)
        {
            object target = root;
            // Splitting on '.' with empty parts removed means an empty path returns root itself,
            // and "Router.Wan" reads root.Router, then its Wan.
            foreach (string name in path.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                target = GetValue(target, name);
            }
            return target;
        }

        private static Type PathType(object root, string path)
        {
            int dot = path.LastIndexOf('.');
            // The parent object is resolved first, and its runtime type is used for the member
            // lookup.
            object parent = (dot < 0) ? root : GetPath(root, path.Substring(0, dot));
            // With no dot, dot is -1, so Substring(0) gives the whole path.
            return MemberType(parent.GetType(), path.Substring(dot + 1));
        }

        /// <summary>
        /// pathのフィールドに値を入れる（SNMPの値ならフィールドの型に変換する。APにない値は入れない）
        /// </summary>
        private static void SetPath(object root, string path, object value)
        {
            int dot = path.LastIndexOf('.');
            // The objects on the way must already exist; only the last member is assigned, e.g.
            // "Router.Wan.AccType" sets AccType on the existing root.Router.Wan.
            object parent = (dot < 0) ? root : GetPath(root, path.Substring(0, dot));
            string name = path.Substring(dot + 1);
            MemberInfo member = Member(parent.GetType(), name);
            Type type = MemberType(parent.GetType(), name);
            if (value is SnmpVarbind)
            {
                if (IsMissing((SnmpVarbind)value))
                {
                    // Absent values return early, so the member keeps its old value.
                    return;
                }
                // Only SNMP values are converted; ready-made objects such as the lists built by
                // ReadRows are assigned as they are.
                value = FromVarbind((SnmpVarbind)value, type);
            }
            if (member is FieldInfo)
            {
                ((FieldInfo)member).SetValue(parent, value);
            }
            else
            {
                ((PropertyInfo)member).SetValue(parent, value, null);
            }
        }

        /// <summary>
        /// フィールドの値をSNMPの値にする
        /// </summary>
        private static SnmpVarbind ToVarbind(string oid, object value)
        {
            // bool is checked before the integer cases and goes as 1 or 0.
            if (value is bool)
            {
                return new SnmpVarbind(oid, SnmpType.Integer, (bool)value ? 1 : 0);
            }
            if (value is int || value is Enum)
            {
                // Enums are sent as their underlying value through Convert.ToInt32.
                return new SnmpVarbind(oid, SnmpType.Integer, Convert.ToInt32(value));
            }
            if (value is long)
            {
                // long goes as Counter32 through a cast to uint, which in the default unchecked
                // context keeps only the low 32 bits.
                return new SnmpVarbind(oid, SnmpType.Counter32, (uint)(long)value);
            }
            if (value is TimeSpan)
            {
                // Whole seconds with the fraction dropped: 90.7 s becomes 90.
                return new SnmpVarbind(oid, SnmpType.Integer, (int)((TimeSpan)value).TotalSeconds);
            }
            if (value is DateTime)
            {
                // Sent as text in a fixed 24-hour pattern.
                return new SnmpVarbind(oid, SnmpType.OctetString, ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (value is IDictionary)
            {
                List<string> pairs = new List<string>();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    // Each pair becomes "key=value" with bool values as "1" or "0"; e.g. {a: true,
                    // b: 5} gives "a=1,b=5" after the join.
                    pairs.Add(entry.Key + "=" + ((entry.Value is bool) ? ((bool)entry.Value ? "1" : "0") : entry.Value));
                }
                return new SnmpVarbind(oid, SnmpType.OctetString, string.Join(",", pairs));
            }
            if (value is IEnumerable<string>)
            {
                // String arrays and lists are comma-joined; a string itself is not
                // IEnumerable<string> and falls to the last case.
                return new SnmpVarbind(oid, SnmpType.OctetString, string.Join(",", (IEnumerable<string>)value));
            }
            // Anything else is sent as its ToString text, and null as an empty string.
            return new SnmpVarbind(oid, SnmpType.OctetString, (value ?? string.Empty).ToString());
        }

        /// <summary>
        /// SNMPの値をフィールドの型にする
        /// </summary>
        private static object FromVarbind(SnmpVarbind varbind, Type type)
        {
            // The conversion is chosen by the member's declared type, not by the SNMP type that
            // arrived.
            if (type == typeof(string))
            {
                return ToText(varbind);
            }
            if (type == typeof(bool))
            {
                // Any non-zero integer counts as true.
                return varbind.ToInt() != 0;
            }
            if (type == typeof(int))
            {
                return varbind.ToInt();
            }
            if (type.IsEnum)
            {
                // The integer becomes the enum value even if no named member has it.
                return Enum.ToObject(type, varbind.ToInt());
            }
            if (type == typeof(long))
            {
                // The raw value object, e.g. a Counter32, goes through Convert.ToInt64.
                return Convert.ToInt64(varbind.Value);
            }
            if (type == typeof(TimeSpan))
            {
                // Integer seconds, e.g. 90 gives one minute thirty seconds.
                return TimeSpan.FromSeconds(varbind.ToInt());
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(ToText(varbind));
            }

            // From here the value is read as a comma-separated list; empty items are dropped, so
            // "" and ",," both give no items, and an item can't hold a comma of its own.
            string[] items = ToText(varbind).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (type == typeof(string[]))
            {
                return items;
            }
            // The type needs a public parameterless constructor.
            object collection = Activator.CreateInstance(type);
            if (collection is IDictionary)
            {
                // For a type that derives from a generic dictionary without type parameters of its
                // own, the key and value types come from its base class.
                Type[] types = type.GetGenericArguments().Length == 2 ? type.GetGenericArguments() : type.BaseType.GetGenericArguments();
                foreach (string item in items)
                {
                    // Splits at the first '=' only, so "k=a=b" gives key "k" and value "a=b".
                    string[] pair = item.Split(new[] { '=' }, 2);
                    // bool values read "1" as true and anything else as false, matching the
                    // "1"/"0" that ToVarbind writes; other value types go through
                    // Convert.ChangeType.
                    object value = (types[1] == typeof(bool)) ? (object)(pair[1] == "1") : Convert.ChangeType(pair[1], types[1]);
                    ((IDictionary)collection)[Convert.ChangeType(pair[0], types[0])] = value;
                }
            }
            else
            {
                // Other collections get each item as a string, so their element type has to accept
                // strings.
                foreach (string item in items)
                {
                    ((IList)collection).Add(item);
                }
            }
            return collection;
        }

        #endregion
    }
}
