/*
 * Lets the user edit one set of MLO settings and apply it to every checked access point in a list
 * of devices. The constructor binds each option combo to a small DataTable, adds one checked row
 * per device and selects the first row, which loads that device's settings into the editors. The
 * combos depend on each other. MLO on/off enables the editors, the interface rebuilds the auth
 * list, and the auth type rebuilds the additional-auth, PSK-type and encryption lists, which in
 * turn enable the MAC filter and RADIUS fields. Options that devices may lack are offered only
 * when every device in the full list supports them, while limits such as the client count and the
 * filter count come from the checked devices. On OK the inputs are validated into an ApItem and
 * passed with the checked devices to FormMLOConfirm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using APManagerApSytemex;
using APManagerDatabase;

namespace APManagerApplication
{
    /// <summary>
    /// Edits one MLO setting applied to all checked APs, offering only the options every device
    /// supports.
    /// </summary>
    public class FormMLO : Form
    {
        #region フィールド
        /// <summary>
        /// The full device list passed in. Checked rows map to it by index.
        /// </summary>
        private ApDevice[] apDeviceList;
        /// <summary>
        /// The MLO settings of the AP last selected in the list, set by
        /// listViewAP_SelectedIndexChanged. setPSKTypeComboBox reads its KeyType to restore the key
        /// type after rebuilding the PSK type list, so that list follows the selected row rather
        /// than the checked ones.
        /// </summary>
        private MLOParameter targetMLO;
        #endregion

        #region プロパティ
        /// <summary>
        /// True only when every device in the full list, checked or not, supports the feature. An
        /// empty list yields true.
        /// </summary>
        private bool IsWPAKeyRenewIntervalSupport
        {
            get
            {
                // The array is copied into a List only to use Find, which returns null when no
                // device has the flag set to false, so a null result means full support.
                List<ApDevice> list = new List<ApDevice>(this.apDeviceList);
                return list.Find(x => x.IsWPAKeyRenewIntervalSupport == false) == null;
            }
        }

        /// <summary>
        /// This uses the same all-devices rule as above, for SSID load balancing. It gates
        /// textLoadBalancing in comboEnable_SelectedValueChanged, and when it is false checkParam
        /// stores -1 instead of reading the text box.
        /// </summary>
        private bool IsSSIDLoadBalancingSupport
        {
            get
            {
                List<ApDevice> list = new List<ApDevice>(this.apDeviceList);
                return list.Find(x => x.IsSSIDLoadBalancingSupport == false) == null;
            }
        }

        /// <summary>
        /// This is separator-editing support across the whole list. When it is false,
        /// comboSeparator stays disabled and checkParam stores SsidItem.Separetor.disable without
        /// reading the combo.
        /// </summary>
        private bool IsSeparatorEditSupport
        {
            get
            {
                List<ApDevice> list = new List<ApDevice>(this.apDeviceList);
                return list.Find(x => x.IsSeparatorEditSupport == false) == null;
            }
        }

        /// <summary>
        /// Read only in initParam, to decide whether the sta_ssid_separator row is added to
        /// comboSeparator. The separator list is not rebuilt afterwards.
        /// </summary>
        private bool IsStaAndSsidSeparatorSupport
        {
            get
            {
                List<ApDevice> list = new List<ApDevice>(this.apDeviceList);
                return list.Find(x => x.IsStaAndSsidSeparatorSupport == false) == null;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The array must hold at least one device, because Items[0] is selected directly at the
        /// end.
        /// </summary>
        public FormMLO(ApDevice[] apDeviceList)
        {
            // Kept as passed. Row indexes in listViewAP are used as indexes into this array
            // throughout the form, so the two must stay in the same order.
            this.apDeviceList = apDeviceList;

            this.InitializeComponent();

            // Runs after InitializeComponent because it binds lists to controls that must already
            // exist and have their handlers wired.
            this.initParam();

            foreach(ApDevice apDevice in this.apDeviceList)
            {
                // Column one shows the device name and column two its IP address string, matching
                // the two headers created in InitializeComponent.
                ListViewItem item = new ListViewItem(apDevice.Name);
                item.SubItems.Add(apDevice.IPAddressString);
                // All devices start checked, so all are targeted unless the user unchecks some.
                item.Checked = true;
                this.listViewAP.Items.Add(item);
            }
            foreach(ColumnHeader col in this.listViewAP.Columns)
            {
                // A width of -2 sizes each column to fit its header text.
                col.Width = -2;
            }
            // Selecting the first row loads its settings into the editors through
            // SelectedIndexChanged.
            this.listViewAP.Items[0].Selected = true;
            // The MAC address is display-only. checkParam never reads it.
            this.textMACAddress.Enabled = false;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// Collects the checked devices, rejects an empty selection or any device without MLO
        /// support, validates the inputs into an ApItem seeded from the first checked device, and
        /// opens FormMLOConfirm with that item and the checked list.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int onCheckedItems = this.listViewAP.CheckedItems.Count;
            if (onCheckedItems == 0)
            {
                // Each failure path shows an error dialog and returns, so nothing is validated
                // further and no confirmation form opens.
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ApDevice[] apList = new ApDevice[onCheckedItems];
            for (int i = 0; i < onCheckedItems; i++)
            {
                // CheckedItems[i].Index equals the position in apDeviceList because the
                // constructor adds one row per device in array order.
                apList[i] = this.apDeviceList[this.listViewAP.CheckedItems[i].Index];
            }

            // This runs before checkParam, so an unsupported device is reported even when the
            // inputs also contain errors.
            foreach(var ap in apList)
            {
                // Every checked AP must support MLO before any input is checked.
                if(ap.IsMLOSupport == false)
                {
                    MessageBox.Show("MLO設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Only apList[0] seeds the item. The other checked devices take part only through the
            // 6GHz check and the load-balancing maximum in checkParam, and through the list passed
            // to the confirmation form.
            ApItem ap_item = new ApItem(apList[0]);
            string notice = string.Empty;
            // This local List shadows the apDeviceList field and holds only the checked devices.
            List<ApDevice> apDeviceList = new List<ApDevice>(apList);
            // ap_item.MLO is passed by ref, so checkParam writes the entered values straight into
            // ap_item. Any field it does not assign (every field but Enabled when MLO is disabled,
            // or PresharedKey when the auth type uses no PSK) keeps what the ApItem built from the
            // first checked AP holds.
            if (this.checkParam(apDeviceList, ref ap_item.MLO, ref notice) == false)
            {
                MessageBox.Show(notice, "MLO設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only OK on the confirmation dialog closes this form. Otherwise the inputs stay and
            // focus returns to the list.
            FormMLOConfirm fmlc = new FormMLOConfirm(apList, ap_item);
            // ShowDialog with this form as owner blocks until the confirmation form closes, and
            // its DialogResult decides whether this form closes too.
            DialogResult result = fmlc.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            fmlc.Dispose();
            if (result == DialogResult.OK)
            {
                this.Close();
            }
            // This runs in every outcome after the confirmation dialog, including right after
            // Close.
            this.listViewAP.Select();
        }

        /// <summary>
        /// No input is validated or applied on cancel.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// SelectedIndexChanged also fires while the old row is being deselected, with no index
        /// selected. The count check ignores that intermediate event.
        /// </summary>
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewAP.SelectedIndices.Count > 0)
            {
                // MultiSelect is false, so this is the single selected row.
                int index = this.listViewAP.SelectedIndices[this.listViewAP.SelectedIndices.Count - 1];
                // Remembered so setPSKTypeComboBox can restore this AP's key type.
                this.targetMLO = this.apDeviceList[index].MLO;
                // viewParam fills every editor, and through the change handlers it triggers, it
                // rebuilds the dependent lists for this AP's values.
                this.viewParam(this.apDeviceList[index].MLO);
            }
        }

        /// <summary>
        /// When MLO is switched off, no refresh runs and every editor stays disabled, including the
        /// MAC filter, RADIUS type and password fields that selectedAddtionalAuth would otherwise
        /// manage.
        /// </summary>
        private void comboEnable_SelectedValueChanged(object sender, EventArgs e)
        {
            // While DataSource is assigned ahead of ValueMember, SelectedValue can briefly be a
            // DataRowView rather than the enum. The type check skips those transient
            // notifications.
            if ((this.comboEnable.SelectedValue != null) && (this.comboEnable.SelectedValue.GetType() == typeof(ApItem.FunctionEnabled)))
            {
                bool enabled = ((ApItem.FunctionEnabled)this.comboEnable.SelectedValue) == ApItem.FunctionEnabled.enable;
                this.textSSID.Enabled = enabled;
                this.comboInterface.Enabled = enabled;
                this.textVLANID.Enabled = enabled;
                this.comboBroadcastSSID.Enabled = enabled;
                // These fields are enabled only when MLO is on and every device supports them.
                this.comboSeparator.Enabled = (enabled && this.IsSeparatorEditSupport);
                this.textLoadBalancing.Enabled = (enabled && this.IsSSIDLoadBalancingSupport);
                this.comboAuthType.Enabled = enabled;
                this.comboEncryption.Enabled = enabled;
                this.textKeyInterval.Enabled = (enabled && this.IsWPAKeyRenewIntervalSupport);
                this.textPresharedKey.Enabled = enabled;
                this.comboAddtionalAuth.Enabled = enabled;
                this.comboMacFilter.Enabled = enabled;
                this.comboMacRadiusType.Enabled = enabled;
                this.textMacRadiusPassword.Enabled = enabled;
                // The PSK type combo is switched on here for any auth type. When MLO is on,
                // selectedAuth runs next and turns it off again for auth types that use no PSK.
                this.comboBoxPSKType.Enabled = enabled;

                // Order matters: the interface rebuilds the auth list, auth rebuilds the
                // additional-auth list, and that in turn decides the filter and RADIUS fields.
                if (enabled == true)
                {
                    this.selectedInterface();
                    this.selectedAuth();
                    this.selectedAddtionalAuth();
                }
            }
        }

        /// <summary>
        /// Rebuilds the lists that depend on the auth type whenever the user or a rebinding changes
        /// it.
        /// </summary>
        private void comboAuthType_SelectedValueChanged(object sender, EventArgs e)
        {
            this.selectedAuth();
        }

        /// <summary>
        /// Re-evaluates which MAC filter and RADIUS fields apply.
        /// </summary>
        private void comboAddtionalAuth_SelectedValueChanged(object sender, EventArgs e)
        {
            this.selectedAddtionalAuth();
        }

        /// <summary>
        /// Re-evaluates whether the RADIUS password box applies.
        /// </summary>
        private void comboMacRadiusType_SelectedValueChanged(object sender, EventArgs e)
        {
            this.selectedMacRadiusType();
        }

        /// <summary>
        /// This combo reports through SelectedIndexChanged rather than SelectedValueChanged. Either
        /// way the auth list is rebuilt from the new interface.
        /// </summary>
        private void comboInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.selectedInterface();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Binds each option combo to a DataTable with an id column holding the value and a text
        /// column holding the display string. The order matters: the interface combo is bound
        /// before selectedInterface builds the auth list, and the additional-auth table is bound
        /// only after that.
        /// </summary>
        private void initParam()
        {
            #region 機能有効/無効
            DataTable tableEnable = new DataTable();
            // Because the id column is typed Enum, each cell holds the boxed enum value.
            // SelectedValue therefore comes back as the concrete enum type that the handlers'
            // GetType checks and the casts in checkParam expect.
            tableEnable.Columns.Add("id", typeof(Enum));
            tableEnable.Columns.Add("text", typeof(string));
            foreach (ApItem.FunctionEnabledItem item in ApItem.FunctionEnabledItemTable)
            {
                DataRow newRow = tableEnable.NewRow();
                newRow["id"] = item.enabled;
                newRow["text"] = item.text;
                tableEnable.Rows.Add(newRow);
            }
            tableEnable.AcceptChanges();
            this.comboEnable.DataSource = tableEnable;
            this.comboEnable.DisplayMember = "text";
            this.comboEnable.ValueMember = "id";
            #endregion

            #region ブロードキャストSSID
            DataTable tableBroadcastSSID = new DataTable();
            tableBroadcastSSID.Columns.Add("id", typeof(Enum));
            tableBroadcastSSID.Columns.Add("text", typeof(string));
            // Broadcast SSID uses the same FunctionEnabledItemTable as MLO on/off, so checkParam
            // casts its value to ApItem.FunctionEnabled as well.
            foreach (ApItem.FunctionEnabledItem item in ApItem.FunctionEnabledItemTable)
            {
                DataRow newRow = tableBroadcastSSID.NewRow();
                newRow["id"] = item.enabled;
                newRow["text"] = item.text;
                tableBroadcastSSID.Rows.Add(newRow);
            }
            tableBroadcastSSID.AcceptChanges();
            this.comboBroadcastSSID.DataSource = tableBroadcastSSID;
            this.comboBroadcastSSID.DisplayMember = "text";
            this.comboBroadcastSSID.ValueMember = "id";
            #endregion

            #region インターフェース
            DataTable tableInterface = new DataTable();
            tableInterface.Columns.Add("id", typeof(Enum));
            tableInterface.Columns.Add("text", typeof(string));
            foreach (MLOParameter.MLOInterface value in MLOParameter.InterfaceList)
            {
                DataRow newRow = tableInterface.NewRow();
                newRow["id"] = value;
                // The display text comes from MLOParameter.ToString for the value, not from the
                // enum member name.
                newRow["text"] = MLOParameter.ToString(value);
                tableInterface.Rows.Add(newRow);
            }
            tableInterface.AcceptChanges();
            this.comboInterface.DataSource = tableInterface;
            this.comboInterface.DisplayMember = "text";
            this.comboInterface.ValueMember = "id";
            #endregion

            #region セパレーター
            DataTable tableSeparator = new DataTable();
            tableSeparator.Columns.Add("id", typeof(Enum));
            tableSeparator.Columns.Add("text", typeof(string));
            foreach (SsidItem.SeparetorItem item in SsidItem.SeparetorItemTable)
            {
                // sta_ssid_separator is offered only when every device supports it. Other
                // separators are always listed.
                if (item.separetor != SsidItem.Separetor.sta_ssid_separator || this.IsStaAndSsidSeparatorSupport)
                {
                    DataRow newRow = tableSeparator.NewRow();
                    newRow["id"] = item.separetor;
                    newRow["text"] = item.text;
                    tableSeparator.Rows.Add(newRow);
                }
            }
            tableSeparator.AcceptChanges();
            this.comboSeparator.DataSource = tableSeparator;
            this.comboSeparator.DisplayMember = "text";
            this.comboSeparator.ValueMember = "id";
            #endregion

            #region 認証方式コンボボックス
            // comboInterface is bound above with ValueMember set, so its first row drives the
            // initial auth list.
            this.selectedInterface();
            #endregion

            #region 暗号化
            DataTable tableEncryption = new DataTable();
            tableEncryption.Columns.Add("id", typeof(Enum));
            tableEncryption.Columns.Add("text", typeof(string));
            // This is the full list at start. setEncryptionComboBox later replaces the table
            // whenever the auth type changes.
            foreach (MLOParameter.MLOEncryption value in MLOParameter.EncryptionList)
            {
                DataRow newRow = tableEncryption.NewRow();
                newRow["id"] = value;
                newRow["text"] = MLOParameter.ToString(value);
                tableEncryption.Rows.Add(newRow);
            }
            tableEncryption.AcceptChanges();
            this.comboEncryption.DataSource = tableEncryption;
            this.comboEncryption.DisplayMember = "text";
            this.comboEncryption.ValueMember = "id";
            #endregion
            #region 追加認証
            DataTable tableAdditional = new DataTable();
            tableAdditional.Columns.Add("id", typeof(Enum));
            tableAdditional.Columns.Add("text", typeof(string));
            // This starts with the full array. selectedAuth later narrows it through
            // setAdditionalAuth or setAdditionalAuthEap, which refill this same table.
            foreach (SsidItem.AdditionalAuthItem item in SsidItem.additional_auth_array_allow_deny_mode)
            {
                DataRow newRow = tableAdditional.NewRow();
                newRow["id"] = item.auth;
                newRow["text"] = item.text;
                tableAdditional.Rows.Add(newRow);
            }
            tableAdditional.AcceptChanges();
            this.comboAddtionalAuth.DataSource = tableAdditional;
            this.comboAddtionalAuth.DisplayMember = "text";
            this.comboAddtionalAuth.ValueMember = "id";
            #endregion
            #region MACアドレスフィルター
            DataTable tableMacFilter = new DataTable();
            // The id column is int, unlike the enum columns, so checkParam can unbox SelectedValue
            // straight to int.
            tableMacFilter.Columns.Add("id", typeof(int));
            tableMacFilter.Columns.Add("text", typeof(string));
            // This is a placeholder list of 48 filters formatted as Filter01 to Filter48.
            // listViewAP_ItemChecked replaces it with one sized to the checked APs.
            for (int i = 1; i <= 48; i++)
            {
                DataRow newRow = tableMacFilter.NewRow();
                newRow["id"] = i;
                // The {0:00} format pads to two digits, so i = 7 gives Filter07 and i = 48 gives
                // Filter48.
                newRow["text"] = @"Filter" + string.Format("{0:00}", i);
                tableMacFilter.Rows.Add(newRow);
            }
            tableMacFilter.AcceptChanges();
            this.comboMacFilter.DataSource = tableMacFilter;
            this.comboMacFilter.DisplayMember = "text";
            this.comboMacFilter.ValueMember = "id";
            #endregion
            #region MACアドレスradius
            DataTable tableMacRadiusType = new DataTable();
            tableMacRadiusType.Columns.Add("id", typeof(Enum));
            tableMacRadiusType.Columns.Add("text", typeof(string));
            foreach (SsidItem.MacRadiusTypeItem item in SsidItem.MacRadiusTypeItemTable)
            {
                // disable is left out here. Whether MAC RADIUS is used is decided by the
                // additional-auth choice instead.
                if (item.macRadiusType != SsidItem.MacRadiusType.disable)
                {
                    DataRow newRow = tableMacRadiusType.NewRow();
                    newRow["id"] = item.macRadiusType;
                    newRow["text"] = item.text;
                    tableMacRadiusType.Rows.Add(newRow);
                }
            }
            tableMacRadiusType.AcceptChanges();
            this.comboMacRadiusType.DataSource = tableMacRadiusType;
            this.comboMacRadiusType.DisplayMember = "text";
            this.comboMacRadiusType.ValueMember = "id";
            #endregion
            #region Pre-shared キータイプ
            DataTable tableBoxPSKType = new DataTable();
            tableBoxPSKType.Columns.Add("id", typeof(Enum));
            tableBoxPSKType.Columns.Add("text", typeof(string));
            // This is the full key-type list at start. setPSKTypeComboBox rebuilds it per auth
            // type, possibly without type_hex.
            foreach (MLOParameter.PresharedKeyType value in MLOParameter.PresharedKeyTypeList)
            {
                DataRow newRow = tableBoxPSKType.NewRow();
                newRow["id"] = value;
                newRow["text"] = MLOParameter.ToString(value);
                tableBoxPSKType.Rows.Add(newRow);
            }
            tableBoxPSKType.AcceptChanges();
            this.comboBoxPSKType.DataSource = tableBoxPSKType;
            this.comboBoxPSKType.DisplayMember = "text";
            this.comboBoxPSKType.ValueMember = "id";
            #endregion
        }

        /// <summary>
        /// The ref-based Utility call runs on a local copy of the reference, so param.MACAddress
        /// itself is not reassigned.
        /// </summary>
        private static string convertMacAddress(string mac)
        {
            string edit = mac;
            Utility.convertMacAddress(ref edit);
            return edit;
        }

        /// <summary>
        /// Assigning SelectedValue fires each combo's change handler, so the order matters. Enabled
        /// comes first because it rebuilds the dependent lists. Interface is set before Auth
        /// because an interface change rebuilds the auth list. Auth is set before Encryption and
        /// AdditionalAuth because selectedAuth replaces both of those lists.
        /// </summary>
        private void viewParam(MLOParameter param)
        {
            this.comboEnable.SelectedValue = param.Enabled;
            this.textSSID.Text = param.SSID;
            // The MAC address is shown converted by Utility.convertMacAddress and is never read
            // back into the settings.
            this.textMACAddress.Text = FormMLO.convertMacAddress(param.MACAddress);
            this.comboInterface.SelectedValue = param.Interface;
            // Numeric fields are shown with ToString, so a stored -1, which checkParam writes when
            // a feature is unsupported, appears as -1 in the box.
            this.textVLANID.Text = param.VLAN.ToString();
            this.comboBroadcastSSID.SelectedValue = param.BroadcastSSID;
            this.comboSeparator.SelectedValue = param.Separator;
            this.textLoadBalancing.Text = param.LoadBalancing.ToString();
            this.comboAuthType.SelectedValue = param.Auth;
            this.comboEncryption.SelectedValue = param.Enc;
            this.textKeyInterval.Text = param.KeyInterval.ToString();
            this.textPresharedKey.Text = param.PresharedKey;
            // By this point the auth assignment above has narrowed the additional-auth list. A
            // stored AdditionalAuth that the new list does not offer has no row to select.
            this.comboAddtionalAuth.SelectedValue = param.AdditionalAuth;
            this.comboMacFilter.SelectedValue = param.MacAddressFilter;
            // The radius type combo has no disable row, so a stored disable is shown as device.
            this.comboMacRadiusType.SelectedValue = param.MacRadiusType == SsidItem.MacRadiusType.disable ? SsidItem.MacRadiusType.device : param.MacRadiusType;
            this.textMacRadiusPassword.Text = param.MacRadiusPassword;
        }

        /// <summary>
        /// Validates fields from top to bottom, writing each accepted value into param, and stops
        /// at the first failure with notice holding the message. For most fields, focus is moved to
        /// the offending control. apList holds only the checked devices, while the support
        /// properties look at the full device list.
        /// </summary>
        private bool checkParam(List<ApDevice> apList, ref MLOParameter param, ref string notice)
        {
            // notice starts as the field's label, so every message reads label plus reason. The
            // Utility checks receive it by ref with that prefix.
            notice = this.labelEnable.Text;
            if (this.comboEnable.SelectedValue == null)
            {
                notice += "を選択してください。";
                this.comboEnable.Focus();
                return false;
            }
            // The enum cast works because the id column stores boxed enum values.
            param.Enabled = (ApItem.FunctionEnabled)this.comboEnable.SelectedValue;

            // When MLO is disabled only Enabled is written, and every other field is skipped.
            if (param.Enabled == ApItem.FunctionEnabled.enable)
            {
                #region SSID
                notice = this.labelSSID.Text;
                if (Utility.checkSSID(ref notice, this.textSSID.Text) == false)
                {
                    this.textSSID.Focus();
                    return false;
                }
                // The SSID is stored exactly as typed once checkSSID accepts it.
                param.SSID = this.textSSID.Text;
                #endregion

                #region インターフェース
                notice = this.labelInterface.Text;
                if (this.comboInterface.SelectedValue == null)
                {
                    notice += "を選択してください。";
                    this.comboInterface.Focus();
                    return false;
                }
                param.Interface = (MLOParameter.MLOInterface)this.comboInterface.SelectedValue;

                // Any interface other than wifi2_4_5 is treated as including 6GHz, so every
                // checked AP must support 6GHz. No control is focused on this error.
                if (param.Interface != MLOParameter.MLOInterface.wifi2_4_5)
                {
                    // Example: with three checked APs, one of which reports IsWireless6GHzSupport
                    // false, Find returns that AP and validation stops with the 6GHz message.
                    if (apList.Find(x => x.IsWireless6GHzSupport == false) != null)
                    {
                        notice += "で6GHzを選択されていますが、対応していないAPが含まれています。";
                        return false;
                    }
                }
                #endregion

                #region VLANID
                notice = this.labelVLANID.Text;
                if (Utility.checkVlanId(ref notice, this.textVLANID.Text) == false)
                {
                    this.textVLANID.Focus();
                    return false;
                }
                // int.Parse relies on checkVlanId having accepted the text. The same holds for the
                // other Parse calls after a Utility check.
                param.VLAN = int.Parse(this.textVLANID.Text);
                #endregion

                #region ブロードキャストSSID
                notice = this.labelBroadcastSSID.Text;
                if (this.comboBroadcastSSID.SelectedValue == null)
                {
                    notice += "を選択してください。";
                    this.comboBroadcastSSID.Focus();
                    return false;
                }
                param.BroadcastSSID = (ApItem.FunctionEnabled)this.comboBroadcastSSID.SelectedValue;
                #endregion

                #region セパレーター
                if (this.IsSeparatorEditSupport)
                {
                    notice = this.labelSeparator.Text;
                    if (this.comboSeparator.SelectedValue == null)
                    {
                        notice += "を選択してください。";
                        this.comboSeparator.Focus();
                        return false;
                    }
                    // The separator is read from the combo only when every device in the full list
                    // supports editing it.
                    param.Separator = (SsidItem.Separetor)this.comboSeparator.SelectedValue;
                }
                else
                {
                    // If any device cannot edit the separator, disable is stored regardless of the
                    // combo.
                    param.Separator = SsidItem.Separetor.disable;
                }
                #endregion

                #region 接続制限台数
                if (this.IsSSIDLoadBalancingSupport)
                {
                    notice = this.labelLoadBalancing.Text;
                    // The client limit must fit the weakest checked AP. For maxima of 32 and 64
                    // the bound is 32. apList is never empty here because buttonOK_Click rejects
                    // zero checked items.
                    int max = apList.Min(x => x.MaxSSIDLoadBalancing);
                    if (Utility.checkLoadBalancing(ref notice, this.textLoadBalancing.Text, max) == false)
                    {
                        this.textLoadBalancing.Focus();
                        return false;
                    }
                    param.LoadBalancing = int.Parse(this.textLoadBalancing.Text);
                }
                else
                {
                    // -1 is stored instead of a parsed count when any device lacks load-balancing
                    // support.
                    param.LoadBalancing = -1;
                }
                #endregion

                #region 認証方式
                notice = this.labelAuthType.Text;
                if (this.comboAuthType.SelectedValue == null)
                {
                    notice += "を選択してください。";
                    this.comboAuthType.Focus();
                    return false;
                }
                param.Auth = (MLOParameter.AuthType)this.comboAuthType.SelectedValue;
                // The key type is recorded for every auth type, because the PSK check below
                // chooses hex validation from it.
                param.KeyType = (MLOParameter.PresharedKeyType)this.comboBoxPSKType.SelectedValue;
                #endregion

                #region 暗号化
                notice = this.labelEncryption.Text;
                if (this.comboEncryption.SelectedValue == null)
                {
                    notice += "を選択してください。";
                    this.comboEncryption.Focus();
                    return false;
                }
                // The encryption list was rebuilt for the current auth type, so only values
                // offered for that type can arrive here.
                param.Enc = (MLOParameter.MLOEncryption)this.comboEncryption.SelectedValue;
                #endregion

                #region キー更新間隔
                if (this.IsWPAKeyRenewIntervalSupport)
                {
                    notice = this.labelKeyInterval.Text;
                    if (Utility.checkKeyInterval(ref notice, this.textKeyInterval.Text) == false)
                    {
                        this.textKeyInterval.Focus();
                        return false;
                    }
                    // The interval is stored only after checkKeyInterval has accepted the text.
                    param.KeyInterval = int.Parse(this.textKeyInterval.Text);
                }
                else
                {
                    // -1 is stored instead of a parsed interval when any device lacks
                    // key-renew-interval support.
                    param.KeyInterval = -1;
                }
                #endregion

                #region Preshared キー
                // The key is validated and stored only for auth types that use a PSK. Hex
                // validation follows the selected key type.
                if (MLOParameter.IsUsePSK(param.Auth))
                {
                    notice = this.labelPresharedKey.Text;
                    // The third argument is true only for type_hex. For example, with type_default
                    // the key is checked as a passphrase, and with type_hex it is checked as hex.
                    if (Utility.checkPresharedKey(ref notice, this.textPresharedKey.Text, param.KeyType == MLOParameter.PresharedKeyType.type_hex) == false)
                    {
                        this.textPresharedKey.Focus();
                        return false;
                    }
                    param.PresharedKey = this.textPresharedKey.Text;
                }
                #endregion

                #region 追加認証
                notice = this.labelAddtionalAuth.Text;
                if (this.comboAddtionalAuth.SelectedValue == null)
                {
                    notice += "を選択してください。";
                    this.comboAddtionalAuth.Focus();
                    return false;
                }
                // The cast matches the enum values stored in the additional-auth table's id
                // column.
                param.AdditionalAuth = (SsidItem.AdditionalAuth)this.comboAddtionalAuth.SelectedValue;
                #endregion

                #region MACアドレスフィルター
                // A filter number is required for the three filter modes, macfilter_radius
                // included.
                if ((param.AdditionalAuth == SsidItem.AdditionalAuth.macfilter_radius) ||
                   (param.AdditionalAuth == SsidItem.AdditionalAuth.macfilter_allow) ||
                   (param.AdditionalAuth == SsidItem.AdditionalAuth.macfilter_deny))
                {
                    notice = this.labelMacFilter.Text;
                    if (this.comboMacFilter.SelectedValue == null)
                    {
                        notice += "を選択してください。";
                        this.comboMacFilter.Focus();
                        return false;
                    }
                    // The filter number comes from the list that listViewAP_ItemChecked sized to
                    // the checked APs, so it cannot exceed the smallest filter count among them.
                    param.MacAddressFilter = (int)this.comboMacFilter.SelectedValue;
                }
                #endregion

                #region MACアドレスradius
                // A RADIUS type is required for macaddress_radius and macfilter_radius. A password
                // is needed only for device_password.
                if ((param.AdditionalAuth == SsidItem.AdditionalAuth.macaddress_radius) ||
                   (param.AdditionalAuth == SsidItem.AdditionalAuth.macfilter_radius))
                {
                    notice = this.labelMacRadiusPassword.Text;
                    if (this.comboMacRadiusType.SelectedValue == null)
                    {
                        notice += "を選択してください。";
                        this.comboMacRadiusType.Focus();
                        return false;
                    }
                    // The RADIUS type list has no disable row, so this value is always one of the
                    // remaining types.
                    param.MacRadiusType = (SsidItem.MacRadiusType)this.comboMacRadiusType.SelectedValue;
                    if (param.MacRadiusType == SsidItem.MacRadiusType.device_password)
                    {
                        notice = this.labelMacRadiusPassword.Text;
                        if (Utility.checkMacRadiusPassword(ref notice, this.textMacRadiusPassword.Text) == false)
                        {
                            this.textMacRadiusPassword.Focus();
                            return false;
                        }
                        param.MacRadiusPassword = this.textMacRadiusPassword.Text;
                    }
                }
                #endregion
            }
            // Reaching here means every required field passed. With MLO disabled, only Enabled was
            // written.
            return true;
        }

        /// <summary>
        /// Refills the additional-auth list for the EAP-style auth types chosen in selectedAuth.
        /// Rows keep the order of additional_auth_array_allow_deny_mode.
        /// </summary>
        private void setAdditionalAuthEap()
        {
            // DataSource is null until initParam binds the additional-auth table, so any call that
            // arrives earlier does nothing. One example is the auth rebuild during initParam's
            // selectedInterface step.
            if (this.comboAddtionalAuth.DataSource == null)
            {
                return;
            }
            // This reuses the DataTable already bound to the combo. Clearing and refilling its
            // rows updates the list without rebinding, and ValueMember stays set.
            DataTable table = (DataTable)this.comboAddtionalAuth.DataSource;
            table.Rows.Clear();
            foreach (var item in SsidItem.additional_auth_array_allow_deny_mode)
            {
                // For the EAP-style auth types only radius, macfilter_allow and macfilter_deny are
                // offered.
                if(item.auth == SsidItem.AdditionalAuth.radius ||
                   item.auth == SsidItem.AdditionalAuth.macfilter_allow ||
                   item.auth == SsidItem.AdditionalAuth.macfilter_deny)
                {
                    DataRow newRow = table.NewRow();
                    newRow["id"] = item.auth;
                    newRow["text"] = item.text;
                    table.Rows.Add(newRow);
                }
            }
        }
        /// <summary>
        /// sso, radius and macfilter_allow are always offered. The MAC RADIUS and deny modes depend
        /// on device support.
        /// </summary>
        private void setAdditionalAuth()
        {
            if (this.comboAddtionalAuth.DataSource == null)
            {
                return;
            }
            // Rows come out in the order of additional_auth_array_allow_deny_mode, with gated
            // entries skipped. Example: if any device lacks IsMacRadiusSupport, the three MAC
            // RADIUS entries are left out, while macfilter_deny still appears when every device
            // supports deny mode. Entries not named in the switch are never added.
            DataTable table = (DataTable)this.comboAddtionalAuth.DataSource;
            table.Rows.Clear();
            foreach (var item in SsidItem.additional_auth_array_allow_deny_mode)
            {
                switch(item.auth)
                {
                    case SsidItem.AdditionalAuth.sso:
                    case SsidItem.AdditionalAuth.radius:
                    case SsidItem.AdditionalAuth.macfilter_allow:
                        {
                            DataRow newRow = table.NewRow();
                            newRow["id"] = item.auth;
                            newRow["text"] = item.text;
                            table.Rows.Add(newRow);
                        }
                        break;

                    case SsidItem.AdditionalAuth.macaddress_radius:
                    case SsidItem.AdditionalAuth.macfilter_radius:
                    case SsidItem.AdditionalAuth.macfilter_radius_guest:

                        // MAC RADIUS choices appear only when every device in the full list
                        // supports them, not just the checked ones.
                        if(this.apDeviceList.ToList().Find(x => x.IsMacRadiusSupport == false) == null)
                        {
                            DataRow newRow = table.NewRow();
                            newRow["id"] = item.auth;
                            newRow["text"] = item.text;
                            table.Rows.Add(newRow);
                        }
                        break;

                    case SsidItem.AdditionalAuth.macfilter_deny:
                    case SsidItem.AdditionalAuth.macfilter_deny_guest:

                        // Deny-mode filters likewise require support on every device in the full
                        // list.
                        if (this.apDeviceList.ToList().Find(x => x.IsMacFiliterDenySupport == false) == null)
                        {
                            DataRow newRow = table.NewRow();
                            newRow["id"] = item.auth;
                            newRow["text"] = item.text;
                            table.Rows.Add(newRow);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a fresh table and rebinds it instead of refilling the old one, so the previous
        /// encryption selection is not carried over.
        /// </summary>
        private void setEncryptionComboBox(MLOParameter.AuthType auth)
        {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(Enum));
            table.Columns.Add("text", typeof(string));
            foreach (MLOParameter.MLOEncryption value in MLOParameter.EncryptionList)
            {
                // Example: for wpa2, every value in EncryptionList is listed. For wpa2_personal,
                // the same list is built without aes.
                switch (auth)
                {
                    case MLOParameter.AuthType.wpa2:
                    case MLOParameter.AuthType.wpa3:
                        break;

                    default:
                        // aes is offered only for wpa2 and wpa3. Every other auth type drops it.
                        if(value == MLOParameter.MLOEncryption.aes)
                        {
                            continue;
                        }
                        break;
                }
                DataRow newRow = table.NewRow();
                newRow["id"] = value;
                newRow["text"] = MLOParameter.ToString(value);
                table.Rows.Add(newRow);
            }
            table.AcceptChanges();
            this.comboEncryption.DataSource = table;
            this.comboEncryption.DisplayMember = "text";
            this.comboEncryption.ValueMember = "id";
        }

        /// <summary>
        /// Rebuilds the key-type list for the given auth type, picks a key type, and sets the key
        /// box's maximum length to match.
        /// </summary>
        private void setPSKTypeComboBox(MLOParameter.AuthType auth)
        {
            // True when any device in the full list has hex keys disabled.
            bool needHexDisable = this.apDeviceList.ToList().Find(x => x.IsWPA2WPA3PersonalHexCodeDisable == true) != null;
            bool needCheckAscii = false;
            DataTable table;

            // Clearing DataSource raises SelectedValueChanged with a null value.
            // comboBoxPSKType_SelectedValueChanged returns early on null, so no limit is applied
            // mid-rebuild.
            this.comboBoxPSKType.DataSource = null;
            {
                table = new DataTable();
                table.Columns.Add("id", typeof(Enum));
                table.Columns.Add("text", typeof(string));
                foreach (MLOParameter.PresharedKeyType value in MLOParameter.PresharedKeyTypeList)
                {
                    //認証方式wpa2-personalのときのHEXコード無効は（ASCIIコードの自動判定を行う）→（ASCIIコードに変更する）に置き換える
                    //認証方式wpa3-personalのときのHEXコードは非対応
                    if ((needHexDisable == true) && (value == MLOParameter.PresharedKeyType.type_hex) && (auth == MLOParameter.AuthType.wpa2_personal))
                    {
                        // The hex row is dropped here. needCheckAscii makes the switch below
                        // select type_default instead of the stored key type.
                        needCheckAscii = true;
                    }
                    else
                    {
                        if ((value == MLOParameter.PresharedKeyType.type_hex) && (auth == MLOParameter.AuthType.wpa3_personal))
                        {
                            // wpa3_personal never offers the hex key type, whatever the devices
                            // support.
                            continue;
                        }
                        DataRow newRow = table.NewRow();
                        newRow["id"] = value;
                        newRow["text"] = MLOParameter.ToString(value);
                        table.Rows.Add(newRow);
                    }

                }

                table.AcceptChanges();
                // Rebinding raises SelectedValueChanged, whose handler may already set MaxLength.
                // The switch and the try block below then set the selection and MaxLength
                // explicitly.
                this.comboBoxPSKType.DataSource = table;
                this.comboBoxPSKType.DisplayMember = "text";
                this.comboBoxPSKType.ValueMember = "id";
                // Example: wpa2_personal with one hex-disabled device selects type_default and a
                // limit of 63. The same auth type with no hex-disabled device restores the
                // selected AP's stored KeyType.
                switch (auth)
                {
                    case MLOParameter.AuthType.wpa2wpa3mix:
                    case MLOParameter.AuthType.wpa3:
                    case MLOParameter.AuthType.wpa2_personal:
                        if (needCheckAscii == true)
                        {
                            this.comboBoxPSKType.SelectedValue = MLOParameter.PresharedKeyType.type_default;
                        }
                        else
                        {
                            // This restores the key type of the AP last selected in the list. If
                            // that value has no row in the rebuilt table, nothing ends up
                            // selected.
                            this.comboBoxPSKType.SelectedValue = this.targetMLO.KeyType;
                        }
                        break;

                    // Every other auth type starts at type_default, regardless of the AP's stored
                    // key type.
                    default:
                        this.comboBoxPSKType.SelectedValue = MLOParameter.PresharedKeyType.type_default;
                        break;
                }

                try
                {
                    // Unboxing a null SelectedValue throws NullReferenceException. That happens
                    // when the restored key type has no row, for example hex after it was dropped.
                    // The catch then falls back to the 63-character limit.
                    if ((MLOParameter.PresharedKeyType)this.comboBoxPSKType.SelectedValue == MLOParameter.PresharedKeyType.type_default)
                    {
                        // WPA passphrases are 8 to 63 ASCII characters, and a raw key is 64 hex
                        // digits, hence 63 versus 64.
                        this.textPresharedKey.MaxLength = 63;
                    }
                    else if ((MLOParameter.PresharedKeyType)this.comboBoxPSKType.SelectedValue == MLOParameter.PresharedKeyType.type_hex)
                    {
                        this.textPresharedKey.MaxLength = 64;
                    }
                }
                catch (System.NullReferenceException)
                {
                    this.textPresharedKey.MaxLength = 63;
                }
            }
        }

        /// <summary>
        /// Turns the key box and PSK type combo on or off for the chosen auth type, refills the
        /// additional-auth list and, for non-EAP types, the PSK type list, and then rebuilds the
        /// encryption list.
        /// </summary>
        private void selectedAuth()
        {
            // When the auth combo is off, the key box is turned off too and the lists are not
            // rebuilt.
            if (this.comboAuthType.Enabled == false)
            {
                this.textPresharedKey.Enabled = false;
                return;
            }
            // As with comboEnable, the type check skips the transient notifications raised while
            // the auth table is being bound.
            if ((this.comboAuthType.SelectedValue != null) && (this.comboAuthType.SelectedValue.GetType() == typeof(MLOParameter.AuthType)))
            {
                MLOParameter.AuthType authType = (MLOParameter.AuthType)this.comboAuthType.SelectedValue;
                bool isPresharedKey = MLOParameter.IsUsePSK(authType);
                if (isPresharedKey == true)
                {
                    this.textPresharedKey.Enabled = true;
                    this.comboBoxPSKType.Enabled = true;
                }
                else
                {
                    this.textPresharedKey.Enabled = false;
                    this.comboBoxPSKType.Enabled = false;
                }

                // The EAP-style types get the reduced additional-auth list and leave the PSK type
                // list untouched. All others rebuild both.
                switch (authType)
                {
                    case MLOParameter.AuthType.wpa2:
                    case MLOParameter.AuthType.shared:
                    case MLOParameter.AuthType.wpa:
                    case MLOParameter.AuthType.wpa2mixed:
                    case MLOParameter.AuthType.radius_wep:
                        this.setAdditionalAuthEap();
                        break;

                    default:
                        this.setAdditionalAuth();
                        //PSKタイプ
                        this.setPSKTypeComboBox(authType);
                        break;

                }
                //暗号化の表記を変更
                this.setEncryptionComboBox(authType);
            }
        }

        /// <summary>
        /// Maps the additional-auth choice to the MAC filter and RADIUS fields. Example:
        /// macfilter_radius enables both the filter and the RADIUS type, macfilter_allow enables
        /// only the filter, macaddress_radius enables only the RADIUS type, and sso or the guest
        /// variants enable neither.
        /// </summary>
        private void selectedAddtionalAuth()
        {
            // comboAddtionalAuth is disabled here only by comboEnable_SelectedValueChanged while
            // MLO is off. In that case all three dependent fields are switched off.
            if (this.comboAddtionalAuth.Enabled == false)
            {
                this.comboMacFilter.Enabled = false;
                this.comboMacRadiusType.Enabled = false;
                this.textMacRadiusPassword.Enabled = false;
                return;
            }
            if ((this.comboAddtionalAuth.SelectedValue != null) && (this.comboAddtionalAuth.SelectedValue.GetType() == typeof(SsidItem.AdditionalAuth)))
            {
                SsidItem.AdditionalAuth auth = (SsidItem.AdditionalAuth)this.comboAddtionalAuth.SelectedValue;
                if ((auth == SsidItem.AdditionalAuth.macfilter_radius) ||
                   (auth == SsidItem.AdditionalAuth.macfilter_allow) ||
                   (auth == SsidItem.AdditionalAuth.macfilter_deny))
                {
                    this.comboMacFilter.Enabled = true;
                }
                else
                {
                    this.comboMacFilter.Enabled = false;
                }

                if ((auth == SsidItem.AdditionalAuth.macaddress_radius) ||
                   (auth == SsidItem.AdditionalAuth.macfilter_radius))
                {
                    this.comboMacRadiusType.Enabled = true;
                }
                else
                {
                    this.comboMacRadiusType.Enabled = false;
                }

                // Called after the radius combo's state is set so the password box follows it.
                this.selectedMacRadiusType();
            }
        }

        /// <summary>
        /// Enables the RADIUS password box only for device_password and only while the RADIUS type
        /// combo itself is enabled.
        /// </summary>
        private void selectedMacRadiusType()
        {
            // A disabled radius type combo always disables the password box.
            if (this.comboMacRadiusType.Enabled == false)
            {
                this.textMacRadiusPassword.Enabled = false;
                return;
            }
            // The type check skips the transient values seen while the table is being bound.
            if ((this.comboMacRadiusType.SelectedValue != null) && (this.comboMacRadiusType.SelectedValue.GetType() == typeof(SsidItem.MacRadiusType)))
            {
                if ((SsidItem.MacRadiusType)this.comboMacRadiusType.SelectedValue == SsidItem.MacRadiusType.device_password)
                {
                    this.textMacRadiusPassword.Enabled = true;
                }
                else
                {
                    this.textMacRadiusPassword.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Rebuilds the auth list for the chosen interface. The list falls back to wifi2_4_5 when
        /// the selection cannot be read as an interface value.
        /// </summary>
        private void selectedInterface()
        {
            MLOParameter.MLOInterface selectedInterfaceType;
            try
            {
                // Unboxing a null SelectedValue throws NullReferenceException, and a DataRowView
                // seen during binding throws InvalidCastException. Each caught exception falls
                // back to wifi2_4_5.
                selectedInterfaceType = (MLOParameter.MLOInterface)this.comboInterface.SelectedValue;
            }
            catch (InvalidOperationException)
            {
                selectedInterfaceType = MLOParameter.MLOInterface.wifi2_4_5;
            }
            catch (InvalidCastException)
            {
                selectedInterfaceType = MLOParameter.MLOInterface.wifi2_4_5;
            }
            catch (NullReferenceException)
            {
                selectedInterfaceType = MLOParameter.MLOInterface.wifi2_4_5;
            }
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(Enum));
            table.Columns.Add("text", typeof(string));
            // MLOParameter.GetAuthTypeList decides which auth types the interface offers. The rows
            // keep its order.
            foreach (MLOParameter.AuthType value in MLOParameter.GetAuthTypeList(selectedInterfaceType))
            {
                DataRow newRow = table.NewRow();
                newRow["id"] = value;
                newRow["text"] = MLOParameter.ToString(value);
                table.Rows.Add(newRow);
            }
            table.AcceptChanges();
            // Rebinding raises comboAuthType's SelectedValueChanged, which runs selectedAuth, so
            // the additional-auth, PSK type and encryption lists follow the new interface.
            this.comboAuthType.DataSource = table;
            this.comboAuthType.DisplayMember = "text";
            this.comboAuthType.ValueMember = "id";
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// Rebuilds the MAC filter list from the current check state each time a row is checked or
        /// unchecked.
        /// </summary>
        private void listViewAP_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // With nothing checked, Min would throw on an empty sequence, so the previous filter
            // list is left as it is.
            if(this.listViewAP.CheckedItems.Count > 0)
            {
                ApDevice[] apList = new ApDevice[this.listViewAP.CheckedItems.Count];
                for (int i = 0; i < this.listViewAP.CheckedItems.Count; i++)
                {
                    // This uses the same row-to-array index mapping as buttonOK_Click.
                    apList[i] = this.apDeviceList[this.listViewAP.CheckedItems[i].Index];
                }
                // The filter list is capped by the checked AP with the fewest filters. For
                // example, checking APs with 16 and 48 filters gives Filter01 to Filter16.
                // Rebinding drops the previous selection.
                int min = new List<ApDevice>(apList).Min(x => x.MacFilterMaxNumber);
                DataTable table = new DataTable();
                table.Columns.Add("id", typeof(int));
                table.Columns.Add("text", typeof(string));
                for (int i = 1; i <= min; i++)
                {
                    DataRow newRow = table.NewRow();
                    newRow["id"] = i;
                    newRow["text"] = @"Filter" + string.Format("{0:00}", i);
                    table.Rows.Add(newRow);
                }
                table.AcceptChanges();
                this.comboMacFilter.DataSource = table;
                this.comboMacFilter.DisplayMember = "text";
                this.comboMacFilter.ValueMember = "id";
            }
        }

        private void FormMLO_Load(object sender, EventArgs e)
        {
            // Caps the window height at 676. The panel auto-scrolls for the rest.
            FormSizeHelper.LimitMaxHeight(this, 676);
        }

        /// <summary>
        /// Keeps the key box's maximum length in step with the key type the user picks.
        /// </summary>
        private void comboBoxPSKType_SelectedValueChanged(object sender, EventArgs e)
        {
            if(this.comboBoxPSKType.SelectedValue == null)
            {
                return;
            }
            // The type check skips a DataRowView seen while the PSK table is being bound.
            if (this.comboBoxPSKType.SelectedValue.GetType() == typeof(MLOParameter.PresharedKeyType))
            {
                switch ((MLOParameter.PresharedKeyType)this.comboBoxPSKType.SelectedValue)
                {
                    case MLOParameter.PresharedKeyType.type_default:
                        this.textPresharedKey.MaxLength = 63;
                        break;
                    case MLOParameter.PresharedKeyType.type_hex:
                        this.textPresharedKey.MaxLength = 64;
                        break;
                    // Key types other than type_default get the hex-length limit.
                    default:
                        this.textPresharedKey.MaxLength = 64;
                        break;
                }
            }
        }
        #endregion

        #region デザイナー
        /// <summary>
        /// This field is never assigned in the constructor or InitializeComponent and stays null,
        /// so Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private Panel panel;
        private Label labelMacFilter;
        private ComboBox comboMacFilter;
        private Label labelMacRadiusPassword;
        private TextBox textMacRadiusPassword;
        private ComboBox comboMacRadiusType;
        private Label labelAddtionalAuth;
        private ComboBox comboAddtionalAuth;
        private Label labelSeparator;
        private ComboBox comboSeparator;
        private TextBox textLoadBalancing;
        private Label labelLoadBalancing;
        private Label labelBroadcastSSID;
        private ComboBox comboBroadcastSSID;
        private Label labelPresharedKey;
        private TextBox textKeyInterval;
        private Label labelKeyInterval;
        private ComboBox comboEncryption;
        private Label labelEncryption;
        private ComboBox comboAuthType;
        private Label labelAuthType;
        private TextBox textVLANID;
        private Label labelVLANID;
        private TextBox textMACAddress;
        private Label labelMACAddress;
        private TextBox textPresharedKey;
        private Label labelAPList;
        /// <summary>
        /// The check boxes choose the target APs, while the single selected row chooses which AP's
        /// settings are shown.
        /// </summary>
        private ListView listViewAP;
        private ColumnHeader columnHeaderAP;
        private ColumnHeader columnHeaderIP;
        private ComboBox comboEnable;
        private ComboBox comboInterface;
        private Label labelInterface;
        private Label labelEnable;
        private Button buttonCancel;
        private TextBox textSSID;
        private Label labelSSID;
        private Button buttonOK;
        private Panel dummyPanel;
        private Label labelPSKType;
        private ComboBox comboBoxPSKType;

        /// <summary>
        /// Releases the components container when it is set and then lets the base class dispose
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control inside the auto-scrolling panel and wires the handlers.
        /// comboInterface reports through SelectedIndexChanged, the other dependent combos through
        /// SelectedValueChanged, and comboSeparator, comboEncryption, comboMacFilter and
        /// comboBroadcastSSID have no handler and are read only by checkParam.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMLO));
            this.panel = new Panel();
            this.labelPSKType = new Label();
            this.comboBoxPSKType = new ComboBox();
            this.dummyPanel = new Panel();
            this.labelMacFilter = new Label();
            this.comboMacFilter = new ComboBox();
            this.labelMacRadiusPassword = new Label();
            this.textMacRadiusPassword = new TextBox();
            this.comboMacRadiusType = new ComboBox();
            this.labelAddtionalAuth = new Label();
            this.comboAddtionalAuth = new ComboBox();
            this.labelSeparator = new Label();
            this.comboSeparator = new ComboBox();
            this.textLoadBalancing = new TextBox();
            this.labelLoadBalancing = new Label();
            this.labelBroadcastSSID = new Label();
            this.comboBroadcastSSID = new ComboBox();
            this.labelPresharedKey = new Label();
            this.textKeyInterval = new TextBox();
            this.labelKeyInterval = new Label();
            this.comboEncryption = new ComboBox();
            this.labelEncryption = new Label();
            this.comboAuthType = new ComboBox();
            this.labelAuthType = new Label();
            this.textVLANID = new TextBox();
            this.labelVLANID = new Label();
            this.textMACAddress = new TextBox();
            this.labelMACAddress = new Label();
            this.textPresharedKey = new TextBox();
            this.labelAPList = new Label();
            this.listViewAP = new ListView();
            this.columnHeaderAP = new ColumnHeader();
            this.columnHeaderIP = new ColumnHeader();
            this.comboEnable = new ComboBox();
            this.comboInterface = new ComboBox();
            this.labelInterface = new Label();
            this.labelEnable = new Label();
            this.buttonCancel = new Button();
            this.textSSID = new TextBox();
            this.labelSSID = new Label();
            this.buttonOK = new Button();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.labelPSKType);
            this.panel.Controls.Add(this.comboBoxPSKType);
            this.panel.Controls.Add(this.dummyPanel);
            this.panel.Controls.Add(this.labelMacFilter);
            this.panel.Controls.Add(this.comboMacFilter);
            this.panel.Controls.Add(this.labelMacRadiusPassword);
            this.panel.Controls.Add(this.textMacRadiusPassword);
            this.panel.Controls.Add(this.comboMacRadiusType);
            this.panel.Controls.Add(this.labelAddtionalAuth);
            this.panel.Controls.Add(this.comboAddtionalAuth);
            this.panel.Controls.Add(this.labelSeparator);
            this.panel.Controls.Add(this.comboSeparator);
            this.panel.Controls.Add(this.textLoadBalancing);
            this.panel.Controls.Add(this.labelLoadBalancing);
            this.panel.Controls.Add(this.labelBroadcastSSID);
            this.panel.Controls.Add(this.comboBroadcastSSID);
            this.panel.Controls.Add(this.labelPresharedKey);
            this.panel.Controls.Add(this.textKeyInterval);
            this.panel.Controls.Add(this.labelKeyInterval);
            this.panel.Controls.Add(this.comboEncryption);
            this.panel.Controls.Add(this.labelEncryption);
            this.panel.Controls.Add(this.comboAuthType);
            this.panel.Controls.Add(this.labelAuthType);
            this.panel.Controls.Add(this.textVLANID);
            this.panel.Controls.Add(this.labelVLANID);
            this.panel.Controls.Add(this.textMACAddress);
            this.panel.Controls.Add(this.labelMACAddress);
            this.panel.Controls.Add(this.textPresharedKey);
            this.panel.Controls.Add(this.labelAPList);
            this.panel.Controls.Add(this.listViewAP);
            this.panel.Controls.Add(this.comboEnable);
            this.panel.Controls.Add(this.comboInterface);
            this.panel.Controls.Add(this.labelInterface);
            this.panel.Controls.Add(this.labelEnable);
            this.panel.Controls.Add(this.buttonCancel);
            this.panel.Controls.Add(this.textSSID);
            this.panel.Controls.Add(this.labelSSID);
            this.panel.Controls.Add(this.buttonOK);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Margin = new Padding(2);
            this.panel.Name = "panel";
            this.panel.Padding = new Padding(0, 0, 0, 20);
            this.panel.Size = new Size(495, 739);
            this.panel.TabIndex = 35;
            // 
            // labelPSKType
            // 
            this.labelPSKType.AutoSize = true;
            this.labelPSKType.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelPSKType.Location = new Point(11, 516);
            this.labelPSKType.Name = "labelPSKType";
            this.labelPSKType.Size = new Size(139, 18);
            this.labelPSKType.TabIndex = 71;
            this.labelPSKType.Text = "Pre-shared キータイプ ";
            // 
            // comboBoxPSKType
            // 
            this.comboBoxPSKType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPSKType.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxPSKType.FormattingEnabled = true;
            this.comboBoxPSKType.Location = new Point(157, 513);
            this.comboBoxPSKType.Name = "comboBoxPSKType";
            this.comboBoxPSKType.Size = new Size(326, 26);
            this.comboBoxPSKType.TabIndex = 72;
            this.comboBoxPSKType.SelectedValueChanged += new EventHandler(this.comboBoxPSKType_SelectedValueChanged);
            // 
            // dummyPanel
            // 
            this.dummyPanel.Location = new Point(6, 701);
            this.dummyPanel.Margin = new Padding(2);
            this.dummyPanel.Name = "dummyPanel";
            this.dummyPanel.Size = new Size(133, 31);
            this.dummyPanel.TabIndex = 70;
            // 
            // labelMacFilter
            // 
            this.labelMacFilter.AutoSize = true;
            this.labelMacFilter.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelMacFilter.Location = new Point(11, 610);
            this.labelMacFilter.Name = "labelMacFilter";
            this.labelMacFilter.Size = new Size(142, 18);
            this.labelMacFilter.TabIndex = 63;
            this.labelMacFilter.Text = "MACアドレスフィルター";
            // 
            // comboMacFilter
            // 
            this.comboMacFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboMacFilter.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.comboMacFilter.FormattingEnabled = true;
            this.comboMacFilter.Location = new Point(157, 606);
            this.comboMacFilter.Name = "comboMacFilter";
            this.comboMacFilter.Size = new Size(326, 26);
            this.comboMacFilter.TabIndex = 64;
            // 
            // labelMacRadiusPassword
            // 
            this.labelMacRadiusPassword.AutoSize = true;
            this.labelMacRadiusPassword.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelMacRadiusPassword.Location = new Point(11, 641);
            this.labelMacRadiusPassword.Name = "labelMacRadiusPassword";
            this.labelMacRadiusPassword.Size = new Size(138, 18);
            this.labelMacRadiusPassword.TabIndex = 65;
            this.labelMacRadiusPassword.Text = "MacRADIUSパスワード";
            // 
            // textMacRadiusPassword
            // 
            this.textMacRadiusPassword.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textMacRadiusPassword.Location = new Point(157, 668);
            this.textMacRadiusPassword.Name = "textMacRadiusPassword";
            this.textMacRadiusPassword.Size = new Size(326, 25);
            this.textMacRadiusPassword.TabIndex = 67;
            // 
            // comboMacRadiusType
            // 
            this.comboMacRadiusType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboMacRadiusType.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.comboMacRadiusType.FormattingEnabled = true;
            this.comboMacRadiusType.Location = new Point(157, 637);
            this.comboMacRadiusType.Name = "comboMacRadiusType";
            this.comboMacRadiusType.Size = new Size(326, 26);
            this.comboMacRadiusType.TabIndex = 66;
            this.comboMacRadiusType.SelectedValueChanged += new EventHandler(this.comboMacRadiusType_SelectedValueChanged);
            // 
            // labelAddtionalAuth
            // 
            this.labelAddtionalAuth.AutoSize = true;
            this.labelAddtionalAuth.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelAddtionalAuth.Location = new Point(11, 580);
            this.labelAddtionalAuth.Name = "labelAddtionalAuth";
            this.labelAddtionalAuth.Size = new Size(56, 18);
            this.labelAddtionalAuth.TabIndex = 61;
            this.labelAddtionalAuth.Text = "追加認証";
            // 
            // comboAddtionalAuth
            // 
            this.comboAddtionalAuth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAddtionalAuth.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.comboAddtionalAuth.FormattingEnabled = true;
            this.comboAddtionalAuth.Location = new Point(157, 575);
            this.comboAddtionalAuth.Name = "comboAddtionalAuth";
            this.comboAddtionalAuth.Size = new Size(326, 26);
            this.comboAddtionalAuth.TabIndex = 62;
            this.comboAddtionalAuth.SelectedValueChanged += new EventHandler(this.comboAddtionalAuth_SelectedValueChanged);
            // 
            // labelSeparator
            // 
            this.labelSeparator.AutoSize = true;
            this.labelSeparator.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelSeparator.Location = new Point(11, 363);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new Size(104, 18);
            this.labelSeparator.TabIndex = 49;
            this.labelSeparator.Text = "セパレーター機能";
            // 
            // comboSeparator
            // 
            this.comboSeparator.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSeparator.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.comboSeparator.FormattingEnabled = true;
            this.comboSeparator.Location = new Point(157, 359);
            this.comboSeparator.Name = "comboSeparator";
            this.comboSeparator.Size = new Size(326, 26);
            this.comboSeparator.TabIndex = 50;
            // 
            // textLoadBalancing
            // 
            this.textLoadBalancing.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textLoadBalancing.Location = new Point(157, 390);
            this.textLoadBalancing.MaxLength = 64;
            this.textLoadBalancing.Name = "textLoadBalancing";
            this.textLoadBalancing.Size = new Size(326, 25);
            this.textLoadBalancing.TabIndex = 52;
            // 
            // labelLoadBalancing
            // 
            this.labelLoadBalancing.AutoSize = true;
            this.labelLoadBalancing.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelLoadBalancing.Location = new Point(11, 394);
            this.labelLoadBalancing.Name = "labelLoadBalancing";
            this.labelLoadBalancing.Size = new Size(80, 18);
            this.labelLoadBalancing.TabIndex = 51;
            this.labelLoadBalancing.Text = "接続制限台数";
            // 
            // labelBroadcastSSID
            // 
            this.labelBroadcastSSID.AutoSize = true;
            this.labelBroadcastSSID.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelBroadcastSSID.Location = new Point(11, 332);
            this.labelBroadcastSSID.Name = "labelBroadcastSSID";
            this.labelBroadcastSSID.Size = new Size(134, 18);
            this.labelBroadcastSSID.TabIndex = 47;
            this.labelBroadcastSSID.Text = "ブロードキャストSSID";
            // 
            // comboBroadcastSSID
            // 
            this.comboBroadcastSSID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBroadcastSSID.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.comboBroadcastSSID.FormattingEnabled = true;
            this.comboBroadcastSSID.Location = new Point(157, 328);
            this.comboBroadcastSSID.Name = "comboBroadcastSSID";
            this.comboBroadcastSSID.Size = new Size(326, 26);
            this.comboBroadcastSSID.TabIndex = 48;
            // 
            // labelPresharedKey
            // 
            this.labelPresharedKey.AutoSize = true;
            this.labelPresharedKey.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelPresharedKey.Location = new Point(11, 547);
            this.labelPresharedKey.Name = "labelPresharedKey";
            this.labelPresharedKey.Size = new Size(99, 18);
            this.labelPresharedKey.TabIndex = 59;
            this.labelPresharedKey.Text = "Pre-shared キー";
            // 
            // textKeyInterval
            // 
            this.textKeyInterval.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textKeyInterval.Location = new Point(157, 482);
            this.textKeyInterval.Name = "textKeyInterval";
            this.textKeyInterval.Size = new Size(326, 25);
            this.textKeyInterval.TabIndex = 58;
            // 
            // labelKeyInterval
            // 
            this.labelKeyInterval.AutoSize = true;
            this.labelKeyInterval.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelKeyInterval.Location = new Point(11, 486);
            this.labelKeyInterval.Name = "labelKeyInterval";
            this.labelKeyInterval.Size = new Size(102, 18);
            this.labelKeyInterval.TabIndex = 57;
            this.labelKeyInterval.Text = "キー更新間隔(分)";
            // 
            // comboEncryption
            // 
            this.comboEncryption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEncryption.FormattingEnabled = true;
            this.comboEncryption.Location = new Point(157, 451);
            this.comboEncryption.Name = "comboEncryption";
            this.comboEncryption.Size = new Size(326, 26);
            this.comboEncryption.TabIndex = 56;
            // 
            // labelEncryption
            // 
            this.labelEncryption.AutoSize = true;
            this.labelEncryption.Location = new Point(11, 455);
            this.labelEncryption.Name = "labelEncryption";
            this.labelEncryption.Size = new Size(44, 18);
            this.labelEncryption.TabIndex = 55;
            this.labelEncryption.Text = "暗号化";
            this.labelEncryption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboAuthType
            // 
            this.comboAuthType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAuthType.FormattingEnabled = true;
            this.comboAuthType.Location = new Point(157, 420);
            this.comboAuthType.Name = "comboAuthType";
            this.comboAuthType.Size = new Size(326, 26);
            this.comboAuthType.TabIndex = 54;
            this.comboAuthType.SelectedValueChanged += new EventHandler(this.comboAuthType_SelectedValueChanged);
            // 
            // labelAuthType
            // 
            this.labelAuthType.AutoSize = true;
            this.labelAuthType.Location = new Point(11, 424);
            this.labelAuthType.Name = "labelAuthType";
            this.labelAuthType.Size = new Size(56, 18);
            this.labelAuthType.TabIndex = 53;
            this.labelAuthType.Text = "認証方式";
            this.labelAuthType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textVLANID
            // 
            this.textVLANID.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textVLANID.Location = new Point(157, 298);
            this.textVLANID.Name = "textVLANID";
            this.textVLANID.Size = new Size(326, 25);
            this.textVLANID.TabIndex = 46;
            // 
            // labelVLANID
            // 
            this.labelVLANID.AutoSize = true;
            this.labelVLANID.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelVLANID.Location = new Point(11, 302);
            this.labelVLANID.Name = "labelVLANID";
            this.labelVLANID.Size = new Size(58, 18);
            this.labelVLANID.TabIndex = 45;
            this.labelVLANID.Text = "VLAN ID";
            // 
            // textMACAddress
            // 
            this.textMACAddress.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress.Location = new Point(157, 237);
            this.textMACAddress.Name = "textMACAddress";
            this.textMACAddress.Size = new Size(326, 25);
            this.textMACAddress.TabIndex = 42;
            // 
            // labelMACAddress
            // 
            this.labelMACAddress.AutoSize = true;
            this.labelMACAddress.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress.Location = new Point(11, 242);
            this.labelMACAddress.Name = "labelMACAddress";
            this.labelMACAddress.Size = new Size(82, 18);
            this.labelMACAddress.TabIndex = 41;
            this.labelMACAddress.Text = "MACアドレス";
            // 
            // textPresharedKey
            // 
            this.textPresharedKey.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textPresharedKey.Location = new Point(157, 544);
            this.textPresharedKey.Name = "textPresharedKey";
            this.textPresharedKey.Size = new Size(326, 25);
            this.textPresharedKey.TabIndex = 60;
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelAPList.Location = new Point(13, 7);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new Size(121, 18);
            this.labelAPList.TabIndex = 35;
            this.labelAPList.Text = "MLO設定対象AP選択";
            // 
            // listViewAP
            // 
            this.listViewAP.CheckBoxes = true;
            this.listViewAP.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderAP,
            this.columnHeaderIP});
            this.listViewAP.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new Point(13, 30);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new Size(470, 133);
            this.listViewAP.TabIndex = 36;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = View.Details;
            this.listViewAP.ItemChecked += new ItemCheckedEventHandler(this.listViewAP_ItemChecked);
            this.listViewAP.SelectedIndexChanged += new EventHandler(this.listViewAP_SelectedIndexChanged);
            // 
            // columnHeaderAP
            // 
            this.columnHeaderAP.Text = "設定対象AP";
            this.columnHeaderAP.Width = 75;
            // 
            // columnHeaderIP
            // 
            this.columnHeaderIP.Text = "IPアドレス";
            this.columnHeaderIP.Width = 310;
            // 
            // comboEnable
            // 
            this.comboEnable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEnable.FormattingEnabled = true;
            this.comboEnable.Location = new Point(157, 176);
            this.comboEnable.Name = "comboEnable";
            this.comboEnable.Size = new Size(326, 26);
            this.comboEnable.TabIndex = 38;
            this.comboEnable.SelectedValueChanged += new EventHandler(this.comboEnable_SelectedValueChanged);
            // 
            // comboInterface
            // 
            this.comboInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboInterface.FormattingEnabled = true;
            this.comboInterface.Location = new Point(157, 267);
            this.comboInterface.Name = "comboInterface";
            this.comboInterface.Size = new Size(326, 26);
            this.comboInterface.TabIndex = 44;
            this.comboInterface.SelectedIndexChanged += new EventHandler(this.comboInterface_SelectedIndexChanged);
            // 
            // labelInterface
            // 
            this.labelInterface.AutoSize = true;
            this.labelInterface.Location = new Point(11, 272);
            this.labelInterface.Name = "labelInterface";
            this.labelInterface.Size = new Size(128, 18);
            this.labelInterface.TabIndex = 43;
            this.labelInterface.Text = "インターフェース選択";
            this.labelInterface.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelEnable
            // 
            this.labelEnable.AutoSize = true;
            this.labelEnable.Location = new Point(11, 180);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new Size(58, 18);
            this.labelEnable.TabIndex = 37;
            this.labelEnable.Text = "MLO設定";
            this.labelEnable.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new Point(403, 701);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(85, 26);
            this.buttonCancel.TabIndex = 69;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // textSSID
            // 
            this.textSSID.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textSSID.Location = new Point(157, 207);
            this.textSSID.Name = "textSSID";
            this.textSSID.Size = new Size(326, 25);
            this.textSSID.TabIndex = 40;
            // 
            // labelSSID
            // 
            this.labelSSID.AutoSize = true;
            this.labelSSID.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelSSID.Location = new Point(11, 211);
            this.labelSSID.Name = "labelSSID";
            this.labelSSID.Size = new Size(38, 18);
            this.labelSSID.TabIndex = 39;
            this.labelSSID.Text = "SSID";
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new Point(313, 701);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(85, 26);
            this.buttonOK.TabIndex = 68;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // FormMLO
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(495, 739);
            this.Controls.Add(this.panel);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMLO";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MLO設定";
            this.Load += new EventHandler(this.FormMLO_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
