/*
 * Builds the confirmation screen for an MLO setting. The constructor reads the MLO parameters held
 * on the given ApItem and adds one label/value row per shown setting, choosing the rows by whether
 * MLO is enabled, by the auth method and by the additional-auth mode. The ApItem is kept so that
 * CreateApSetting, when the base confirm form asks for the setting form, builds an MLO-type
 * FormApSetting for the same device list and hands it that same item.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// MLO設定の確認画面。MLOの設定内容と対象APを表示し、OKで設定を実行する
    /// </summary>
    public class FormMLOConfirm : FormSettingConfirm
    {
        /// <summary>
        /// Kept from the constructor so that CreateApSetting passes on the very item whose MLO
        /// values were listed.
        /// </summary>
        private ApItem apItem;

        /// <summary>
        /// Only apItem.MLO is shown and sent. The rows follow what FormMLO writes into it: when
        /// MLO is disabled only the enabled row is listed.
        /// </summary>
        public FormMLOConfirm(ApDevice[] apDeviceList, ApItem apItem)
            : base(apDeviceList, "MLO設定確認")
        {
            this.apItem = apItem;

            MLOParameter mlo = apItem.MLO;
            this.addValue("MLO設定", ApItem.GetEnabledText(mlo.Enabled));
            // Every row after the enabled row depends on MLO being enabled, so a disabled setting
            // shows a single row.
            if (mlo.Enabled == ApItem.FunctionEnabled.enable)
            {
                this.addValue("SSID", mlo.SSID);
                this.addValue("インターフェース選択", MLOParameter.ToString(mlo.Interface));
                this.addValue("VLAN ID", mlo.VLAN.ToString());
                this.addValue("ブロードキャストSSID", ApItem.GetEnabledText(mlo.BroadcastSSID));
                this.addValue("セパレーター機能", SsidItem.getSeparetorText(mlo.Separator));
                // -1 stands for a value that not every AP supports; such rows are left out.
                if (mlo.LoadBalancing >= 0)
                {
                    this.addValue("接続制限台数", mlo.LoadBalancing.ToString());
                }
                this.addValue("認証方式", MLOParameter.ToString(mlo.Auth));
                this.addValue("暗号化", MLOParameter.ToString(mlo.Enc));
                // KeyInterval keeps the same rule as LoadBalancing: a negative value leaves its
                // row out.
                if (mlo.KeyInterval >= 0)
                {
                    this.addValue("キー更新間隔", mlo.KeyInterval.ToString());
                }
                // Key type and key rows appear only for auth methods that IsUsePSK reports as
                // pre-shared-key methods.
                if (MLOParameter.IsUsePSK(mlo.Auth))
                {
                    this.addValue("Pre-sharedキータイプ", MLOParameter.ToString(mlo.KeyType));
                    this.addValue("Pre-sharedキー", mlo.PresharedKey);
                }
                this.addValue("追加認証", SsidItem.getAdditionalAuthText(mlo.AdditionalAuth, true));
                // The filter number appears only in the three MAC-filter modes and is padded to
                // two digits, so MacAddressFilter 3 shows as "Filter03".
                if ((mlo.AdditionalAuth == SsidItem.AdditionalAuth.macfilter_radius) ||
                    (mlo.AdditionalAuth == SsidItem.AdditionalAuth.macfilter_allow) ||
                    (mlo.AdditionalAuth == SsidItem.AdditionalAuth.macfilter_deny))
                {
                    this.addValue("MACアドレスフィルター", "Filter" + string.Format("{0:00}", mlo.MacAddressFilter));
                }
                // Only the two RADIUS-based MAC modes list a password type, and the password
                // itself is listed only for the device_password type.
                if ((mlo.AdditionalAuth == SsidItem.AdditionalAuth.macaddress_radius) ||
                    (mlo.AdditionalAuth == SsidItem.AdditionalAuth.macfilter_radius))
                {
                    this.addValue("MacRADIUSパスワードタイプ", SsidItem.getMacRadiusTypeText(mlo.MacRadiusType));
                    if (mlo.MacRadiusType == SsidItem.MacRadiusType.device_password)
                    {
                        this.addValue("MacRADIUSパスワード", mlo.MacRadiusPassword);
                    }
                }
            }
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting form = new FormApSetting(SettingType.MLO, this.apDeviceList);
            // Handing over the same apItem keeps the values that are sent matched to the rows the
            // user confirmed.
            form.InitApItem(this.apItem);
            return form;
        }
    }
}
