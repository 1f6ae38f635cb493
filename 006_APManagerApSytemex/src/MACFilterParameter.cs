using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    public class MACFilterParameter
    {
        public List<string> FilterList;
        public string Name;
        public int Number;
    }
}
