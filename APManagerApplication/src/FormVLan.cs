/*
 * Shows and edits VLAN settings for one or more access points at once, and passes the result to a
 * confirmation dialog. The constructor fills the AP list (every row checked) and the two
 * wired-port mode combos, then selects the first AP. Selecting an AP rebuilds the shared working
 * state: vlanProp.IfList and ifNames are cleared and refilled in the same order (PD port, PSE
 * port, then one entry per SSID), and the wireless grid gets one row per SSID. Shown rejects
 * device sets that are mixed, differ in SSID layout or include a router. OK validates every ID,
 * writes it into vlanProp and opens FormVLanConfirm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using APManagerApSytemex;
using static APManagerApSytemex.ApItem;

namespace APManagerApplication
{
    public partial class FormVLan : Form
    {
        /// <summary>
        /// Devices being configured; index i matches listViewAP row i. It must hold at least one
        /// device, because the constructor and InitializeComboBoxes index it directly.
        /// </summary>
        private ApDevice[] apDeviceList;
        /// <summary>
        /// Working settings for the selected AP, rebuilt on each selection. IfList[0] is the PD
        /// port, IfList[1] the PSE port, and IfList[2 + i] belongs to grid row i.
        /// </summary>
        private VLanProperty vlanProp;
        /// <summary>
        /// Kept parallel to vlanProp.IfList, one display name per entry, so the confirmation form
        /// can label each interface.
        /// </summary>
        private List<string> ifNames; //VLAN設定のif名称

        /// <summary>
        /// The working lists are created before InitializeComponent and the list setup, because the
        /// selection at the end of this constructor raises listViewAP_SelectedIndexChanged, which
        /// fills them.
        /// </summary>
        public FormVLan(ApDevice[] apDeviceList)
        {
            this.apDeviceList = apDeviceList;
            vlanProp = new VLanProperty();
            vlanProp.IfList = new List<VLanProperty.InterfaceData>();

            ifNames = new List<string>();

            // デザイナーで生成される初期化メソッドの呼出し
            this.InitializeComponent();

            //listViewAPの初期化
            InitializeListViewAP();

            //モード選択のコンボボックスの初期化
            InitializeComboBoxes();

            // Monoはチェック済みで加えた行のItemCheckedを起こさないため、先頭のAPを選んで値を読み込む
            listViewAP.Items[0].Selected = true;
        }

        //listViewAPの初期化
        private void InitializeListViewAP()
        {
            //listViewAP初期化
            listViewAP.FullRowSelect = true;
            listViewAP.GridLines = true;
            listViewAP.View = System.Windows.Forms.View.Details;
            listViewAP.CheckBoxes = true;
            listViewAP.MultiSelect = false;

            //アイテムに対するイベント初期化
            listViewAP.ItemCheck += new ItemCheckEventHandler(listViewAP_ItemCheck);
            listViewAP.ItemChecked += new ItemCheckedEventHandler(listViewAP_ItemChecked);
            listViewAP.SelectedIndexChanged += new System.EventHandler(this.listViewAP_SelectedIndexChanged);

            //listViewAP各Item生成
            int i = 0;
            ListViewItem[] items = new ListViewItem[apDeviceList.Length];
            // Each row shows the AP name, with its IP address as the second column, in the same
            // order as apDeviceList.
            foreach (ApItem apItem in apDeviceList)
            {
                //AP
                var item = new ListViewItem(apItem.Name, (int)0);

                item.Checked = true; //デフォルトはベースAP
                item.SubItems.Add(apItem.IPAddressString);

                items[i] = item;
                i++;
            }

            //カラムをセットする
            listViewAP.Columns.Add("ベースAP選択", -2, System.Windows.Forms.HorizontalAlignment.Left);
            listViewAP.Columns.Add("IPアドレス", -2, System.Windows.Forms.HorizontalAlignment.Left);
            //項目を追加する         
            listViewAP.Items.AddRange(items);
        }

        //ベースAPを切り替えるときのイベント
        private void listViewAP_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the new state is applied, so CheckedItems does not yet
            // include this item. Unchecking the first already-checked item makes checking behave
            // like a radio choice when exactly one item was checked before. The uncheck raises
            // this handler again with Unchecked, so it does not recurse further.
            if (e.NewValue == CheckState.Checked)
            {
                //2つ以上選択されていたら
                if (listViewAP.CheckedItems.Count > 0)
                {
                    //最初のアイテムのチェックを外す
                    listViewAP.CheckedItems[0].Checked = false;
                }
            }
        }

        //ベースAPの項目が選択されたら、行全体を選択する
        private void listViewAP_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // If the row is already selected, selecting it again raises no event, so the load is
            // called directly. Otherwise, setting Selected raises SelectedIndexChanged, which does
            // the load.
            if (e.Item.Selected)
            {
                listViewAP_SelectedIndexChanged(sender, e);
            }
            else
            {
                // 選択する
                e.Item.Selected = true;
            }
        }

        //listViewAP内の選択項目が変更されたときに、表示を変更する
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes also fire while the old row is being deselected, with nothing
            // selected; those events are ignored.
            if (listViewAP.SelectedItems.Count <= 0)
            {
                return;
            }
            int selectedNumber = listViewAP.SelectedItems[0].Index;
            if (selectedNumber < 0)
            {
                return;
            }

            //VLAN設定値を初期化
            vlanProp.IfList.Clear();
            ifNames.Clear();

            // The two wired ports always use interface numbers 1 (PD) and 2 (PSE) and take slots 0
            // and 1. SSID entries are appended after them by DataGridViewSsid_Change.
            vlanProp.IfList.Add(new VLanProperty.InterfaceData());
            vlanProp.IfList[0].Number = 1;
            ifNames.Add("有線ポート(PD)");
            vlanProp.IfList.Add(new VLanProperty.InterfaceData());
            vlanProp.IfList[1].Number = 2;
            ifNames.Add("有線ポート(PSE)");

            ApDevice selectedDevice = apDeviceList[selectedNumber];
            // The device's list is searched by interface number. If no entry matches, the combo
            // and text box keep their previous contents and IfList[0] keeps its default values.
            // The mode number is used directly as the combo index, the same mapping that
            // buttonOK_Click uses when it reads SelectedIndex back.
            foreach (VLanProperty.InterfaceData data in selectedDevice.VLanProps.IfList)
            {
                if (data.Number == vlanProp.IfList[0].Number)
                {
                    comboVLanModePD.SelectedIndex = vlanProp.IfList[0].Mode = (int)data.Mode;
                    textBoxVLanIdPd.Text = (vlanProp.IfList[0].Id = (int)data.Id).ToString();
                    break;
                }
            }
            foreach (VLanProperty.InterfaceData data in selectedDevice.VLanProps.IfList)
            {
                if (data.Number == vlanProp.IfList[1].Number)
                {
                    comboVLanModePSE.SelectedIndex = vlanProp.IfList[0].Mode = (int)data.Mode;
                    textBoxVLanIdPse.Text = (vlanProp.IfList[1].Id = (int)data.Id).ToString();
                    break;
                }
            }
            // The management VLAN ID is copied into vlanProp and shown in a single chained
            // assignment.
            textBoxVLanManagementId.Text = (vlanProp.ManagementId = (int)selectedDevice.VLanProps.ManagementId).ToString();

            //無線LAN
            DataGridViewSsid_Change(selectedDevice);

            //フォーカスをAP選択に戻さないと一覧表示の操作ができないため
            listViewAP.Select();
        }

        //dataGridViewSsidの表示を変更する
        private void DataGridViewSsid_Change(ApDevice selectedDevice)
        {
            //2.4GHz帯のSsidリストを取得
            var ssidList_24 = GetSsidItem(selectedDevice, APManagerApSytemex.SsidItem.Frequency._24GHz);
            //5GHz帯のSsidリストを取得
            var ssidList_5 = GetSsidItem(selectedDevice, APManagerApSytemex.SsidItem.Frequency._5GHz);
            //6GHz帯のSsidリストを取得
            var ssidList_6 = GetSsidItem(selectedDevice, APManagerApSytemex.SsidItem.Frequency._60GHz);
            //MLOのSsidリストを取得
            var ssidList_MLO = GetSsidItem(selectedDevice, APManagerApSytemex.SsidItem.Frequency.MLO);

            //List初期化
            gridView.Rows.Clear();

            // Bands are walked in a fixed order: 2.4 GHz, 5 GHz, _60GHz, then MLO. For each SSID
            // the name is appended to ifNames, and CreateRow appends the matching IfList entry and
            // grid row, so the three stay aligned.
            foreach (var ssidItem in ssidList_24.Select((value, index) => new { value, index }))
            {
                ifNames.Add("SSID [" + ssidItem.value.Ssid + "]");

                //インターフェースの設定を追加する
                CreateRow(ssidItem.value, selectedDevice.VLanProps.IfList);
            }

            foreach (var ssidItem in ssidList_5.Select((value, index) => new { value, index }))
            {
                ifNames.Add("SSID [" + ssidItem.value.Ssid + "]");

                //インターフェースの設定を追加する
                CreateRow(ssidItem.value, selectedDevice.VLanProps.IfList);
            }

            foreach (var ssidItem in ssidList_6.Select((value, index) => new { value, index }))
            {
                ifNames.Add("SSID [" + ssidItem.value.Ssid + "]");

                //インターフェースの設定を追加する
                CreateRow(ssidItem.value, selectedDevice.VLanProps.IfList);
            }

            foreach (var ssidItem in ssidList_MLO.Select((value, index) => new { value, index }))
            {
                ifNames.Add("SSID [" + ssidItem.value.Ssid + "]");

                //インターフェースの設定を追加する
                CreateRow(ssidItem.value, selectedDevice.VLanProps.IfList);
            }
        }

        /// <summary>
        /// Returns the device's SSIDs for one band, in their list order. The array is empty if the
        /// band has none.
        /// </summary>
        private SsidItem[] GetSsidItem(ApDevice selectedDevice, APManagerApSytemex.SsidItem.Frequency frequency)
        {
            var ssidList = new List<SsidItem>();
            foreach (SsidItem s in selectedDevice.SsidList)
            {
                if (s.freq == frequency)
                {
                    ssidList.Add(s);
                }
            }
            return ssidList.ToArray();
        }
        //SSIDのインターフェースをセットする
        private void setSsidListViewItem(ref ListViewItem item, SsidItem ssid, List<VLanProperty.InterfaceData> vlanlist)
        {
            item.SubItems.Add(ssid.Ssid);
            item.SubItems.Add("タグなしポート");

            //vlanproplistにも新規追加
            VLanProperty.InterfaceData data = new VLanProperty.InterfaceData();
            data.Number = ssid.ifNumber;
            data.Mode = 0; //タグなし
            string tmpVlantext = "?";
            foreach (VLanProperty.InterfaceData vd in vlanlist)
            {
                if (vd.Number == data.Number)
                {
                    tmpVlantext = (data.Id = (int)vd.Id).ToString();
                    break;
                }
            }
            item.SubItems.Add(tmpVlantext);
            vlanProp.IfList.Add(data);
        }

        /// <summary>
        /// Appends one grid row and one IfList entry for an SSID. Rows are always given the
        /// untagged mode text and mode 0; only the ID comes from the device.
        /// </summary>
        private void CreateRow(SsidItem ssid, List<VLanProperty.InterfaceData> vlanlist)
        {
            var index = gridView.Rows.Add();

            DataGridViewRow row = gridView.Rows[index];

            row.Cells[0].Value = ssid.Ssid;
            row.Cells[1].Value = "タグなしポート";
            VLanProperty.InterfaceData data = new VLanProperty.InterfaceData();
            data.Number = ssid.ifNumber;
            data.Mode = 0; //タグなし
            // "?" is shown when the device has no entry for this interface number, and data.Id
            // then keeps its default. buttonOK_Click rejects "?" because it does not parse.
            string tmpVlantext = "?";
            foreach (VLanProperty.InterfaceData vd in vlanlist)
            {
                if (vd.Number == data.Number)
                {
                    tmpVlantext = (data.Id = (int)vd.Id).ToString();
                    break;
                }
            }
            row.Cells[2].Value = tmpVlantext;
            // Appending here, in step with gridView.Rows.Add, is what ties grid row i to IfList[i
            // + 2].
            vlanProp.IfList.Add(data);
        }

        /// <summary>
        /// Binds both mode combos to the ApItem.VLanModeItemTable entries and hides the PSE
        /// controls for one model.
        /// </summary>
        private void InitializeComboBoxes()
        {
            // The last device decides the model. FormVLan_Shown later closes the form when models
            // differ, so any device would give the same answer.
            ApDevice apdev = apDeviceList[apDeviceList.Length - 1];

            //PD側
            DataTable vLanModePDtable = new DataTable();
            // Each combo gets its own DataTable. Binding both to one table would give them one
            // shared binding position, so choosing a mode in one would change the other.
            vLanModePDtable.Columns.Add("id", typeof(Enum));
            vLanModePDtable.Columns.Add("text");
            foreach (var item in APManagerApSytemex.ApItem.VLanModeItemTable)
            {
                DataTable vLanModesPDtable = vLanModePDtable;
                DataRow recordPD = vLanModesPDtable.NewRow();
                recordPD["id"] = item.vLanMode;
                recordPD["text"] = item.text;
                vLanModesPDtable.Rows.Add(recordPD);
            }
            vLanModePDtable.AcceptChanges();
            comboVLanModePD.DataSource = vLanModePDtable;
            comboVLanModePD.DisplayMember = "text";
            comboVLanModePD.ValueMember = "id";

            //PSE側
            DataTable vLanModePSEtable = new DataTable();
            vLanModePSEtable.Columns.Add("id", typeof(Enum));
            vLanModePSEtable.Columns.Add("text");
            foreach (var item in APManagerApSytemex.ApItem.VLanModeItemTable)
            {
                DataTable vLanModesPSEtable = vLanModePSEtable;
                DataRow recordPSE = vLanModesPSEtable.NewRow();
                recordPSE["id"] = item.vLanMode;
                recordPSE["text"] = item.text;
                vLanModesPSEtable.Rows.Add(recordPSE);
            }
            vLanModePSEtable.AcceptChanges();
            comboVLanModePSE.DataSource = vLanModePSEtable;
            comboVLanModePSE.DisplayMember = "text";
            comboVLanModePSE.ValueMember = "id";


            // This model has its PSE row hidden, and the PSE combo is set to the index of
            // VLanMode.Trunk.
            if (apdev.Model == ApBase.ApModel.WAB_I1750_MS)
            {
                label5.Visible = false;
                label6.Visible = false;
                label7.Visible = false;
                comboVLanModePSE.Visible = false;
                textBoxVLanIdPse.Visible = false;
                comboVLanModePSE.SelectedIndex = (int)VLanMode.Trunk;//TAG付きに設定
            }
        }


        //更新ボタンを押したときの処理
        private void buttonOK_Click(object sender, EventArgs e)
        {

            // Mode is taken as the combo index, and 0 means untagged. Only untagged ports have
            // their ID boxes validated and stored.
            int vlanPdMode = vlanProp.IfList[0].Mode = comboVLanModePD.SelectedIndex;
            int vlanPseMode = vlanProp.IfList[1].Mode = comboVLanModePSE.SelectedIndex;

            //管理用VLAN
            int tmp = 0;
            if (!checkTextBox(ref tmp, textBoxVLanManagementId.Text, "管理用VLAN ID"))
            {
                textBoxVLanManagementId.Focus();
                textBoxVLanManagementId.SelectAll();
                return;
            }
            vlanProp.ManagementId = tmp;

            //有線ポート
            int tmpPD = -1;
            // tmpPD starts at -1 and tmpPSE at -2. These values are outside 1–4094 and differ from
            // each other; each is replaced only when its port is untagged and its ID passes
            // checkTextBox.
            if (vlanPdMode == 0)
            {
                if (!checkTextBox(ref tmpPD, textBoxVLanIdPd.Text, "有線ポート(PD)VLAN ID"))
                {
                    textBoxVLanIdPd.Focus();
                    textBoxVLanIdPd.SelectAll();
                    return;
                }
                vlanProp.IfList[0].Id = tmpPD;
            }
            int tmpPSE = -2;
            if (vlanPseMode == 0)
            {
                if (!checkTextBox(ref tmpPSE, textBoxVLanIdPse.Text, "有線ポート(PSE)VLAN ID"))
                {
                    textBoxVLanIdPse.Focus();
                    textBoxVLanIdPse.SelectAll();
                    return;
                }
                vlanProp.IfList[1].Id = tmpPSE;
            }

            //両ポートがタグなしの場合、管理用VLANがどちらの有線ポートとも一致しなければエラー
            if (vlanPdMode == 0 &&
                vlanPseMode == 0)
            {
                // With both ports untagged, the management ID must equal one of the port IDs. For
                // example, management 10 with PD 10 and PSE 20 passes, while management 30 shows
                // the error.
                if (tmp != tmpPD && tmp != tmpPSE)
                {
                    MessageBox.Show(
                        "無効なVLAN IDです",
                        "VLAN ID入力エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                    textBoxVLanManagementId.Focus();
                    textBoxVLanManagementId.SelectAll();
                    return;
                }
            }

            //ssid VLAN
            int rowCount = gridView.RowCount;
            // Grid row i is checked against IfList[i + 2]. The ID is written straight into that
            // entry through ref, and checkTextBox leaves it unchanged on failure. After all rows
            // pass, the method stops silently if IfList and ifNames differ in length.
            for (int i = 0; i < rowCount; i++)
            {
                string value;
                try
                {
                    value = gridView[2, i].Value.ToString();
                }
                catch
                {
                    // An empty cell has a null Value, so ToString throws. The empty string then
                    // fails checkTextBox, which shows the error.
                    value = "";
                }
                if (!checkTextBox(ref vlanProp.IfList[i + 2].Id, value, "無線VLAN ID"))
                {
                    // The first invalid cell is made current and opened for editing, so the user
                    // can correct it in place.
                    gridView.CurrentCell = gridView[2, i];
                    gridView.BeginEdit(true);
                    return;
                }
            }

            //mode vlan 数チェック
            if (vlanProp.IfList.Count != ifNames.Count) return;

            //確認画面
            FormVLanConfirm confirmForm = new FormVLanConfirm(apDeviceList, vlanProp, ifNames);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            // Only an OK result closes this form; otherwise editing continues with the current
            // values.
            DialogResult conRes = confirmForm.ShowDialog(this);
            confirmForm.Dispose();
            if (conRes == DialogResult.OK)
            {
                this.Close();
            };

            //フォーカスをAP選択に戻さないと一覧表示の操作ができないため
            this.listViewAP.Select();
        }

      
        //キャンセルのボタンを押したときの処理
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //入力文字列が正数値の範囲内か確認し、範囲内(1~4094)ならTrue、範囲外ならエラー表示後Falseにする
        private bool checkTextBox(ref int idNum, string idText, string messageText)
        {
            // Accepts only integers from 1 to 4094; on success it stores the value in idNum. For
            // example, "100" passes, while "0", "4095" and "abc" show the message and return false
            // with idNum unchanged.
            int num;
            if (int.TryParse(idText, out num) && num <= 4094 && num >= 1)
            {
                idNum = num;
                return true;
            }
            else
            {
                MessageBox.Show(
                    messageText + "の入力値が範囲外です。",
                    messageText + "入力エラー",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                return false;
            }
        }

        //モードフォームのShowイベントが呼ばれたとき
        private void FormVLan_Shown(object sender, System.EventArgs e)
        {
            // Runs after the constructor has already loaded the first AP. apDeviceList[0] is the
            // reference: every other device must have the same model and the same SSID count in
            // each band. SSID names are not compared. A single device skips the loop.
            ApDevice masterApDevice = apDeviceList[0];

            //SSIDの構成数を取得
            int length24GHz = GetSsidLength(masterApDevice, APManagerApSytemex.SsidItem.Frequency._24GHz);
            int length5GHz = GetSsidLength(masterApDevice, APManagerApSytemex.SsidItem.Frequency._5GHz);
            int length6GHz = GetSsidLength(masterApDevice, APManagerApSytemex.SsidItem.Frequency._60GHz);
            int lengthMLO = GetSsidLength(masterApDevice, APManagerApSytemex.SsidItem.Frequency.MLO);

            //Modelがすべて同一かどうか
            //持っているSSID構成がすべて同一であるかどうか
            for (int i = 1; i < apDeviceList.Length; i++)
            {
                // Each failed check shows its message, closes the form and returns, so at most one
                // error is shown.
                if (masterApDevice.Model != apDeviceList[i].Model)
                {
                    MessageBox.Show("異なるモデルに対して、一括で設定することはできません。\r\n同一モデルのみを選択してください。", "対象AP選択エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.listViewAP.Select();
                    this.Close();
                    return;
                }
                else if (length24GHz != GetSsidLength(apDeviceList[i], APManagerApSytemex.SsidItem.Frequency._24GHz) ||
                    length5GHz != GetSsidLength(apDeviceList[i], APManagerApSytemex.SsidItem.Frequency._5GHz) ||
                    length6GHz != GetSsidLength(apDeviceList[i], APManagerApSytemex.SsidItem.Frequency._60GHz) ||
                    lengthMLO != GetSsidLength(apDeviceList[i], SsidItem.Frequency.MLO))
                {
                    MessageBox.Show("VLAN設定を一括で設定するためには、選択したAP全てのSSID構成が同一である必要があります。", "対象AP選択エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.listViewAP.Select();
                    this.Close();
                    return;
                }
            }

            //選択デバイスにルーターが含まれていたらエラー
            foreach (var apDev in apDeviceList)
            {
                // Router mode is checked on every device, including the first.
                if (apDev.Router.OpeMode == RouterParameter.OperationMode.Router)
                {
                    MessageBox.Show("ルーターが選択されています。ルーターへのVLAN設定はできません。", "対象AP選択エラー",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.listViewAP.Select();
                    this.Close();
                    return;
                }
            }
        }

        //SSIDの個数を取得する
        private int GetSsidLength(ApDevice selectedDevice, APManagerApSytemex.SsidItem.Frequency frequency)
        {
            // Counts the SSIDs on the given band; the result is 0 when the band has none.
            int length = 0;
            foreach (var ssidItem in selectedDevice.SsidList)
            {
                if (ssidItem.freq == frequency)
                {
                    length++;
                }
            }

            return length;
        }

        private void comboVLanModePD_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The type test skips values that are not a VLanMode, for example while the combo is
            // being bound. Trunk disables the PD ID box, since buttonOK_Click reads that box only
            // when the mode index is 0.
            if (comboVLanModePD.SelectedValue.GetType() == typeof(VLanMode))
            {
                VLanMode item = (VLanMode)comboVLanModePD.SelectedValue;
                if (item == VLanMode.Trunk)
                {
                    textBoxVLanIdPd.Enabled = false;
                }
                else
                {
                    textBoxVLanIdPd.Enabled = true;
                }

            }
        }

        private void comboVLanModePSE_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Same rule as the PD handler, applied to the PSE mode combo and its ID box.
            if (comboVLanModePSE.SelectedValue.GetType() == typeof(VLanMode))
            {
                VLanMode item = (VLanMode)comboVLanModePSE.SelectedValue;
                if (item == VLanMode.Trunk)
                {
                    textBoxVLanIdPse.Enabled = false;
                }
                else
                {
                    textBoxVLanIdPse.Enabled = true;
                }
            }
        }
    }
}
