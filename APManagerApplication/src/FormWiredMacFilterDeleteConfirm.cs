/*
 * Confirms clearing the whole wired-LAN MAC filter list on the selected APs with a single fixed
 * row. It then builds a RouterWiredMacDelete FormApSetting that receives no address data.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 有線LAN MACアドレスフィルタ全削除の確認。OKで各APのリスト (CloneNumber が偶数なら許可、奇数なら拒否) を空にする
    /// </summary>
    public class FormWiredMacFilterDeleteConfirm : FormSettingConfirm
    {
        /// <summary>
        /// The array may not be null.
        /// </summary>
        public FormWiredMacFilterDeleteConfirm(ApDevice[] apDeviceList)
            : base(apDeviceList, "有線LAN MACアドレスフィルタ全削除確認")
        {
            addValue("MACアドレス", "すべてを削除");
        }

        /// <summary>
        /// 許可・拒否の2行に分かれたAPは、FormWiredMACFilter と同じくリスト名を付ける
        /// </summary>
        protected override string GetApText(ApDevice ap)
        {
            string text = base.GetApText(ap);
            // Disabled filter mode leaves the AP text unchanged; otherwise the list name for
            // CloneNumber is appended.
            if (ap.WiredLanMacFiliterMode != ApItem.MACFilterModeType.Disable)
            {
                text += ApItem.GetMacFiliterSubString(ap.CloneNumber);
            }
            return text;
        }

        protected override FormApSetting CreateApSetting()
        {
            // Unlike the add and selective-delete screens, no address list is passed; only the
            // setting type and the APs are given.
            return new FormApSetting(SettingType.RouterWiredMacDelete, apDeviceList);
        }
    }
}
