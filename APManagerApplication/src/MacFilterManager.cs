using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace APManagerApplication
{
    /// <summary>
    /// 検出するAPのベンダーコード（MacFilter.list があればその各行 "00:90:FE"、なければ Const.MAC_VENDORS）
    /// </summary>
    public class MacFilterManager
    {
        private static MacFilterManager instance = new MacFilterManager();

        public static MacFilterManager GetInstance()
        {
            return instance;
        }

        public List<byte[]> GetVendorList()
        {
            string path = Const.GetCommonAppPath(Const.MACFILTER_LIST);
            IEnumerable<string> vendors = File.Exists(path) ? File.ReadAllLines(path) : Const.MAC_VENDORS;

            List<byte[]> list = new List<byte[]>();
            foreach (string vendor in vendors.Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                list.Add(vendor.Split(':', '-').Take(3).Select(x => Convert.ToByte(x, 16)).ToArray());
            }
            return list;
        }
    }
}
