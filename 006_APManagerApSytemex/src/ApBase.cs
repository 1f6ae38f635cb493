using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    public class ApBase
    {
        public string MacAddressString;
        public string IPAddressString;
        public string Version;
        public string Name;
        public ApModel Model;
        public bool IsManual;
        public enum ApModel
        {
            GW02_Mesh_LX,
            GW03_LX,
            GW04_LX,
            WAB_I1750_MS,
            UNDEFINED,
            S1167_PS,
            S600_PS,
            S2400_CD
        }
    }
}
