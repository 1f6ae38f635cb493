using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    public class WDSParameter
    {
        public WDSFunctionality Functionality;
        public int Mode;
        public WDSInterface Interface;
        public SerializableDictionary<int, string> MACAddressMap;
        public SerializableDictionary<int, string> StaMACAddressMap;
        public VLANMode VLAN;
        public int VLANID;
        public WDSAuth Auth;
        public string PresharedKey;
        public string LocalMACAddress;
        public string ModeString;
        public string Channel;
        public WDSEncryption Enc;
        public static WDSFunctionality[] WDSFunctionalityForWiFi7List;
        public static WDSFunctionality[] WDSFunctionalityList;
        public static WDSInterface[] InterfaceList;
        public static VLANMode[] VLANModeList;
        public static Dictionary<int, string> MLOFreqMap;
        public static int WDS_ACTION_MODE_AP;
        public static int WDS_ACTION_MODE_STA;
        public static WDSAuth[] AuthList;
        public static WDSEncryption[] EncryptionForWiFi7List;
        public static WDSEncryption[] EncryptionList;
        public static string ToString(WDSFunctionality p0) { throw new NotImplementedException(); }
        public static string ToString(WDSInterface p0) { throw new NotImplementedException(); }
        public static string ToString(VLANMode p0) { throw new NotImplementedException(); }
        public static string ToString(WDSEncryption p0) { throw new NotImplementedException(); }
        public static string ToString(WDSAuth p0) { throw new NotImplementedException(); }
        public enum VLANMode
        {
            Tag,
            Tagged,
            VLAN
        }
        public enum WDSAuth
        {
            WPA3_SAE
        }
        public enum WDSEncryption
        {
            Aes,
            WPA2_PSK,
            WPA3_OWE,
            WPA_PSK
        }
        public enum WDSFunctionality
        {
            Disable
        }
        public enum WDSInterface
        {
            Wireless5
        }
    }
}
