/*
 * Types that carry a decoded trap from the listener to the main screen: TRAP_TYPE numbers the six
 * trap kinds, ToText gives each its MIB name, TrapData holds the sender, kind and interface
 * status, and ITrapListener is the callback told that a trap was queued and asked for a peer's
 * SNMPv3 settings.
 */
using System.Net;

namespace APManagerApSytemex
{
    /// <summary>
    /// トラップの種類（v1のgeneric-trapの順）
    /// </summary>
    public enum TRAP_TYPE
    {
        /// <summary>
        /// TrapListener casts v1 generic-trap values and v2 standard trap numbers minus one
        /// straight to these members, so their order and implicit values 0 to 5 must stay as they
        /// are.
        /// </summary>
        COLD_START,
        WARM_START,
        LINK_DOWN,
        LINK_UP,
        AUTHENTICATION_FAILURE,
        ENTERPRISE_SPECIFIC,
    }

    /// <summary>
    /// TRAP_TYPEの拡張メソッド
    /// </summary>
    public static class TrapTypeExt
    {
        /// <summary>
        /// MIBでの名前（"linkUp" など）を返す
        /// </summary>
        public static string ToText(this TRAP_TYPE t)
        {
            switch (t)
            {
                case TRAP_TYPE.COLD_START:
                    return "coldStart";
                case TRAP_TYPE.WARM_START:
                    return "warmStart";
                case TRAP_TYPE.LINK_DOWN:
                    return "linkDown";
                case TRAP_TYPE.LINK_UP:
                    return "linkUp";
                case TRAP_TYPE.AUTHENTICATION_FAILURE:
                    return "authenticationFailure";
                default:
                    return "enterpriseSpecific";
            }
        }
    }

    /// <summary>
    /// 受信したトラップ
    /// </summary>
    public struct TrapData
    {
        /// <summary>
        /// 送信元のIPアドレス
        /// </summary>
        public IPAddress ip;

        /// <summary>
        /// トラップの種類
        /// </summary>
        public TRAP_TYPE trapType;

        /// <summary>
        /// linkUp/linkDownのifOperStatus（1 up、2 down、無いときは0）
        /// </summary>
        public int status;
    }

    /// <summary>
    /// TrapListenerの通知先（メイン画面が実装する）
    /// </summary>
    public interface ITrapListener
    {
        /// <summary>
        /// トラップをキューに入れた。TrapListener.GetDataで取り出す
        /// </summary>
        void TrapReceiveComplete();

        /// <summary>
        /// IPアドレスのAPのSNMPv3設定を返す（知らないAPはnull）
        /// </summary>
        SnmpVersionParameter V3TrapGetPeer(string ip);
    }
}
