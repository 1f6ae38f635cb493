using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// ファームウェアバージョンのしきい値。ApItem.VersionValue / VersionCheckValue と同じ尺度
    /// （"a.b.c" → a * 10000 + b * 100 + c）で比べる。
    /// </summary>
    public class FirmwareVersion
    {
        /// <summary>マルチSSID、RADIUS、NTP、ゲストネットワーク、災害モードに対応したバージョン（1.0.0）</summary>
        public const int AFTER_PHASE2 = 10000;
        /// <summary>S1167_PSで2.4GHzの2番目以降のSSIDのインターフェース番号が20からになったバージョン（1.2.0）</summary>
        public const int S1167_PS_NEW_INDEX = 10200;
        /// <summary>S600_PSで2.4GHzの2番目以降のSSIDのインターフェース番号が20からになったバージョン（1.1.0）</summary>
        public const int S600_PS_NEW_INDEX = 10100;
    }
}
