/*
 * Holds one Parameter per option XML file in the common application data folder. Index 0 is always
 * Options.xml, and each AP group after the first in ApGroup.xml adds one file. ReadFiles builds
 * the path list and deserializes every file; a missing, unreadable or wrong-version file is
 * replaced by defaults and written back at once. FileList and pathList stay index-aligned, which
 * Save and DeleteFile rely on. A shared instance is built when the type initializes and is
 * refreshed with ReloadFile after the group list changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using APManagerApSytemex;

namespace APManagerAuthentication
{
    /// <summary>
    /// オプション設定（Options.xml と APグループごとの Options&lt;Id:D11&gt;&lt;Name&gt;.xml）
    /// Options.xml はサービスも読み書きするため、サービスの項目を同じ名前で持つ
    /// </summary>
    public class Option
    {
        private const string PATH_COMPANY = "SYTEMEX";
        private const string OPTION_FILE_NAME = "Options.xml";
        private const string OPTION_FILE_PARTNAME = "Options";
        private const string GROUP_FILE_NAME = "ApGroup.xml";

        /// <summary>
        /// Built during type initialization, so the files are read, and defaults may be written,
        /// before GetInstance first returns. An exception here surfaces as a
        /// TypeInitializationException.
        /// </summary>
        private static Option instance = new Option();

        /// <summary>
        /// グループ順のオプション（[0] は Options.xml）
        /// </summary>
        public List<Parameter> FileList = new List<Parameter>();

        // FileListと同じ順のファイルパス
        private List<string> pathList = new List<string>();

        /// <summary>
        /// Serialized with XmlSerializer: each public field becomes an XML element of the same
        /// name. Elements absent from a file keep the defaults given here.
        /// </summary>
        public class Parameter
        {
            /// <summary>
            /// Static, so it is not serialized; the instance field Version carries it into each
            /// file. Changing it makes every existing file get replaced by defaults on the next
            /// read.
            /// </summary>
            public static string OPTION_PARAMETER_VERSION = "0002";

            //パラメータ構造体バージョン
            public string Version = OPTION_PARAMETER_VERSION;

            //端末検索を有効にする
            public bool TerminalSearchEnable = true;

            //端末検索の実行間隔[秒]
            public int TerminalSearchInterval = 60;

            //通信障害発生通知メールを送信する
            public bool NotifyMailEnable = false;
            public string MailServerAddress = string.Empty;
            public int MailAuthIndex = 0;
            public int MailServerPort = 25;
            public string MailUserName = string.Empty;
            public string MailPassword = string.Empty;
            public string MailTo = string.Empty;
            public string MailFrom = string.Empty;

            // ログの保存日数と削除時刻（サービスが使う）
            public int LogLimitDays = 60;
            public int LogDeleteActionTime = 0;

            // 端末検索をサブネットマスク /24 までに制限する
            public bool SubnetMaskLimit = true;
            public string ReadCommunityName = "public";
            public string WriteCommunityName = "private";
            public SnmpVersionParameter SnmpVersion = new SnmpVersionParameter();

            // 未知のAPにSNMPv3設定でもアクセスする
            public bool UseAutoSNMPv3 = false;

            // 検索するネットワーク（"ip/len"）
            public string ApNetworkAddress = string.Empty;

            // コンフィギュレーション保存の待ち時間[秒]
            public int ConfigTimeoutInterval = 90;

            public string LogCsvFileDirectory = string.Empty;
        }

        public Option()
        {
            this.ReadFiles();
        }

        public static Option GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// FileList にあるパラメータをそのファイルに書き込む
        /// </summary>
        public void Save(Parameter parameter)
        {
            // IndexOf compares references, so only objects from the current FileList match. Any
            // other object, such as one kept from before ReloadFile, is written to Options.xml at
            // index 0.
            int index = this.FileList.IndexOf(parameter);
            WriteFile(this.pathList[(index < 0) ? 0 : index], parameter);
        }

        /// <summary>
        /// グループの一覧に合わせてオプションファイルを読み直す
        /// </summary>
        public static void ReloadFile()
        {
            // Replaces both lists, so Parameter objects held by callers drop out of FileList.
            instance.ReadFiles();
        }

        /// <summary>
        /// 削除したグループのオプションファイルを消す（Options.xml は消さない）
        /// </summary>
        public void DeleteFile(int index)
        {
            // Index 0 is never deleted, and out-of-range indexes are ignored. The lists themselves
            // stay unchanged until ReloadFile.
            if (index > 0 && index < this.pathList.Count)
            {
                File.Delete(this.pathList[index]);
            }
        }

        /// <summary>
        /// グループのメール設定
        /// </summary>
        public Parameter GetMailParameter(int index)
        {
            return this.FileList[index];
        }

        private void ReadFiles()
        {
            // Options.xml comes first, so FileList[0] exists even without ApGroup.xml.
            var paths = new List<string> { GetCommonAppPath(OPTION_FILE_NAME) };
            string groupPath = GetCommonAppPath(GROUP_FILE_NAME);
            if (File.Exists(groupPath))
            {
                // ApGroup.xml の2番目以降のグループがそれぞれのファイルを持つ
                foreach (XElement group in XDocument.Load(groupPath).Root.Elements("ApGroup").Skip(1))
                {
                    // Skip(1) gives the first group no own file. For example, Id 5 and Name
                    // "Lobby" give Options00000000005Lobby.xml.
                    paths.Add(GetCommonAppPath(OPTION_FILE_PARTNAME + string.Format("{0:D11}", (int)group.Element("Id")) + (string)group.Element("Name") + ".xml"));
                }
            }

            this.pathList = paths;
            // ToList reads eagerly, so every file is loaded, or rewritten with defaults, right
            // here.
            this.FileList = paths.Select(ReadFile).ToList();
        }

        private static Parameter ReadFile(string path)
        {
            Parameter parameter = null;
            if (File.Exists(path))
            {
                try
                {
                    // Reads and writes both use UTF-8 without a BOM.
                    using (var reader = new StreamReader(path, new System.Text.UTF8Encoding(false)))
                    {
                        parameter = (Parameter)new XmlSerializer(typeof(Parameter)).Deserialize(reader);
                    }
                }
                catch (InvalidOperationException)
                {
                    parameter = null;
                }
            }

            // 構造体バージョン不一致検出
            if (parameter == null || parameter.Version != Parameter.OPTION_PARAMETER_VERSION)
            {
                parameter = new Parameter();
                WriteFile(path, parameter);
            }
            return parameter;
        }

        private static void WriteFile(string path, Parameter parameter)
        {
            // The false argument overwrites the file, creating it if absent.
            using (var writer = new StreamWriter(path, false, new System.Text.UTF8Encoding(false)))
            {
                new XmlSerializer(typeof(Parameter)).Serialize(writer, parameter);
            }
        }

        private static string GetCommonAppPath(string fileName)
        {
            // Called for every path, so the folder exists before any read or write.
            var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + PATH_COMPANY;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            return path + "\\" + fileName;
        }
    }
}
