/*
 * Reads settings from the local machine registry and falls back to built-in defaults. Each read
 * opens the key read-only and returns the default when the key is missing. Otherwise it asks for
 * the named value with the same default, so an absent value also yields the default.
 */
using Microsoft.Win32;

namespace APManagerDatabase
{
    /// <summary>
    /// DBパラメータクラス
    /// </summary>
    public class DBParameter
    {
        // AP管理のレジストリキーパス
        private const string KEY_APMANAGER = @"SOFTWARE\SYTEMEX\APManager";

        // 接続するDBのパス名称
        private const string VAL_CONNECTION_PARAM = "ConnectionParam";
        /// <summary>
        /// The fallback is a plain directory path, so ConnectionString yields a path rather than a
        /// SQLite connection string with keywords.
        /// </summary>
        private const string DEF_CONNECTION_PARAM = @"C:\ProgramData\SYTEMEX\DB";

        /// <summary>
        /// 文字列の値を取得する
        /// </summary>
        /// <param name="key">キー名</param>
        /// <param name="name">値の名称</param>
        /// <param name="def">指定したキー名がない場合に返却する値</param>
        /// <returns>値の、キーが見つからない場合は、指定した規定値</returns>
        private static string GetString(string key, string name, string def)
        {
            // レジストリキーを開く
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key, false);

            // 開けなかったらデフォルトを返却する
            if (regKey == null)
            {
                return def;
            }

            // 値を取得する
            return (string)regKey.GetValue(name, def);
        }

        /// <summary>
        /// 接続するDBのパス名称を取得する
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // The registry is read again on every access, so the next call sees a changed
                // value without a restart.
                return GetString(KEY_APMANAGER, VAL_CONNECTION_PARAM, DEF_CONNECTION_PARAM);
            }
        }

        /// <summary>
        /// 整数の値を取得する
        /// </summary>
        /// <param name="key">キー名</param>
        /// <param name="name">値の名称</param>
        /// <param name="def">指定したキー名がない場合に返却する値</param>
        /// <returns>値の、キーが見つからない場合は、指定した規定値</returns>
        private static int GetInt(string key, string name, int def)
        {
            // レジストリキーを開く
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(key, false);

            // 開けなかったらデフォルトを返却する
            if (regKey == null)
            {
                // The default comes back as an int when the key or value is absent. A value stored
                // as a string rather than a DWORD makes this cast throw InvalidCastException.
                return def;
            }

            // 値を取得する
            return (int)regKey.GetValue(name, def);
        }
    }
}
