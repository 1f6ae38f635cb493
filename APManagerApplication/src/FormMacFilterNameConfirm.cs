/*
 * Confirms renaming a MAC filter on the target APs. The filter number is only formatted into a
 * display row, while the new name is kept and handed to the MACFilterName setting form through
 * InitMacFilterName.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// MACアドレスフィルタのフィルター名変更の確認画面
    /// </summary>
    public class FormMacFilterNameConfirm : FormSettingConfirm
    {
        /// <summary>
        /// The only value passed on to the setting form.
        /// </summary>
        private string filterName;

        /// <summary>
        /// フィルター番号は表示だけに使います。設定するフィルターは各APの CloneNumber (呼び出し元で
        /// 番号を負にしたもの) で決まります。
        /// </summary>
        /// <param name="apDeviceList">設定対象AP</param>
        /// <param name="filterNumber">フィルター番号</param>
        /// <param name="filterName">フィルター名</param>
        public FormMacFilterNameConfirm(ApDevice[] apDeviceList, int filterNumber, string filterName)
            : base(apDeviceList, "フィルター名設定確認")
        {
            this.filterName = filterName;
            // The number is padded to at least two digits, so 7 shows as "Filter07" and 12 as
            // "Filter12".
            addValue("フィルター", "Filter" + string.Format("{0:00}", filterNumber));
            addValue("フィルター名", filterName);
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting form = new FormApSetting(SettingType.MACFilterName, apDeviceList);
            // The name goes to the setting form as given, with no check made on this screen.
            form.InitMacFilterName(filterName);
            return form;
        }
    }
}
