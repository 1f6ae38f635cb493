using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    public class MLOStationItem
    {
        public string MACAddress;
        public TimeSpan ConnectionTime;
        public DateTime ConnectionStartDate;
        public Frequency Freq;
    }

    public class StationItem
    {
        public List<MLOStationItem> MLOStationList;
        public string MacAddressString;
        public string ipAddressString;
        public TimeSpan ConnectionTime;
        public DateTime ConnectionStartDate;
    }
}
