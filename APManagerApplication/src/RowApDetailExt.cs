/*
 * Maps each RowApDetail value to its header label by indexing a fixed array with the enum's
 * integer value.
 */
using APManagerApSytemex;

namespace APManagerApplication
{
    internal static class RowApDetailExt
    {
        static string[] texts = { "最終情報取得日時", "製品名", "IPアドレス", "サブネットマスク", "デフォルトゲートウェイ", "IPアドレス取得", "MACアドレス", "モデル", "バージョン", "接続Client数", "災害モード", "" };
        /// <summary>
        /// ヘッダ文字列
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public static string ToText(this RowApDetail col)
        {
            // Array order must match enum order; values outside 0–11 throw
            // IndexOutOfRangeException.
            return texts[(int)col];
        }
    }
}
