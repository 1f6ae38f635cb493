using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;

namespace APManagerApplication
{
    /// <summary>
    /// 手動で追加したAPのIPアドレス（StaticAps.list に一行一つ）
    /// </summary>
    public class StaticApManager
    {
        private static StaticApManager instance = new StaticApManager();

        private string path = Const.GetCommonAppPath(Const.STATIC_AP_LIST);

        public static StaticApManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 登録されているIPアドレス
        /// </summary>
        public string[] GetList()
        {
            if (!File.Exists(path))
            {
                return new string[0];
            }
            return File.ReadAllLines(path).Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
        }

        public IPAddress[] GetIPList()
        {
            List<IPAddress> list = new List<IPAddress>();
            foreach (string text in GetList())
            {
                IPAddress ip;
                if (IPAddress.TryParse(text, out ip))
                {
                    list.Add(ip);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 一覧を保存する
        /// </summary>
        public void SetList(IEnumerable<string> list)
        {
            File.WriteAllLines(path, list);
        }
    }
}
