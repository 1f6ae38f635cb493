/*
 * Confirms deleting chosen MAC addresses from the filters of the target APs. It lists one row per
 * address, labels each AP with its list name when the AP is split into allow and deny entries, and
 * CreateApSetting passes the same address array on to the setting form.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// MACアドレスフィルタ選択削除の確認画面
    /// </summary>
    public class FormMacFileterSelectedDeleteConfirm : FormSettingConfirm
    {
        /// <summary>
        /// Stored so that CreateApSetting hands the exact addresses shown here to FormApSetting.
        /// </summary>
        private string[] macAddrList;

        /// <summary>
        /// 対象APと削除するMACアドレスを表示します。どちらの配列も null は不可です。
        /// </summary>
        public FormMacFileterSelectedDeleteConfirm(ApDevice[] apDeviceList, string[] macAddrList)
            : base(apDeviceList, "MACアドレスフィルタ選択削除確認")
        {
            this.macAddrList = macAddrList;
            // Each address gets its own row under the same label, and an empty array adds no
            // address rows.
            foreach (string mac in macAddrList)
            {
                addValue("削除するMACアドレス", mac);
            }
        }

        /// <summary>
        /// 許可・拒否の2行に分かれたAPは、FormMACFilter と同じくリスト名を付ける
        /// </summary>
        protected override string GetApText(ApDevice ap)
        {
            string text = base.GetApText(ap);
            // The list-name suffix is chosen from CloneNumber and is added only when the AP has a
            // MAC filter mode; with None the base text is used unchanged.
            if (ap.MacFiliterMode != ApItem.MACFilterModeType.None)
            {
                text += ApItem.GetMacFiliterSubString(ap.CloneNumber);
            }
            return text;
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting form = new FormApSetting(SettingType.MACFilterSelectedDelete, apDeviceList);
            // The setting form receives the address list, while the target filter comes from each
            // AP in apDeviceList.
            form.InitMacFilterStrings(macAddrList);
            return form;
        }
    }
}
