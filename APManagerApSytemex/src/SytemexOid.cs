/*
 * Holds the access point's SNMP OIDs as string constants, each built by appending a suffix to
 * ENTERPRISE, so editing that one constant moves them all; OID_REBOOT, for example, becomes
 * 1.3.6.1.4.1.99999.1.9.7.
 */
namespace APManagerApSytemex
{
    /// <summary>
    /// APのOID（すべて一つの企業番号の下）
    /// </summary>
    public class SytemexOid
    {
        /// <summary>
        /// APの企業番号の枝
        /// </summary>
        public const string ENTERPRISE = "1.3.6.1.4.1.99999.1";

        // 本体
        public const string OID_MAC_ADDRESS = ENTERPRISE + ".1.1";

        // 管理
        public const string OID_GET_COMMUNITY = ENTERPRISE + ".2.1";
        /// <summary>
        /// The read and write community names sit next to the syslog server entry under the .2
        /// group.
        /// </summary>
        public const string OID_SET_COMMUNITY = ENTERPRISE + ".2.2";
        public const string OID_SYSLOG_SERVER = ENTERPRISE + ".2.3";

        // 操作（値を書き込むとAPが実行する）
        public const string OID_CONFIG_DOWNLOAD = ENTERPRISE + ".9.1";
        public const string OID_CONFIG_DOWNLOAD_IP_PASSWORD = ENTERPRISE + ".9.2";
        public const string OID_CONFIG_UPLOAD = ENTERPRISE + ".9.3";
        public const string OID_CONFIG_UPLOAD_IP_PASSWORD = ENTERPRISE + ".9.4";
        public const string OID_FW_UPDATE = ENTERPRISE + ".9.5";
        public const string OID_FW_UPDATE_URL = ENTERPRISE + ".9.6";
        public const string OID_REBOOT = ENTERPRISE + ".9.7";
        public const string OID_FW_INITIALIZE = ENTERPRISE + ".9.8";
        public const string OID_FW_CHECK_LATEST_VERSION = ENTERPRISE + ".9.9";
        /// <summary>
        /// SNMP orders OIDs arc by arc as numbers, so .9.10 follows .9.9, although a plain string
        /// sort would put it before .9.2.
        /// </summary>
        public const string OID_FW_UPDATE_NOW = ENTERPRISE + ".9.10";
    }
}
