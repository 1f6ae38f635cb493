/*
 * Backs a Windows Forms property-editor panel for an access point's MLO WDS settings. The
 * constructor fills the fixed combo lists and grid rows. Reload then copies the device's WDSMLO
 * parameter into the controls and remembers the band and device. Get later validates the controls
 * in a fixed order and builds a new WDSParameter. On the first bad field, Get returns null with a
 * message in notice and usually focuses that control. The checkbox handlers keep AP and STA
 * exclusive, and they enable and recolour the matching group and grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// ユーザインターフェース[プロパティエディター]WDSパラメータユーザコントロールクラス
    /// </summary>
    public class UserControlWDSforWiFi7MLO : UserControl
    {
        #region プライベートメンバー

        /// <summary>
        /// Set by Reload; Get reads freq and apDevice, so Reload has to run before Get.
        /// </summary>
        SsidItem.Frequency freq;
        /// <summary>
        /// Read by Get to look at the device's 2.4, 5 and 6 GHz WDS modes when enforcing the
        /// single-STA rule.
        /// </summary>
        ApDevice apDevice;
        /// <summary>
        /// Only Reload reads this field; Get builds its result in a local of the same name, so
        /// edits never flow back into this object.
        /// </summary>
        WDSParameter wdsParameter;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserControlWDSforWiFi7MLO()
        {
            // Must run first, because the loops below fill controls that it creates.
            InitializeComponent();

            // Functionality
            foreach (WDSParameter.WDSFunctionality functionality in WDSParameter.WDSFunctionalityForWiFi7List)
            {
                // Items go in list order; Get maps SelectedIndex back through the same list.
                comboFunctionality.Items.Add(WDSParameter.ToString(functionality));
            }

            // Interface
            foreach (WDSParameter.WDSInterface ifc in WDSParameter.InterfaceList)
            {
                // Interface items follow InterfaceList order, so Reload's Array.IndexOf and Get's
                // index lookup both rely on this sequence.
                comboInterface.Items.Add(WDSParameter.ToString(ifc));
            }

            // MACAddress
            for (var i = 1; i <= 8; ++i)
            {
                // Eight peer rows for the AP grid and three for STA; dataGridMacReload relies on
                // these rows existing.
                dataGridMac.Rows.Add(i, "");
            }

            // MACAddress(MLO)
            for (var i = 1; i <= 3; ++i)
            {
                // Outside MLO, Get reads the single STA peer from the first of these rows only.
                dataGridMacStaMlo.Rows.Add(i, "");
            }

            // VLANMode
            foreach (WDSParameter.VLANMode mode in WDSParameter.VLANModeList)
            {
                comboVLANMode.Items.Add(WDSParameter.ToString(mode));
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// イベント[表示]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">表示</param>
        private void UserControlWDSforWiFi7MLO_Load(object sender, EventArgs e)
        {
            // ローカルMACアドレス
            // 変更不可
            dataGridMacEnabled(dataGridLocalMac, false);

            // APモード
            groupAP.Enabled = checkAP.Checked;
            // Brings grid colours in line with the checkbox states that Reload may have set before
            // the control was shown.
            dataGridMacEnabled(dataGridMac, checkAP.Checked);

            // STAモード 
            groupSTA.Enabled = checkSTA.Checked;
            dataGridMacEnabled(dataGridMacStaMlo, checkSTA.Checked);
        }

        /// <summary>
        /// イベント[選択変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">表示</param>
        private void comboVLANMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items were added in the order of VLANModeList, so the selected index maps straight
            // to a mode.
            var mode = WDSParameter.VLANModeList[comboVLANMode.SelectedIndex];
            // The VLAN ID can be edited only in Tagged mode.
            textVLANID.Enabled = mode == WDSParameter.VLANMode.Tagged;
        }

        /// <summary>
        /// イベント[選択変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">表示</param>
        private void comboAuth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Whatever authentication is chosen, encryption is reduced to WPA3_OWE and the
            // pre-shared key is editable.
            comboEncryption.Items.Clear();
            comboEncryption.Items.Add(WDSParameter.ToString(WDSParameter.WDSEncryption.WPA3_OWE));
            comboEncryption.SelectedIndex = 0;
            textPresharedKey.Enabled = true;
        }

        /// <summary>
        /// イベント[変更]
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">表示</param>
        private void checkAP_CheckedChanged(object sender, EventArgs e)
        {
            // groupAP.Enabled is what actually blocks editing; the grid call only changes its
            // colours to match.
            groupAP.Enabled = checkAP.Checked;
            dataGridMacEnabled(dataGridMac, checkAP.Checked);
            // Clearing the other box raises its CheckedChanged, which only clears this one in
            // turn, so AP and STA are never both checked; unchecking leaves the other box as it
            // is.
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
            dataGridMacEnabled(dataGridMacStaMlo, checkSTA.Checked);
            // Example: with AP checked, the user checks STA. This sets AP to false, so
            // checkAP_CheckedChanged runs and computes STA = true && true, which leaves STA
            // unchanged and raises no further event.
            checkAP.Checked = (!checkSTA.Checked) && checkAP.Checked;
        }

        /// <summary>
        /// Only recolours the grid; whether it can be edited comes from the enclosing group's
        /// Enabled.
        /// </summary>
        private void dataGridMacEnabled(DataGridView dataGrid, bool enabled)
        {
            Color backColor = enabled ? Color.White : Color.LightGray;
            Color foreColor = enabled ? Color.Black : Color.DimGray;
            
            // Header colours take effect because InitializeComponent sets
            // EnableHeadersVisualStyles to false on each grid.
            dataGrid.ColumnHeadersDefaultCellStyle.BackColor = backColor;
            dataGrid.ColumnHeadersDefaultCellStyle.ForeColor = foreColor;
            foreach (DataGridViewRow row in dataGrid.Rows.Cast<DataGridViewRow>())
            {
                // Every column is restyled, including the read-only number or band column.
                for (var i = 0; i < dataGrid.ColumnCount; ++i)
                {
                    row.Cells[i].Style.BackColor = backColor;
                    row.Cells[i].Style.ForeColor = foreColor;
                }
            }
            // No cell is left shown as selected after restyling.
            dataGrid.ClearSelection();
        }

        /// <summary>
        /// Fills the MAC grid from macMap, keys starting at 1: band names from MLOFreqMap for
        /// FreqMLO, row numbers otherwise; missing keys show empty.
        /// </summary>
        private void dataGridMacReload(DataGridView dataGrid, SerializableDictionary<int, string> macMap, SsidItem.Frequency freq)
        {
            // Keys start at 1 in both branches, so the grid row at zero-based position i gets key
            // i + 1. For example, the third row uses key 3.
            var index = 1;
            if (freq == SsidItem.Frequency.FreqMLO)
            {
                dataGrid.Columns[0].HeaderText = "帯域";
                // Only three rows are kept in MLO mode, one per band; the numbered branch below
                // never adds rows back.
                while (dataGrid.Rows.Count > 3)
                {
                    dataGrid.Rows.RemoveAt(dataGrid.Rows.Count - 1);
                }
                foreach (DataGridViewRow row in dataGrid.Rows.Cast<DataGridViewRow>())
                {
                    // The three rows take their labels from MLOFreqMap[1], [2] and [3];
                    // dataGridMacGet later turns these labels back into keys by matching the text.
                    row.Cells[0].Value = WDSParameter.MLOFreqMap[index];
                    // The stored address goes through Utility.convertMacAddress for display; a key
                    // absent from macMap leaves the cell blank.
                    row.Cells[1].Value = (macMap.ContainsKey(index)) ? convertMacAddress(macMap[index]) : "";
                    index++;
                }
            }
            else
            {
                dataGrid.Columns[0].HeaderText = "#";
                foreach (DataGridViewRow row in dataGrid.Rows.Cast<DataGridViewRow>())
                {
                    // The number cell holds an int, which dataGridMacGet later reads through
                    // ToString.
                    row.Cells[0].Value = index;
                    row.Cells[1].Value = (macMap.ContainsKey(index)) ? convertMacAddress(macMap[index]) : "";
                    index++;
                }
            }
        }

        /// <summary>
        /// Reads the MAC grid into a map keyed by band (by row number outside MLO); returns null on
        /// the first invalid address.
        /// </summary>
        private SortedDictionary<int, string> dataGridMacGet(DataGridView dataGrid, SsidItem.Frequency freq, ref string notice)
        {
            // A SortedDictionary, so Get copies the entries into the parameter in ascending key
            // order.
            var map = new SortedDictionary<int, string>();
            foreach (var row in dataGrid.Rows.Cast<DataGridViewRow>())
            {
                // Every row was added with a value in its first cell, so this ToString has
                // something to read.
                var freqText = row.Cells[0].Value.ToString();
                // The key is the MLOFreqMap entry whose band text equals the first cell, as
                // written by dataGridMacReload in MLO mode, and the row number otherwise.
                var key = (freq == SsidItem.Frequency.FreqMLO) ? WDSParameter.MLOFreqMap.FirstOrDefault(c => c.Value == freqText).Key : row.Index + 1;
                // A cell the user never touched can hold null; it is treated as an empty address.
                var mac = (row.Cells[1].Value != null) ? row.Cells[1].Value.ToString() : "";
                if (mac.Length > 0)
                {
                    // The address may come back rewritten through ref and is then written back
                    // into the cell; the first invalid row focuses the grid and makes the whole
                    // read return null with notice set.
                    if (!Utility.checkMacAddress(ref notice, ref mac))
                    {
                        // Focus goes to the grid as a whole, not to the offending cell.
                        dataGrid.Focus();
                        return null;
                    }
                    // The checked form is written back so the grid shows what will be saved.
                    row.Cells[1].Value = mac;
                }
                // Rows with an empty address are still stored, as an empty string.
                map[key] = mac;
            }
            // Example outside MLO: rows 1 and 3 filled and row 2 blank give keys 1, 2 and 3, with
            // key 2 mapped to an empty string.
            return map;
        }

        /// <summary>
        /// Turns the ref-based Utility conversion into a value usable inside an expression.
        /// </summary>
        private static string convertMacAddress(string mac)
        {
            // The ref call rewrites only this local copy of the parameter, which is then returned.
            Utility.convertMacAddress(ref mac);
            return mac;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// リロード
        /// </summary>
        /// <param name="freq">周波数帯</param>
        /// <param name="ap">アクセスポイント</param>
        public void Reload(SsidItem.Frequency freq, ApDevice ap)
        {
            // Get uses both values later: freq picks how grid keys are formed and which band the
            // STA check skips.
            this.freq = freq;
            this.apDevice = ap;

            // Functionality
            this.wdsParameter = ap.WDSMLO;
            
            // AuthList
            comboAuth.Items.Clear();
            // Only one authentication choice is offered; Get ignores the combo's text and always
            // writes WPA3_SAE.
            comboAuth.Items.Add(WDSParameter.ToString(WDSParameter.WDSAuth.WPA3_SAE));
            // Items.Clear leaves no selection, so this assignment raises
            // comboAuth_SelectedIndexChanged, which fills comboEncryption; the encryption
            // selection set further down depends on that.
            comboAuth.SelectedIndex = 0;
            // IndexOf gives -1 for a value missing from the list, which leaves nothing selected
            // and makes Get ask for a choice.
            comboFunctionality.SelectedIndex = Array.IndexOf(WDSParameter.WDSFunctionalityForWiFi7List, this.wdsParameter.Functionality);
            // STA is assigned after AP, so a stored Mode with both bits set loads as STA only,
            // because checking STA clears AP.
            checkAP.Checked = ((wdsParameter.Mode & WDSParameter.WDS_ACTION_MODE_AP) == WDSParameter.WDS_ACTION_MODE_AP);
            // Each assignment that changes a box raises its CheckedChanged handler, which updates
            // the group's Enabled and the grid colours right away. Example: a Mode with only the
            // AP bit checks AP and leaves STA unchecked.
            checkSTA.Checked = ((wdsParameter.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA);

            // Mac Address
            dataGridLocalMac.Rows.Clear();
            // Local addresses come from the per-band settings and are shown read-only.
            dataGridLocalMac.Rows.Add("2.4GHz", ap.WDS2.LocalMACAddress);
            // The local grid is cleared and rebuilt with these three band rows on every Reload.
            dataGridLocalMac.Rows.Add("5GHz", ap.WDS5.LocalMACAddress);
            dataGridLocalMac.Rows.Add("6GHz", ap.WDS6.LocalMACAddress);

            // Interface
            comboInterface.SelectedIndex = Array.IndexOf(WDSParameter.InterfaceList, wdsParameter.Interface);

            // Allow Mac Address
            dataGridMacReload(dataGridMac, wdsParameter.MACAddressMap, freq);

            // Allow Mac Address(MLO)
            textSTAAllowMacAddress.Visible = false;
            // The single-address text box is hidden, so STA peers are entered only in the grid.
            dataGridMacReload(dataGridMacStaMlo, wdsParameter.StaMACAddressMap, freq);

            // VLANMode
            comboVLANMode.SelectedIndex = Array.IndexOf(WDSParameter.VLANModeList, wdsParameter.VLAN);

            // VLANID
            textVLANID.Text = wdsParameter.VLANID.ToString();

            // Encryption
            comboEncryption.SelectedIndex = 0;

            // Presharedkey
            textPresharedKey.Text = wdsParameter.PresharedKey;
        }

        /// <summary>
        /// 取得
        /// </summary>
        /// <param name="notice">注意文字列</param>
        /// <returns>取得値(入力エラーの場合は、null を戻します。)を戻します。</returns>
        public WDSParameter Get(ref string notice)
        {
            // Fields not set below keep the values of a new WDSParameter; for example, VLANID is
            // assigned only in Tagged mode.
            WDSParameter wdsParameter = new WDSParameter();

            // Functionality
            notice = labelFunctionality.Text;
            // A negative index occurs when Reload found a stored value missing from the list and
            // left nothing selected.
            if (comboFunctionality.SelectedIndex < 0)
            {
                // The message is the field's label text followed by a request to select it.
                notice += "を" + "選択してください。";
                comboFunctionality.Focus();
                return null;
            }
            wdsParameter.Functionality = WDSParameter.WDSFunctionalityForWiFi7List[comboFunctionality.SelectedIndex];
            // At least one of AP or STA is required unless the functionality is Disable.
            if (!checkAP.Checked && !checkSTA.Checked && wdsParameter.Functionality != WDSParameter.WDSFunctionality.Disable)
            {
                // Here notice is replaced rather than appended, and no control gets focus.
                notice = "動作モードを" + "選択してください。";
                return null;
            }
            
            // Interface
            notice = labelInterface.Text;
            if (comboInterface.SelectedIndex < 0)
            {
                notice += "を" + "選択してください。";
                comboInterface.Focus();
                return null;
            }
            wdsParameter.Interface = WDSParameter.InterfaceList[comboInterface.SelectedIndex];
            
            // 動作モード        
            if (checkSTA.Checked)
            {
                // STA may be set in only one band across the device; the band being edited is
                // skipped, so with FreqMLO all three single-band settings are checked.
                if (freq != SsidItem.Frequency.Freq2GHz && (apDevice.WDS2.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA)
                {
                    // Example: editing FreqMLO while WDS6 already has the STA bit: the 2.4 and 5
                    // GHz checks pass, and this third check returns null with the 6 GHz message.
                    notice = "WDS 2.4GHzでSTAモードが設定されています。STAモードは全帯域で1つのみ設定可能です。";
                    return null;
                }
                if (freq != SsidItem.Frequency.Freq5GHz && (apDevice.WDS5.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA)
                {
                    notice = "WDS 5GHzでSTAモードが設定されています。STAモードは全帯域で1つのみ設定可能です。";
                    return null;
                }
                if (freq != SsidItem.Frequency.Freq6GHz && (apDevice.WDS6.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA)
                {
                    notice = "WDS 6GHzでSTAモードが設定されています。STAモードは全帯域で1つのみ設定可能です。";
                    return null;
                }
            }

            // Mode is rebuilt only from the checkboxes; nothing from the loaded parameter carries
            // over.
            wdsParameter.Mode = 0;

            // 許可MACアドレス
            if (checkAP.Checked)
            {
                // Mode is a bit set built with OR; the exclusive checkboxes mean at most one bit
                // is set here.
                wdsParameter.Mode |= WDSParameter.WDS_ACTION_MODE_AP;

                // freq decides whether the keys come from band labels (MLO) or from row numbers.
                var macMap = dataGridMacGet(dataGridMac, freq, ref notice);
                if (macMap == null)
                {
                    return null;
                }
                foreach (var item in macMap)
                {
                    // Blank rows are copied too, as empty strings under their keys.
                    wdsParameter.MACAddressMap[item.Key] = item.Value;
                }
            }
            if (checkSTA.Checked)
            {
                wdsParameter.Mode |= WDSParameter.WDS_ACTION_MODE_STA;
                // In MLO, the whole STA grid is read per band; otherwise only its first row
                // counts.
                if (freq == SsidItem.Frequency.FreqMLO)
                {
                    var macMap = dataGridMacGet(dataGridMacStaMlo, freq, ref notice);
                    if (macMap == null)
                    {
                        return null;
                    }
                    foreach (var item in macMap)
                    {
                        wdsParameter.StaMACAddressMap[item.Key] = item.Value;
                    }
                }
                else
                {
                    // The text box stays hidden, so the peer is read from the grid's first row.
                    var mac = (dataGridMacStaMlo.Rows[0].Cells[1].Value != null) ? dataGridMacStaMlo.Rows[0].Cells[1].Value.ToString() : "";
                    if (mac.Length > 0)
                    {
                        // Uses the same check and write-back as dataGridMacGet, with focus moving
                        // to the STA grid on failure.
                        if (!Utility.checkMacAddress(ref notice, ref mac))
                        {
                            dataGridMacStaMlo.Focus();
                            return null;
                        }
                        dataGridMacStaMlo.Rows[0].Cells[1].Value = mac;
                    }
                    // Outside MLO there is one STA peer, stored under key 1, empty if left blank.
                    wdsParameter.StaMACAddressMap[1] = mac;
                }
            }

            // VLANモード
            notice = labelVLANMode.Text;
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
                // notice starts as the VLAN ID label text, so checkVlanId can add its own message
                // to it.
                if (!Utility.checkVlanId(ref notice, textVLANID.Text))
                {
                    textVLANID.Focus();
                    return null;
                }      
                // int.Parse runs only after checkVlanId has accepted the same text.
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
            // Authentication is always WPA3_SAE; the combo is checked only for having a selection.
            int index = Array.IndexOf(WDSParameter.AuthList, WDSParameter.WDSAuth.WPA3_SAE);
            // The stored value is looked up in AuthList by value, not taken from the combo's
            // selection.
            wdsParameter.Auth = WDSParameter.AuthList[index];

            // 暗号化
            notice = labelEncryption.Text;
            if (comboEncryption.SelectedIndex < 0)
            {
                notice += "を" + "選択してください。";
                comboEncryption.Focus();
                return null;
            }
            // Encryption is always WPA3_OWE, matching the single item
            // comboAuth_SelectedIndexChanged puts in the list.
            index = Array.IndexOf(WDSParameter.EncryptionForWiFi7List, WDSParameter.WDSEncryption.WPA3_OWE);
            wdsParameter.Enc = WDSParameter.EncryptionForWiFi7List[index];

            // Pre-sharedキー
            notice = labelPresharedKey.Text;
            // The raw text box contents are checked and, when accepted, stored unchanged below.
            if (!Utility.checkPresharedKey(ref notice, textPresharedKey.Text, false))
            {
                textPresharedKey.Focus();
                return null;
            }
            wdsParameter.PresharedKey = textPresharedKey.Text;

            // Reached only after every check has passed; notice still holds whatever the last
            // check left there, so it carries meaning only when null is returned.
            return wdsParameter;
        }

        #endregion

        #region デザイナー

        /// <summary>
        /// Designer container, released in Dispose; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridLocalMac;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ComboBox comboFunctionality;
        private Label labelFunctionality;
        private Label labelLocalMACAddress;
        private ComboBox comboVLANMode;
        private Label labelVLANMode;
        private TextBox textVLANID;
        private Label labelVLANID;
        private TextBox textPresharedKey;
        private Label labelPresharedKey;
        private ComboBox comboEncryption;
        private Label labelEncryption;
        private Label labelActionMode;
        private CheckBox checkAP;
        private CheckBox checkSTA;
        private ComboBox comboInterface;
        private Label labelInterface;
        private GroupBox groupAP;
        private Label labelAPAllowMacAddress;
        private GroupBox groupSTA;
        /// <summary>
        /// Shares its position with dataGridMacStaMlo and is hidden by Reload, so only the grid is
        /// seen.
        /// </summary>
        private TextBox textSTAAllowMacAddress;
        private Label labelSTAAllowMacAddress;
        private ComboBox comboAuth;
        private Label labelAuth;
        private DataGridView dataGridMac;
        private DataGridViewTextBoxColumn ColumnNumber;
        private DataGridViewTextBoxColumn ColumnMac;
        private DataGridView dataGridMacStaMlo;
        private DataGridViewTextBoxColumn ColumnNumberSta;
        private DataGridViewTextBoxColumn ColumnMacSta;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are disposed through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the Load, checkbox and combo handlers. The
        /// three grids sit inside BeginInit and EndInit so that their columns are set up before
        /// layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboFunctionality = new ComboBox();
            this.labelFunctionality = new Label();
            this.labelLocalMACAddress = new Label();
            this.comboVLANMode = new ComboBox();
            this.labelVLANMode = new Label();
            this.textVLANID = new TextBox();
            this.labelVLANID = new Label();
            this.textPresharedKey = new TextBox();
            this.labelPresharedKey = new Label();
            this.comboEncryption = new ComboBox();
            this.labelEncryption = new Label();
            this.labelActionMode = new Label();
            this.checkAP = new CheckBox();
            this.checkSTA = new CheckBox();
            this.comboInterface = new ComboBox();
            this.labelInterface = new Label();
            this.groupAP = new GroupBox();
            this.dataGridMac = new DataGridView();
            this.ColumnNumber = new DataGridViewTextBoxColumn();
            this.ColumnMac = new DataGridViewTextBoxColumn();
            this.labelAPAllowMacAddress = new Label();
            this.groupSTA = new GroupBox();
            this.dataGridMacStaMlo = new DataGridView();
            this.ColumnNumberSta = new DataGridViewTextBoxColumn();
            this.ColumnMacSta = new DataGridViewTextBoxColumn();
            this.textSTAAllowMacAddress = new TextBox();
            this.labelSTAAllowMacAddress = new Label();
            this.comboAuth = new ComboBox();
            this.labelAuth = new Label();
            this.dataGridLocalMac = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.groupAP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMac)).BeginInit();
            this.groupSTA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMacStaMlo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLocalMac)).BeginInit();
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
            this.labelFunctionality.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelLocalMACAddress
            // 
            this.labelLocalMACAddress.AutoSize = true;
            this.labelLocalMACAddress.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelLocalMACAddress.Location = new Point(11, 97);
            this.labelLocalMACAddress.Name = "labelLocalMACAddress";
            this.labelLocalMACAddress.Size = new Size(130, 18);
            this.labelLocalMACAddress.TabIndex = 0;
            this.labelLocalMACAddress.Text = "ローカルMACアドレス";
            // 
            // comboVLANMode
            // 
            this.comboVLANMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboVLANMode.FormattingEnabled = true;
            this.comboVLANMode.Location = new Point(152, 445);
            this.comboVLANMode.Name = "comboVLANMode";
            this.comboVLANMode.Size = new Size(220, 26);
            this.comboVLANMode.TabIndex = 8;
            this.comboVLANMode.SelectedIndexChanged += new EventHandler(this.comboVLANMode_SelectedIndexChanged);
            // 
            // labelVLANMode
            // 
            this.labelVLANMode.AutoSize = true;
            this.labelVLANMode.Location = new Point(11, 448);
            this.labelVLANMode.Name = "labelVLANMode";
            this.labelVLANMode.Size = new Size(76, 18);
            this.labelVLANMode.TabIndex = 9;
            this.labelVLANMode.Text = "VLANモード";
            this.labelVLANMode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textVLANID
            // 
            this.textVLANID.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textVLANID.Location = new Point(152, 475);
            this.textVLANID.Name = "textVLANID";
            this.textVLANID.Size = new Size(220, 25);
            this.textVLANID.TabIndex = 9;
            // 
            // labelVLANID
            // 
            this.labelVLANID.AutoSize = true;
            this.labelVLANID.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelVLANID.Location = new Point(11, 478);
            this.labelVLANID.Name = "labelVLANID";
            this.labelVLANID.Size = new Size(58, 18);
            this.labelVLANID.TabIndex = 11;
            this.labelVLANID.Text = "VLAN ID";
            // 
            // textPresharedKey
            // 
            this.textPresharedKey.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textPresharedKey.Location = new Point(152, 576);
            this.textPresharedKey.Name = "textPresharedKey";
            this.textPresharedKey.Size = new Size(220, 25);
            this.textPresharedKey.TabIndex = 12;
            // 
            // labelPresharedKey
            // 
            this.labelPresharedKey.AutoSize = true;
            this.labelPresharedKey.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelPresharedKey.Location = new Point(11, 579);
            this.labelPresharedKey.Name = "labelPresharedKey";
            this.labelPresharedKey.Size = new Size(99, 18);
            this.labelPresharedKey.TabIndex = 17;
            this.labelPresharedKey.Text = "Pre-shared キー";
            // 
            // comboEncryption
            // 
            this.comboEncryption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboEncryption.FormattingEnabled = true;
            this.comboEncryption.Location = new Point(152, 542);
            this.comboEncryption.Name = "comboEncryption";
            this.comboEncryption.Size = new Size(220, 26);
            this.comboEncryption.TabIndex = 11;
            // 
            // labelEncryption
            // 
            this.labelEncryption.AutoSize = true;
            this.labelEncryption.Location = new Point(11, 545);
            this.labelEncryption.Name = "labelEncryption";
            this.labelEncryption.Size = new Size(44, 18);
            this.labelEncryption.TabIndex = 15;
            this.labelEncryption.Text = "暗号化";
            this.labelEncryption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelActionMode
            // 
            this.labelActionMode.AutoSize = true;
            this.labelActionMode.Location = new Point(11, 38);
            this.labelActionMode.Name = "labelActionMode";
            this.labelActionMode.Size = new Size(68, 18);
            this.labelActionMode.TabIndex = 2;
            this.labelActionMode.Text = "動作モード";
            this.labelActionMode.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkAP
            // 
            this.checkAP.AutoSize = true;
            this.checkAP.Location = new Point(154, 38);
            this.checkAP.Name = "checkAP";
            this.checkAP.Size = new Size(42, 22);
            this.checkAP.TabIndex = 2;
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
            this.checkSTA.TabIndex = 3;
            this.checkSTA.Text = "STA";
            this.checkSTA.UseVisualStyleBackColor = true;
            this.checkSTA.CheckedChanged += new EventHandler(this.checkSTA_CheckedChanged);
            // 
            // comboInterface
            // 
            this.comboInterface.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboInterface.FormattingEnabled = true;
            this.comboInterface.Location = new Point(152, 64);
            this.comboInterface.Name = "comboInterface";
            this.comboInterface.Size = new Size(220, 26);
            this.comboInterface.TabIndex = 4;
            // 
            // labelInterface
            // 
            this.labelInterface.AutoSize = true;
            this.labelInterface.Location = new Point(11, 67);
            this.labelInterface.Name = "labelInterface";
            this.labelInterface.Size = new Size(128, 18);
            this.labelInterface.TabIndex = 5;
            this.labelInterface.Text = "インターフェース選択";
            this.labelInterface.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupAP
            // 
            this.groupAP.Controls.Add(this.dataGridMac);
            this.groupAP.Controls.Add(this.labelAPAllowMacAddress);
            this.groupAP.Location = new Point(3, 197);
            this.groupAP.Name = "groupAP";
            this.groupAP.Size = new Size(380, 117);
            this.groupAP.TabIndex = 7;
            this.groupAP.TabStop = false;
            this.groupAP.Text = "AP設定";
            // 
            // dataGridMac
            // 
            this.dataGridMac.AllowUserToAddRows = false;
            this.dataGridMac.AllowUserToDeleteRows = false;
            this.dataGridMac.AllowUserToResizeColumns = false;
            this.dataGridMac.AllowUserToResizeRows = false;
            this.dataGridMac.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGridMac.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridMac.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnNumber,
            this.ColumnMac});
            this.dataGridMac.EnableHeadersVisualStyles = false;
            this.dataGridMac.Location = new Point(149, 17);
            this.dataGridMac.Margin = new Padding(3, 4, 3, 4);
            this.dataGridMac.MultiSelect = false;
            this.dataGridMac.Name = "dataGridMac";
            this.dataGridMac.RowHeadersVisible = false;
            this.dataGridMac.RowTemplate.Height = 21;
            this.dataGridMac.Size = new Size(219, 93);
            this.dataGridMac.TabIndex = 6;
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
            // labelAPAllowMacAddress
            // 
            this.labelAPAllowMacAddress.AutoSize = true;
            this.labelAPAllowMacAddress.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelAPAllowMacAddress.Location = new Point(11, 21);
            this.labelAPAllowMacAddress.Name = "labelAPAllowMacAddress";
            this.labelAPAllowMacAddress.Size = new Size(130, 18);
            this.labelAPAllowMacAddress.TabIndex = 4;
            this.labelAPAllowMacAddress.Text = "接続許可MACアドレス";
            // 
            // groupSTA
            // 
            this.groupSTA.Controls.Add(this.dataGridMacStaMlo);
            this.groupSTA.Controls.Add(this.textSTAAllowMacAddress);
            this.groupSTA.Controls.Add(this.labelSTAAllowMacAddress);
            this.groupSTA.Location = new Point(3, 314);
            this.groupSTA.Name = "groupSTA";
            this.groupSTA.Size = new Size(380, 122);
            this.groupSTA.TabIndex = 8;
            this.groupSTA.TabStop = false;
            this.groupSTA.Text = "STA設定";
            // 
            // dataGridMacStaMlo
            // 
            this.dataGridMacStaMlo.AllowUserToAddRows = false;
            this.dataGridMacStaMlo.AllowUserToDeleteRows = false;
            this.dataGridMacStaMlo.AllowUserToResizeColumns = false;
            this.dataGridMacStaMlo.AllowUserToResizeRows = false;
            this.dataGridMacStaMlo.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGridMacStaMlo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridMacStaMlo.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnNumberSta,
            this.ColumnMacSta});
            this.dataGridMacStaMlo.EnableHeadersVisualStyles = false;
            this.dataGridMacStaMlo.Location = new Point(149, 20);
            this.dataGridMacStaMlo.Margin = new Padding(3, 4, 3, 4);
            this.dataGridMacStaMlo.MultiSelect = false;
            this.dataGridMacStaMlo.Name = "dataGridMacStaMlo";
            this.dataGridMacStaMlo.RowHeadersVisible = false;
            this.dataGridMacStaMlo.RowTemplate.Height = 21;
            this.dataGridMacStaMlo.Size = new Size(219, 93);
            this.dataGridMacStaMlo.TabIndex = 7;
            // 
            // ColumnNumberSta
            // 
            this.ColumnNumberSta.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.ColumnNumberSta.HeaderText = "#";
            this.ColumnNumberSta.Name = "ColumnNumberSta";
            this.ColumnNumberSta.ReadOnly = true;
            this.ColumnNumberSta.Resizable = DataGridViewTriState.False;
            this.ColumnNumberSta.Width = 43;
            // 
            // ColumnMacSta
            // 
            this.ColumnMacSta.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.ColumnMacSta.HeaderText = "MACアドレス";
            this.ColumnMacSta.Name = "ColumnMacSta";
            this.ColumnMacSta.Resizable = DataGridViewTriState.False;
            this.ColumnMacSta.Width = 140;
            // 
            // textSTAAllowMacAddress
            // 
            this.textSTAAllowMacAddress.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textSTAAllowMacAddress.Location = new Point(151, 20);
            this.textSTAAllowMacAddress.Name = "textSTAAllowMacAddress";
            this.textSTAAllowMacAddress.Size = new Size(220, 25);
            this.textSTAAllowMacAddress.TabIndex = 1;
            // 
            // labelSTAAllowMacAddress
            // 
            this.labelSTAAllowMacAddress.AutoSize = true;
            this.labelSTAAllowMacAddress.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.labelSTAAllowMacAddress.Location = new Point(11, 23);
            this.labelSTAAllowMacAddress.Name = "labelSTAAllowMacAddress";
            this.labelSTAAllowMacAddress.Size = new Size(118, 18);
            this.labelSTAAllowMacAddress.TabIndex = 0;
            this.labelSTAAllowMacAddress.Text = "接続先MACアドレス";
            // 
            // comboAuth
            // 
            this.comboAuth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAuth.FormattingEnabled = true;
            this.comboAuth.Location = new Point(152, 510);
            this.comboAuth.Name = "comboAuth";
            this.comboAuth.Size = new Size(220, 26);
            this.comboAuth.TabIndex = 10;
            this.comboAuth.SelectedIndexChanged += new EventHandler(this.comboAuth_SelectedIndexChanged);
            // 
            // labelAuth
            // 
            this.labelAuth.AutoSize = true;
            this.labelAuth.Location = new Point(11, 513);
            this.labelAuth.Name = "labelAuth";
            this.labelAuth.Size = new Size(56, 18);
            this.labelAuth.TabIndex = 13;
            this.labelAuth.Text = "認証方式";
            this.labelAuth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dataGridLocalMac
            // 
            this.dataGridLocalMac.AllowUserToAddRows = false;
            this.dataGridLocalMac.AllowUserToDeleteRows = false;
            this.dataGridLocalMac.AllowUserToResizeColumns = false;
            this.dataGridLocalMac.AllowUserToResizeRows = false;
            this.dataGridLocalMac.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.dataGridLocalMac.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridLocalMac.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridLocalMac.EnableHeadersVisualStyles = false;
            this.dataGridLocalMac.Location = new Point(152, 97);
            this.dataGridLocalMac.Margin = new Padding(3, 4, 3, 4);
            this.dataGridLocalMac.MultiSelect = false;
            this.dataGridLocalMac.Name = "dataGridLocalMac";
            this.dataGridLocalMac.ReadOnly = true;
            this.dataGridLocalMac.RowHeadersVisible = false;
            this.dataGridLocalMac.RowTemplate.Height = 21;
            this.dataGridLocalMac.Size = new Size(219, 93);
            this.dataGridLocalMac.TabIndex = 5;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn1.HeaderText = "帯域";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 57;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.HeaderText = "MACアドレス";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 140;
            // 
            // UserControlWDSforWiFi7MLO
            // 
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridLocalMac);
            this.Controls.Add(this.comboAuth);
            this.Controls.Add(this.labelAuth);
            this.Controls.Add(this.labelLocalMACAddress);
            this.Controls.Add(this.groupSTA);
            this.Controls.Add(this.groupAP);
            this.Controls.Add(this.comboInterface);
            this.Controls.Add(this.labelInterface);
            this.Controls.Add(this.checkSTA);
            this.Controls.Add(this.checkAP);
            this.Controls.Add(this.labelActionMode);
            this.Controls.Add(this.textPresharedKey);
            this.Controls.Add(this.labelPresharedKey);
            this.Controls.Add(this.comboEncryption);
            this.Controls.Add(this.labelEncryption);
            this.Controls.Add(this.textVLANID);
            this.Controls.Add(this.labelVLANID);
            this.Controls.Add(this.comboVLANMode);
            this.Controls.Add(this.labelVLANMode);
            this.Controls.Add(this.comboFunctionality);
            this.Controls.Add(this.labelFunctionality);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "UserControlWDSforWiFi7MLO";
            this.Size = new Size(386, 606);
            this.Load += new EventHandler(this.UserControlWDSforWiFi7MLO_Load);
            this.groupAP.ResumeLayout(false);
            this.groupAP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMac)).EndInit();
            this.groupSTA.ResumeLayout(false);
            this.groupSTA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMacStaMlo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridLocalMac)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
