namespace APManagerAuthentication
{
    /// <summary>
    /// メーカーが暗号化したMAC定義ファイル。復号の方法はこの製品の外にあるため、読めたファイルの日付コードはない
    /// （DateCode は空のまま：設定の復元は「復号化できませんでした」と表示する）
    /// </summary>
    public class EncryptedMacList
    {
        /// <summary>
        /// MAC定義ファイルの拡張子
        /// </summary>
        public static string FILE_EXT = ".mac";

        /// <summary>
        /// 復元フォルダに置くときの名前
        /// </summary>
        public static string FIXED_FILENAME = "MacFilter.mac";

        /// <summary>
        /// ファイルの日付コード（読めなかったときは空）
        /// </summary>
        public string DateCode = string.Empty;

        public EncryptedMacList(string encrypted)
        {
        }
    }
}
