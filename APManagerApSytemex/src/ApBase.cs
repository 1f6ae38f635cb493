/*
 * Plain data for the identity found by AP search. ApElecomInterface.GetApBase fills it from SNMP,
 * and ApItem extends it with settings.
 */
using System;
using System.Collections.Generic;

namespace APManagerApSytemex
{
    /// <summary>
    /// AP検索で分かるAPの基本情報（MAC、IP、ファームウェアバージョン、名前、機種）
    /// </summary>
    public class ApBase
    {
        /// <summary>コロン区切り（例 "00:90:FE:00:00:01"）</summary>
        public string MacAddressString;
        public string IPAddressString;
        /// <summary>ファームウェアバージョン（例 "1.2.3"）</summary>
        public string Version;
        public string Name;
        public ApModel Model;
        /// <summary>手動追加したAP</summary>
        public bool IsManual;

        /// <summary>
        /// 機種ごとに処理を分ける必要のある機種。それ以外はUNDEFINED。
        /// </summary>
        public enum ApModel
        {
            /// <summary>
            /// UNDEFINED is 0, so a new ApBase starts with it. ToModel matches the other names
            /// against model strings, reading '-' as '_'.
            /// </summary>
            UNDEFINED,
            GW02_Mesh_LX,
            GW03_LX,
            GW04_LX,
            WAB_I1750_MS,
            S1167_PS,
            S600_PS,
            S2400_CD
        }
    }
}
