/*
 * Keeps named AP groups in ApGroup.xml under the common app path. The constructor loads the file,
 * or starts empty when it is missing or cannot be deserialized, and then makes sure a group named
 * 非表示グループ exists. Lookups scan the in-memory list in order. Every successful change rewrites the
 * whole file, and when the group is absent the constructor's AddGroup writes the file too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace APManagerApplication
{
    public class ApGroupManager
    {
        // XMLファイルのパス
        private string xmlFilePath = Const.GetCommonAppPath("ApGroup.xml");

        private List<ApGroup> groups;

        public ApGroupManager()
        {
            // XMLファイル読込
            this.ReadFile();
            this.AddGroup("非表示グループ");
        }
        /// <summary>
        /// Returns the name of the first group, in list order, whose members include the MAC, or an
        /// empty string when no group does.
        /// </summary>
        public String GetGroup(string macAddressString)
        {
            foreach (ApGroup apGroup in groups)
            {
                if (apGroup.Aps.Contains(macAddressString))
                {
                    return apGroup.Name;
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the position of the first group holding the MAC. When no group does, the scan
        /// ends at groups.Count and 0 is returned, the same value as a match in the first group.
        /// </summary>
        public int GetGroupIndex(string macAddressString)
        {
            int index = 0;
            foreach (ApGroup apGroup in groups)
            {
                if (apGroup.Aps.Contains(macAddressString))
                {
                    break;
                }
                index++;
            }

            if( index == groups.Count )
            {
                index = 0;
            }

            return index;
        }
        public List<string> GetGroupList()
        {
            var groupList = new List<string>();

            foreach (ApGroup apGroup in groups)
            {
                groupList.Add(apGroup.Name);
            }
            return groupList;
        }
        public List<ApGroup> GetApGroupList()
        {
            // Returns the live list, so changes the caller makes reach the file only when a later
            // change here calls WriteFile.
            return groups;
        }
        public List<string> GetGroupApList(string name)
        {
            List<string> apList = new List<string>();
            int nGroupIndex = groups.FindIndex(x => x.Name == name);
            if (nGroupIndex != -1)
            {
                // On a match, the group's own Aps list is returned, not a copy; an unknown name
                // gives a new empty list.
                apList = groups[nGroupIndex].Aps;
            }
            return apList;
        }
        /// <summary>
        /// Names are unique: an existing name returns false without writing. The new id is the
        /// group count before adding, so with three groups it is 3.
        /// </summary>
        public bool AddGroup(string name)
        {
            int nGroupIndex = groups.FindIndex(x => x.Name == name);

            if (nGroupIndex == -1)
            {
                int nMaxId = groups.Count;
                ApGroup apGroup = new ApGroup()
                {
                    Id = nMaxId,
                    Name = name,
                    Aps = new List<string>()
                };
                groups.Add(apGroup);

            this.WriteFile();

                return true;
            }
            return false;
        }
        /// <summary>
        /// Removes every group with the name and saves; returns false when there is none.
        /// </summary>
        public bool DelGroup(string name)
        {
            int nGroupIndex = groups.FindIndex(x => x.Name == name);

            if (nGroupIndex != -1)
            {
                groups.RemoveAll(x => x.Name == name);
            this.WriteFile();
                return true;
            }
            return false;
        }
        /// <summary>
        /// An unknown group name is ignored. The MAC is appended without a duplicate check, so it
        /// can be listed twice.
        /// </summary>
        public void AddAp(string name , string macAddressString)
        {
            int nGroupIndex = groups.FindIndex(x => x.Name == name);

            if (nGroupIndex != -1)
            {
                groups[nGroupIndex].Aps.Add(macAddressString);

            this.WriteFile();
            }
        }
        /// <summary>
        /// Removes every occurrence of the MAC from the named group and saves; an unknown name does
        /// nothing.
        /// </summary>
        public void DelAp(string name, string macAddressString)
        {
            int nGroupIndex = groups.FindIndex(x => x.Name == name);

            if (nGroupIndex != -1)
            {
                groups[nGroupIndex].Aps.RemoveAll(x => x == macAddressString);

            this.WriteFile();
        }
        }
        /// <summary>
        /// True when the MAC belongs to any group, including 非表示グループ.
        /// </summary>
        public bool IsBelongGroup(string macAddressString)
        {
            foreach (var g in groups)
            {
                int aps = g.Aps.FindIndex(x => x == macAddressString);
                if (aps != -1)
                {
                    return true;
                }
            }
            return false;
        }
        //http://www.atmarkit.co.jp/fdotnet/dotnettips/083xmlflatfile/xmlflatfile.html
        //XML 形式で構成定義ファイルを保存
        private void WriteFile()
        {
            // XMLシリアライザ
            XmlSerializer xs = new XmlSerializer(typeof(List<ApGroup>));

            // XML保存 (パス, ファイルモード, 文字コード)
            StreamWriter sw = new StreamWriter(this.xmlFilePath, false, new UTF8Encoding(false));
            // The writer overwrites the file rather than appending, and UTF8Encoding(false) writes
            // no byte order mark.
            xs.Serialize(sw, this.groups);
            sw.Close();
        }
        //XML 形式の構成定義ファイルから構成定義パラメータを読み込む処理。
        private void ReadFile()
        {
            // A missing file creates an empty list and writes it at once. A file that fails to
            // deserialize also gives an empty list, and the constructor's AddGroup then saves it
            // over the old file.
            try
            {
                // XMLシリアライザ
                XmlSerializer xs = new XmlSerializer(typeof(List<ApGroup>));

                // XMLファイル読込
                StreamReader sr = new StreamReader(this.xmlFilePath, new UTF8Encoding(false));
                try
                {
                    // 逆シリアル化
                    this.groups = (List<ApGroup>)xs.Deserialize(sr);
                }
                catch (InvalidOperationException)
                {
                    this.groups = new List<ApGroup>();
                }
                finally
                {
                    sr.Close();
                }
            }
            catch (FileNotFoundException)
            {
                this.groups = new List<ApGroup>();
                this.WriteFile();
            }
        }
    }
}
