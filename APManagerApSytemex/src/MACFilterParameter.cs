using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// 無線のMACアドレスフィルター (番号付きで複数持つ機種の1つ分)
    /// </summary>
    public class MACFilterParameter
    {
        /// <summary>
        /// フィルターの番号 (1から)
        /// </summary>
        public int Number;
        public string Name = string.Empty;
        /// <summary>
        /// 登録されたMACアドレス
        /// </summary>
        public List<string> FilterList = new List<string>();
    }
}
