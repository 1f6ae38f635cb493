namespace APManagerApplication
{
    internal static class RowStationDetailExt
    {
        /// <summary>
        /// Indexed by the RowStationDetail value; the rows after IpAddress belong to the SSID pane and
        /// have no heading here.
        /// </summary>
        static string[] texts = { "MACアドレス", "接続時間", "接続開始日時", "IPアドレス" };
        /// <summary>
        /// ヘッダ文字列
        /// </summary>
        public static string ToText(this RowStationDetail col)
        {
            return ((int)col < texts.Length) ? texts[(int)col] : "";
        }
    }
}
