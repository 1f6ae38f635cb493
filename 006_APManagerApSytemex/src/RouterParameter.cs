using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    public class RouterParameter
    {
        public AccessSetting SnmpAccess;
        public AccessSetting HttpAccess;
        public string OpeModeString;
        public OperationMode OpeMode;
        public WANSetting Wan;
        public LanSetting Lan;
        public List<string> WiredLanMacFilter;
        public List<string> WiredLanMacFilterEx;
        public FixedDhcpSetting FixedDhcp;
        public DDNSSetting DDNS;
        public QoSSetting QoS;
        public DMZSetting DMZ;
        public PortFowardSetting PortFoward;
        public class AccessSetting
        {
            public string EnabledString;
            public string AllowHostString;
            public string IPAddress1;
            public string SubnetMask1;
            public string IPAddress2;
            public string SubnetMask2;
            public string IPAddress3;
            public string SubnetMask3;
            public FunctionEnabled Enabled;
            public AllowedHost AllowHost;
            public enum AllowedHost
            {
                Allow,
                Restrict
            }
        }
        public class DDNSSetting
        {
            public FunctionEnabled Enabled;
            public string ProviderNameString;
            public string DomainName;
            public string UserName;
            public string Password;
            public Provider ProviderName;
            public enum Provider
            {
                Dlink,
                DynDNS,
                SkyLink
            }
        }
        public class DMZSetting
        {
            public FunctionEnabled Enabled;
            public string IPAddress;
        }
        public class FixedDhcpSetting
        {
            public FunctionEnabled Enabled;
            public List<IPInformation> IpInformationList;
            public class IPInformation
            {
                public string IPAddress;
                public string MacAddress;
                public string Comment;
            }
        }
        public class LanSetting
        {
            public string IPAddress;
            public string SubnetMask;
            public string DHCPStartAddress;
            public string DHCPEndAddress;
            public string MacFilterString;
            public int DHCPLeaseTime;
            public List<STAIPInformation> StaIpList;
            public MacFilterApply MacFilter;
            public enum MacFilterApply
            {
                Accept_mac_filtering_table,
                Deny_mac_filtering_table,
                MAC_allow,
                MAC_allow_deny,
                OFF
            }
        }
        public enum OperationMode
        {
            AP,
            Route,
            Router,
            none
        }
        public class PortFowardSetting
        {
            public FunctionEnabled Enabled;
            public PortFowardingItem[] RuleList;
            public class PortFowardingItem
            {
                public string IPAddress;
                public string Comment;
                public string ProtcolTypeString;
                public int PortNumber;
            }
        }
        public class QoSSetting
        {
            public FunctionEnabled Enabled;
            public int DownBandWidth;
            public int UpBandWidth;
            public QoSItem[] QoSList;
            public class QoSItem
            {
                public string DirectionTypeString;
                public string LimitationTypeString;
                public string IPAddress;
                public int BandWidth;
            }
        }
        public class WANSetting
        {
            public AccessType AccType;
            public string StaticIpAddress;
            public string SubnetMask;
            public string DefaultGateway;
            public string PPPoEUserName;
            public string PPPoEPassword;
            public string DnsServerGetString;
            public string DNSServer1;
            public string DNSServer2;
            public string MacAddressCopy;
            public string CurrentWANType;
            public string IPv6TunnelBRAddress;
            public string InterfaceID;
            public string AssignedIPv4Address;
            public string UpdateUserID;
            public string UpdatePassword;
            public int MTUSize;
            public DNSServerAddressGet DnsServerGet;
            public FunctionEnabled UPNPEnable;
            public FunctionEnabled IPv6PassEnable;
            public FunctionEnabled PingResponseFromWanEnable;
            public FunctionEnabled HWNATEnable;
            public FunctionEnabled DNSRebindingProtection;
            public static AccessTypeItem[] access_type_array;
            public static string GetAccessTypeString(AccessType p0) { throw new NotImplementedException(); }
            public static string GetIPv6ParamString(AccessType p0, IPv6Param p1) { throw new NotImplementedException(); }
            public enum AccessType
            {
                Auto,
                DHCP,
                Dynamic,
                IPV4_IPV6_AUTO,
                IPV6_6RD,
                IPV6_MAPE,
                IPv6DsLitePPPoE,
                IPv6PPPoE,
                PPPoE,
                STATICIP,
                Static
            }
            public class AccessTypeItem
            {
                public AccessType type;
                public string text;
            }
            public enum DNSServerAddressGet
            {
                Automatic,
                Manual
            }
            public enum IPv6Param
            {
                AssignedIPv4,
                AssignedIPv4Address,
                IPv6TunnelBRAddress,
                InterfaceID,
                TunnelBrAddress,
                UpdatePassword,
                UpdateUserID
            }
        }
    }
}
