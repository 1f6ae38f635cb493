using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using static APManagerApSytemex.ApItem;

namespace APManagerApSytemex
{
    /// <summary>
    /// 再起動スケジュールの設定
    /// </summary>
    public class RebootScheduleParameter
    {
        public FunctionEnabled Enabled;
        public List<SucheduledItem> SucheduledItemList = new List<SucheduledItem>();

        /// <summary>
        /// 再起動する曜日と時刻の組
        /// </summary>
        public class SucheduledItem
        {
            /// <summary>
            /// 曜日の名前とビット (月曜日 = 64 … 日曜日 = 1)
            /// </summary>
            private static readonly string[] DAY_NAMES = { "月曜日", "火曜日", "水曜日", "木曜日", "金曜日", "土曜日", "日曜日" };

            /// <summary>
            /// 曜日を並べる区切り
            /// </summary>
            private const string DAY_SEPARATOR = "、";

            /// <summary>
            /// 再起動する曜日のビットの和 (月曜日 = 64, 火曜日 = 32 … 日曜日 = 1)
            /// </summary>
            public int DayOfWeek;

            /// <summary>
            /// 再起動する時刻。00:00 から30分ごとの番号 (0～47)
            /// </summary>
            public int RebootTime;

            /// <summary>
            /// 曜日の表示文字列 (例: "月曜日、金曜日")
            /// </summary>
            [XmlIgnore]
            public string DayOfWeekString
            {
                get
                {
                    var names = new List<string>();
                    for (int i = 0; i < DAY_NAMES.Length; i++)
                    {
                        // Only the seven day bits are read, so any higher bits never show in the
                        // text.
                        if ((DayOfWeek & dayBit(i)) != 0)
                        {
                            names.Add(DAY_NAMES[i]);
                        }
                    }
                    return string.Join(DAY_SEPARATOR, names);
                }
            }

            private static int dayBit(int index)
            {
                // Index 0 (Monday) gives 64 and index 6 (Sunday) gives 1, so the order of
                // DAY_NAMES must match the bit order. Monday and Friday give 64 + 4 = 68.
                return 64 >> index;
            }

            /// <summary>
            /// 曜日の表示文字列 (DayOfWeekString) を曜日のビットの和に戻す。知らない名前は無視する
            /// </summary>
            public static int ToDayOfWeek(string text)
            {
                int dayOfWeek = 0;
                foreach (string name in text.Split(new[] { DAY_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int index = Array.IndexOf(DAY_NAMES, name.Trim());
                    if (index >= 0)
                    {
                        // OR-ing makes a repeated name count once. An empty string gives 0.
                        dayOfWeek |= dayBit(index);
                    }
                }
                return dayOfWeek;
            }

            /// <summary>
            /// 時刻の番号を "HH:MM" にする (例: 3 → "01:30")
            /// </summary>
            public static string ToRebootTimeString(int rebootTime)
            {
                // For example, 47 gives "23:30".
                return string.Format("{0:00}:{1:00}", rebootTime / 2, rebootTime % 2 * 30);
            }

            /// <summary>
            /// "HH:MM" を時刻の番号に戻す。読めない文字列は -1
            /// </summary>
            public static int ToRebootTime(string text)
            {
                string[] parts = text.Split(':');
                int hour;
                int minute;
                if (parts.Length != 2 || !int.TryParse(parts[0], out hour) || !int.TryParse(parts[1], out minute)
                    || hour < 0 || hour > 23 || (minute != 0 && minute != 30))
                {
                    return -1;
                }
                // Only minutes 0 and 30 pass. "1:30" is read the same as "01:30", and both give 3.
                return hour * 2 + minute / 30;
            }
        }
    }
}
