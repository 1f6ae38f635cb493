/*
 * Lists the DDNS values from the stored ApItem as confirmation rows, then builds a FormApSetting
 * of type RouterDdns that carries the same ApItem to the chosen APs.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// DDNS設定の確認。FormDDNS が作った ApItem の Router.DDNS を、選択されたすべてのAPへ送る
    /// </summary>
    public class FormDDNSConfirm : FormSettingConfirm
    {
        /// <summary>
        /// Kept so that CreateApSetting sends exactly the values that the constructor listed.
        /// </summary>
        private ApItem apItem;

        /// <summary>
        /// Provider, user and password are listed only when DDNS is enabled, as FormDDNS fills
        /// them only then.
        /// </summary>
        public FormDDNSConfirm(ApDevice[] apDeviceList, ApItem apItem)
            : base(apDeviceList, "DDNS設定確認")
        {
            this.apItem = apItem;

            RouterParameter.DDNSSetting ddns = apItem.Router.DDNS;
            addValue("DDNS", ApItem.GetEnabledText(ddns.Enabled));
            if (ddns.Enabled == ApItem.FunctionEnabled.Enable)
            {
                // FormDDNS の選択肢と同じ文言
                if (ddns.ProviderName == RouterParameter.DDNSSetting.Provider.DynDNS)
                {
                    addValue("サービスプロバイダー", "DynDNS");
                    addValue("ドメイン名", ddns.DomainName);
                }
                else
                {
                    // Every provider other than DynDNS falls into this branch, and it gets no
                    // domain-name row.
                    addValue("サービスプロバイダー", "SkyLink DDNS");
                }
                addValue("ユーザー名", ddns.UserName);
                // The password goes through mask before it is shown.
                addValue("パスワード", mask(ddns.Password));
            }
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting formApSetting = new FormApSetting(SettingType.RouterDdns, apDeviceList);
            // The stored item is handed to the setting form before the form is returned.
            formApSetting.InitApItem(apItem);
            return formApSetting;
        }
    }
}
