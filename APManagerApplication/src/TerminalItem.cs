/*
 * Holds one discovered terminal, an IP address and a MAC byte array, and formats both as strings
 * for display.
 */
using System;

namespace APManagerApplication
{
    /// <summary>
    /// 端末情報
    /// </summary>
    public class TerminalItem
    {
        /// <summary>
        /// IPアドレス
        /// </summary>
        private System.Net.IPAddress ipAddress;

        /// <summary>
        /// IPアドレス文字列
        /// </summary>
        public string IPAddressString
        { 
            get{ return this.ipAddress.ToString(); }
        }

        /// <summary>
        /// MACアドレス
        /// </summary>
        private byte[] macAddres = new byte[6];

        /// <summary>
        /// MACアドレス文字列
        /// </summary>
        public string MacAddressString
        {
            // Formats each byte as two lowercase hex digits joined by colons, e.g. bytes
            // 0x00,0x1A,0xFF,1,2,3 give "00:1a:ff:01:02:03". The array must have at least six
            // bytes.
            get{ return String.Format("{0:x2}:{1:x2}:{2:x2}:{3:x2}:{4:x2}:{5:x2}", this.macAddres[0], this.macAddres[1], this.macAddres[2], this.macAddres[3], this.macAddres[4], this.macAddres[5]); }
        }

        public TerminalItem(System.Net.IPAddress ip, byte[] mac)
        {
            this.ipAddress = ip;
            // Replaces the six-byte initializer with a reference to the caller's array.
            this.macAddres = mac;
        }

    }

}
