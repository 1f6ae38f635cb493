using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;

namespace APManagerApSytemex
{
    /// <summary>
    /// 帯域ごとの無線詳細設定（送信出力、平等通信機能、アンテナ、マルチキャスト、高速ローミング）
    /// </summary>
    public class WirelessDetailParameter
    {
        public AirtimeFairness AirtimeFairnessType;
        public SwitchAntenna SwitchAnthennaType;
        public FunctionEnabled MultiUnicastConversion;
        public FunctionEnabled FastRoaming;
        public FunctionEnabled Enable80211k;
        public FunctionEnabled Enable80211v;
        public FunctionEnabled Enable80211r;
        public TxPower TxPowerLevel;
        /// <summary>固定/自動を選ぶ機種の平等通信機能。APが持つのは AirtimeFairnessType（固定は手動）で、その見え方</summary>
        public AirtimeFairnessFixedAuto AirtimeFairnesFixedAutoType
        {
            get { return Array.Find(AirtimeFairnessFixedAutoList, x => ConvertAirtimeFairness(x) == AirtimeFairnessType); }
        }
        /// <summary>SSIDごとの占有率（%）。キーはSSIDのインターフェース番号。</summary>
        public SerializableDictionary<int, int> SharedRateMap = new SerializableDictionary<int, int>();

        /// <summary>コンボボックスの並び順</summary>
        public static AirtimeFairness[] AirtimeFairnessList = { AirtimeFairness.Disabled, AirtimeFairness.Auto, AirtimeFairness.Manual };
        public static SwitchAntenna[] SwitchAnthennaList = { SwitchAntenna.Internal, SwitchAntenna.External };
        public static FunctionEnabled[] FunctionEnabledList = { FunctionEnabled.Disabled, FunctionEnabled.Enabled };
        public static TxPower[] TxPowerList = { TxPower.Percent100, TxPower.Percent75, TxPower.Percent50, TxPower.Percent25 };
        public static AirtimeFairnessFixedAuto[] AirtimeFairnessFixedAutoList = { AirtimeFairnessFixedAuto.Disabled, AirtimeFairnessFixedAuto.Fixed, AirtimeFairnessFixedAuto.Auto };

        public static string ToString(AirtimeFairness type)
        {
            if (type == AirtimeFairness.Disabled)
            {
                return "無効";
            }
            if (type == AirtimeFairness.Auto)
            {
                return "自動";
            }
            if (type == AirtimeFairness.Manual)
            {
                return "手動";
            }
            return "";
        }

        public static string ToString(SwitchAntenna type)
        {
            if (type == SwitchAntenna.Internal)
            {
                return "内蔵アンテナ";
            }
            if (type == SwitchAntenna.External)
            {
                return "外付けアンテナ";
            }
            return "";
        }

        public static string ToString(FunctionEnabled enabled)
        {
            return ApItem.GetEnabledText(enabled);
        }

        public static string ToString(TxPower power)
        {
            if (power == TxPower.Percent100)
            {
                return "100%";
            }
            if (power == TxPower.Percent75)
            {
                return "75%";
            }
            if (power == TxPower.Percent50)
            {
                return "50%";
            }
            if (power == TxPower.Percent25)
            {
                return "25%";
            }
            return "";
        }

        public static string ToString(AirtimeFairnessFixedAuto type)
        {
            if (type == AirtimeFairnessFixedAuto.Disabled)
            {
                return "無効";
            }
            if (type == AirtimeFairnessFixedAuto.Fixed)
            {
                return "固定";
            }
            if (type == AirtimeFairnessFixedAuto.Auto)
            {
                return "自動";
            }
            return "";
        }

        /// <summary>
        /// SSIDの占有率（%）。設定のないSSIDは0。
        /// </summary>
        public int GetSharedRate(int ifNumber)
        {
            int rate;
            return SharedRateMap.TryGetValue(ifNumber, out rate) ? rate : 0;
        }

        public void SetSharedRate(int ifNumber, int rate)
        {
            SharedRateMap[ifNumber] = rate;
        }

        /// <summary>
        /// 固定/自動の選択を平等通信機能の種類に直す。固定は今の占有率のまま（手動）とする。
        /// </summary>
        public static AirtimeFairness ConvertAirtimeFairness(AirtimeFairnessFixedAuto type)
        {
            if (type == AirtimeFairnessFixedAuto.Fixed)
            {
                return AirtimeFairness.Manual;
            }
            if (type == AirtimeFairnessFixedAuto.Auto)
            {
                return AirtimeFairness.Auto;
            }
            return AirtimeFairness.Disabled;
        }

        /// <summary>
        /// 平等通信機能。Manual（=Share）はSSIDごとの占有率で分ける。
        /// </summary>
        public enum AirtimeFairness
        {
            Disabled = 0,
            Auto = 1,
            Manual = 2,
            Share = Manual
        }

        /// <summary>
        /// 平等通信機能（固定/自動を選ぶ機種）
        /// </summary>
        public enum AirtimeFairnessFixedAuto
        {
            Disabled = 0,
            Fixed = 1,
            Auto = 2
        }

        public enum SwitchAntenna
        {
            Internal = 0,
            External = 1
        }

        public enum TxPower
        {
            Percent100 = 0,
            Percent75 = 1,
            Percent50 = 2,
            Percent25 = 3
        }
    }
}
