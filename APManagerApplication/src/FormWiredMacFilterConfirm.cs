/*
 * Lists the wired-LAN MAC addresses to be added, one row each, and passes the same array to a
 * RouterWiredMac FormApSetting through InitMacFilterStrings. GetApText labels AP rows with the
 * allow or deny list name whenever the wired filter is not disabled.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 有線LAN MACアドレスフィルタ追加の確認。OKで各APのリスト (CloneNumber が偶数なら許可、奇数なら拒否) に追加する
    /// </summary>
    public class FormWiredMacFilterConfirm : FormSettingConfirm
    {
        private string[] macAddrList;

        /// <summary>
        /// Neither array may be null.
        /// </summary>
        public FormWiredMacFilterConfirm(ApDevice[] apDeviceList, string[] macAddrList)
            : base(apDeviceList, "有線LAN MACアドレスフィルタ設定確認")
        {
            this.macAddrList = macAddrList;
            // Entries are not merged or checked here, so a duplicate address appears as two rows.
            foreach (string mac in macAddrList)
            {
                addValue("追加するMACアドレス", mac);
            }
        }

        /// <summary>
        /// 許可・拒否の2行に分かれたAPは、FormWiredMACFilter と同じくリスト名を付ける
        /// </summary>
        protected override string GetApText(ApDevice ap)
        {
            string text = base.GetApText(ap);
            // With the filter mode Disable the base text is returned as is; otherwise the list
            // name chosen by CloneNumber is appended.
            if (ap.WiredLanMacFiliterMode != ApItem.MACFilterModeType.Disable)
            {
                text += ApItem.GetMacFiliterSubString(ap.CloneNumber);
            }
            return text;
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting form = new FormApSetting(SettingType.RouterWiredMac, apDeviceList);
            form.InitMacFilterStrings(macAddrList);
            return form;
        }
    }
}
