using System;
using System.IO;
using System.Windows.Forms;

namespace APManagerApplication
{
    /// <summary>
    /// アプリケーションの開始
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            ApplyRestoredFiles();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }

        /// <summary>
        /// 設定の復元（FormOptionManager が restore フォルダに置いたファイル）は再起動後に有効になるため、
        /// 設定を読む前に共通フォルダへ移す
        /// </summary>
        internal static void ApplyRestoredFiles()
        {
            string restorePath = Const.GetCommonAppPath(Const.RESTORE_DIRECTORY);
            if (Directory.Exists(restorePath))
            {
                foreach (string file in Directory.GetFiles(restorePath))
                {
                    File.Copy(file, Const.GetCommonAppPath(Path.GetFileName(file)), true);
                }
                Directory.Delete(restorePath, true);
            }
        }
    }
}
