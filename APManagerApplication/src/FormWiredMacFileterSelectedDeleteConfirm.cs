/*
 * Lists the wired-LAN MAC addresses chosen for deletion, one row each, and passes the same array
 * to a RouterWiredMacSelectedDelete FormApSetting through InitMacFilterStrings. AP rows get the
 * allow or deny list suffix from GetApText while filtering is on.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 有線LAN MACアドレスフィルタ選択削除の確認。OKで各APのリスト (CloneNumber が偶数なら許可、奇数なら拒否) から削除する
    /// </summary>
    public class FormWiredMacFileterSelectedDeleteConfirm : FormSettingConfirm
    {
        private string[] macAddrList;

        /// <summary>
        /// Neither array may be null.
        /// </summary>
        public FormWiredMacFileterSelectedDeleteConfirm(ApDevice[] apDeviceList, string[] macAddrList)
            : base(apDeviceList, "有線LAN MACアドレスフィルタ選択削除確認")
        {
            this.macAddrList = macAddrList;
            // An empty array adds no rows here but is still handed to InitMacFilterStrings.
            foreach (string mac in macAddrList)
            {
                addValue("削除するMACアドレス", mac);
            }
        }

        /// <summary>
        /// 許可・拒否の2行に分かれたAPは、FormWiredMACFilter と同じくリスト名を付ける
        /// </summary>
        protected override string GetApText(ApDevice ap)
        {
            // The suffix is appended only when the AP's wired filter mode is not Disable; a
            // disabled AP keeps the base text unchanged.
            string text = base.GetApText(ap);
            if (ap.WiredLanMacFiliterMode != ApItem.MACFilterModeType.Disable)
            {
                text += ApItem.GetMacFiliterSubString(ap.CloneNumber);
            }
            return text;
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting form = new FormApSetting(SettingType.RouterWiredMacSelectedDelete, apDeviceList);
            form.InitMacFilterStrings(macAddrList);
            return form;
        }
    }
}
