/*
 * Holds the SNMP version and SNMPv3 user settings used to reach an access point, as public fields
 * that XmlSerializer can store. The string properties marked XmlIgnore are computed display texts
 * and are not saved. Copy overwrites every setting from another instance, and
 * GetSnmpV3InitialSetting returns a new instance holding the factory v3 settings.
 */
using System.Xml.Serialization;

namespace APManagerApSytemex
{
    /// <summary>
    /// APとの通信に使うSNMPのバージョンとSNMPv3のユーザー設定
    /// </summary>
    public class SnmpVersionParameter
    {
        public enum Version
        {
            V1,
            V3,
        }

        public enum Authentication
        {
            None,
            MD5,
            SHA,
        }

        public enum Encryption
        {
            None,
            DES,
            AES,
        }

        // 工場出荷時のAPのSNMPv3設定
        private const string INITIAL_USER_NAME = "admin";
        private const string INITIAL_PASSWORD = "password";

        /// <summary>
        /// A new instance selects v1/v2c with no authentication or encryption and empty
        /// credentials.
        /// </summary>
        public Version VersionCode = Version.V1;
        public string UserName = string.Empty;
        public Authentication AuthenticationType = Authentication.None;
        public string Password = string.Empty;
        public Encryption EncryptionType = Encryption.None;
        public string PreSharedKey = string.Empty;

        [XmlIgnore]
        public string VersionString
        {
            // V1 stands for both v1 and v2c, so it shows as "v1/v2c"; V3 shows as "v3".
            get { return (VersionCode == Version.V1) ? "v1/v2c" : "v3"; }
        }

        [XmlIgnore]
        public string AuthenticationTypeString
        {
            // None shows as "なし"; the other values show their enum name, such as "SHA".
            get { return (AuthenticationType == Authentication.None) ? "なし" : AuthenticationType.ToString(); }
        }

        [XmlIgnore]
        public string EncryptionTypeString
        {
            get { return (EncryptionType == Encryption.None) ? "なし" : EncryptionType.ToString(); }
        }

        public void Copy(SnmpVersionParameter source)
        {
            // All six settings are copied, so the target matches source afterwards; a null source
            // throws.
            VersionCode = source.VersionCode;
            UserName = source.UserName;
            AuthenticationType = source.AuthenticationType;
            Password = source.Password;
            EncryptionType = source.EncryptionType;
            PreSharedKey = source.PreSharedKey;
        }

        /// <summary>
        /// 工場出荷時のAPが受け付けるSNMPv3設定（認証・暗号化あり）
        /// </summary>
        public static SnmpVersionParameter GetSnmpV3InitialSetting()
        {
            // One constant serves as both the password and the pre-shared key; each call returns a
            // new instance, so callers can change it without touching other copies.
            return new SnmpVersionParameter
            {
                VersionCode = Version.V3,
                UserName = INITIAL_USER_NAME,
                AuthenticationType = Authentication.SHA,
                Password = INITIAL_PASSWORD,
                EncryptionType = Encryption.AES,
                PreSharedKey = INITIAL_PASSWORD,
            };
        }
    }
}
