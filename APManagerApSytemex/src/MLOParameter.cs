using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using static APManagerApSytemex.ApItem;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    /// <summary>
    /// MLO (Wi-Fi 7 のマルチリンク) SSIDの設定
    /// </summary>
    /// <remarks>
    /// 列挙の別名 (wifi2_4_5 = F24_F5 など) は画面ごとに綴りの違う同じ値。保存される列挙の別名には
    /// [XmlIgnore] を付け、ApDictionary.xml には元の名前だけを書く。
    /// </remarks>
    public class MLOParameter
    {
        /// <summary>
        /// MLOでまとめる周波数帯の組
        /// </summary>
        public enum MLOInterface
        {
            /// <summary>
            /// wifi2_4_5 takes the same value as F24_F5 (0), so the two compare equal. F24_F6
            /// counts on from the alias as 1.
            /// </summary>
            F24_F5,
            [XmlIgnore]
            wifi2_4_5 = F24_F5,
            F24_F6,
            F5_F6,
            F24_F5_F6
        }

        /// <summary>
        /// 認証方式
        /// </summary>
        public enum AuthType
        {
            /// <summary>
            /// WPA3-Personal (SAE)
            /// </summary>
            wpa3_personal,
            [XmlIgnore]
            wpa3 = wpa3_personal,
            /// <summary>
            /// WPA2/WPA3-Personal 混在
            /// </summary>
            wpa2wpa3mix,
            /// <summary>
            /// WPA3_SAE_WPA2_PSK equals wpa2wpa3mix (1), and wpa2_personal counts on from it as 2.
            /// A member added without an explicit value before an alias shifts every later number.
            /// </summary>
            [XmlIgnore]
            WPA3_SAE_WPA2_PSK = wpa2wpa3mix,
            /// <summary>
            /// WPA2-Personal (PSK)
            /// </summary>
            wpa2_personal,
            /// <summary>
            /// WPA2-Enterprise
            /// </summary>
            wpa2,
            /// <summary>
            /// WPA-Enterprise
            /// </summary>
            wpa,
            /// <summary>
            /// WPA/WPA2-Enterprise 混在
            /// </summary>
            wpa2mixed,
            /// <summary>
            /// WEP 共有キー
            /// </summary>
            shared,
            /// <summary>
            /// IEEE802.1X (WEP)
            /// </summary>
            radius_wep
        }

        /// <summary>
        /// 暗号化方式
        /// </summary>
        public enum MLOEncryption
        {
            aes,
            auto
        }

        /// <summary>
        /// Pre-sharedキーの形式。type_default は8～63文字のASCII、type_hex は16進数64文字
        /// </summary>
        public enum PresharedKeyType
        {
            type_default,
            type_hex
        }

        /// <summary>
        /// インターフェースの選択肢 (画面の表示順)
        /// </summary>
        public static readonly MLOInterface[] InterfaceList =
        {
            MLOInterface.F24_F5,
            MLOInterface.F24_F6,
            MLOInterface.F5_F6,
            MLOInterface.F24_F5_F6,
        };

        /// <summary>
        /// 暗号化の選択肢 (画面の表示順)
        /// </summary>
        public static readonly MLOEncryption[] EncryptionList =
        {
            MLOEncryption.aes,
            MLOEncryption.auto,
        };

        /// <summary>
        /// Pre-sharedキー形式の選択肢 (画面の表示順)
        /// </summary>
        public static readonly PresharedKeyType[] PresharedKeyTypeList =
        {
            PresharedKeyType.type_default,
            PresharedKeyType.type_hex,
        };

        public FunctionEnabled Enabled;
        public string SSID = string.Empty;
        /// <summary>
        /// MLO SSIDのMACアドレス (表示だけ)
        /// </summary>
        public string MACAddress = string.Empty;
        public MLOInterface Interface = MLOInterface.F24_F5;
        /// <summary>
        /// VLAN starts at 1.
        /// </summary>
        public int VLAN = 1;
        public FunctionEnabled BroadcastSSID;
        public Separetor Separator;
        /// <summary>
        /// 接続制限台数。対応しない機種があるときは -1
        /// </summary>
        public int LoadBalancing = 32;
        /// <summary>
        /// The default wpa3_personal is offered for every interface pair, so the default Interface
        /// and Auth are always a selectable combination.
        /// </summary>
        public AuthType Auth = AuthType.wpa3_personal;
        public MLOEncryption Enc = MLOEncryption.aes;
        /// <summary>
        /// キー更新間隔 (分)。対応しない機種があるときは -1
        /// </summary>
        public int KeyInterval = 60;
        /// <summary>
        /// For type_default, PresharedKey holds 8 to 63 ASCII characters. For type_hex it holds 64
        /// hex digits.
        /// </summary>
        public PresharedKeyType KeyType = PresharedKeyType.type_default;
        public string PresharedKey = string.Empty;
        public AdditionalAuth AdditionalAuth;
        /// <summary>
        /// MACアドレスフィルターの番号 (1から)
        /// </summary>
        public int MacAddressFilter = 1;
        public MacRadiusType MacRadiusType;
        public string MacRadiusPassword = string.Empty;

        /// <summary>
        /// 認証方式がPre-sharedキーを使うか
        /// </summary>
        public static bool IsUsePSK(AuthType auth)
        {
            // The aliases share values, so wpa3 and WPA3_SAE_WPA2_PSK also count as PSK. Every
            // Enterprise and WEP type returns false.
            return auth == AuthType.wpa3_personal
                || auth == AuthType.wpa2wpa3mix
                || auth == AuthType.wpa2_personal;
        }

        /// <summary>
        /// インターフェースの組で選べる認証方式 (画面の表示順)。
        /// 6GHzを含む組はWPA3 (SAE) だけ、2.4GHz+5GHz はWPA2との混在、WPA2-Personal、WPA2-Enterpriseも選べる
        /// </summary>
        public static IEnumerable<AuthType> GetAuthTypeList(MLOInterface mloInterface)
        {
            // Every pair except F24_F5, and its alias wifi2_4_5, offers WPA3-Personal only. wpa,
            // wpa2mixed, shared and radius_wep are never offered here.
            if (mloInterface != MLOInterface.F24_F5)
            {
                return new AuthType[] { AuthType.wpa3_personal };
            }
            return new AuthType[]
            {
                AuthType.wpa3_personal,
                AuthType.wpa2wpa3mix,
                AuthType.wpa2_personal,
                AuthType.wpa2,
            };
        }

        /// <summary>
        /// インターフェースの表示文字列
        /// </summary>
        public static string ToString(MLOInterface mloInterface)
        {
            switch (mloInterface)
            {
                case MLOInterface.F24_F5:
                    return "2.4GHz + 5GHz";
                case MLOInterface.F24_F6:
                    return "2.4GHz + 6GHz";
                case MLOInterface.F5_F6:
                    return "5GHz + 6GHz";
                // This covers F24_F5_F6 and also any value outside the enum.
                default:
                    return "2.4GHz + 5GHz + 6GHz";
            }
        }

        /// <summary>
        /// 認証方式の表示文字列
        /// </summary>
        public static string ToString(AuthType auth)
        {
            switch (auth)
            {
                case AuthType.wpa3_personal:
                    return "WPA3-Personal";
                case AuthType.wpa2wpa3mix:
                    return "WPA2/WPA3-Personal";
                case AuthType.wpa2_personal:
                    return "WPA2-Personal";
                case AuthType.wpa2:
                    return "WPA2-Enterprise";
                case AuthType.wpa:
                    return "WPA-Enterprise";
                case AuthType.wpa2mixed:
                    return "WPA/WPA2-Enterprise";
                case AuthType.shared:
                    return "WEP (共有キー)";
                default:
                    // This covers radius_wep and also any value outside the enum.
                    return "IEEE802.1X (WEP)";
            }
        }

        /// <summary>
        /// 暗号化方式の表示文字列
        /// </summary>
        public static string ToString(MLOEncryption enc)
        {
            // Any value other than aes reads as "自動".
            return enc == MLOEncryption.aes ? "AES" : "自動";
        }

        /// <summary>
        /// Pre-sharedキー形式の表示文字列
        /// </summary>
        public static string ToString(PresharedKeyType keyType)
        {
            // Any value other than type_hex reads as ASCII.
            return keyType == PresharedKeyType.type_hex ? "HEXコード" : "ASCIIコード";
        }
    }
}
