/*
 * Reads the identity of one AP over SNMP and returns it as an ApBase. GetApBase passes four field
 * names to the inherited ReadFields, which works on a temporary ApItem, then copies those fields
 * out. ToModel maps the reported model string to an ApBase.ApModel. Whether the AP was added by
 * hand depends on the MAC argument, not on the MAC read from the AP.
 */
using System;
using System.Net;
using APManagerApSytemex;

namespace APManagerApElecom
{
    /// <summary>
    /// AP検出用のSNMP通信（ApSytemexInterface に、検出したAPの基本情報の読み出しを加えたもの）
    /// </summary>
    public class ApElecomInterface : ApSytemexInterface
    {
        // 手動で追加したAPはMACアドレスが分からないまま探す
        private const string UNKNOWN_MAC_ADDRESS = "00:00:00:00:00:00";

        /// <summary>
        /// APの基本情報（MACアドレス、名前、機種、バージョン）を読む。応答がなければ例外
        /// </summary>
        /// <param name="ip">APのIPアドレス</param>
        /// <param name="mac">ARPで分かったMACアドレス（手動で追加したAPは 00:00:00:00:00:00）</param>
        /// <param name="sp">SNMP設定</param>
        public ApBase GetApBase(IPAddress ip, string mac, SnmpVersionParameter sp)
        {
            // The item starts with the given MAC and an empty name, model string and version. Any
            // field that ReadFields leaves untouched therefore comes out as that starting value.
            // Exceptions from ReadFields are not caught here.
            ApItem item = new ApItem(ip.ToString(), mac, "", ApBase.ApModel.UNDEFINED, "", "");
            this.ReadFields(ip.ToString(), item, sp, "MacAddressString", "ModelString", "Version", "Name");

            ApBase apBase = new ApBase();
            apBase.IPAddressString = ip.ToString();
            apBase.MacAddressString = item.MacAddressString;
            apBase.Name = item.Name;
            apBase.Version = item.Version;
            apBase.Model = ToModel(item.ModelString);
            // Only the mac argument decides IsManual; the MAC read into item has no effect on it.
            apBase.IsManual = (mac == UNKNOWN_MAC_ADDRESS);
            return apBase;
        }

        /// <summary>
        /// 機種名（"WAB-S1167-PS" など）の機種
        /// </summary>
        private static ApBase.ApModel ToModel(string modelString)
        {
            // Null becomes empty, which matches no member, so the result is UNDEFINED. Hyphens
            // become underscores to line up with the enum names: "ABC-S600-PS" becomes
            // "ABC_S600_PS", which ends with S600_PS.
            string name = (modelString ?? string.Empty).Replace('-', '_');
            foreach (ApBase.ApModel model in Enum.GetValues(typeof(ApBase.ApModel)))
            {
                // Members are tried in ascending value order, ignoring case, and the first suffix
                // match wins. UNDEFINED is skipped so it is only the fallback.
                if (model != ApBase.ApModel.UNDEFINED && name.EndsWith(model.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    return model;
                }
            }
            return ApBase.ApModel.UNDEFINED;
        }
    }
}
