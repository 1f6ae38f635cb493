/*
 * Confirms deleting every MAC filter entry on the target APs. It shows one fixed row, labels split
 * APs with their list name, and builds a MACFilterDelete setting form that needs no data beyond
 * the AP list.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// MACアドレスフィルタ全削除の確認画面
    /// </summary>
    public class FormMacFilterDeleteConfirm : FormSettingConfirm
    {
        /// <summary>
        /// 対象APの一覧を表示します。CloneNumber は呼び出し元で選ばれたフィルタを指します。
        /// </summary>
        public FormMacFilterDeleteConfirm(ApDevice[] apDeviceList)
            : base(apDeviceList, "MACアドレスフィルタ削除確認")
        {
            // A fixed row stands in for the addresses because a full delete passes no address list
            // on.
            addValue("MACアドレス", "すべてを削除");
        }

        /// <summary>
        /// 許可・拒否の2行に分かれたAPは、FormMACFilter と同じくリスト名を付ける
        /// </summary>
        protected override string GetApText(ApDevice ap)
        {
            string text = base.GetApText(ap);
            // A suffix is added only for APs in a MAC filter mode, in the same way as the
            // selected-delete screen.
            if (ap.MacFiliterMode != ApItem.MACFilterModeType.None)
            {
                text += ApItem.GetMacFiliterSubString(ap.CloneNumber);
            }
            return text;
        }

        protected override FormApSetting CreateApSetting()
        {
            // No Init call is needed because the delete targets are defined by the APs alone.
            return new FormApSetting(SettingType.MACFilterDelete, apDeviceList);
        }
    }
}
