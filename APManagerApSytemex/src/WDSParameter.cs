using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace APManagerApSytemex
{
    /// <summary>
    /// WDS (AP間の無線接続) の設定。周波数帯ごと、およびMLOに1つずつ持つ
    /// </summary>
    /// <remarks>
    /// 列挙の別名 (Tag = Tagged など) は画面ごとに綴りの違う同じ値。保存される列挙の別名には
    /// [XmlIgnore] を付け、ApDictionary.xml には元の名前だけを書く。
    /// </remarks>
    public class WDSParameter
    {
        /// <summary>
        /// WDS機能
        /// </summary>
        public enum WDSFunctionality
        {
            Disable,
            Enable
        }

        /// <summary>
        /// MLOのWDSで使う周波数帯。Wireless5 以外は6GHzを含む
        /// </summary>
        public enum WDSInterface
        {
            Wireless5,
            Wireless6,
            Wireless5_6
        }

        /// <summary>
        /// VLANモード
        /// </summary>
        public enum VLANMode
        {
            Untagged,
            Tagged,
            [XmlIgnore]
            Tag = Tagged,
            [XmlIgnore]
            VLAN = Tagged
        }

        /// <summary>
        /// 認証方式 (Wi-Fi 7 の機種)
        /// </summary>
        public enum WDSAuth
        {
            WPA3_SAE
        }

        /// <summary>
        /// 暗号化方式。WPA2_PSK (AES) と WPA_PSK (TKIP) はPre-sharedキーを使う
        /// </summary>
        public enum WDSEncryption
        {
            None,
            WPA_PSK,
            WPA2_PSK,
            [XmlIgnore]
            Aes = WPA2_PSK,
            [XmlIgnore]
            WPA3_OWE = WPA2_PSK
        }

        /// <summary>
        /// 動作モード (Mode) のビット: APとして接続を受ける
        /// </summary>
        public const int WDS_ACTION_MODE_AP = 2;

        /// <summary>
        /// 動作モード (Mode) のビット: STAとして接続する
        /// </summary>
        public const int WDS_ACTION_MODE_STA = 1;

        /// <summary>
        /// WDS機能の選択肢 (画面の表示順)
        /// </summary>
        public static readonly WDSFunctionality[] WDSFunctionalityList =
        {
            WDSFunctionality.Disable,
            WDSFunctionality.Enable,
        };

        /// <summary>
        /// WDS機能の選択肢 (Wi-Fi 7 の機種、画面の表示順)
        /// </summary>
        public static readonly WDSFunctionality[] WDSFunctionalityForWiFi7List =
        {
            WDSFunctionality.Disable,
            WDSFunctionality.Enable,
        };

        /// <summary>
        /// MLOのインターフェースの選択肢 (画面の表示順)
        /// </summary>
        public static readonly WDSInterface[] InterfaceList =
        {
            WDSInterface.Wireless5,
            WDSInterface.Wireless6,
            WDSInterface.Wireless5_6,
        };

        /// <summary>
        /// VLANモードの選択肢 (画面の表示順)
        /// </summary>
        public static readonly VLANMode[] VLANModeList =
        {
            VLANMode.Untagged,
            VLANMode.Tagged,
        };

        /// <summary>
        /// 認証方式の選択肢 (Wi-Fi 7 の機種)
        /// </summary>
        public static readonly WDSAuth[] AuthList =
        {
            WDSAuth.WPA3_SAE,
        };

        /// <summary>
        /// 暗号化の選択肢 (画面の表示順)
        /// </summary>
        public static readonly WDSEncryption[] EncryptionList =
        {
            WDSEncryption.None,
            WDSEncryption.WPA2_PSK,
        };

        /// <summary>
        /// 暗号化の選択肢 (Wi-Fi 7 の機種)
        /// </summary>
        public static readonly WDSEncryption[] EncryptionForWiFi7List =
        {
            WDSEncryption.WPA2_PSK,
        };

        /// <summary>
        /// MLOのMACアドレス表のキーと周波数帯の表示文字列
        /// </summary>
        public static readonly Dictionary<int, string> MLOFreqMap = new Dictionary<int, string>
        {
            { 1, "2.4GHz" },
            { 2, "5GHz" },
            { 3, "6GHz" },
        };

        public WDSFunctionality Functionality = WDSFunctionality.Disable;
        /// <summary>
        /// 動作モード。WDS_ACTION_MODE_AP と WDS_ACTION_MODE_STA のビットの和
        /// </summary>
        public int Mode;
        public WDSInterface Interface = WDSInterface.Wireless5;
        public string LocalMACAddress = string.Empty;
        public string Channel = string.Empty;
        /// <summary>
        /// 接続を許可する相手のMACアドレス。キーは1からの番号 (MLOでは MLOFreqMap のキー)
        /// </summary>
        public SerializableDictionary<int, string> MACAddressMap = new SerializableDictionary<int, string>();
        /// <summary>
        /// STAとして接続する相手のMACアドレス。キーは MACAddressMap と同じ
        /// </summary>
        public SerializableDictionary<int, string> StaMACAddressMap = new SerializableDictionary<int, string>();
        public VLANMode VLAN = VLANMode.Untagged;
        public int VLANID = 1;
        public WDSAuth Auth = WDSAuth.WPA3_SAE;
        public WDSEncryption Enc = WDSEncryption.None;
        public string PresharedKey = string.Empty;

        /// <summary>
        /// 動作モードの表示文字列
        /// </summary>
        [XmlIgnore]
        public string ModeString
        {
            get
            {
                bool ap = (Mode & WDS_ACTION_MODE_AP) == WDS_ACTION_MODE_AP;
                bool sta = (Mode & WDS_ACTION_MODE_STA) == WDS_ACTION_MODE_STA;
                if (ap && sta)
                {
                    return "AP, STA";
                }
                if (ap)
                {
                    return "AP";
                }
                if (sta)
                {
                    return "STA";
                }
                return "なし";
            }
        }

        /// <summary>
        /// WDS機能の表示文字列
        /// </summary>
        public static string ToString(WDSFunctionality functionality)
        {
            return functionality == WDSFunctionality.Enable ? "有効" : "無効";
        }

        /// <summary>
        /// インターフェースの表示文字列
        /// </summary>
        public static string ToString(WDSInterface wdsInterface)
        {
            switch (wdsInterface)
            {
                case WDSInterface.Wireless5:
                    return "5GHz";
                case WDSInterface.Wireless6:
                    return "6GHz";
                default:
                    return "5GHz + 6GHz";
            }
        }

        /// <summary>
        /// VLANモードの表示文字列
        /// </summary>
        public static string ToString(VLANMode mode)
        {
            return mode == VLANMode.Tagged ? "Tagged" : "Untagged";
        }

        /// <summary>
        /// 認証方式の表示文字列
        /// </summary>
        public static string ToString(WDSAuth auth)
        {
            return "WPA3-SAE";
        }

        /// <summary>
        /// 暗号化方式の表示文字列
        /// </summary>
        public static string ToString(WDSEncryption enc)
        {
            switch (enc)
            {
                case WDSEncryption.WPA_PSK:
                    return "TKIP";
                case WDSEncryption.WPA2_PSK:
                    return "AES";
                default:
                    return "なし";
            }
        }
    }
}
