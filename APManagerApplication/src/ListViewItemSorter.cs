/*
 * Orders ListView rows by the text of one column, chosen at construction, with each column's
 * direction read from a static flag array shared by all instances. Column 2 holds status text and
 * is ordered by a fixed rank table, column 3 holds IPv4 addresses and is ordered by numeric value,
 * and any other column uses string comparison. Set the flag for the column before sorting, because
 * Compare reads it on every call. A column index past the end of the array makes every pair
 * compare as equal.
 */
using System.Collections;
using System.Net;
using System.Windows.Forms;

namespace APManagerApplication
{
    //リストビューの列のソートを定義するクラス
    internal class ListViewItemSorter : IComparer
    {
        /// <summary>
        /// Pairs a status with its position in the status sort order.
        /// </summary>
        struct ApStatusItem
        {
            public int index;
            public ApStatus stat;

            public ApStatusItem(int index, ApStatus stat)
            {
                this.index = index;
                this.stat = stat;
            }
        }

        /// <summary>
        /// One ascending flag per column index, covering columns 0 to 10, and kept static so that a
        /// new sorter made for each click sees the same flags.
        /// </summary>
        public static bool[] ListViewApAscending = new bool[11];

        private int col;

        /// <summary>
        /// When ascending, ALIVE ranks first, TIMEOUT second and NOT_FOUND last.
        /// </summary>
        private ApStatusItem[] ApStatusItemTable = new ApStatusItem[]{
            new ApStatusItem(0,ApStatus.ALIVE),
            new ApStatusItem(1,ApStatus.TIMEOUT),
            new ApStatusItem(2,ApStatus.NOT_FOUND)
        };

        //コントラクタ
        public ListViewItemSorter()
        {
            col = 0;
        }

        public ListViewItemSorter(int column)
        {
            col = column;
        }

        //IPアドレスをuint 型の値に変換する
        public static uint IPAddressToUInt32(IPAddress address)
        {
            byte[] addressBytes = address.GetAddressBytes();
            return (uint)(addressBytes[0] << 24
                                | addressBytes[1] << 16
                                | addressBytes[2] << 8
                                | addressBytes[3]);
        }

        //Compareメソッドの実装
        public int Compare(object x, object y)
        {
            // With an out-of-range column, every pair compares as equal.
            if (col > ListViewApAscending.Length - 1) return 0;

            // Status text is ordered by rank, not alphabetically.
            if (col == 2)
            {
                if (ListViewApAscending[col])
                    return StatusCompare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                return -1 * StatusCompare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            }

            if(col == 3)
            {
                if (ListViewApAscending[col])
                {
                    // Equal addresses return 0, so equal rows are reported as equal.
                    return IPAddressToUInt32(IPAddress.Parse(((ListViewItem)x).SubItems[col].Text))
                        .CompareTo(IPAddressToUInt32(IPAddress.Parse(((ListViewItem)y).SubItems[col].Text)));
                }
                else
                {
                    // Descending flips the comparison; equal addresses here yield 0.
                    return IPAddressToUInt32(IPAddress.Parse(((ListViewItem)x).SubItems[col].Text))
                        .CompareTo(IPAddressToUInt32(IPAddress.Parse(((ListViewItem)y).SubItems[col].Text)))
                        * -1;
                }
            }
            // Every other column uses string.Compare, and negating its result gives descending
            // order.
            if (ListViewApAscending[col])
                return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            return -1 * string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
        }

        private int StatusCompare(string str1, string str2)
        {
            // Text that matches no table entry keeps this rank of 2, the same as NOT_FOUND.
            ApStatusItem temp1 = new ApStatusItem(2, ApStatus.NOT_FOUND);
            ApStatusItem temp2 = new ApStatusItem(2, ApStatus.NOT_FOUND);
            foreach (ApStatusItem item in ApStatusItemTable)
            {
                if (str1.CompareTo(item.stat.ToText()) == 0)
                {
                    temp1 = item;
                }
                if (str2.CompareTo(item.stat.ToText()) == 0)
                {
                    temp2 = item;
                }
            }
            // The result is the difference of ranks, so TIMEOUT against ALIVE gives 1 - 0 = 1 and
            // TIMEOUT sorts after ALIVE.
            return temp1.index - temp2.index;
        }
    }
}
