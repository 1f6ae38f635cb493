/*
 * Stores the settings and traffic counters of one SSID and supplies display text for its enum
 * values. Each enum comes with a table of item objects pairing a value with its text, and a static
 * get...Text method searches that table with Array.Find and returns an empty string when the value
 * is absent. Because aliases share numeric values, a value read under any alias matches the same
 * table entry. The auth field decides which of the per-method cipher fields applies, and
 * GetWpaEncText follows that choice; the copy constructor duplicates every field.
 */
using System;
using static APManagerApSytemex.ApItem;

namespace APManagerApSytemex
{
    /// <summary>
    /// 1つのSSID (マルチSSIDの1エントリ) の設定と統計
    /// </summary>
    /// <remarks>
    /// ApDictionary.xml に ApItem.SsidList として XmlSerializer で保存される。
    /// 列挙型では、画面ごとに違う綴りで書かれた名前を同じ値の別名として宣言している
    /// (例: Frequency.frq24G = F24)。XmlSerializer は先に宣言された名前 (正式名) で書き出す。
    /// </remarks>
    public class SsidItem
    {
        /// <summary>インターフェース番号 (ath0 等の番号)</summary>
        public int ifNumber;
        /// <summary>周波数帯の中での番号 (1から)</summary>
        public int index;
        /// <summary>接続制限台数 (-1: 対応しない機器を含むので設定しない)</summary>
        public int loadBalancing;
        /// <summary>キー更新間隔 (-1: 対応しない機器を含むので設定しない)</summary>
        public int keyRenewInterval;
        /// <summary>MACアドレスフィルター番号 (1から、-1: 設定しない)</summary>
        public int macAddressFilter;
        /// <summary>
        /// Strings start empty, not null, and the initializers below make a new SSID read as
        /// 2.4GHz, no authentication, broadcast disabled and separator off.
        /// </summary>
        public string Ssid = string.Empty;
        public string macRadiusPassword = string.Empty;
        public string wep_key = string.Empty;
        public string wpa_psk = string.Empty;
        public Frequency freq = Frequency.F24;
        public MacRadiusType macRadiusType = MacRadiusType.None;
        public Auth auth = Auth.NONE;
        public WEPKeyLength key_length = WEPKeyLength._64BIT;
        public WEPKeyType64 key_type64 = WEPKeyType64.ASCII;
        public WEPKeyType128 key_type128 = WEPKeyType128.ASCII;
        public PSKType psk_type = PSKType.None;
        public AdditionalAuth additional = AdditionalAuth.None;
        public FunctionEnabled broadcast_ssid = FunctionEnabled.Disable;
        public Separetor separater = Separetor.Disable;

        // 認証方式ごとの暗号化方式 (auth に対応するものだけが使われる)
        public AuthNoneEnc none_enc;
        /// <summary>
        /// Fields without an initializer start at value 0, the first member of each type, so every
        /// WPA-type cipher field starts as Enc_AES and the int fields start at 0.
        /// </summary>
        public AuthWepEnc wep_enc;
        public AuthIeeeEnc ieee_enc;
        public AuthWpaPskEnc wpa_psk_enc;
        public AuthWpa2PskEnc wpa2_psk_enc;
        public AuthWpaMixPskEnc wpa_mix_psk_enc;
        public AuthWpa3PskEnc wpa3_psk_enc;
        public AuthWpa2_3MixPskEnc wpa2_3_mix_psk_enc;
        public AuthWpaEapEnc wpa_eap_enc;
        public AuthWpa2EapEnc wpa2_eap_enc;
        public AuthWpaMixEapEnc wpa_mix_eap_enc;
        public AuthWpa3EapEnc wpa3_eap_enc;
        public AuthWpa3Eap192Enc wpa3_eap192_enc;
        public AuthWpa2_3MixEapEnc wpa2_3_mix_eap_enc;
        public AuthTrnOffEnc trn_off_enc;
        public AuthTrnOnEnc trn_on_enc;
        public AuthEnhancedOpenEnc enhanced_open_enc;

        // 統計 (パケット数)
        public long out_packet_count;
        public long in_packet_count;
        public long out_error_packet_count;
        public long in_error_packet_count;

        /// <summary>
        /// ブロードキャスト無効・認証なしの空のSSID
        /// </summary>
        public SsidItem()
        {
        }

        /// <summary>
        /// すべてのフィールドを写した複製を作る
        /// </summary>
        public SsidItem(SsidItem src)
        {
            // Every field is assigned, so the copy shares no mutable state with src, since strings
            // are immutable and the rest are value types; a field added to the class also has to
            // be copied here or the copy loses it.
            this.ifNumber = src.ifNumber;
            this.index = src.index;
            this.loadBalancing = src.loadBalancing;
            this.keyRenewInterval = src.keyRenewInterval;
            this.macAddressFilter = src.macAddressFilter;
            this.Ssid = src.Ssid;
            this.macRadiusPassword = src.macRadiusPassword;
            this.wep_key = src.wep_key;
            this.wpa_psk = src.wpa_psk;
            this.freq = src.freq;
            this.macRadiusType = src.macRadiusType;
            this.auth = src.auth;
            this.key_length = src.key_length;
            this.key_type64 = src.key_type64;
            this.key_type128 = src.key_type128;
            this.psk_type = src.psk_type;
            this.additional = src.additional;
            this.broadcast_ssid = src.broadcast_ssid;
            this.separater = src.separater;
            this.none_enc = src.none_enc;
            this.wep_enc = src.wep_enc;
            this.ieee_enc = src.ieee_enc;
            this.wpa_psk_enc = src.wpa_psk_enc;
            this.wpa2_psk_enc = src.wpa2_psk_enc;
            this.wpa_mix_psk_enc = src.wpa_mix_psk_enc;
            this.wpa3_psk_enc = src.wpa3_psk_enc;
            this.wpa2_3_mix_psk_enc = src.wpa2_3_mix_psk_enc;
            this.wpa_eap_enc = src.wpa_eap_enc;
            this.wpa2_eap_enc = src.wpa2_eap_enc;
            this.wpa_mix_eap_enc = src.wpa_mix_eap_enc;
            this.wpa3_eap_enc = src.wpa3_eap_enc;
            this.wpa3_eap192_enc = src.wpa3_eap192_enc;
            this.wpa2_3_mix_eap_enc = src.wpa2_3_mix_eap_enc;
            this.trn_off_enc = src.trn_off_enc;
            this.trn_on_enc = src.trn_on_enc;
            this.enhanced_open_enc = src.enhanced_open_enc;
            this.out_packet_count = src.out_packet_count;
            this.in_packet_count = src.in_packet_count;
            this.out_error_packet_count = src.out_error_packet_count;
            this.in_error_packet_count = src.in_error_packet_count;
        }

        #region 周波数帯

        /// <summary>
        /// 周波数帯
        /// </summary>
        public enum Frequency
        {
            /// <summary>
            /// These five members take values 0 to 4 in order, and every alias below takes the
            /// value of the member it names.
            /// </summary>
            F24,
            F5,
            F6,
            /// <summary>MLO (複数の周波数帯をまとめたSSID)</summary>
            MLO,
            /// <summary>WDSのインターフェース (マルチSSID設定では扱わない)</summary>
            WDS,

            /// <summary>
            /// Aliases let differently spelled names parse to the same value, so Enum.Parse with
            /// "frq24G" or "Band24" both give F24.
            /// </summary>
            frq24G = F24, Frequency2_4G = F24, band2_4GHz = F24, _24GHz = F24, Band24 = F24,
            Freq2_4GHz = F24, Freq2GHz = F24, FREQ_24G = F24, Band2450MHz = F24, twoPointfourG = F24,
            frq5G = F5, Frequency5G = F5, band5GHz = F5, _5GHz = F5, Band5 = F5,
            Freq5GHz = F5, FREQ_5G = F5, Band5GHz = F5, fiveG = F5,
            frq6G = F6, Frequency6G = F6, band6GHz = F6, _6GHz = F6, _60GHz = F6,
            Freq6GHz = F6, FREQ_6G = F6, sixG = F6,
            FW = MLO, FreqMLO = MLO, FrequencyMLO = MLO, FREQ_MLO = MLO
        }

        /// <summary>
        /// Pairs a value with its display text; the same shape is repeated for each enum below.
        /// </summary>
        public class FrequencyItem
        {
            public Frequency freq;
            public string text;

            public FrequencyItem(Frequency freq, string text)
            {
                this.freq = freq;
                this.text = text;
            }
        }

        /// <summary>
        /// Has one entry per member, including WDS, so getFrequencyText finds text for every band;
        /// aliases need no entries because they are the same values.
        /// </summary>
        public static readonly FrequencyItem[] freq_type_array =
        {
            new FrequencyItem(Frequency.F24, "2.4GHz"),
            new FrequencyItem(Frequency.F5, "5GHz"),
            new FrequencyItem(Frequency.F6, "6GHz"),
            new FrequencyItem(Frequency.MLO, "MLO"),
            new FrequencyItem(Frequency.WDS, "WDS"),
        };

        public static string getFrequencyText(Frequency freq)
        {
            // Array.Find returns the first match or null, and null becomes an empty string, so
            // Frequency.F5 gives "5GHz" and a cast value such as 9 gives "".
            FrequencyItem item = Array.Find(freq_type_array, x => x.freq == freq);
            return (item != null) ? item.text : string.Empty;
        }

        #endregion

        #region セパレーター

        /// <summary>
        /// セパレーター機能
        /// </summary>
        public enum Separetor
        {
            /// <summary>対応しない機器を含むので設定しない</summary>
            Undefined = -1,
            Disable = 0,
            /// <summary>同じSSIDの端末間の通信を遮断</summary>
            Sta = 1,
            /// <summary>端末間とSSID間の通信を遮断 (IsStaAndSsidSeparatorSupport の機器のみ)</summary>
            StaAndSsid = 2,

            /// <summary>
            /// Lower-case alternate names with the values 0 and 2.
            /// </summary>
            disable = Disable,
            sta_ssid_separator = StaAndSsid
        }

        public class SeparetorItem
        {
            public Separetor separetor;
            public string text;

            public SeparetorItem(Separetor separetor, string text)
            {
                this.separetor = separetor;
                this.text = text;
            }
        }

        /// <summary>
        /// Has no entry for Undefined, so getSeparetorText returns an empty string for -1, while
        /// StaAndSsid gives "STA/SSIDセパレーター".
        /// </summary>
        public static readonly SeparetorItem[] SeparetorItemTable =
        {
            new SeparetorItem(Separetor.Disable, "無効"),
            new SeparetorItem(Separetor.Sta, "STAセパレーター"),
            new SeparetorItem(Separetor.StaAndSsid, "STA/SSIDセパレーター"),
        };

        public static string getSeparetorText(Separetor separetor)
        {
            SeparetorItem item = Array.Find(SeparetorItemTable, x => x.separetor == separetor);
            return (item != null) ? item.text : string.Empty;
        }

        #endregion

        #region 認証方式

        /// <summary>
        /// 認証方式
        /// </summary>
        /// <remarks>
        /// 値の並びに意味がある: NONE～WPA_MIX_PSK はオープン・WEP・PSK系、
        /// WPA_EAP～WPA_MIX_EAP は MAC RADIUS を併用できない EAP系 (範囲比較で使われる)。
        /// </remarks>
        public enum Auth
        {
            /// <summary>
            /// Values run from NONE = 0 to ENHANCED_OPEN = 16; the EAP range named in the remarks
            /// is WPA_EAP (6) to WPA_MIX_EAP (8), so WPA3_EAP (11), WPA3_BOTH (12) and
            /// WPA2_3_MIX_EAP (13) fall outside it, and a reordering would shift every range check.
            /// </summary>
            NONE,
            WEP,
            IEEE8021X,
            WPA_PSK,
            WPA2_PSK,
            WPA_MIX_PSK,
            WPA_EAP,
            WPA2_EAP,
            WPA_MIX_EAP,
            WPA3_PSK,
            WPA2_3_MIX_PSK,
            WPA3_EAP,
            /// <summary>WPA3-EAP 192bit</summary>
            WPA3_BOTH,
            WPA2_3_MIX_EAP,
            /// <summary>Enhanced Open (OWE) トランジションモード無効</summary>
            TRN_OFF,
            /// <summary>Enhanced Open (OWE) トランジションモード有効</summary>
            TRN_ON,
            /// <summary>Enhanced Open (6GHz)</summary>
            ENHANCED_OPEN,

            /// <summary>
            /// Each alias reuses a member's value, so a value parsed as WPA3_SAE is WPA3_PSK, and
            /// Owe and OWE, which differ only in case, are both TRN_OFF.
            /// </summary>
            Open = NONE,
            Wep = WEP,
            IEEE8021x = IEEE8021X, Ieee8021xeap = IEEE8021X,
            Wpa = WPA_PSK,
            Wpa2P = WPA2_PSK,
            Wpamix = WPA_MIX_PSK, WPA_PSK_WPA2_PSK = WPA_MIX_PSK,
            WpaEnterprise = WPA_EAP, WPA_RADIUS = WPA_EAP,
            Wpa2Enterprise = WPA2_EAP, WPA2_RADIUS = WPA2_EAP,
            Wpamixenterprise = WPA_MIX_EAP, WPA_RADIUS_WPA2_RADIUS = WPA_MIX_EAP,
            Wpa3P = WPA3_PSK, WPA3_SAE = WPA3_PSK,
            Wpa3or2P = WPA2_3_MIX_PSK, WPA3_SAE_WPA2_PSK = WPA2_3_MIX_PSK,
            Wpa3Enterprise = WPA3_EAP,
            Wpa3Enterprise192bit = WPA3_BOTH, WPA3_192BIT_EAP = WPA3_BOTH,
            Wpa2Wpa3Enterprise = WPA2_3_MIX_EAP,
            Owe = TRN_OFF, OWE = TRN_OFF,
            TransitionModeOn = TRN_ON
        }

        public class SSIDAuthItem
        {
            public Auth auth;
            public string text;

            public SSIDAuthItem(Auth auth, string text)
            {
                this.auth = auth;
                this.text = text;
            }
        }

        /// <summary>
        /// WPA3に対応しない機器の認証方式
        /// </summary>
        public static readonly SSIDAuthItem[] auth_array =
        {
            new SSIDAuthItem(Auth.NONE, "なし"),
            new SSIDAuthItem(Auth.WEP, "WEP"),
            new SSIDAuthItem(Auth.IEEE8021X, "IEEE802.1X"),
            new SSIDAuthItem(Auth.WPA_PSK, "WPA-PSK"),
            new SSIDAuthItem(Auth.WPA2_PSK, "WPA2-PSK"),
            new SSIDAuthItem(Auth.WPA_MIX_PSK, "WPA/WPA2-PSK"),
            new SSIDAuthItem(Auth.WPA_EAP, "WPA-EAP"),
            new SSIDAuthItem(Auth.WPA2_EAP, "WPA2-EAP"),
            new SSIDAuthItem(Auth.WPA_MIX_EAP, "WPA/WPA2-EAP"),
        };

        /// <summary>
        /// WPA3に対応する機器の認証方式 (WPA単独は使えない)
        /// </summary>
        public static readonly SSIDAuthItem[] auth_array_wpa3_support =
        {
            new SSIDAuthItem(Auth.NONE, "なし"),
            new SSIDAuthItem(Auth.WEP, "WEP"),
            new SSIDAuthItem(Auth.IEEE8021X, "IEEE802.1X"),
            new SSIDAuthItem(Auth.WPA2_PSK, "WPA2-PSK"),
            new SSIDAuthItem(Auth.WPA_MIX_PSK, "WPA/WPA2-PSK"),
            new SSIDAuthItem(Auth.WPA3_PSK, "WPA3-SAE"),
            new SSIDAuthItem(Auth.WPA2_3_MIX_PSK, "WPA2-PSK/WPA3-SAE"),
            new SSIDAuthItem(Auth.WPA2_EAP, "WPA2-EAP"),
            new SSIDAuthItem(Auth.WPA_MIX_EAP, "WPA/WPA2-EAP"),
            new SSIDAuthItem(Auth.WPA3_EAP, "WPA3-EAP"),
            new SSIDAuthItem(Auth.WPA2_3_MIX_EAP, "WPA2/WPA3-EAP"),
            new SSIDAuthItem(Auth.WPA3_BOTH, "WPA3-EAP(192bit)"),
            new SSIDAuthItem(Auth.TRN_OFF, "Enhanced Open(トランジションモード無効)"),
            new SSIDAuthItem(Auth.TRN_ON, "Enhanced Open(トランジションモード有効)"),
            new SSIDAuthItem(Auth.ENHANCED_OPEN, "Enhanced Open"),
        };

        /// <summary>
        /// 機器のWPA3対応に合わせた表の文字列。その表にない値はもう一方の表から探す。
        /// </summary>
        public static string getAuthText(Auth auth, bool wpa3Support)
        {
            // Searches the table for the device first and then the other one, and the two together
            // hold all seventeen members, so only a value outside the enum gives an empty string;
            // WPA_PSK with wpa3Support true is absent from the WPA3 table and falls back to
            // "WPA-PSK", while WPA3_PSK with false falls back to "WPA3-SAE".
            SSIDAuthItem item = Array.Find(wpa3Support ? auth_array_wpa3_support : auth_array, x => x.auth == auth)
                ?? Array.Find(wpa3Support ? auth_array : auth_array_wpa3_support, x => x.auth == auth);
            return (item != null) ? item.text : string.Empty;
        }

        #endregion

        #region 暗号化方式 (認証方式ごと)

        /// <summary>
        /// Even single-member types give each authentication method its own field type; their only
        /// member is also their default.
        /// </summary>
        public enum AuthNoneEnc
        {
            NONE
        }

        public enum AuthWepEnc
        {
            WEP
        }

        public enum AuthIeeeEnc
        {
            WEP
        }

        public enum AuthWpaPskEnc
        {
            Enc_AES,
            Enc_TKIP,
            Enc_TKIP_AES
        }

        /// <summary>
        /// Unlike the WPA and mixed types, the WPA2 types have no TKIP-only member.
        /// </summary>
        public enum AuthWpa2PskEnc
        {
            Enc_AES,
            Enc_TKIP_AES
        }

        public enum AuthWpaMixPskEnc
        {
            Enc_AES,
            Enc_TKIP,
            Enc_TKIP_AES
        }

        public enum AuthWpa3PskEnc
        {
            Enc_AES
        }

        public enum AuthWpa2_3MixPskEnc
        {
            Enc_AES
        }

        public enum AuthWpaEapEnc
        {
            Enc_AES,
            Enc_TKIP,
            Enc_TKIP_AES
        }

        public enum AuthWpa2EapEnc
        {
            Enc_AES,
            Enc_TKIP_AES
        }

        public enum AuthWpaMixEapEnc
        {
            Enc_AES,
            Enc_TKIP,
            Enc_TKIP_AES
        }

        public enum AuthWpa3EapEnc
        {
            Enc_AES
        }

        /// <summary>
        /// WPA3-EAP 192bit は GCMP-256 固定
        /// </summary>
        public enum AuthWpa3Eap192Enc
        {
            Enc_GCMP256
        }

        public enum AuthWpa2_3MixEapEnc
        {
            Enc_AES
        }

        public enum AuthTrnOffEnc
        {
            Enc_AES
        }

        public enum AuthTrnOnEnc
        {
            Enc_AES
        }

        public enum AuthEnhancedOpenEnc
        {
            Enc_AES
        }

        /// <summary>
        /// この SSID の WPA 系暗号化方式の文字列 (WPA 系でない認証方式は空文字列)
        /// </summary>
        public string GetWpaEncText()
        {
            // Reads only the cipher field selected by auth and ignores the others; NONE, WEP and
            // IEEE8021X reach the default and give an empty string even though their cipher fields
            // hold values, while WPA2_PSK with wpa2_psk_enc set to Enc_TKIP_AES gives "TKIP/AES".
            switch (this.auth)
            {
                case Auth.WPA_PSK:
                    return getEncText(this.wpa_psk_enc);
                case Auth.WPA2_PSK:
                    return getEncText(this.wpa2_psk_enc);
                case Auth.WPA_MIX_PSK:
                    return getEncText(this.wpa_mix_psk_enc);
                case Auth.WPA3_PSK:
                    return getEncText(this.wpa3_psk_enc);
                case Auth.WPA2_3_MIX_PSK:
                    return getEncText(this.wpa2_3_mix_psk_enc);
                case Auth.WPA_EAP:
                    return getEncText(this.wpa_eap_enc);
                case Auth.WPA2_EAP:
                    return getEncText(this.wpa2_eap_enc);
                case Auth.WPA_MIX_EAP:
                    return getEncText(this.wpa_mix_eap_enc);
                case Auth.WPA3_EAP:
                    return getEncText(this.wpa3_eap_enc);
                case Auth.WPA3_BOTH:
                    return getEncText(this.wpa3_eap192_enc);
                case Auth.WPA2_3_MIX_EAP:
                    return getEncText(this.wpa2_3_mix_eap_enc);
                case Auth.TRN_OFF:
                    return getEncText(this.trn_off_enc);
                case Auth.TRN_ON:
                    return getEncText(this.trn_on_enc);
                case Auth.ENHANCED_OPEN:
                    return getEncText(this.enhanced_open_enc);
                default:
                    return string.Empty;
            }
        }

        // 暗号化の列挙値は認証方式ごとに別の型だが、名前は共通
        private static string getEncText(Enum enc)
        {
            // Matches on the member name, so Enc_AES gives "AES" whatever enum type it belongs to;
            // names not listed, such as the NONE and WEP members, give an empty string, and
            // renaming a member here or in an enum changes its text to empty.
            switch (enc.ToString())
            {
                case "Enc_AES":
                    return "AES";
                case "Enc_TKIP":
                    return "TKIP";
                case "Enc_TKIP_AES":
                    return "TKIP/AES";
                case "Enc_GCMP256":
                    return "GCMP-256";
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region WEP

        public enum WEPKeyLength
        {
            _64BIT,
            _128BIT
        }

        public enum WEPKeyType64
        {
            ASCII,
            HEX
        }

        /// <summary>
        /// Separate types for 64-bit and 128-bit keys let key_type64 and key_type128 be kept
        /// independently; only the one matching key_length is read.
        /// </summary>
        public enum WEPKeyType128
        {
            ASCII,
            HEX
        }

        public class WEPKeyType64Item
        {
            public WEPKeyType64 type;
            public string text;

            public WEPKeyType64Item(WEPKeyType64 type, string text)
            {
                this.type = type;
                this.text = text;
            }
        }

        public class WEPKeyType128Item
        {
            public WEPKeyType128 type;
            public string text;

            public WEPKeyType128Item(WEPKeyType128 type, string text)
            {
                this.type = type;
                this.text = text;
            }
        }

        /// <summary>
        /// Feeds getWepDetailText when key_length is _64BIT; the 128-bit table below is used for
        /// every other length.
        /// </summary>
        public static readonly WEPKeyType64Item[] auth_wep_keytype64_array =
        {
            new WEPKeyType64Item(WEPKeyType64.ASCII, "ASCII(5文字)"),
            new WEPKeyType64Item(WEPKeyType64.HEX, "16進数(10桁)"),
        };

        public static readonly WEPKeyType128Item[] auth_wep_keytype128_array =
        {
            new WEPKeyType128Item(WEPKeyType128.ASCII, "ASCII(13文字)"),
            new WEPKeyType128Item(WEPKeyType128.HEX, "16進数(26桁)"),
        };

        public static string getKeyLenTypeText(WEPKeyLength length)
        {
            // Only a value outside the enum reaches the default.
            switch (length)
            {
                case WEPKeyLength._64BIT:
                    return "64bit";
                case WEPKeyLength._128BIT:
                    return "128bit";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// この SSID の WEP キー長とキータイプ (例: "64bit ASCII(5文字)")
        /// </summary>
        public string getWepDetailText()
        {
            string typeText;
            // Any key_length other than _64BIT uses the 128-bit table with key_type128, and
            // key_type64 is then ignored; _128BIT with HEX gives "128bit 16進数(26桁)", and a type
            // missing from its table leaves only the length followed by a space.
            if (this.key_length == WEPKeyLength._64BIT)
            {
                WEPKeyType64Item item = Array.Find(auth_wep_keytype64_array, x => x.type == this.key_type64);
                typeText = (item != null) ? item.text : string.Empty;
            }
            else
            {
                WEPKeyType128Item item = Array.Find(auth_wep_keytype128_array, x => x.type == this.key_type128);
                typeText = (item != null) ? item.text : string.Empty;
            }
            return getKeyLenTypeText(this.key_length) + " " + typeText;
        }

        #endregion

        #region Pre-sharedキー

        public enum PSKType
        {
            /// <summary>未設定 (画面では ASCII として扱う)</summary>
            None,
            ASCII,
            HEX
        }

        public class PSKTypeItem
        {
            public PSKType type;
            public string text;

            public PSKTypeItem(PSKType type, string text)
            {
                this.type = type;
                this.text = text;
            }
        }

        /// <summary>
        /// None has no entry, so getPskTypeText returns an empty string for it.
        /// </summary>
        public static readonly PSKTypeItem[] psk_type_array =
        {
            new PSKTypeItem(PSKType.ASCII, "ASCII(8～63文字)"),
            new PSKTypeItem(PSKType.HEX, "16進数(64桁)"),
        };

        public static string getPskTypeText(PSKType type)
        {
            PSKTypeItem item = Array.Find(psk_type_array, x => x.type == type);
            return (item != null) ? item.text : string.Empty;
        }

        #endregion

        #region 追加認証

        /// <summary>
        /// 追加認証
        /// </summary>
        /// <remarks>
        /// フィルター番号を使うのは MAC_Filter_Only・MAC_Filter_RADIUS・MAC_Filter_Only_EAP、
        /// MacRADIUSパスワードタイプを使うのは MAC_RADIUS・MAC_Filter_RADIUS・MAC_RADIUS_EAP、
        /// 拒否リストに対応する機器 (IsMacFiliterDenySupport) だけが使えるのは MAC_Filter_Deny・MAC_Filter_Only_EAP。
        /// </remarks>
        public enum AdditionalAuth
        {
            /// <summary>
            /// Members take values 0 to 7 in order, and the alias block below maps other spellings
            /// onto them.
            /// </summary>
            None,
            RADIUS_Only,
            MAC_Filter_Only,
            MAC_RADIUS,
            MAC_Filter_RADIUS,
            MAC_RADIUS_EAP,
            MAC_Filter_Deny,
            MAC_Filter_Only_EAP,

            /// <summary>
            /// Several spellings share one value: macfilter_deny and MacAddressFilterNGAuth are
            /// both MAC_Filter_Only_EAP (7), while macfilter_deny_guest is MAC_Filter_Deny (6).
            /// </summary>
            radius = None,
            sso = RADIUS_Only,
            macfilter_allow = MAC_Filter_Only, MacAddressFilterAllow = MAC_Filter_Only,
            ConnectionTimeRestriction_MacAddressFilter = MAC_Filter_Only,
            macaddress_radius = MAC_RADIUS, MacAddressFilterThenMacRadius = MAC_RADIUS, MacRadius = MAC_RADIUS,
            macfilter_radius = MAC_Filter_RADIUS, MacAddressFilterThenMacRadiusNGAuth = MAC_Filter_RADIUS,
            MacRadius_MacAddressFilter = MAC_Filter_RADIUS,
            macfilter_radius_guest = MAC_RADIUS_EAP, MacRadiusThenMacAddressFilter = MAC_RADIUS_EAP,
            RadiusServerLinkage = MAC_RADIUS_EAP,
            macfilter_deny_guest = MAC_Filter_Deny, MacAddressFilter = MAC_Filter_Deny,
            macfilter_deny = MAC_Filter_Only_EAP, MacAddressFilterNGAuth = MAC_Filter_Only_EAP
        }

        public class AdditionalAuthItem
        {
            public AdditionalAuth auth;
            public string text;

            public AdditionalAuthItem(AdditionalAuth auth, string text)
            {
                this.auth = auth;
                this.text = text;
            }
        }

        /// <summary>
        /// MACアドレスフィルターが番号指定の機器の追加認証
        /// </summary>
        public static readonly AdditionalAuthItem[] additional_auth_array =
        {
            new AdditionalAuthItem(AdditionalAuth.None, "なし"),
            new AdditionalAuthItem(AdditionalAuth.RADIUS_Only, "RADIUSのみ"),
            new AdditionalAuthItem(AdditionalAuth.MAC_Filter_Only, "MACアドレスフィルター"),
            new AdditionalAuthItem(AdditionalAuth.MAC_RADIUS, "MAC RADIUS"),
            new AdditionalAuthItem(AdditionalAuth.MAC_Filter_RADIUS, "MACアドレスフィルター + MAC RADIUS"),
            new AdditionalAuthItem(AdditionalAuth.MAC_RADIUS_EAP, "MAC RADIUS(EAP)"),
        };

        /// <summary>
        /// MACアドレスフィルターが許可/拒否モードの機器の追加認証
        /// </summary>
        public static readonly AdditionalAuthItem[] additional_auth_array_allow_deny_mode =
        {
            new AdditionalAuthItem(AdditionalAuth.None, "なし"),
            new AdditionalAuthItem(AdditionalAuth.RADIUS_Only, "RADIUSのみ"),
            new AdditionalAuthItem(AdditionalAuth.MAC_Filter_Only, "MACアドレスフィルター(許可)"),
            new AdditionalAuthItem(AdditionalAuth.MAC_Filter_Deny, "MACアドレスフィルター(拒否)"),
            new AdditionalAuthItem(AdditionalAuth.MAC_Filter_Only_EAP, "MACアドレスフィルター(拒否・EAP)"),
            new AdditionalAuthItem(AdditionalAuth.MAC_RADIUS, "MAC RADIUS"),
            new AdditionalAuthItem(AdditionalAuth.MAC_Filter_RADIUS, "MACアドレスフィルター(許可) + MAC RADIUS"),
            new AdditionalAuthItem(AdditionalAuth.MAC_RADIUS_EAP, "MAC RADIUS(EAP)"),
        };

        /// <summary>
        /// 機器のMACアドレスフィルターのモードに合わせた表の文字列。その表にない値はもう一方の表から探す。
        /// </summary>
        public static string getAdditionalAuthText(AdditionalAuth auth, bool allowDenyMode)
        {
            // Uses the same fallback as getAuthText: MAC_Filter_Deny with allowDenyMode false is
            // not in the numbered-filter table and falls back to "MACアドレスフィルター(拒否)", while
            // MAC_Filter_RADIUS gets different text in each mode because both tables list it; only
            // a value outside the enum gives an empty string.
            AdditionalAuthItem item = Array.Find(allowDenyMode ? additional_auth_array_allow_deny_mode : additional_auth_array, x => x.auth == auth)
                ?? Array.Find(allowDenyMode ? additional_auth_array : additional_auth_array_allow_deny_mode, x => x.auth == auth);
            return (item != null) ? item.text : string.Empty;
        }

        #endregion

        #region MacRADIUS

        /// <summary>
        /// MacRADIUSのパスワードタイプ
        /// </summary>
        /// <remarks>
        /// 値は MacRadiusTypeItemTable の位置と同じ (FormMultiSsidDetailSetting は表の1番目と2番目を使う)。
        /// </remarks>
        public enum MacRadiusType
        {
            None,
            /// <summary>端末のMACアドレスをパスワードにする</summary>
            MacAddress,
            /// <summary>指定したパスワード</summary>
            Password,

            /// <summary>
            /// device_password and Other are both Password, and disable is None.
            /// </summary>
            disable = None,
            device = MacAddress,
            device_password = Password, Other = Password
        }

        public class MacRadiusTypeItem
        {
            public MacRadiusType macRadiusType;
            public string text;

            public MacRadiusTypeItem(MacRadiusType macRadiusType, string text)
            {
                this.macRadiusType = macRadiusType;
                this.text = text;
            }
        }

        public static readonly MacRadiusTypeItem[] MacRadiusTypeItemTable =
        {
            new MacRadiusTypeItem(MacRadiusType.None, "なし"),
            new MacRadiusTypeItem(MacRadiusType.MacAddress, "MACアドレス"),
            new MacRadiusTypeItem(MacRadiusType.Password, "パスワード指定"),
        };

        public static string getMacRadiusTypeText(MacRadiusType type)
        {
            // Every member has an entry, so only a value outside the enum gives an empty string;
            // MacRadiusType.MacAddress gives "MACアドレス".
            MacRadiusTypeItem item = Array.Find(MacRadiusTypeItemTable, x => x.macRadiusType == type);
            return (item != null) ? item.text : string.Empty;
        }

        #endregion
    }
}
