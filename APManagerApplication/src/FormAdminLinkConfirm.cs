using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// アドミリンク設定の確認画面
    /// </summary>
    public class FormAdminLinkConfirm : FormSettingConfirm
    {
        private ApItem apItem;

        /// <summary>
        /// apItem.AdminLink の値を、アドミリンク設定画面と同じ項目名で一覧にします。
        /// </summary>
        /// <param name="apDeviceList">設定対象AP</param>
        /// <param name="apItem">設定値 (AdminLink)</param>
        public FormAdminLinkConfirm(ApDevice[] apDeviceList, ApItem apItem)
            : base(apDeviceList, "アドミリンク設定確認")
        {
            this.apItem = apItem;
            AdminLinkParameter param = apItem.AdminLink;
            addValue("アドミリンク", ApItem.GetEnabledText(param.Enabled));
            addValue("プロキシサーバー", param.ProxyServerUsedString);
            if (param.ProxyServerUsed == ApItem.FunctionEnabled.Enabled)
            {
                addValue("アドレス", param.ProxyServerAddress);
                addValue("ポート", param.ProxyServerPort.ToString());
                addValue("ユーザー名", param.ProxyServerUser);
                addValue("パスワード", mask(param.ProxyServerPassword));
            }
            addValue("遠隔操作許可", ApItem.GetEnabledText(param.RemoteControlPermission));
            if (param.RemoteControlPermission == ApItem.FunctionEnabled.Enabled)
            {
                addValue("設定ファイルアップロード許可", ApItem.GetEnabledText(param.ConfigFileUploadPermission));
                addValue("ログファイルアップロード許可", ApItem.GetEnabledText(param.LogFileUploadPermission));
                addValue("接続クライアントファイルアップロード許可", ApItem.GetEnabledText(param.ClientFileUploadPermission));
                if (param.ClientFileUploadPermission == ApItem.FunctionEnabled.Enabled)
                {
                    addValue("接続クライアントファイル自動アップロード間隔", param.IntervalString);
                }
            }
        }

        protected override FormApSetting CreateApSetting()
        {
            FormApSetting form = new FormApSetting(SettingType.AdminLink, apDeviceList);
            form.InitApItem(apItem);
            return form;
        }
    }
}
