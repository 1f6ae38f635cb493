/*
 * Edits the VLAN settings of a chosen set of access points, starting from one device's current
 * values. The devices come in through the constructor and are listed one per row. The selected row
 * is the base device: its wired PD and PSE port settings, management VLAN ID and per-SSID VLAN IDs
 * are loaded into the controls and into a working property object. That object's interface list
 * and a matching list of display names are rebuilt on each selection, in a fixed order: PD, PSE,
 * the 2.4GHz SSIDs, then the 5GHz SSIDs. OK validates every ID and checks that all checked devices
 * share the base device's model. It then passes the devices, the property object and the names to
 * a confirmation dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// Window that holds one VLAN property set and applies it to the checked devices; the working
    /// values only mean something after a list row has been selected.
    /// </summary>
    public class FormVLanTab : Form
    {
        /// <summary>
        /// Kept in the same order as the list rows, so a row's Index is used directly as an index
        /// into this array.
        /// </summary>
        private ApDevice[] apDeviceList;
        /// <summary>
        /// Working copy edited by the form; IfList is rebuilt on each selection, and OK writes the
        /// validated IDs into its entries.
        /// </summary>
        private ApItem.VLanProperty vlanProp;

        /// <summary>
        /// Display names kept index for index with vlanProp.IfList; OK stops without a message if
        /// the two counts differ.
        /// </summary>
        private List<string> ifNames;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxVLanManagementId;
        private Label label15;
        private Label label14;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private TextBox textBoxVLanIdPse;
        private Label label7;
        private ComboBox comboVLanModePSE;
        private Label label6;
        private Label label5;
        private TextBox textBoxVLanIdPd;
        private Label label4;
        private ComboBox comboVLanModePD;
        private Label label3;
        private Label label2;
        private ListView listViewAP;
        private Button buttonOK;
        private Button buttonCancel;
        private TabControl tabSsid;
        private TabPage tabPage1;
        private UserControlVLanID userControlVLanID1;

        public FormVLanTab(ApDevice[] apDeviceList)
        {
            // The lists are created before the controls are set up, so any handler fired during
            // setup finds them ready.
            this.apDeviceList = apDeviceList;
            vlanProp = new ApItem.VLanProperty();
            vlanProp.IfList = new List<ApItem.VLanProperty.InterfaceData>();
            ifNames = new List<string>();

            InitializeComponent();
            InitializeListViewAP();
            InitializeComboBoxes();
        }

        // ListView部の初期化
        private void InitializeListViewAP()
        {
            listViewAP.FullRowSelect = true;
            listViewAP.GridLines = true;
            listViewAP.View = View.Details;

            // CheckBoxを表示
            listViewAP.CheckBoxes = true;

            // 複数選択を無効にする
            listViewAP.MultiSelect = false;

            // イベントハンドラを設定
            listViewAP.ItemCheck += new ItemCheckEventHandler(listViewAP_ItemCheck);
            // ItemCheck clears the first already-checked row whenever another row becomes checked;
            // that clearing re-enters ItemCheck with Unchecked, which does nothing.
            listViewAP.ItemChecked += new ItemCheckedEventHandler(listViewAP_ItemChecked);
            // Every change of the selected row reloads all panel values from that row's device.
            listViewAP.SelectedIndexChanged += new EventHandler(listViewAP_SelectedIndexChanged);

			// 対象機器一覧に一行ずつ記載
			int i = 0;
			// One item per device, filled in array order, which keeps row Index equal to device
			// index.
			ListViewItem[] listItem = new ListViewItem[apDeviceList.Length];
			foreach (ApItem ap in apDeviceList)
			{
				var item = new ListViewItem(ap.Name, 0);

				// 全てのAPをあらかじめチェックしておく
				item.Checked = true;

				// 二列目のIPアドレスを設定
				item.SubItems.Add(ap.IPAddressString);

				// リストビューに記載
				listItem[i] = item;

				i++;
			}

			// カラム数、カラム名、幅
			this.listViewAP.Columns.Add("ベースAP選択", -2, HorizontalAlignment.Left);
            // A width of -2 sizes each column to fit its header text.
            this.listViewAP.Columns.Add("IPアドレス", -2, HorizontalAlignment.Left);

			// 一行ずつ設定
			this.listViewAP.Items.AddRange(listItem);
        }

        // AP一覧のアイテムがCheckされたとき
        private void listViewAP_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ベースAP選択のチェックボックスのうち、最初の一つのみチェック可能とする
            if (e.NewValue == CheckState.Checked && listViewAP.CheckedItems.Count > 0)
            {
                // すでにされているチェックを外す
                listViewAP.CheckedItems[0].Checked = false;
            }
        }

        // AP一覧のアイテムがCheckされたとき
        private void listViewAP_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Focus状態の項目のみチェック状態を変更可能とする
            if (e.Item.Selected)
            {
                // チェック後の情報を表示するのでこのまま
                listViewAP_SelectedIndexChanged(sender, e);
                // An unselected row is selected instead of refreshed here, so the reload goes
                // through the normal selection event.
                return;
            }

            // 移動をやめてFocusを移す
            e.Item.Selected = true;
        }

        // 選択しているAPが変わったとき
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 選択している項目が無ければやめる
            if (listViewAP.SelectedItems.Count <= 0) return;

            // 選択している項目のIndexを取得
            int selectedIndex = listViewAP.SelectedItems[0].Index;
            // インデックスが無効ならやめる
            if (selectedIndex < 0) return;

            // 各タブページを全削除
            vlanProp.IfList.Clear();
            // Both lists are cleared together; entries 0 and 1 are always the wired PD port
            // (Number 1) and the PSE port (Number 2).
            ifNames.Clear();

            // PDとPSEはVLAN有効無効を判別できるようにする
            vlanProp.IfList.Add(new ApItem.VLanProperty.InterfaceData());
            vlanProp.IfList[0].Number = 1;
            ifNames.Add("有線ポート(PD)");

            vlanProp.IfList.Add(new ApItem.VLanProperty.InterfaceData());
            vlanProp.IfList[1].Number = 2;
            ifNames.Add("有線ポート(PSE)");

            // If the device has no interface with a matching Number, the combo and text box keep
            // the previous device's values, while the list entry keeps its defaults.
            ApDevice selectedDevice = apDeviceList[selectedIndex];
            foreach (var pd in selectedDevice.VLanProps.IfList)
            {
                if (pd.Number != vlanProp.IfList[0].Number)
                    continue;

                int mode = pd.Mode;
                // Clamps the stored mode into 0..1 before it is used as a combo position: -1
                // becomes 0, 3 becomes 1.
                if (mode < 0) mode = 0;
                if (mode >= 2) mode = 1;
                // The chained assignment stores the clamped mode in the working entry and selects
                // the same position in the combo.
                comboVLanModePD.SelectedIndex = vlanProp.IfList[0].Mode = mode;
                textBoxVLanIdPd.Text = (vlanProp.IfList[0].Id = pd.Id).ToString();

                break;
            }

            foreach (var pse in selectedDevice.VLanProps.IfList)
            {
                if (pse.Number != vlanProp.IfList[1].Number)
                    continue;

                int mode = pse.Mode;
                if (mode < 0) mode = 0;
                if (mode >= 2) mode = 1;
                comboVLanModePSE.SelectedIndex = vlanProp.IfList[1].Mode = mode;
                textBoxVLanIdPse.Text = (vlanProp.IfList[1].Id = pse.Id).ToString();

                break;
            }

            // The management ID is copied into the working object and shown in its text box in one
            // step.
            textBoxVLanManagementId.Text = (vlanProp.ManagementId = selectedDevice.VLanProps.ManagementId).ToString();

            //----------------------------------------------------------
            // タブコントローラにAPが持つ2.4GHzと5GHzのSSIDを、AP毎に書き換える

            // SSID追加用タブページ
            int addCount = 0;   // 追加しているSSID数

            // SSID取得
            var ssid_24G = GetSsidItem(selectedDevice, SsidItem.Frequency.Band24);
            var ssid_5G = GetSsidItem(selectedDevice, SsidItem.Frequency.Band5);

            // タブ初期化
            tabSsid.TabPages.Clear();

            // タブ追加
            int ssidCount = 0;
			// Tabs are added 2.4GHz first, then 5GHz, each named with a per-band counter from 1.
			// SetTabPage appends IfList entries in the same order, which lets OK map tab k to
			// IfList entry k + 2.
			foreach (SsidItem ssid in ssid_24G)
			{
				string name = "2.4GHz SSID" + (++ssidCount).ToString();

				var newTab = new TabPage(name);
                ifNames.Add(name);
                SetTabPage(ref newTab, ssid, selectedDevice.VLanProps.IfList);

				tabSsid.TabPages.Add(newTab);
                addCount++;
            }

            // The counter restarts, so the first 5GHz tab is also numbered 1.
            ssidCount = 0;
			foreach (SsidItem ssid in ssid_5G)
			{
				string name = "5GHz SSID" + (++ssidCount).ToString();

				var newTab = new TabPage(name);
                ifNames.Add(name);
                SetTabPage(ref newTab, ssid, selectedDevice.VLanProps.IfList);

				tabSsid.TabPages.Add(newTab);
                addCount++;
            }

            // SSIDが一つも追加されていない場合はタブを非表示にする
            if (addCount > 0)
                tabSsid.Show();
            else
                tabSsid.Hide();

            // フォーカスをAP一覧に戻す
            listViewAP.Select();
        }

        // 指定した周波数帯のSsidListを返す
        private SsidItem[] GetSsidItem(ApDevice selectedDevice, SsidItem.Frequency frequency)
        {
            var retSsidItemList = new List<SsidItem>();
			// Keeps the order of the device's SsidList within the requested band.
			foreach (SsidItem ssid in selectedDevice.SsidList)
			{
				if (ssid.freq == frequency)
					retSsidItemList.Add(ssid);
			}

			return retSsidItemList.ToArray();
        }

        // タブページにコントロールを追加する
        private void SetTabPage(ref TabPage tabpage, SsidItem ssid, List<ApItem.VLanProperty.InterfaceData> vlanlist)
        {
            // Each tab gets a fresh UserControlVLanID. Its children are found by name with a
            // recursive Find, and indexing [0] throws if no control has that name.
            tabpage.BackColor = Color.White;

            // コントロール追加
            tabpage.Controls.Add(new UserControlVLanID());

            // 識別用SSID名を表示
            ((Label)tabpage.Controls.Find("labelSsidName", true)[0]).Text = ssid.Ssid;

            // VLAN ID初期化
            TextBox textBox = (TextBox)tabpage.Controls.Find("textBoxVLanId", true)[0];
            // "?" is shown when no stored ID exists; it fails checkTextBox, so OK is blocked until
            // a number is typed.
            textBox.Text = "?";

            ApItem.VLanProperty.InterfaceData vlanDataItem = new ApItem.VLanProperty.InterfaceData();
            vlanDataItem.Number = ssid.ifNumber;
            // SSID entries always get mode 0; nothing on the tab edits it.
            vlanDataItem.Mode = 0;

            // もともと記載されていたVLAN IDがあったら表示させる
            foreach (var data in vlanlist)
            {
                if (data.Number != vlanDataItem.Number)
                    continue;

                textBox.Text = (vlanDataItem.Id = data.Id).ToString();
                break;
            }

            // Appending here keeps IfList aligned with ifNames, to which the caller added this
            // tab's name just before the call.
            vlanProp.IfList.Add(vlanDataItem);
        }

        // ComboBoxのアイテムを追加する
        private void InitializeComboBoxes()
        {
            // Reading the last element throws IndexOutOfRangeException when the device array is
            // empty, so the form cannot be built without devices.
            _ = apDeviceList[apDeviceList.Length - 1];

            // VLANモードの選択肢を作成
            DataTable vlanModeTable = new DataTable();
            // The id column is typed as Enum so it can hold vLanMode values.
            vlanModeTable.Columns.Add("id", typeof(Enum));
            vlanModeTable.Columns.Add("text", typeof(string));
            foreach (var vlanModeItem in ApItem.VLanModeItemTable)
            {
                DataRow dr = vlanModeTable.NewRow();
                dr["id"] = vlanModeItem.vLanMode;
                dr["text"] = vlanModeItem.text;
                vlanModeTable.Rows.Add(dr);
            }
            vlanModeTable.AcceptChanges();

            comboVLanModePD.DataSource = vlanModeTable;
            comboVLanModePD.DisplayMember = "text";
            comboVLanModePD.ValueMember = "id";

            // コピー
            DataTable vlanModeTable2 = new DataTable();
            vlanModeTable2.Columns.Add("id", typeof(Enum));
            vlanModeTable2.Columns.Add("text", typeof(string));
            foreach (var vlanModeItem in ApItem.VLanModeItemTable)
            {
                DataRow dr = vlanModeTable2.NewRow();
                dr["id"] = vlanModeItem.vLanMode;
                dr["text"] = vlanModeItem.text;
                vlanModeTable2.Rows.Add(dr);
            }
            vlanModeTable2.AcceptChanges();

            comboVLanModePSE.DataSource = vlanModeTable2;
            comboVLanModePSE.DisplayMember = "text";
            comboVLanModePSE.ValueMember = "id";
        }

        /// <summary>
        /// Checks run in a fixed order: AP selection, model match, PD, PSE, each SSID tab, then the
        /// management ID. The first failure shows a message, points to the failing input and leaves
        /// the form open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 選択されたエントリ数取得
            int selectedItemCount = listViewAP.CheckedItems.Count;
            if (selectedItemCount == 0)
            {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー");
                return;
            }

            // The base row is the selected one and need not be checked itself; each checked device
            // must match its Model.
            ApDevice[] selectedAp = new ApDevice[selectedItemCount];

            if (listViewAP.SelectedItems.Count == 0)
            {
                MessageBox.Show("ベースAPが選択されていません。APを選択してください。", "設定対象AP選択エラー");
                listViewAP.Select();
                return;
            }

            // 選択中の項目がベースAP
            int sortedListBaseIndex = listViewAP.SelectedItems[0].Index;

            // 選択されている項目の数だけselectedAp配列を作る
            for (int i = 0; i < selectedItemCount; i++)
            {
                // チェックの付いた項目で元リストのインデックスを作成
                ApDevice ap = apDeviceList[listViewAP.CheckedItems[i].Index];

                // もしベースAPと異なるモデルが選択されていた場合は警告
                if (apDeviceList[sortedListBaseIndex].Model != ap.Model)
                {
                    MessageBox.Show("選択されたAPには複数のモデルが混在しています。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    listViewAP.Select();
                    return;
                }

                selectedAp[i] = ap;
            }

            // 有線ポートのVLANモード設定
            const int PD = 0;
            const int PSE = 1;

            // PD
            vlanProp.IfList[PD].Mode = comboVLanModePD.SelectedIndex;
            // Mode is taken from the combo's SelectedIndex, so mode numbers follow the row order
            // of ApItem.VLanModeItemTable.
            if (!checkTextBox(ref vlanProp.IfList[PD].Id, textBoxVLanIdPd.Text, "有線ポート(PD)VLAN ID"))
            {
                textBoxVLanIdPd.Focus();
                textBoxVLanIdPd.SelectAll();
                return;
            }

            // PSE
            vlanProp.IfList[PSE].Mode = comboVLanModePSE.SelectedIndex;
            if (!checkTextBox(ref vlanProp.IfList[PSE].Id, textBoxVLanIdPse.Text, "有線ポート(PSE)VLAN ID"))
            {
                textBoxVLanIdPse.Focus();
                textBoxVLanIdPse.SelectAll();
                return;
            }

            // 無線LAN
            for (int tabIndex = 0; tabIndex < tabSsid.TabCount; tabIndex++)
            {
                // VLAN ID
                TextBox textBox = (TextBox)tabSsid.TabPages[tabIndex].Controls.Find("textBoxVLanId", true)[0];

                // Tab k corresponds to IfList entry k + 2, because entries 0 and 1 are the wired
                // ports.
                if (!checkTextBox(ref vlanProp.IfList[tabIndex + 2].Id, (textBox.Text), "無線VLAN ID"))
                {
                    tabSsid.SelectedIndex = tabIndex;
                    return;
                }
            }

            // 管理用VLAN
            if (!checkTextBox(ref vlanProp.ManagementId, textBoxVLanManagementId.Text, "管理用VLAN ID"))
            {
                textBoxVLanManagementId.Focus();
                textBoxVLanManagementId.SelectAll();
                return;
            }

            // ifList と ifNames
            if (vlanProp.IfList.Count != ifNames.Count)
                return;

            // 設定確認ダイアログ表示
            FormVLanConfirm formVLanConfirm = new FormVLanConfirm(selectedAp, vlanProp, ifNames);
            
            DialogResult result;
            // Shown modally with this form as owner; the confirmation dialog receives the same
            // vlanProp instance.
            result = formVLanConfirm.ShowDialog(this);

            // 設定完了したらウィンドウ破棄してVLANウィンドウも破棄
            formVLanConfirm.Dispose();

            // Only an OK result from the confirmation closes this form; otherwise it stays open
            // for further edits.
            if (result == DialogResult.OK)
                this.Close();

            // フォーカスをAP一覧に戻す
            listViewAP.Select();
        }

        // VLAN IDテキストボックスのバリデート
        private bool checkTextBox(ref int num, string boxText, string labelText)
        {
            ushort vlanId;
            // Accepts only text that parses as an unsigned 16-bit integer in 1..4094. For example,
            // "100" writes 100, while "0", "4095", "70000", "-1" and "?" all fail. On failure num
            // is left unchanged and an error box names the field.
            if (ushort.TryParse(boxText, out vlanId) && vlanId <= 4094 && vlanId >= 1)
            {
                num = vlanId;
                return true;
            }

            MessageBox.Show(labelText + "が有効な数値ではありません。", labelText + "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }
        
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without changing any device; edits held in vlanProp are discarded with the
            // form.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the component container together with the form's own resources only when
            // called through Dispose().
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the child controls. tabPage1 and its UserControlVLanID are
        /// placeholders that the selection handler clears, and tabSsid starts hidden until a device
        /// with SSIDs is selected.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVLanTab));
			panel1 = new System.Windows.Forms.Panel();
			buttonCancel = new System.Windows.Forms.Button();
			buttonOK = new System.Windows.Forms.Button();
			textBoxVLanManagementId = new System.Windows.Forms.TextBox();
			label15 = new System.Windows.Forms.Label();
			label14 = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			tabSsid = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			userControlVLanID1 = new UserControlVLanID();
			groupBox1 = new System.Windows.Forms.GroupBox();
			textBoxVLanIdPse = new System.Windows.Forms.TextBox();
			label7 = new System.Windows.Forms.Label();
			comboVLanModePSE = new System.Windows.Forms.ComboBox();
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			textBoxVLanIdPd = new System.Windows.Forms.TextBox();
			label4 = new System.Windows.Forms.Label();
			comboVLanModePD = new System.Windows.Forms.ComboBox();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			listViewAP = new System.Windows.Forms.ListView();
			label1 = new System.Windows.Forms.Label();
			panel1.SuspendLayout();
			groupBox2.SuspendLayout();
			tabSsid.SuspendLayout();
			tabPage1.SuspendLayout();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// panel1
			// 
			panel1.Controls.Add(buttonCancel);
			panel1.Controls.Add(buttonOK);
			panel1.Controls.Add(textBoxVLanManagementId);
			panel1.Controls.Add(label15);
			panel1.Controls.Add(label14);
			panel1.Controls.Add(groupBox2);
			panel1.Controls.Add(groupBox1);
			panel1.Controls.Add(listViewAP);
			panel1.Controls.Add(label1);
			panel1.Location = new System.Drawing.Point(1, 2);
			panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(623, 596);
			panel1.TabIndex = 0;
			// 
			// buttonCancel
			// 
			buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			buttonCancel.Location = new System.Drawing.Point(502, 546);
			buttonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(105, 33);
			buttonCancel.TabIndex = 10;
			buttonCancel.Text = "キャンセル";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			// 
			// buttonOK
			// 
			buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			buttonOK.Location = new System.Drawing.Point(383, 546);
			buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(105, 33);
			buttonOK.TabIndex = 9;
			buttonOK.Text = "OK";
			buttonOK.UseVisualStyleBackColor = true;
			buttonOK.Click += buttonOK_Click;
			// 
			// textBoxVLanManagementId
			// 
			textBoxVLanManagementId.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			textBoxVLanManagementId.Location = new System.Drawing.Point(165, 514);
			textBoxVLanManagementId.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			textBoxVLanManagementId.Name = "textBoxVLanManagementId";
			textBoxVLanManagementId.Size = new System.Drawing.Size(122, 25);
			textBoxVLanManagementId.TabIndex = 8;
			textBoxVLanManagementId.Text = "?";
			// 
			// label15
			// 
			label15.AutoSize = true;
			label15.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			label15.Location = new System.Drawing.Point(101, 517);
			label15.Name = "label15";
			label15.Size = new System.Drawing.Size(58, 18);
			label15.TabIndex = 7;
			label15.Text = "VLAN ID";
			// 
			// label14
			// 
			label14.AutoSize = true;
			label14.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			label14.Location = new System.Drawing.Point(19, 517);
			label14.Name = "label14";
			label14.Size = new System.Drawing.Size(76, 18);
			label14.TabIndex = 6;
			label14.Text = "管理用VLAN";
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(tabSsid);
			groupBox2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			groupBox2.Location = new System.Drawing.Point(13, 364);
			groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			groupBox2.Name = "groupBox2";
			groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			groupBox2.Size = new System.Drawing.Size(594, 133);
			groupBox2.TabIndex = 5;
			groupBox2.TabStop = false;
			groupBox2.Text = "無線LAN";
			// 
			// tabSsid
			// 
			tabSsid.Controls.Add(tabPage1);
			tabSsid.Location = new System.Drawing.Point(9, 25);
			tabSsid.Name = "tabSsid";
			tabSsid.SelectedIndex = 0;
			tabSsid.Size = new System.Drawing.Size(565, 101);
			tabSsid.TabIndex = 0;
			tabSsid.Visible = false;
			// 
			// tabPage1
			// 
			tabPage1.Controls.Add(userControlVLanID1);
			tabPage1.Location = new System.Drawing.Point(4, 27);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(3);
			tabPage1.Size = new System.Drawing.Size(557, 70);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "tabPage1";
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// userControlVLanID1
			// 
			userControlVLanID1.BackColor = System.Drawing.Color.White;
			userControlVLanID1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			userControlVLanID1.Location = new System.Drawing.Point(0, 0);
			userControlVLanID1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			userControlVLanID1.Name = "userControlVLanID1";
			userControlVLanID1.Size = new System.Drawing.Size(510, 68);
			userControlVLanID1.TabIndex = 0;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(textBoxVLanIdPse);
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(comboVLanModePSE);
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(textBoxVLanIdPd);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(comboVLanModePD);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(label2);
			groupBox1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			groupBox1.Location = new System.Drawing.Point(13, 238);
			groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			groupBox1.Name = "groupBox1";
			groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			groupBox1.Size = new System.Drawing.Size(594, 118);
			groupBox1.TabIndex = 4;
			groupBox1.TabStop = false;
			groupBox1.Text = "有線LAN";
			// 
			// textBoxVLanIdPse
			// 
			textBoxVLanIdPse.Location = new System.Drawing.Point(434, 67);
			textBoxVLanIdPse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			textBoxVLanIdPse.Name = "textBoxVLanIdPse";
			textBoxVLanIdPse.Size = new System.Drawing.Size(122, 25);
			textBoxVLanIdPse.TabIndex = 9;
			textBoxVLanIdPse.Text = "?";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(367, 70);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(58, 18);
			label7.TabIndex = 8;
			label7.Text = "VLAN ID";
			// 
			// comboVLanModePSE
			// 
			comboVLanModePSE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboVLanModePSE.FormattingEnabled = true;
			comboVLanModePSE.Location = new System.Drawing.Point(217, 67);
			comboVLanModePSE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			comboVLanModePSE.Name = "comboVLanModePSE";
			comboVLanModePSE.Size = new System.Drawing.Size(132, 26);
			comboVLanModePSE.TabIndex = 7;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(120, 70);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(76, 18);
			label6.TabIndex = 6;
			label6.Text = "VLANモード";
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(6, 70);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(114, 18);
			label5.TabIndex = 5;
			label5.Text = "有線ポート（PSE）";
			// 
			// textBoxVLanIdPd
			// 
			textBoxVLanIdPd.Location = new System.Drawing.Point(434, 24);
			textBoxVLanIdPd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			textBoxVLanIdPd.Name = "textBoxVLanIdPd";
			textBoxVLanIdPd.Size = new System.Drawing.Size(122, 25);
			textBoxVLanIdPd.TabIndex = 4;
			textBoxVLanIdPd.Text = "?";
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(367, 27);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(58, 18);
			label4.TabIndex = 3;
			label4.Text = "VLAN ID";
			// 
			// comboVLanModePD
			// 
			comboVLanModePD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboVLanModePD.FormattingEnabled = true;
			comboVLanModePD.Location = new System.Drawing.Point(217, 24);
			comboVLanModePD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			comboVLanModePD.Name = "comboVLanModePD";
			comboVLanModePD.Size = new System.Drawing.Size(132, 26);
			comboVLanModePD.TabIndex = 2;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(120, 27);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(76, 18);
			label3.TabIndex = 1;
			label3.Text = "VLANモード";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(6, 27);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(108, 18);
			label2.TabIndex = 0;
			label2.Text = "有線ポート（PD）";
			// 
			// listViewAP
			// 
			listViewAP.Font = new System.Drawing.Font("メイリオ", 9F);
			listViewAP.Location = new System.Drawing.Point(13, 34);
			listViewAP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			listViewAP.Name = "listViewAP";
			listViewAP.Size = new System.Drawing.Size(594, 196);
			listViewAP.TabIndex = 3;
			listViewAP.UseCompatibleStateImageBehavior = false;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			label1.Location = new System.Drawing.Point(10, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(112, 18);
			label1.TabIndex = 2;
			label1.Text = "VLAN設定対象一覧";
			// 
			// FormVLanTab
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(626, 599);
			Controls.Add(panel1);
			Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormVLanTab";
			SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "VLAN";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			groupBox2.ResumeLayout(false);
			tabSsid.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
