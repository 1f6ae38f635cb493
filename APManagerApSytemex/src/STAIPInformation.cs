/*
 * A field-only record of an IP address and a MAC address as strings plus a remaining time in
 * seconds, with no validation of any value.
 */
using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// DHCPでアドレスを割り当てた接続端末
    /// </summary>
    public class STAIPInformation
    {
        public string IPAddress;
        public string MACAddress;
        /// <summary>リース残り時間（秒）</summary>
        public int RemainingTime;
    }
}
