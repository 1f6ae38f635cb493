/*
 * Holds one AP's admin link settings as public fields. Two read-only properties turn the proxy
 * flag and the upload interval into Japanese display text. Both are marked XmlIgnore, so only the
 * fields go into XML.
 */
using System;
using System.Xml.Serialization;
using static APManagerApSytemex.ApItem;

namespace APManagerApSytemex
{
    /// <summary>
    /// アドミリンク (APを管理サーバーにつなぐ機能) の設定
    /// </summary>
    public class AdminLinkParameter
    {
        /// <summary>
        /// 接続クライアントファイルの自動アップロード間隔
        /// </summary>
        public enum AutoUploadInterval
        {
            NONE,
            Autoupload_1h,
            Autoupload_3h,
            Autoupload_6h
        }

        /// <summary>
        /// Unset FunctionEnabled fields start at 0, which is Disabled. The strings start empty
        /// rather than null, and Interval starts at NONE.
        /// </summary>
        public FunctionEnabled Enabled;
        public FunctionEnabled ProxyServerUsed;
        public string ProxyServerAddress = string.Empty;
        public int ProxyServerPort;
        public string ProxyServerUser = string.Empty;
        public string ProxyServerPassword = string.Empty;
        public FunctionEnabled RemoteControlPermission;
        public FunctionEnabled ConfigFileUploadPermission;
        public FunctionEnabled LogFileUploadPermission;
        public FunctionEnabled ClientFileUploadPermission;
        public AutoUploadInterval Interval = AutoUploadInterval.NONE;

        /// <summary>
        /// プロキシサーバーを使うかの表示文字列
        /// </summary>
        [XmlIgnore]
        public string ProxyServerUsedString
        {
            // Only the value 1, shared by Enabled and all its aliases, shows as used. Every other
            // value, including 0 and any undefined integer, shows as not used.
            get { return ProxyServerUsed == FunctionEnabled.Enabled ? "使用する" : "使用しない"; }
        }

        /// <summary>
        /// 自動アップロード間隔の表示文字列
        /// </summary>
        [XmlIgnore]
        public string IntervalString
        {
            get
            {
                // NONE and any value outside the three intervals fall to the default and show
                // "なし".
                switch (Interval)
                {
                    case AutoUploadInterval.Autoupload_1h:
                        return "1時間";
                    case AutoUploadInterval.Autoupload_3h:
                        return "3時間";
                    case AutoUploadInterval.Autoupload_6h:
                        return "6時間";
                    default:
                        return "なし";
                }
            }
        }
    }
}
