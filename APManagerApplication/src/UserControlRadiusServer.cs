/*
 * Shows and edits RADIUS server settings through the designer's text boxes and radio buttons. Set
 * hands a RadiusServerProperties to UpdateForms, which fills the fields. CheckParameter validates
 * the entered text, and Get reads it back into a new properties object. Get converts the ports and
 * timeout with Convert.ToInt32, so a caller should get true from CheckParameter first; otherwise
 * non-numeric text makes Get throw. SetReadOnly switches editing on or off for every field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;
namespace APManagerApplication
{
    public partial class UserControlRadiusServer : UserControl
    {
        #region UserControlRadiusServerコンストラクタ
        /// <summary>
        /// UserControlRadiusServerクラスの新しいインスタンスを初期化します。
        /// </summary>
        public UserControlRadiusServer()
        {
            //コンポーネントデザイナによって生成されたメソッドです。
            InitializeComponent();
        }
        #endregion
        
        #region DefaultSettingsのパラメーターチェック

        /// <summary>
        /// DefaultSettingsのパラメーターチェックを行います。
        /// </summary>
        /// <param name="notice">説明を格納する。</param>
        /// <param name="radiusNameIsIP">trueならIPアドレス。falseならドメインネーム。</param>
        /// <returns>true：有効　false：無効</returns>
        public bool CheckParameter(ref String notice,bool radiusNameIsIP)
        {
            //認証ポート番号
            if (!CheckInteger(textAuthPort.Text, 1, 65535))
            {
                // Checking stops at the first bad field: notice gets the message, focus moves to
                // that box and false is returned. The order is auth port, management port,
                // timeout, then server and secret.
                notice = "認証ポート番号が不正です。";
                textAuthPort.Focus();
                return false;
            }
            if (!CheckInteger(textManagementPort.Text, 1, 65535))
            {
                notice = "管理ポート番号が不正です。";
                textManagementPort.Focus();
                return false;
            }
            // Unlike the ports, the timeout accepts 0; the upper bound of 86400 is one day in
            // seconds.
            if (!CheckInteger(textSessionTimeout.Text, 0, 86400))
            {
                notice = "セッションタイムアウト時間が不正です。";
                textSessionTimeout.Focus();
                return false;
            }

            // An empty server field skips both the server checks and the shared secret checks, so
            // the method returns true whatever the secret box holds.
            int nStringLength = this.textRadiusServer.Text.Length;
            if (nStringLength > 0)
            {
                if (radiusNameIsIP)
                {
                    IPAddress ad;
                    if (IPAddress.TryParse(this.textRadiusServer.Text, out ad) == false)
                    {
                        notice = "RADIUSサーバーアドレスが不正です。";
                        this.textRadiusServer.Focus();
                        return false;
                    }
                    // Writing the parsed address back puts it in the form IPAddress prints, and
                    // the regex below checks that form. An IPv6 address parses but prints with
                    // colons, so it fails the regex.
                    this.textRadiusServer.Text = ad.ToString();

                    string pattern1 =
                        @"^([1-9]|[1-9]\d|1\d\d|2[0-1]\d|22[0-3])" +
                        @"\.([0-9]|[1-9]\d|1\d\d|2[0-4]\d|25[0-5])" +
                        @"\.([0-9]|[1-9]\d|1\d\d|2[0-4]\d|25[0-5])" +
                        @"\.([1-9]|[1-9]\d|1\d\d|2[0-4]\d|25[0-4])$";
                    if (!Regex.IsMatch(this.textRadiusServer.Text, pattern1))
                    {
                        notice = "RADIUSサーバーアドレスが不正です。";
                        this.textRadiusServer.Focus();
                        return false;
                    }
                }
                else
                {
                    // 2～64文字
                    if ((nStringLength < 2) || (nStringLength > 64))
                    {
                        notice = "RADIUSサーバーの文字列長が不正です。";
                        this.textRadiusServer.Focus();
                        return false;
                    }
                    // 使用可能な文字は、英数字と .-
                    if (System.Text.RegularExpressions.Regex.IsMatch(this.textRadiusServer.Text, @"[^a-zA-Z0-9.-]"))
                    {
                        notice = "RADIUSサーバー名に無効な文字が含まれています。";
                        this.textRadiusServer.Focus();
                        return false;
                    }
                    // 先頭の文字列チャック
                    if (System.Text.RegularExpressions.Regex.IsMatch(this.textRadiusServer.Text, @"^[^a-zA-Z0-9]"))
                    {
                        notice = "RADIUSサーバー名の先頭に無効な文字が含まれています。";
                        this.textRadiusServer.Focus();
                        return false;
                    }
                    // 文字列の最後に英数字以外を不可にしておく
                    if (System.Text.RegularExpressions.Regex.IsMatch(this.textRadiusServer.Text, @"[^a-zA-Z0-9]$"))
                    {
                        notice = "RADIUSサーバー名の末尾に無効な文字が含まれています。";
                        this.textRadiusServer.Focus();
                        return false;
                    }
                }

                // A shared secret is required only when a server is given.
                if (this.textSharedSecret.Text.Length == 0)
                {
                    notice = "共有シークレットを入力してください。";
                    this.textSharedSecret.Focus();
                    return false;
                }
                if (!System.Text.RegularExpressions.Regex.Match(this.textSharedSecret.Text, @"^[a-zA-Z0-9]+$").Success) 
                {
                    notice = "共有シークレットは半角英数字のみ有効です。";
                    this.textSharedSecret.Focus();
                    return false;
                }
                // The length is tested after the character test, so a secret passes only when it
                // has 1 to 99 ASCII letters or digits; 100 characters fail.
                if (this.textSharedSecret.Text.Length > 99)
                {
                    notice = "共有シークレットの長さが不正です。";
                    this.textSharedSecret.Focus();
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 設定値の表示
        /// <summary>
        /// フォームの入力フィールドを読み込みのみ許可して、値が変更されないようにします。
        /// </summary>
        /// <param name="flag">読み込みのみ許可する場合はtrue、読み書き両方許可する場合はfalse</param>
        public void SetReadOnly(bool flag)
        {
                //RADIUSサーバー
                this.textRadiusServer.ReadOnly = flag;
                // 認証ポート
                this.textAuthPort.ReadOnly = flag;
                // 共有シークレット
                this.textSharedSecret.ReadOnly = flag;
                // セッションタイムアウト
                this.textSessionTimeout.ReadOnly = flag;
                // 管理
                this.radioButtonEnable.AutoCheck = !flag;
                // Both AutoCheck and Enabled are cleared, so read-only mode blocks clicks as well
                // as focus. SetReadOnly(false) sets Enabled back to true even if UpdateForms
                // turned it off for an unsupported management port, so whichever call runs last
                // decides.
                this.radioButtonEnable.Enabled = !flag;
                this.radioButtonDisable.AutoCheck = !flag;
                this.radioButtonDisable.Enabled = !flag;
                //管理ポート
                this.textManagementPort.ReadOnly = flag;
        }
        /// <summary>
        /// 設定値を画面上にセットする。
        /// </summary>
        /// <param name="prop">セットする値。</param>
        public void Set(APManagerApSytemex.ApItem.RadiusServerProperties prop, bool IsManagementPortSupport )
        {
            // Set only delegates to UpdateForms.
            UpdateForms(prop, IsManagementPortSupport);
        }
        #endregion

        #region 設定値の取得
        /// <summary>
        /// 設定値を取得する。
        /// </summary>
        /// <returns>画面上の設定値</returns>
        public APManagerApSytemex.ApItem.RadiusServerProperties Get()
        {
            // Each call builds a new object, so the caller's earlier instance is not changed.
            APManagerApSytemex.ApItem.RadiusServerProperties prop = new APManagerApSytemex.ApItem.RadiusServerProperties();

            prop.Url = this.textRadiusServer.Text;
            // Convert.ToInt32 throws FormatException on empty or non-numeric text, which
            // CheckParameter would have rejected.
            prop.AuthPort = Convert.ToInt32(this.textAuthPort.Text);
            prop.SharedSecret = this.textSharedSecret.Text;
            prop.SessionTimeout = Convert.ToInt32(this.textSessionTimeout.Text);
            // Management is false whenever Enable is unchecked, including when neither button is
            // checked.
            if (radioButtonEnable.Checked) {
                prop.Management = true;
            }
            else
            {
                prop.Management = false;
            }
            // The management port is parsed even while its box is disabled, so the box must still
            // hold a number.
            prop.ManagementPort = Convert.ToInt32(this.textManagementPort.Text);

            return prop;
        }

        #endregion

        #region 数値チェックメソッド
        /// <summary>
        /// 入力欄の値が整数か否かを確認する。
        /// </summary>
        /// <returns>true:正/false:不正</returns>
        private bool CheckInteger(string text, int min, int max)
        {
            int n = 0;

            try
            {
                // A non-numeric value, empty text or one beyond Int32 range throws, and the catch
                // turns every such case into false. A signed value like "-5" parses, then fails
                // the range test below.
                n = Convert.ToInt32(text);
            }
            catch
            {
                return false;
            }
            // Both bounds are inclusive: with 1–65535, "1" and "65535" pass, while "0" and "70000"
            // fail.
            if (n < min || n > max)
            {
                return false;
            }
            return true;
        }
        #endregion
        #region フォーム更新
        /// <summary>
        /// フォームに値を表示します。
        /// </summary>
        /// <param name="prop">表示する値。</param>
        private void UpdateForms(APManagerApSytemex.ApItem.RadiusServerProperties prop, bool IsManagementPortSupport)
        {
            //RADIUSサーバー
            this.textRadiusServer.Text = prop.Url;
            // 認証ポート
            this.textAuthPort.Text = prop.AuthPort.ToString();
            // 共有シークレット
            this.textSharedSecret.Text = prop.SharedSecret;
            // セッションタイムアウト
            textSessionTimeout.Text = prop.SessionTimeout.ToString();
            // 管理
            if (prop.Management) {
                this.radioButtonEnable.Checked = true;
            } else {
                this.radioButtonDisable.Checked = true;
            }
            //管理ポート
            this.textManagementPort.Text = prop.ManagementPort.ToString();
            // 管理
            this.radioButtonEnable.Enabled = IsManagementPortSupport;
            // Without management port support the controls still show the values and Get still
            // reads them; they are only greyed out.
            this.radioButtonDisable.Enabled = IsManagementPortSupport;
            //管理ポート
            this.textManagementPort.Enabled = IsManagementPortSupport;
        }
        #endregion
    }
}
