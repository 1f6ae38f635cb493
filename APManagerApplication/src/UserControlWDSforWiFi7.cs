/*
 * A WinForms control that edits the WDS settings of one frequency band of a Wi-Fi 7 access point.
 * The constructor fills the combo boxes from WDSParameter's static lists, setAllowMacMaxNum builds
 * the numbered MAC grid, and Reload picks the band's WDSParameter from the device and shows its
 * values. Get validates the inputs in a fixed order and builds a new WDSParameter; at the first
 * error it focuses the control, puts a message in notice and returns null. Get uses the freq field
 * set by Reload to choose which other bands to check for STA mode. The AP and STA checkboxes are
 * kept exclusive by their change handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// ユーザインターフェース[プロパティエディター]WiFi7対応APの周波数帯ごとのWDSパラメータユーザコントロールクラス
    /// </summary>
    public class UserControlWDSforWiFi7 : UserControl
    {
        #region プライベートメンバー

        /// <summary>
        /// Set by Reload; Get reads freq, so Reload has to run before Get.
        /// </summary>
        SsidItem.Frequency freq;
        /// <summary>
        /// Set by Reload to the device's own object for the chosen band. Get declares a local of
        /// the same name, so it fills a new object and never writes to this one.
        /// </summary>
        WDSParameter wdsParameter;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlWDSforWiFi7()
        {
            // Must come first, because the combo boxes filled below are created here.
            InitializeComponent();

            // Functionality
            foreach (WDSParameter.WDSFunctionality functionality in WDSParameter.WDSFunctionalityForWiFi7List)
            {
                // Items go in list order; Get maps SelectedIndex back through the same list, as do
                // the other combos below.
                comboFunctionality.Items.Add(WDSParameter.ToString(functionality));
            }

            // VLANMode
            foreach (WDSParameter.VLANMode mode in WDSParameter.VLANModeList)
            {
                comboVLANMode.Items.Add(WDSParameter.ToString(mode));
            }

            // Auth
            foreach (WDSParameter.WDSAuth auth in WDSParameter.AuthList)
            {
                comboAuth.Items.Add(WDSParameter.ToString(auth));
            }

            // Encryption
            foreach (WDSParameter.WDSEncryption enc in WDSParameter.EncryptionForWiFi7List)
            {
                // The Wi-Fi 7 encryption list is used here and again in Reload and Get, so indexes
                // line up in all three.
                comboEncryption.Items.Add(WDSParameter.ToString(enc));
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// イベント[表示]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">表示</param>
        private void UserControlWDSforWiFi7_Load(object sender, EventArgs e)
        {
            // ローカルMACアドレス
            // 変更不可
            textLocalMACAddress.Enabled = false;

            // APモード / STAモード
            groupAP.Enabled = checkAP.Checked;
            // Disabling the group stops input; the grid's colours are also set by hand so it looks
            // greyed out.
            dataGridMacEnabled(dataGridMac, checkAP.Checked);
            groupSTA.Enabled = checkSTA.Checked;
        }

        /// <summary>
        /// イベント[選択変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">表示</param>
        private void comboVLANMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tagged is the only mode that enables the ID box; Get also reads VLANID only for
            // Tagged.
            var mode = WDSParameter.VLANModeList[comboVLANMode.SelectedIndex];
            textVLANID.Enabled = mode == WDSParameter.VLANMode.Tagged;
        }

        /// <summary>
        /// イベント[変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">表示</param>
        private void checkAP_CheckedChanged(object sender, EventArgs e)
        {
            // The grid lives inside groupAP, so its colours follow the group's enabled state.
            groupAP.Enabled = checkAP.Checked;
            dataGridMacEnabled(dataGridMac, checkAP.Checked);
            // AP and STA are never both checked: checking one clears the other.
            checkSTA.Checked = (!checkAP.Checked) && checkSTA.Checked;
        }

        /// <summary>
        /// イベント[変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">表示</param>
        private void checkSTA_CheckedChanged(object sender, EventArgs e)
        {
            groupSTA.Enabled = checkSTA.Checked;
            // The two handlers call each other. Checking AP sets STA to false, which runs this
            // handler; it computes (!false) && true = true for AP, so nothing changes and the
            // calls stop.
            checkAP.Checked = (!checkSTA.Checked) && checkAP.Checked;
        }

        private void dataGridMacEnabled(DataGridView dataGrid, bool enabled)
        {
            Color backColor = enabled ? Color.White : Color.LightGray;
            Color foreColor = enabled ? Color.Black : Color.DimGray;

            dataGrid.ColumnHeadersDefaultCellStyle.BackColor = backColor;
            dataGrid.ColumnHeadersDefaultCellStyle.ForeColor = foreColor;
            // Only rows that exist now get the style. Rows added later by setAllowMacMaxNum keep
            // default colours until this runs again.
            foreach (DataGridViewRow row in dataGrid.Rows.Cast<DataGridViewRow>())
            {
                for (var i = 0; i < dataGrid.ColumnCount; ++i)
                {
                    row.Cells[i].Style.BackColor = backColor;
                    row.Cells[i].Style.ForeColor = foreColor;
                }
            }
            // Removes any highlighted cell, so the selection colour does not cover the grey look.
            dataGrid.ClearSelection();
        }

        /// <summary>
        /// Returns the result of the ref-based Utility call, so it can be used inside expressions.
        /// The caller's variable is not changed.
        /// </summary>
        private static string convertMacAddress(string mac)
        {
            Utility.convertMacAddress(ref mac);
            return mac;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 接続許可MACアドレスの数を設定する
        /// </summary>
        /// <param name="max">接続許可MACアドレスの最大数 (行 #1～#max)</param>
        public void setAllowMacMaxNum(int max)
        {
            // Row i shows i in the number column and holds the MAC stored under key i. If max is
            // zero or less, the grid is left empty. Run this before Reload, because Reload only
            // fills rows that already exist.
            dataGridMac.Rows.Clear();
            for (var i = 1; i <= max; ++i)
            {
                dataGridMac.Rows.Add(i, "");
            }
        }

        /// <summary>
        /// リロード
        /// </summary>
        /// <param name="freq">周波数帯 (Frequency2_4G、Frequency5G、Frequency6G)</param>
        /// <param name="ap">アクセスポイント</param>
        public void Reload(SsidItem.Frequency freq, ApDevice ap)
        {
            // Any band other than these three returns early and leaves freq unchanged.
            if (freq == SsidItem.Frequency.Frequency2_4G)
            {
                this.wdsParameter = ap.WDS2;
            }
            else if (freq == SsidItem.Frequency.Frequency5G)
            {
                this.wdsParameter = ap.WDS5;
            }
            else if (freq == SsidItem.Frequency.Frequency6G)
            {
                this.wdsParameter = ap.WDS6;
            }
            else
            {
                // Any other band leaves the controls as they were.
                return;
            }
            // Stored only after a band is recognised, so Get checks conflicts against the band
            // last loaded.
            this.freq = freq;

            // Functionality
            // IndexOf gives -1 for a value missing from a list, which leaves nothing selected and
            // makes Get ask for a choice.
            comboFunctionality.SelectedIndex = Array.IndexOf(WDSParameter.WDSFunctionalityForWiFi7List, wdsParameter.Functionality);

            // 動作モード
            // STA is assigned after AP, so a stored Mode with both bits set loads as STA only.
            checkAP.Checked = ((wdsParameter.Mode & WDSParameter.WDS_ACTION_MODE_AP) == WDSParameter.WDS_ACTION_MODE_AP);
            // Setting STA to true runs checkSTA_CheckedChanged, which clears AP. That is why a
            // stored Mode with both bits set loads as STA only.
            checkSTA.Checked = ((wdsParameter.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA);

            // Local Mac Address
            textLocalMACAddress.Text = convertMacAddress(wdsParameter.LocalMACAddress);

            // Allow Mac Address: row n shows key n; missing keys show empty.
            var index = 1;
            // Keys larger than the row count are not shown. Get rebuilds MACAddressMap from the
            // rows alone, so those entries are missing from the object it returns.
            foreach (DataGridViewRow row in dataGridMac.Rows.Cast<DataGridViewRow>())
            {
                row.Cells[1].Value = (wdsParameter.MACAddressMap.ContainsKey(index)) ? convertMacAddress(wdsParameter.MACAddressMap[index]) : "";
                index++;
            }

            // STA Mac Address: one peer, stored under key 1.
            textSTAAllowMacAddress.Text = (wdsParameter.StaMACAddressMap.ContainsKey(1)) ? convertMacAddress(wdsParameter.StaMACAddressMap[1]) : "";

            // VLANMode
            comboVLANMode.SelectedIndex = Array.IndexOf(WDSParameter.VLANModeList, wdsParameter.VLAN);

            // VLANID
            textVLANID.Text = wdsParameter.VLANID.ToString();

            // Auth / Encryption
            comboAuth.SelectedIndex = Array.IndexOf(WDSParameter.AuthList, wdsParameter.Auth);
            // Setting an index also runs any SelectedIndexChanged handler; for comboVLANMode, that
            // handler sets the VLAN ID box's enabled state.
            comboEncryption.SelectedIndex = Array.IndexOf(WDSParameter.EncryptionForWiFi7List, wdsParameter.Enc);

            // Presharedkey
            textPresharedKey.Text = wdsParameter.PresharedKey;
        }

        /// <summary>
        /// 取得
        /// </summary>
        /// <param name="apDeviceList">設定対象AP (STAモードが他の帯域で設定されていないかを確認する)</param>
        /// <param name="notice">注意文字列</param>
        /// <returns>取得値(入力エラーの場合は、null を戻します。)を戻します。</returns>
        public WDSParameter Get(ApDevice[] apDeviceList, ref string notice)
        {
            // Any field not set below keeps the WDSParameter default. For example, VLANID stays at
            // its default unless the VLAN mode is Tagged, and the MAC maps stay at theirs when
            // their mode is off.
            WDSParameter wdsParameter = new WDSParameter();

            // Functionality
            notice = labelFunctionality.Text;
            // -1 means no item is selected. This happens when Reload found the stored value
            // missing from the list.
            if (comboFunctionality.SelectedIndex < 0)
            {
                notice += "を" + "選択してください。";
                comboFunctionality.Focus();
                return null;
            }
            wdsParameter.Functionality = WDSParameter.WDSFunctionalityForWiFi7List[comboFunctionality.SelectedIndex];
            // Only Disable lets both mode boxes stay unchecked.
            if (!checkAP.Checked && !checkSTA.Checked && wdsParameter.Functionality != WDSParameter.WDSFunctionality.Disable)
            {
                notice = "動作モードを" + "選択してください。";
                return null;
            }

            // 動作モード
            if (checkSTA.Checked)
            {
                // STA may be set in only one band of a device, so every target AP is checked for
                // STA mode in the other bands and in MLO.
                foreach (ApDevice ap in apDeviceList)
                {
                    // The band being edited is skipped. Example: when freq is 5G, STA on a
                    // device's WDS2 causes an error, but STA on its WDS5 does not.
                    if (freq != SsidItem.Frequency.Frequency2_4G && (ap.WDS2.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA)
                    {
                        notice = "WDS 2.4GHzでSTAモードが設定されています。STAモードは全帯域で1つのみ設定可能です。";
                        return null;
                    }
                    if (freq != SsidItem.Frequency.Frequency5G && (ap.WDS5.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA)
                    {
                        notice = "WDS 5GHzでSTAモードが設定されています。STAモードは全帯域で1つのみ設定可能です。";
                        return null;
                    }
                    if (freq != SsidItem.Frequency.Frequency6G && (ap.WDS6.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA)
                    {
                        notice = "WDS 6GHzでSTAモードが設定されています。STAモードは全帯域で1つのみ設定可能です。";
                        return null;
                    }
                    // MLO is not a value of freq, so it is checked every time STA is chosen.
                    if ((ap.WDSMLO.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA)
                    {
                        notice = "WDS MLOでSTAモードが設定されています。STAモードは全帯域で1つのみ設定可能です。";
                        return null;
                    }
                }
            }

            // Mode is rebuilt only from the checkboxes.
            wdsParameter.Mode = 0;

            // Local MAC address is taken as displayed; the box cannot be edited.
            wdsParameter.LocalMACAddress = textLocalMACAddress.Text;

            // 許可MACアドレス
            if (checkAP.Checked)
            {
                wdsParameter.Mode |= WDSParameter.WDS_ACTION_MODE_AP;
                var index = 1;
                foreach (DataGridViewRow row in dataGridMac.Rows.Cast<DataGridViewRow>())
                {
                    // A cell that was never set holds null; it is treated as an empty address.
                    var mac = (row.Cells[1].Value != null) ? row.Cells[1].Value.ToString() : "";
                    if (mac.Length > 0)
                    {
                        // checkMacAddress may rewrite mac through ref and sets notice itself when
                        // it fails.
                        if (!Utility.checkMacAddress(ref notice, ref mac))
                        {
                            dataGridMac.Focus();
                            return null;
                        }
                        // Writes the rewritten form back to the cell, so the user sees the value
                        // that will be saved.
                        row.Cells[1].Value = mac;
                    }
                    // Empty rows are stored too, as "", so the map has one key for each row,
                    // starting at 1.
                    wdsParameter.MACAddressMap[index] = mac;
                    index++;
                }
            }

            // 接続先MACアドレス
            if (checkSTA.Checked)
            {
                wdsParameter.Mode |= WDSParameter.WDS_ACTION_MODE_STA;
                var mac = textSTAAllowMacAddress.Text;
                if (mac.Length > 0)
                {
                    if (!Utility.checkMacAddress(ref notice, ref mac))
                    {
                        textSTAAllowMacAddress.Focus();
                        return null;
                    }
                    // Shows the rewritten address, just as the grid cells do.
                    textSTAAllowMacAddress.Text = mac;
                }
                // Key 1 is the same single slot that Reload reads.
                wdsParameter.StaMACAddressMap[1] = mac;
            }

            // VLANモード
            notice = labelVLANMode.Text;
            // The mode boxes never reset notice, so it is set again here before the next message.
            if (comboVLANMode.SelectedIndex < 0)
            {
                notice += "を" + "選択してください。";
                comboVLANMode.Focus();
                return null;
            }
            wdsParameter.VLAN = WDSParameter.VLANModeList[comboVLANMode.SelectedIndex];

            // VLANID
            if (wdsParameter.VLAN == WDSParameter.VLANMode.Tagged)
            {
                notice = labelVLANID.Text;
                // Get reaches int.Parse only after this check passes, so the parse depends on
                // checkVlanId accepting integer text only.
                if (!Utility.checkVlanId(ref notice, textVLANID.Text))
                {
                    textVLANID.Focus();
                    return null;
                }
                wdsParameter.VLANID = int.Parse(textVLANID.Text);
            }

            // 認証方式
            notice = labelAuth.Text;
            if (comboAuth.SelectedIndex < 0)
            {
                notice += "を" + "選択してください。";
                comboAuth.Focus();
                return null;
            }
            wdsParameter.Auth = WDSParameter.AuthList[comboAuth.SelectedIndex];

            // 暗号化
            notice = labelEncryption.Text;
            if (comboEncryption.SelectedIndex < 0)
            {
                notice += "を" + "選択してください。";
                comboEncryption.Focus();
                return null;
            }
            wdsParameter.Enc = WDSParameter.EncryptionForWiFi7List[comboEncryption.SelectedIndex];

            // Pre-sharedキー
            notice = labelPresharedKey.Text;
            // The key is checked for every functionality and mode, including Disable.
            if (!Utility.checkPresharedKey(ref notice, textPresharedKey.Text, false))
            {
                textPresharedKey.Focus();
                return null;
            }
            wdsParameter.PresharedKey = textPresharedKey.Text;

            // Returned only when every check has passed. The caller stores it; this control never
            // does.
            return wdsParameter;
        }

        #endregion

        #region デザイナー

        /// <summary>
        /// Stays null because no component is added to it. Dispose checks for null before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComboBox comboFunctionality;
        private Label labelFunctionality;
        private Label labelActionMode;
        private CheckBox checkAP;
        private CheckBox checkSTA;
        private TextBox textLocalMACAddress;
        private Label labelLocalMACAddress;
        private GroupBox groupAP;
        private Label labelAPAllowMacAddress;
        private DataGridView dataGridMac;
        private DataGridViewTextBoxColumn ColumnNumber;
        private DataGridViewTextBoxColumn ColumnMac;
        private GroupBox groupSTA;
        private TextBox textSTAAllowMacAddress;
        private Label labelSTAAllowMacAddress;
        private ComboBox comboVLANMode;
        private Label labelVLANMode;
        private TextBox textVLANID;
        private Label labelVLANID;
        private ComboBox comboAuth;
        private Label labelAuth;
        private ComboBox comboEncryption;
        private Label labelEncryption;
        private TextBox textPresharedKey;
        private Label labelPresharedKey;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are disposed only when disposing is true. Child controls are disposed
            // by the base call after this.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and places them while layout is suspended. It also wires the
        /// checkbox, VLAN mode and Load handlers this class depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboFunctionality = new ComboBox();
            this.labelFunctionality = new Label();
            this.labelActionMode = new Label();
            this.checkAP = new CheckBox();
            this.checkSTA = new CheckBox();
            this.textLocalMACAddress = new TextBox();
            this.labelLocalMACAddress = new Label();
            this.groupAP = new GroupBox();
            this.labelAPAllowMacAddress = new Label();
            this.dataGridMac = new DataGridView();
            this.ColumnNumber = new DataGridViewTextBoxColumn();
            this.ColumnMac = new DataGridViewTextBoxColumn();
            this.groupSTA = new GroupBox();
            this.textSTAAllowMacAddress = new TextBox();
            this.labelSTAAllowMacAddress = new Label();
            this.comboVLANMode = new ComboBox();
            this.labelVLANMode = new Label();
            this.textVLANID = new TextBox();
            this.labelVLANID = new Label();
            this.comboAuth = new ComboBox();
            this.labelAuth = new Label();
            this.comboEncryption = new ComboBox();
            this.labelEncryption = new Label();
            this.textPresharedKey = new TextBox();
            this.labelPresharedKey = new Label();
            this.groupAP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMac)).BeginInit();
            this.groupSTA.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboFunctionality
            // 
            this.comboFunctionality.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFunctionality.FormattingEnabled = true;
            this.comboFunctionality.Location = new Point(152, 6);
            this.comboFunctionality.Name = "comboFunctionality";
            this.comboFunctionality.Size = new Size(220, 26);
            this.comboFunctionality.TabIndex = 1;
            // 
            // labelFunctionality
            // 
            this.labelFunctionality.AutoSize = true;
            this.labelFunctionality.Location = new Point(11, 9);
            this.labelFunctionality.Name = "labelFunctionality";
            this.labelFunctionality.Size = new Size(61, 18);
            this.labelFunctionality.TabIndex = 0;
            this.labelFunctionality.Text = "WDS機能";
            // 
            // labelActionMode
            // 
            this.labelActionMode.AutoSize = true;
            this.labelActionMode.Location = new Point(11, 38);
            this.labelActionMode.Name = "labelActionMode";
            this.labelActionMode.Size = new Size(68, 18);
            this.labelActionMode.TabIndex = 2;
            this.labelActionMode.Text = "動作モード";
            // 
            // checkAP
            // 
            this.checkAP.AutoSize = true;
            this.checkAP.Location = new Point(154, 38);
            this.checkAP.Name = "checkAP";
            this.checkAP.Size = new Size(42, 22);
            this.checkAP.TabIndex = 3;
            this.checkAP.Text = "AP";
            this.checkAP.UseVisualStyleBackColor = true;
            this.checkAP.CheckedChanged += new EventHandler(this.checkAP_CheckedChanged);
            // 
            // checkSTA
            // 
            this.checkSTA.AutoSize = true;
            this.checkSTA.Location = new Point(235, 38);
            this.checkSTA.Name = "checkSTA";
            this.checkSTA.Size = new Size(50, 22);
            this.checkSTA.TabIndex = 4;
            this.checkSTA.Text = "STA";
            this.checkSTA.UseVisualStyleBackColor = true;
            this.checkSTA.CheckedChanged += new EventHandler(this.checkSTA_CheckedChanged);
            // 
            // textLocalMACAddress
            // 
            this.textLocalMACAddress.Location = new Point(152, 66);
            this.textLocalMACAddress.Name = "textLocalMACAddress";
            this.textLocalMACAddress.Size = new Size(220, 25);
            this.textLocalMACAddress.TabIndex = 6;
            // 
            // labelLocalMACAddress
            // 
            this.labelLocalMACAddress.AutoSize = true;
            this.labelLocalMACAddress.Location = new Point(11, 69);
            this.labelLocalMACAddress.Name = "labelLocalMACAddress";
            this.labelLocalMACAddress.Size = new Size(130, 18);
            this.labelLocalMACAddress.TabIndex = 5;
            this.labelLocalMACAddress.Text = "ローカルMACアドレス";
            // 
            // groupAP
            // 
            this.groupAP.Controls.Add(this.dataGridMac);
            this.groupAP.Controls.Add(this.labelAPAllowMacAddress);
            this.groupAP.Location = new Point(3, 97);
            this.groupAP.Name = "groupAP";
            this.groupAP.Size = new Size(380, 220);
            this.groupAP.TabIndex = 7;
            this.groupAP.TabStop = false;
            this.groupAP.Text = "AP設定";
            // 
            // labelAPAllowMacAddress
            // 
            this.labelAPAllowMacAddress.AutoSize = true;
            this.labelAPAllowMacAddress.Location = new Point(11, 21);
            this.labelAPAllowMacAddress.Name = "labelAPAllowMacAddress";
            this.labelAPAllowMacAddress.Size = new Size(130, 18);
            this.labelAPAllowMacAddress.TabIndex = 0;
            this.labelAPAllowMacAddress.Text = "接続許可MACアドレス";
            // 
            // dataGridMac
            // 
            this.dataGridMac.AllowUserToAddRows = false;
            this.dataGridMac.AllowUserToDeleteRows = false;
            this.dataGridMac.AllowUserToResizeColumns = false;
            this.dataGridMac.AllowUserToResizeRows = false;
            this.dataGridMac.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGridMac.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridMac.Columns.AddRange(new DataGridViewColumn[] { this.ColumnNumber, this.ColumnMac });
            this.dataGridMac.EnableHeadersVisualStyles = false;
            this.dataGridMac.Location = new Point(149, 17);
            this.dataGridMac.Margin = new Padding(3, 4, 3, 4);
            this.dataGridMac.MultiSelect = false;
            this.dataGridMac.Name = "dataGridMac";
            this.dataGridMac.RowHeadersVisible = false;
            this.dataGridMac.RowTemplate.Height = 21;
            this.dataGridMac.Size = new Size(219, 195);
            this.dataGridMac.TabIndex = 1;
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnNumber.HeaderText = "#";
            this.ColumnNumber.Name = "ColumnNumber";
            this.ColumnNumber.ReadOnly = true;
            this.ColumnNumber.Resizable = DataGridViewTriState.False;
            this.ColumnNumber.Width = 43;
            // 
            // ColumnMac
            // 
            this.ColumnMac.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColumnMac.HeaderText = "MACアドレス";
            this.ColumnMac.Name = "ColumnMac";
            this.ColumnMac.Resizable = DataGridViewTriState.False;
            this.ColumnMac.Width = 140;
            // 
            // groupSTA
            // 
            this.groupSTA.Controls.Add(this.textSTAAllowMacAddress);
            this.groupSTA.Controls.Add(this.labelSTAAllowMacAddress);
            this.groupSTA.Location = new Point(3, 321);
            this.groupSTA.Name = "groupSTA";
            this.groupSTA.Size = new Size(380, 56);
            this.groupSTA.TabIndex = 8;
            this.groupSTA.TabStop = false;
            this.groupSTA.Text = "STA設定";
            // 
            // textSTAAllowMacAddress
            // 
            this.textSTAAllowMacAddress.Location = new Point(149, 20);
            this.textSTAAllowMacAddress.Name = "textSTAAllowMacAddress";
            this.textSTAAllowMacAddress.Size = new Size(220, 25);
            this.textSTAAllowMacAddress.TabIndex = 1;
            // 
            // labelSTAAllowMacAddress
            // 
            this.labelSTAAllowMacAddress.AutoSize = true;
            this.labelSTAAllowMacAddress.Location = new Point(11, 23);
            this.labelSTAAllowMacAddress.Name = "labelSTAAllowMacAddress";
            this.labelSTAAllowMacAddress.Size = new Size(118, 18);
            this.labelSTAAllowMacAddress.TabIndex = 0;
            this.labelSTAAllowMacAddress.Text = "接続先MACアドレス";
            // 
            // comboVLANMode
            // 
            this.comboVLANMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboVLANMode.FormattingEnabled = true;
            this.comboVLANMode.Location = new Point(152, 385);
            this.comboVLANMode.Name = "comboVLANMode";
            this.comboVLANMode.Size = new Size(220, 26);
            this.comboVLANMode.TabIndex = 10;
            this.comboVLANMode.SelectedIndexChanged += new EventHandler(this.comboVLANMode_SelectedIndexChanged);
            // 
            // labelVLANMode
            // 
            this.labelVLANMode.AutoSize = true;
            this.labelVLANMode.Location = new Point(11, 388);
            this.labelVLANMode.Name = "labelVLANMode";
            this.labelVLANMode.Size = new Size(76, 18);
            this.labelVLANMode.TabIndex = 9;
            this.labelVLANMode.Text = "VLANモード";
            // 
            // textVLANID
            // 
            this.textVLANID.Location = new Point(152, 417);
            this.textVLANID.Name = "textVLANID";
            this.textVLANID.Size = new Size(220, 25);
            this.textVLANID.TabIndex = 12;
            // 
            // labelVLANID
            // 
            this.labelVLANID.AutoSize = true;
            this.labelVLANID.Location = new Point(11, 420);
            this.labelVLANID.Name = "labelVLANID";
            this.labelVLANID.Size = new Size(58, 18);
            this.labelVLANID.TabIndex = 11;
            this.labelVLANID.Text = "VLAN ID";
            // 
            // comboAuth
            // 
            this.comboAuth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAuth.FormattingEnabled = true;
            this.comboAuth.Location = new Point(152, 450);
            this.comboAuth.Name = "comboAuth";
            this.comboAuth.Size = new Size(220, 26);
            this.comboAuth.TabIndex = 14;
            // 
            // labelAuth
            // 
            this.labelAuth.AutoSize = true;
            this.labelAuth.Location = new Point(11, 453);
            this.labelAuth.Name = "labelAuth";
            this.labelAuth.Size = new Size(56, 18);
            this.labelAuth.TabIndex = 13;
            this.labelAuth.Text = "認証方式";
            // 
            // comboEncryption
            // 
            this.comboEncryption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEncryption.FormattingEnabled = true;
            this.comboEncryption.Location = new Point(152, 482);
            this.comboEncryption.Name = "comboEncryption";
            this.comboEncryption.Size = new Size(220, 26);
            this.comboEncryption.TabIndex = 16;
            // 
            // labelEncryption
            // 
            this.labelEncryption.AutoSize = true;
            this.labelEncryption.Location = new Point(11, 485);
            this.labelEncryption.Name = "labelEncryption";
            this.labelEncryption.Size = new Size(44, 18);
            this.labelEncryption.TabIndex = 15;
            this.labelEncryption.Text = "暗号化";
            // 
            // textPresharedKey
            // 
            this.textPresharedKey.Location = new Point(152, 516);
            this.textPresharedKey.Name = "textPresharedKey";
            this.textPresharedKey.Size = new Size(220, 25);
            this.textPresharedKey.TabIndex = 18;
            // 
            // labelPresharedKey
            // 
            this.labelPresharedKey.AutoSize = true;
            this.labelPresharedKey.Location = new Point(11, 519);
            this.labelPresharedKey.Name = "labelPresharedKey";
            this.labelPresharedKey.Size = new Size(99, 18);
            this.labelPresharedKey.TabIndex = 17;
            this.labelPresharedKey.Text = "Pre-shared キー";
            // 
            // UserControlWDSforWiFi7
            // 
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comboFunctionality);
            this.Controls.Add(this.labelFunctionality);
            this.Controls.Add(this.labelActionMode);
            this.Controls.Add(this.checkAP);
            this.Controls.Add(this.checkSTA);
            this.Controls.Add(this.textLocalMACAddress);
            this.Controls.Add(this.labelLocalMACAddress);
            this.Controls.Add(this.groupAP);
            this.Controls.Add(this.groupSTA);
            this.Controls.Add(this.comboVLANMode);
            this.Controls.Add(this.labelVLANMode);
            this.Controls.Add(this.textVLANID);
            this.Controls.Add(this.labelVLANID);
            this.Controls.Add(this.comboAuth);
            this.Controls.Add(this.labelAuth);
            this.Controls.Add(this.comboEncryption);
            this.Controls.Add(this.labelEncryption);
            this.Controls.Add(this.textPresharedKey);
            this.Controls.Add(this.labelPresharedKey);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "UserControlWDSforWiFi7";
            this.Size = new Size(386, 560);
            this.Load += new EventHandler(this.UserControlWDSforWiFi7_Load);
            this.groupAP.ResumeLayout(false);
            this.groupAP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMac)).EndInit();
            this.groupSTA.ResumeLayout(false);
            this.groupSTA.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
