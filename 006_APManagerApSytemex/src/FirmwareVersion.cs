using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    public class FirmwareVersion
    {
        public static int AFTER_PHASE2;
        public static int S1167_PS_NEW_INDEX;
        public static int S600_PS_NEW_INDEX;
    }
}
