using System;
using System.IO;
using System.Text;

namespace APManagerApplication
{
    /// <summary>
    /// アプリケーションの動作記録（共通フォルダ\APManagerApplication に日ごとのテキストファイル）
    /// </summary>
    public class FileLogger
    {
        private const string LOG_FILE_NAME = "APManagerApplication_";
        private const string LOG_FILE_EXT = ".log";
        private const string PATH_PRODUCT = "APManagerApplication";

        private static FileLogger instance = new FileLogger();

        private object syncObject = new object();

        public static FileLogger GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 時刻をつけて一行書く（書けなくても何もしない）
        /// </summary>
        public void WriteLine(string message)
        {
            lock (syncObject)
            {
                try
                {
                    string directory = Const.GetCommonAppPath(PATH_PRODUCT);
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    string path = directory + @"\" + LOG_FILE_NAME + DateTime.Now.ToString("yyyy-MM-dd") + LOG_FILE_EXT;
                    File.AppendAllText(path, "[" + DateTime.Now.ToString("HH:mm:ss") + "] " + message + Environment.NewLine, Encoding.UTF8);
                }
                catch
                {
                }
            }
        }
    }
}
