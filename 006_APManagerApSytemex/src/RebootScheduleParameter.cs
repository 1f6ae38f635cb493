using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
    public class RebootScheduleParameter
    {
        public FunctionEnabled Enabled;
        public List<SucheduledItem> SucheduledItemList;
        public class SucheduledItem
        {
            public string DayOfWeekString;
            public int RebootTime;
            public int DayOfWeek;
            public static string ToRebootTimeString(int p0) { throw new NotImplementedException(); }
            public static int ToDayOfWeek(string p0) { throw new NotImplementedException(); }
            public static int ToRebootTime(string p0) { throw new NotImplementedException(); }
        }
    }
}
