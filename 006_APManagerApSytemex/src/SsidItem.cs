using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;

namespace APManagerApSytemex
{
    public class SsidItem
    {
        public SsidItem(SsidItem p0) { }
        public SsidItem() { }
        public int ifNumber;
        public int index;
        public int loadBalancing;
        public int keyRenewInterval;
        public int macAddressFilter;
        public string Ssid;
        public string macRadiusPassword;
        public string wep_key;
        public string wpa_psk;
        public Frequency freq;
        public MacRadiusType macRadiusType;
        public Auth auth;
        public WEPKeyLength key_length;
        public WEPKeyType64 key_type64;
        public WEPKeyType128 key_type128;
        public PSKType psk_type;
        public AuthWpaMixPskEnc wpa_mix_psk_enc;
        public AuthWpaMixEapEnc wpa_mix_eap_enc;
        public AdditionalAuth additional;
        public FunctionEnabled broadcast_ssid;
        public Separetor separater;
        public AuthNoneEnc none_enc;
        public AuthWepEnc wep_enc;
        public AuthIeeeEnc ieee_enc;
        public AuthWpaPskEnc wpa_psk_enc;
        public AuthWpa2PskEnc wpa2_psk_enc;
        public AuthWpa2_3MixPskEnc wpa2_3_mix_psk_enc;
        public AuthWpa3PskEnc wpa3_psk_enc;
        public AuthWpaEapEnc wpa_eap_enc;
        public AuthWpa2EapEnc wpa2_eap_enc;
        public AuthWpa2_3MixEapEnc wpa2_3_mix_eap_enc;
        public AuthWpa3EapEnc wpa3_eap_enc;
        public AuthWpa3Eap192Enc wpa3_eap192_enc;
        public AuthTrnOffEnc trn_off_enc;
        public AuthTrnOnEnc trn_on_enc;
        public AuthEnhancedOpenEnc enhanced_open_enc;
        public long out_packet_count;
        public long in_packet_count;
        public long out_error_packet_count;
        public long in_error_packet_count;
        public static SeparetorItem[] SeparetorItemTable;
        public static AdditionalAuthItem[] additional_auth_array_allow_deny_mode;
        public static AdditionalAuthItem[] additional_auth_array;
        public static MacRadiusTypeItem[] MacRadiusTypeItemTable;
        public static FrequencyItem[] freq_type_array;
        public static SSIDAuthItem[] auth_array_wpa3_support;
        public static SSIDAuthItem[] auth_array;
        public static WEPKeyType64Item[] auth_wep_keytype64_array;
        public static WEPKeyType128Item[] auth_wep_keytype128_array;
        public static PSKTypeItem[] psk_type_array;
        public static string getSeparetorText(Separetor p0) { throw new NotImplementedException(); }
        public static string getAdditionalAuthText(AdditionalAuth p0, bool p1) { throw new NotImplementedException(); }
        public static string getMacRadiusTypeText(MacRadiusType p0) { throw new NotImplementedException(); }
        public static string getFrequencyText(Frequency p0) { throw new NotImplementedException(); }
        public static string getAuthText(Auth p0, bool p1) { throw new NotImplementedException(); }
        public static string getKeyLenTypeText(WEPKeyLength p0) { throw new NotImplementedException(); }
        public static string getPskTypeText(PSKType p0) { throw new NotImplementedException(); }
        public string getWepDetailText() { throw new NotImplementedException(); }
        public string GetWpaEncText() { throw new NotImplementedException(); }
        public enum AdditionalAuth
        {
            ConnectionTimeRestriction_MacAddressFilter,
            MAC_Filter_Deny,
            MAC_Filter_Only,
            MAC_Filter_Only_EAP,
            MAC_Filter_RADIUS,
            MAC_RADIUS,
            MAC_RADIUS_EAP,
            MacAddressFilter,
            MacAddressFilterAllow,
            MacAddressFilterNGAuth,
            MacAddressFilterThenMacRadius,
            MacAddressFilterThenMacRadiusNGAuth,
            MacRadius,
            MacRadiusThenMacAddressFilter,
            MacRadius_MacAddressFilter,
            None,
            RADIUS_Only,
            RadiusServerLinkage,
            macaddress_radius,
            macfilter_allow,
            macfilter_deny,
            macfilter_deny_guest,
            macfilter_radius,
            macfilter_radius_guest,
            radius,
            sso
        }
        public class AdditionalAuthItem
        {
            public AdditionalAuth auth;
            public string text;
        }
        public enum Auth
        {
            ENHANCED_OPEN,
            IEEE8021X,
            IEEE8021x,
            Ieee8021xeap,
            NONE,
            OWE,
            Open,
            Owe,
            TRN_OFF,
            TRN_ON,
            TransitionModeOn,
            WEP,
            WPA2_3_MIX_EAP,
            WPA2_3_MIX_PSK,
            WPA2_EAP,
            WPA2_PSK,
            WPA2_RADIUS,
            WPA3_192BIT_EAP,
            WPA3_BOTH,
            WPA3_EAP,
            WPA3_PSK,
            WPA3_SAE,
            WPA3_SAE_WPA2_PSK,
            WPA_EAP,
            WPA_MIX_EAP,
            WPA_MIX_PSK,
            WPA_PSK,
            WPA_PSK_WPA2_PSK,
            WPA_RADIUS,
            WPA_RADIUS_WPA2_RADIUS,
            Wep,
            Wpa,
            Wpa2Enterprise,
            Wpa2P,
            Wpa2Wpa3Enterprise,
            Wpa3Enterprise,
            Wpa3Enterprise192bit,
            Wpa3P,
            Wpa3or2P,
            WpaEnterprise,
            Wpamix,
            Wpamixenterprise
        }
        public enum AuthEnhancedOpenEnc
        {

        }
        public enum AuthIeeeEnc
        {

        }
        public enum AuthNoneEnc
        {

        }
        public enum AuthTrnOffEnc
        {

        }
        public enum AuthTrnOnEnc
        {

        }
        public enum AuthWepEnc
        {
            WEP
        }
        public enum AuthWpa2_3MixEapEnc
        {

        }
        public enum AuthWpa2_3MixPskEnc
        {

        }
        public enum AuthWpa2EapEnc
        {

        }
        public enum AuthWpa2PskEnc
        {

        }
        public enum AuthWpa3Eap192Enc
        {

        }
        public enum AuthWpa3EapEnc
        {

        }
        public enum AuthWpa3PskEnc
        {

        }
        public enum AuthWpaEapEnc
        {

        }
        public enum AuthWpaMixEapEnc
        {
            Enc_TKIP
        }
        public enum AuthWpaMixPskEnc
        {
            Enc_TKIP
        }
        public enum AuthWpaPskEnc
        {

        }
        public enum Frequency
        {
            Band24,
            Band2450MHz,
            Band5,
            Band5GHz,
            F24,
            F5,
            F6,
            FREQ_24G,
            FREQ_5G,
            FREQ_6G,
            FREQ_MLO,
            FW,
            Freq2GHz,
            Freq2_4GHz,
            Freq5GHz,
            Freq6GHz,
            FreqMLO,
            Frequency2_4G,
            Frequency5G,
            Frequency6G,
            FrequencyMLO,
            MLO,
            WDS,
            _24GHz,
            _5GHz,
            _60GHz,
            _6GHz,
            band2_4GHz,
            band5GHz,
            band6GHz,
            fiveG,
            frq24G,
            frq5G,
            frq6G,
            sixG,
            twoPointfourG
        }
        public class FrequencyItem
        {
            public string text;
            public Frequency freq;
        }
        public enum MacRadiusType
        {
            MacAddress,
            None,
            Other,
            Password,
            device,
            device_password,
            disable
        }
        public class MacRadiusTypeItem
        {
            public MacRadiusType macRadiusType;
            public string text;
        }
        public enum PSKType
        {
            ASCII,
            HEX,
            None
        }
        public class PSKTypeItem
        {
            public PSKType type;
            public string text;
        }
        public enum Separetor
        {
            Disable,
            StaAndSsid,
            Undefined,
            disable,
            sta_ssid_separator
        }
        public class SeparetorItem
        {
            public Separetor separetor;
            public string text;
        }
        public class SSIDAuthItem
        {
            public Auth auth;
            public string text;
        }
        public enum WEPKeyLength
        {
            _128BIT,
            _64BIT
        }
        public enum WEPKeyType128
        {
            ASCII,
            HEX
        }
        public class WEPKeyType128Item
        {
            public WEPKeyType128 type;
            public string text;
        }
        public enum WEPKeyType64
        {
            ASCII,
            HEX
        }
        public class WEPKeyType64Item
        {
            public WEPKeyType64 type;
            public string text;
        }
    }
}
