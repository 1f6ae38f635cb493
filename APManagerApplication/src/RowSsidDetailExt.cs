/*
 * Maps each RowSsidDetail value to its header label by indexing a fixed array with the enum's
 * integer value.
 */
using APManagerApSytemex;

namespace APManagerApplication
{
    internal static class RowSsidDetailExt
    {
        static string[] texts = {  "SSID", "周波数", "無線有効", "無線モード", "オートチャンネル","チャンネル","チャンネル帯域幅","セパレータ", "認証方式", "追加認証", "無線強度", "ステルス", "送信", "受信", "送信エラー", "受信エラー", "" };
        /// <summary>
        /// ヘッダ文字列
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public static string ToText(this RowSsidDetail col)
        {
            // Array order must match enum order; values outside 0–16 throw
            // IndexOutOfRangeException.
            return texts[(int)col];
        }
    }
}
