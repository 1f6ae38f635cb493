/*
 * Extends the base SNMP settings control with masked entry of community strings and passwords, and
 * shows the v1/v2c or v3 panel to match the selected version. For version index 0, CheckParameter
 * validates both community strings here; for any other index it hands validation to the base
 * class. When a check fails, the offending text box gets focus and the notice becomes that field's
 * label text followed by the reason from CheckCommunity.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

namespace APManagerApplication
{
    /// <summary>
    /// SNMPフレーム
    /// </summary>
    public class UserControlSNMPforJCSTAR : UserControlSNMP
    {
        /// <summary>
        /// GetCommunityの入力定義を取得/設定する
        /// </summary>
        public string GetCommunity
        {
            // Reads and writes the text box directly, so the value is whatever is currently typed.
            get { return textBoxGetCommunity.Text; }
            set { textBoxGetCommunity.Text = value; }
        }

        /// <summary>
        /// SetCommunityの入力定義を取得/設定する
        /// </summary>
        public string SetCommunity
        {
            get { return textBoxSetCommunity.Text; }
            set { textBoxSetCommunity.Text = value; }
        }

        /// <summary>
        /// UserControlSNMPforJCSTAR のインスタンスを初期化する
        /// </summary>
        public UserControlSNMPforJCSTAR()
        {
            panelSNMPv1v2c.Location = new Point(0 , 30);
            textBoxSNMPAuthenticationPassword.PasswordChar = '*';
            textBoxPreSharedKey.PasswordChar = '*';
            textBoxGetCommunity.PasswordChar = '*';
            textBoxSetCommunity.PasswordChar = '*';
            // Only indices 0 and 1 change panel visibility; any other index, such as -1 when
            // nothing is selected, leaves both panels as they were.
            comboBoxSNMPVersion.SelectedIndexChanged += new EventHandler(comboBoxSNMPVersion_SelectedIndexChanged);
        }


        /// <summary>
        /// SNMPバージョン選択切り替わり時に画面表示を切り替える
        /// </summary>
        private void comboBoxSNMPVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxSNMPVersion.SelectedIndex)
            {
                case 0: //v1v2c
                    panelSNMPv1v2c.Visible = true;
                    panelSNMPv3.Visible = false;
                    break;
                case 1: //v3
                    panelSNMPv1v2c.Visible = false;
                    panelSNMPv3.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// SNMPのパラメータ設定を検査する
        /// </summary>
        public bool CheckParameter(ref string notice)
        {
            // Any index other than 0, including -1, falls through to the base class check.
            if (comboBoxSNMPVersion.SelectedIndex == 0)
            {
                //GetCommunity
                if (!CheckCommunity(ref notice, textBoxGetCommunity.Text))
                {
                    textBoxGetCommunity.Focus();
                    // The label text is prefixed to the reason, so an empty Get field yields the
                    // label followed by "を入力してください。".
                    notice = labelGetCommunity.Text + notice;
                    return false;
                }

                //SetCommunity
                if (!CheckCommunity(ref notice, textBoxSetCommunity.Text))
                {
                    textBoxSetCommunity.Focus();
                    notice = labelSetCommunity.Text + notice;
                    return false;
                }
                return true;
            }
            else
            {
                return base.CheckParameter(ref notice);
            }
        }

        /// <summary>
        /// コミュニティ文字列をチェックする
        /// </summary>
        /// <param name="notice">お知らせ</param>
        /// <param name="community">チェックするコミュニティ文字列</param>
        /// <returns>処理の結果</returns>
        private bool CheckCommunity(ref string notice, string community)
        {
            // The pattern accepts 6 to 32 characters from space through tilde. For example, a
            // 10-character string containing a tab fails the pattern but passes every length test
            // below, so it reaches the invalid-character message.
            if (!Regex.IsMatch(community, "^[\\x20-\\x7E]{6,32}$"))
            {
                //未入力判定
                if (community.Length == 0)
                {
                    notice = "を入力してください。";
                }
                //長い
                else if(community.Length > 32)
                {
                    notice = "が長すぎます。";
                }
                //短い
                else if(community.Length < 6)
                {
                    notice = "が短かすぎます。";
                }
                //それ以外
                else
                {
                    notice = "に無効な文字が含まれています。";
                }
                // The length tests come before the character test, so a 40-character string
                // reports "too long" even if it also holds invalid characters.
                return false;
            }
            return true;
        }
    }
}
