/*
 * Plain data records for stations attached to an access point: a StationItem holds its SSID
 * interface number, address strings and connection timing, plus one MLOStationItem per band link
 * when it uses MLO, each with its own address, timing and Freq of the Frequency type imported from
 * SsidItem.
 */
using System;
using System.Collections.Generic;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    /// <summary>
    /// MLO接続端末の、帯域ごとの接続
    /// </summary>
    public class MLOStationItem
    {
        public string MACAddress;
        /// <summary>MinValueは不明</summary>
        public TimeSpan ConnectionTime = TimeSpan.MinValue;
        /// <summary>MinValueは不明</summary>
        public DateTime ConnectionStartDate = DateTime.MinValue;
        public Frequency Freq;
    }

    /// <summary>
    /// APに接続している端末
    /// </summary>
    public class StationItem
    {
        /// <summary>接続しているSSIDのインターフェース番号（SsidItem.ifNumber）</summary>
        public int ifNumber;
        /// <summary>MLO接続の帯域ごとの接続（MLOでなければ空）</summary>
        public List<MLOStationItem> MLOStationList = new List<MLOStationItem>();
        /// <summary>
        /// Both addresses are kept as plain strings; nothing here parses or checks them.
        /// </summary>
        public string MacAddressString;
        public string ipAddressString;
        /// <summary>MinValueは不明</summary>
        public TimeSpan ConnectionTime = TimeSpan.MinValue;
        /// <summary>MinValueは不明</summary>
        public DateTime ConnectionStartDate = DateTime.MinValue;
    }
}
