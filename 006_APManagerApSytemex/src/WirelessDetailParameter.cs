using System;
using System.Collections.Generic;
using static APManagerApSytemex.ApItem;
using static APManagerApSytemex.SsidItem;

namespace APManagerApSytemex
{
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
        public AirtimeFairnessFixedAuto AirtimeFairnesFixedAutoType;
        public static AirtimeFairness[] AirtimeFairnessList;
        public static SwitchAntenna[] SwitchAnthennaList;
        public static FunctionEnabled[] FunctionEnabledList;
        public static TxPower[] TxPowerList;
        public static AirtimeFairnessFixedAuto[] AirtimeFairnessFixedAutoList;
        public static string ToString(AirtimeFairness p0) { throw new NotImplementedException(); }
        public static string ToString(SwitchAntenna p0) { throw new NotImplementedException(); }
        public static string ToString(FunctionEnabled p0) { throw new NotImplementedException(); }
        public static string ToString(TxPower p0) { throw new NotImplementedException(); }
        public static string ToString(AirtimeFairnessFixedAuto p0) { throw new NotImplementedException(); }
        public int GetSharedRate(int p0) { throw new NotImplementedException(); }
        public static AirtimeFairness ConvertAirtimeFairness(AirtimeFairnessFixedAuto p0) { throw new NotImplementedException(); }
        public void SetSharedRate(int p0, int p1) { throw new NotImplementedException(); }
        public enum AirtimeFairness
        {
            Manual,
            Share
        }
        public enum AirtimeFairnessFixedAuto
        {

        }
        public enum SwitchAntenna
        {

        }
        public enum TxPower
        {

        }

    }
}
