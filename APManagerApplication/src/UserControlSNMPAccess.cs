/*
 * Edits the SNMP access part of a RouterParameter: a permit checkbox, a choice between all hosts
 * and one given host, and text boxes for the host address and prefix. The checkbox enables the
 * radio buttons. The designer wires only the All button's CheckedChanged and EnabledChanged
 * events, and these enable the text boxes only when Any is both checked and enabled. Set loads the
 * controls from a parameter, CheckParameter validates them and Get builds a new RouterParameter
 * from them.
 */
using System;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    public partial class UserControlSNMPAccess : UserControl
    {
        /// <summary>
        /// SNMPアクセスDialog
        /// </summary>
        public UserControlSNMPAccess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SNMPアクセスチェックの変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void checkBoxSNMPAccess_CheckedChange(object sender, EventArgs e)
        {
            // Changing Enabled here raises the All button's EnabledChanged, which then updates the
            // text boxes.
            if (checkBoxSNMPAccess.Checked)
            {
                this.radioButtonSNMPAccessAll.Enabled = true;
                this.radioButtonSNMPAccessAny.Enabled = true;
            }
            else
            {
                this.radioButtonSNMPAccessAll.Enabled = false;
                this.radioButtonSNMPAccessAny.Enabled = false;
            }
        }

        /// <summary>
        /// SNMPアクセスラジオボタンの有効状態変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void radioButtonSNMPAccessAll_EnabledChanged(object sender, EventArgs e)
        {
            // Disabled radios always disable the boxes. Once re-enabled, the boxes follow the Any
            // selection again.
            if (!radioButtonSNMPAccessAll.Enabled)
            {
                this.textBoxSNMPAccessIPAddress.Enabled = false;
                this.textBoxSNMPAccessSubnetMask.Enabled = false;
            }
            else { 
                enableTextBox();
            }
        }

        /// <summary>
        /// SNMPアクセスラジオボタンの変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void radioButtonSNMPAccess_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons sit in the same container, so checking either one flips All and raises
            // this handler.
            enableTextBox();
        }

        /// <summary>
        /// SNMPアクセスラジオボタンチェック時の、テキストボックスイネーブル変更
        /// </summary>
        private void enableTextBox()
        {
            if (radioButtonSNMPAccessAny.Checked)
            {
                this.textBoxSNMPAccessIPAddress.Enabled = true;
                this.textBoxSNMPAccessSubnetMask.Enabled = true;
            }
            else
            {
                this.textBoxSNMPAccessIPAddress.Enabled = false;
                this.textBoxSNMPAccessSubnetMask.Enabled = false;
            }
        }

        /// <summary>
        /// OK押下時の処理、有効な値かチェック
        /// </summary>
        /// <param name="notice">notice</param>
        /// <returns>有効な事</returns>
        public bool CheckParameter(ref string notice)
        {
            // SNMPアクセスが許可でラジオボタンが任意のみ（許可の方のみのため、必要なし）
            if (checkBoxSNMPAccess.Checked && radioButtonSNMPAccessAny.Checked)
            {
                // IPアドレスチェック
                notice = "ホストIPアドレス";
                // The field label is put in notice before each check and passed by ref, so the
                // caller receives whatever text the Utility check leaves there. The failing box
                // gets focus.
                if (!Utility.CheckIP(ref notice, textBoxSNMPAccessIPAddress.Text, false))
                {
                    textBoxSNMPAccessIPAddress.Focus();
                    return false;
                }
                // サブネットマスクチェック
                notice = "ホストサブネットマスク";
                if (!Utility.CheckSubMaskBit(ref notice, textBoxSNMPAccessSubnetMask.Text))
                {
                    textBoxSNMPAccessSubnetMask.Focus();
                    return false;
                }
            }

            // When SNMP access is off or All is chosen, nothing is checked and the text box
            // contents are ignored.
            return true;
        }

        /// <summary>
        /// パラメータ変更
        /// </summary>
        /// <param name="param">paramの代入</param>
        public void Set(RouterParameter param)
        {
            this.textBoxSNMPAccessIPAddress.Text = param.SnmpAccess.IPAddress1;
            // The stored mask goes through SubmaskToBit because Get turns the box text back with
            // BitToSubmask.
            this.textBoxSNMPAccessSubnetMask.Text = Utility.SubmaskToBit(param.SnmpAccess.SubnetMask1).ToString();
            if (param.SnmpAccess.Enabled == ApItem.FunctionEnabled.Enabled)
            {
                // Setting Checked raises checkBoxSNMPAccess_CheckedChange, which enables both
                // radio buttons, but only if the value actually changes.
                this.checkBoxSNMPAccess.Checked = true;
                // A stored AllowHost of Allow maps to the Any button with editable boxes. Any
                // other value maps to All.
                if (param.SnmpAccess.AllowHost == RouterParameter.AccessSetting.AllowedHost.Allow)
                {
                    this.radioButtonSNMPAccessAll.Checked = false;
                    this.radioButtonSNMPAccessAny.Checked = true;
                    this.textBoxSNMPAccessIPAddress.Enabled = true;
                    this.textBoxSNMPAccessSubnetMask.Enabled = true;
                }
                else
                {
                    this.radioButtonSNMPAccessAll.Checked = true;
                    this.radioButtonSNMPAccessAny.Checked = false;
                    this.textBoxSNMPAccessIPAddress.Enabled = false;
                    this.textBoxSNMPAccessSubnetMask.Enabled = false;
                }
            }
            else
            {
                // The radios and boxes are also disabled directly, since setting Checked to false
                // raises no event when the box is already unchecked.
                this.checkBoxSNMPAccess.Checked = false;
                this.radioButtonSNMPAccessAll.Enabled = false;
                this.radioButtonSNMPAccessAny.Enabled = false;
                this.textBoxSNMPAccessIPAddress.Enabled = false;
                this.textBoxSNMPAccessSubnetMask.Enabled = false;
            }
        }

        /// <summary>
        /// パラメータ習得
        /// </summary>
        /// <returns>param</returns>
        public RouterParameter Get()
        {
            // Starts from a fresh RouterParameter, so any field not set below keeps that type's
            // default, e.g. AllowHost, address and mask when All is chosen.
            RouterParameter param = new RouterParameter();
            if (checkBoxSNMPAccess.Checked)
            {
                param.SnmpAccess.Enabled = ApItem.FunctionEnabled.Enabled;
                if (radioButtonSNMPAccessAny.Checked)
                {
                    param.SnmpAccess.AllowHost = RouterParameter.AccessSetting.AllowedHost.Allow;
                    param.SnmpAccess.IPAddress1 = textBoxSNMPAccessIPAddress.Text;
                    // Convert.ToInt32 throws on non-numeric text, so CheckParameter needs to pass
                    // before Get is called.
                    param.SnmpAccess.SubnetMask1 = Utility.BitToSubmask(Convert.ToInt32(this.textBoxSNMPAccessSubnetMask.Text));
                }
            }
            else
            {
                // 無効でよい
                param.SnmpAccess.Enabled = ApItem.FunctionEnabled.Disabled;
            }

            return param;
        }


    }
}
