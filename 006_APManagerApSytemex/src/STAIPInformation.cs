using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    public class STAIPInformation
    {
        public string IPAddress;
        public string MACAddress;
        public int RemainingTime;
    }
}
