using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    public class MLOParameter
    {
        public FunctionEnabled Enabled;
        public FunctionEnabled BroadcastSSID;
        public string SSID;
        public string MACAddress;
        public string PresharedKey;
        public string MacRadiusPassword;
        public MLOInterface Interface;
        public int VLAN;
        public Separetor Separator;
        public int LoadBalancing;
        public MLOEncryption Enc;
        public int KeyInterval;
        public int MacAddressFilter;
        public AuthType Auth;
        public AdditionalAuth AdditionalAuth;
        public MacRadiusType MacRadiusType;
        public PresharedKeyType KeyType;
        public static MLOInterface[] InterfaceList;
        public static MLOEncryption[] EncryptionList;
        public static PresharedKeyType[] PresharedKeyTypeList;
        public static string ToString(MLOInterface p0) { throw new NotImplementedException(); }
        public static string ToString(MLOEncryption p0) { throw new NotImplementedException(); }
        public static string ToString(PresharedKeyType p0) { throw new NotImplementedException(); }
        public static bool IsUsePSK(AuthType p0) { throw new NotImplementedException(); }
        public static IEnumerable<AuthType> GetAuthTypeList(MLOInterface p0) { throw new NotImplementedException(); }
        public static string ToString(AuthType p0) { throw new NotImplementedException(); }
        public enum AuthType
        {
            WPA3_SAE_WPA2_PSK,
            radius_wep,
            shared,
            wpa,
            wpa2,
            wpa2_personal,
            wpa2mixed,
            wpa2wpa3mix,
            wpa3,
            wpa3_personal
        }
        public enum MLOEncryption
        {
            aes
        }
        public enum MLOInterface
        {
            F24_F5,
            F24_F5_F6,
            F24_F6,
            F5_F6,
            wifi2_4_5
        }
        public enum PresharedKeyType
        {
            type_default,
            type_hex
        }
    }
}
