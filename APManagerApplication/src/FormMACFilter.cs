/*
 * Lets the user add, delete or rename MAC address filter entries on a set of access points, then
 * hands each validated request to a confirmation dialog and closes itself if that dialog returns
 * OK. The constructor expands the given devices into one row per editable filter list, and the
 * rows of listViewAP line up by index with the apDeviceList field. Selecting an AP row refreshes
 * the filter combo box and then the MAC list, which mac_filter mirrors row for row. The add,
 * delete and rename handlers read the checked AP rows, and the NonType handlers write the chosen
 * filter number onto each device as a negative CloneNumber before opening their dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APManagerApSytemex;
using System.Text.RegularExpressions;

namespace APManagerApplication {
	public partial class FormMACFilter : Form {
		/// <summary>
		/// Expanded device rows, one per line of listViewAP in the same order, so listViewAP item
		/// indices can be used directly as indices here.
		/// </summary>
		private ApDevice[]	apDeviceList  = null;
		/// <summary>
		/// Addresses currently shown in listViewMAC, in the same order as its rows;
		/// buttonSelectedDelete_Click maps checked rows back to addresses through this list.
		/// </summary>
		List<string>		mac_filter	  = new List<string>();

		/// <summary>
		/// Mutates the CloneNumber of the devices passed in, and adds clones, so that each filter
		/// list gets its own selectable row.
		/// </summary>
		public FormMACFilter(ApDevice[] apDeviceList) {
			InitializeComponent();

			List<ApDevice> apDevices = new List<ApDevice>();
			foreach(ApDevice apDevice in apDeviceList) {
				switch(apDevice.MacFiliterMode) {
				// One row with CloneNumber 0, which reads mac_filter through the even parity test
				// used elsewhere.
				case ApItem.MACFilterModeType.No:		// MACフィルタリングなし
					apDevice.CloneNumber = 0;
					apDevices.Add(apDevice);
					break;
				// Two rows: the original with CloneNumber 0 (even, mac_filter) and a clone
				// numbered 1 (odd, mac_filterEx).
				case ApItem.MACFilterModeType.AllowDeny:	// MACフィルタリングあり：1つ
					apDevice.CloneNumber = 0;
					apDevices.Add(apDevice);
					apDevices.Add(apDevice.Clone(1));
					break;
				// Two rows numbered 2 (even, mac_filter) and 3 (odd, mac_filterEx); CloneNumber 3
				// is the value the add handlers treat as the deny list.
				case ApItem.MACFilterModeType.Single2:	// MACフィルタリングあり：2つ
					apDevice.CloneNumber = 2;
					apDevices.Add(apDevice);
					apDevices.Add(apDevice.Clone(3));
					break;
				// A single row; these devices hold numbered MACFilters chosen through the combo
				// box instead of the parity-based lists.
				case ApItem.MACFilterModeType.NonType:	// MACフィルタリングあり：2つ(複数S/S)
					apDevice.CloneNumber = -1;
					apDevices.Add(apDevice);
					break;
				// Devices with any other mode get no row and are left out of the form.
				default:
					break;
				}
			}
			this.apDeviceList = apDevices.ToArray();

			buttonAddMacText.Click += new EventHandler(buttonAddMacText_Click);
			buttonAddMacCSV.Click  += new EventHandler(buttonAddMacCSV_Click);
			buttonSaveRef.Click    += new EventHandler(buttonSaveRef_Click);
			buttonAddRef.Click     += new EventHandler(buttonAddRef_Click);
			buttonSetMacFilterName.Click += new EventHandler(buttonSetMacFilterName_Click);

			// テキストボタン選択無効化
			textBoxAddFile.ReadOnly = true;

            // Rows are appended in apDeviceList order, which keeps ListViewItem.Index equal to the
            // array index used by every handler.
            foreach (ApDevice apDevice in this.apDeviceList)
            {
                string apName = apDevice.Name;
                if (apDevice.MacFiliterMode != ApItem.MACFilterModeType.No)
                {
                    // Adds a suffix derived from CloneNumber so the two rows made from one device
                    // can be told apart.
                    apName += ApItem.GetMacFiliterSubString(apDevice.CloneNumber);
                }
                ListViewItem item = new ListViewItem(apName);
                item.SubItems.Add(apDevice.IPAddressString);

                // All APs start checked, so every action targets all of them until the user
                // unchecks some.
                item.Checked = true;
                listViewAP.Items.Add(item);
            }

			listViewAP.Columns.Add("設定対象AP", -2, HorizontalAlignment.Left);
			listViewAP.Columns.Add("IPアドレス", -2, HorizontalAlignment.Left);

			listViewAP.ItemChecked += new ItemCheckedEventHandler(listViewAP_ItemChecked);

			listViewMAC.Columns.Add(  "MACアドレス", -2, HorizontalAlignment.Left);

			// With no rows there is nothing to select, so the initial table load is skipped.
			if (listViewAP.CheckedItems.Count <= 0) {
				return;
			}

			// 対象APのMACアドレスフィルタリング情報を取得し、一覧に表示する
			if (listViewAP.Items.Count > 0) {
				// Selecting the first row raises SelectedIndexChanged, which fills the combo box
				// and the MAC list for that AP.
				listViewAP.Items[0].Selected = true;
			}
		}

		//--------------------------
		// イベントハンドラ
		//--------------------------

		/* CSV ファイルを探す */
		private void buttonAddRef_Click(object sender, EventArgs e) {
			// OpenFileDialogクラスのインスタンスを作成
			OpenFileDialog ofd = new OpenFileDialog();

			// [ファイルの種類] ボックスに表示される選択肢を指定する
			ofd.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";

			// ダイアログを表示する
			if (ofd.ShowDialog() == DialogResult.OK) {
				// OKボタンがクリックされたとき
				textBoxAddFile.Text = ofd.FileName;
			}
		}

		/// <summary>
		/// Writes the current filter list of exactly one checked AP to a CSV file as a single
		/// comma-separated line.
		/// </summary>
		private void buttonSaveRef_Click(object sender, EventArgs e) {
			if (listViewAP.CheckedIndices.Count != 1) {
				MessageBox.Show("設定値を保存するAPを一つだけ選択してください", "対象AP選択エラー");
				return;
			}

			string confirm_title = "MACアドレスフィルタ保存の確認";
			if (MessageBox.Show("MACアドレスフィルタを保存するAP :"+ listViewAP.CheckedItems[0].Text+"["+listViewAP.CheckedItems[0].SubItems[1].Text+"]", confirm_title, MessageBoxButtons.OKCancel) == DialogResult.Cancel) {
				return;
			}

			List<String> list = new List<string>();

			// The checked item's Index is the position in apDeviceList, as set up in the
			// constructor.
			ApDevice dev = apDeviceList[listViewAP.CheckedItems[0].Index];
			if(dev.MacFiliterMode == ApItem.MACFilterModeType.NonType) {
				// With no combo value, filter 1 is used.
				int filter_number = (comboBoxMacFilter.SelectedValue == null) ? 1 : (int)comboBoxMacFilter.SelectedValue;
				MACFilterParameter mac_filter_param = dev.MACFilters.Find(delegate (MACFilterParameter x) {
					return (x.Number == filter_number);
				});
				if(mac_filter_param != null) {
					list.AddRange(mac_filter_param.FilterList);
				}
			} else {
				// Even CloneNumber (0 or 2) reads mac_filter and odd (1 or 3) reads mac_filterEx;
				// empty slots are skipped.
				foreach(string str in (dev.CloneNumber%2==0)? dev.mac_filter : dev.mac_filterEx) {
					if(!string.IsNullOrEmpty(str)) {
						list.Add(str);
					}
				}
			}

			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter           = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
			sfd.OverwritePrompt  = true;	//上書き確認
			sfd.CheckPathExists  = true;	//出力パスの確認
			sfd.DefaultExt		 = "csv";

			//ダイアログを表示する
			if (sfd.ShowDialog() == DialogResult.OK) {
				int lineLimit = list.Count;	// リストの数

				// At most two write attempts; the loop stops after the first attempt that leaves a
				// non-empty file, or straight away when there is nothing to write.
				for (int trial = 0; trial < 2; trial++) {
					//OKボタンがクリックされたとき、選択されたファイルへ書き込む
					Stream stream;
					stream = sfd.OpenFile();
					if (stream != null) {
						StreamWriter sw = new StreamWriter(stream);
						// Joins entries with commas and no trailing separator, e.g.
						// ["AA:BB:CC:DD:EE:01", "AA:BB:CC:DD:EE:02"] becomes
						// "AA:BB:CC:DD:EE:01,AA:BB:CC:DD:EE:02".
						for (int i = 0; i < lineLimit; ++i) {
							sw.Write(list.ElementAt(i));
							if (i != lineLimit - 1)
								sw.Write(",");
						}
						sw.Close();
						stream.Close();
					}
					// ファイルサイズが0ならば、ファイル保存に失敗しているので、再度施行。
					FileInfo csv = new FileInfo(sfd.FileName);
					// A zero-length file with a non-empty list is taken as a failed write and
					// triggers the second attempt.
					if (csv.Length != 0 || lineLimit == 0)
						break;
				}
			}
		}

		/// <summary>
		/// MACフィルター設定一覧画面表示
		/// </summary>
		/// <param name="targetApDevices">MACフィルター設定対象AP</param>
		void showConfirm(ApDevice[] targetApDevices, String[] macAddrs) {
			// Modal; this form closes only when the confirmation dialog reports OK.
			FormMacFilterConfirm form = new FormMacFilterConfirm(targetApDevices, macAddrs);
			form.ShowDialog();
			if (form.DialogResult == DialogResult.OK) {
				Close();
			}
		}

		/// <summary>
		/// CSVファイルからMACアドレスを追加ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAddMacCSV_Click(object sender, EventArgs e) {
			// Both null and empty mean no file was chosen through the browse button, since
			// textBoxAddFile is read-only.
			if (textBoxAddFile.Text == null) {
				MessageBox.Show("参照ボタンからMACアドレスの記述されたCSVファイルを選択してください。", "CSVファイル選択エラー");
				return;
			}
			if (textBoxAddFile.Text.CompareTo("") == 0) {
				MessageBox.Show("参照ボタンからMACアドレスの記述されたCSVファイルを選択してください。", "CSVファイル選択エラー");
				return;
			}

			// 選択APの数を調べる
			// 選択されているIPを配列にして引数渡しでも良いかもしれないが、ファイルやら監視に必要になってくるため放置
			int checkedCnt = listViewAP.CheckedItems.Count;

			if (checkedCnt == 0) {
				MessageBox.Show("対象APを選択してください。", "対象AP選択エラー");
				return;
			}

			string csvFileName = textBoxAddFile.Text;

			// 存在検査
			if (!File.Exists(csvFileName)) {
				MessageBox.Show("選択したCSVファイルが存在しません。", "CSVファイル選択エラー");
				return;
			}

			List<string> current_macfilters;

			// MACアドレスを登録ファイルから読出し、配列に保存
			using(StreamReader sr = new StreamReader(csvFileName)) {
				string str = sr.ReadToEnd();

				string s = ",";

				// Splits the whole file on commas into at most 4096 pieces, dropping empty pieces
				// such as the one after a trailing comma; line breaks are not separators here, and
				// any left at the ends of a piece are trimmed later in eliminateDuplicateMAC.
				string[] mac_input = str.Split(s.ToCharArray(), 4096,
				               StringSplitOptions.RemoveEmptyEntries);

				// 正常値チェック
				for (int i = 0; i < mac_input.Length; i++) {
					// Uppercasing first lets later de-duplication and the duplicate check against
					// stored filters compare addresses regardless of the case they were typed in.
					mac_input[i] = mac_input[i].ToUpper();
				}

				// 整形
				mac_input = makeUnique(mac_input);

				// 正常値チェック
				foreach (string tempMacAddress in mac_input) {
					// Any single bad address rejects the whole file; nothing is sent until every
					// entry passes all three checks.
					if (Utility.checkInvalidMacAddress(tempMacAddress) == false) {
						MessageBox.Show("無効なMACアドレス: [" + tempMacAddress + "]が入力されています。", "MACアドレス形式エラー");
						return;
					}
					if (Utility.checkMacFormat(tempMacAddress) == false) {
						MessageBox.Show("不適切な形式のMACアドレス: [" + tempMacAddress + "]が入力されています。", "MACアドレス形式エラー");
						return;
					}
					if (Utility.checkMacEvenFirstByte(tempMacAddress) == false) {
						MessageBox.Show("無効なMACアドレス: [" + tempMacAddress + "]です。\n" +
								"最初のバイトは偶数でなければなりません。", "MACアドレス形式エラー");
						return;
					}
				}

				current_macfilters = new List<string>();
				// Each checked row is resolved to its device, and its current list is gathered
				// into current_macfilters, which is cleared and refilled for each device.
				ApDevice[] seldApDevices = new ApDevice[checkedCnt];    // listview(CheckedIndices.Count int) -> seldApDevices
				for (int i = 0; i < checkedCnt; i++) {
					// 選択している IP に相当する APdeviceList の IP を見つける
					seldApDevices[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];
					current_macfilters.Clear();
					if (seldApDevices[i].MacFiliterMode == ApItem.MACFilterModeType.NonType ) {
						int filter_number = (comboBoxMacFilter.SelectedValue == null) ? 1 : (int)comboBoxMacFilter.SelectedValue;

						MACFilterParameter mac_filter_param = seldApDevices[i].MACFilters.Find(delegate (MACFilterParameter x) {
							return (x.Number == filter_number);
						});
						if(mac_filter_param != null) {
							current_macfilters.AddRange(mac_filter_param.FilterList);
						}
						// Records the target filter number on the device as a negative
						// CloneNumber, e.g. filter 2 gives -2, before the checks below run.
						seldApDevices[i].CloneNumber = -filter_number;
						// Rejects the request if the chosen filter number exceeds what this device
						// supports, since the combo box is built from the selected AP, which may
						// differ from the checked ones.
						if(filter_number > seldApDevices[i].MacFilterMaxNumber) {
							MessageBox.Show("設定対象のフィルター数に対応していないAPが含まれています。", "対象AP選択エラー");
							return;
						}
					} else {
						foreach(string str2 in (seldApDevices[i].CloneNumber % 2 == 0) ? seldApDevices[i].mac_filter : seldApDevices[i].mac_filterEx) {
							if(!string.IsNullOrEmpty(str2))
								current_macfilters.Add(str2);
						}
					}
					// Any input address already present on any checked AP stops the whole add.
					if (Utility.checkMacDuplicate(mac_input, current_macfilters.ToArray()) != null) {
						MessageBox.Show("すでに登録されているMACアドレス[" + Utility.checkMacDuplicate(mac_input, current_macfilters.ToArray()) + "]が入力されています。", "MACアドレス重複エラー");
						return;
					}
					int maxLimit = seldApDevices[i].MacFilterMaxCount;
					{
						// Capacity check per device, e.g. MacFilterMaxCount 32 with 30 stored
						// leaves rest 2, so three new addresses are refused.
						int rest = maxLimit - current_macfilters.Count;
						if (mac_input.Length > rest) {
							MessageBox.Show("登録可能なMACアドレス数の合計は" + maxLimit + "です。",
											"MACアドレス最大登録数エラー");
							return;
						}
					}
				}

				List<ApDevice> apDevLists = new List<ApDevice>(seldApDevices);
				// Deny-list rows (CloneNumber 3) may only be combined with other deny-list rows;
				// any mix is refused.
				bool hasDeny = apDevLists.Find(delegate (ApDevice x) {
					return x.CloneNumber == 3;
				}) != null;
				if (hasDeny) {
					bool hasAllow = apDevLists.Find(delegate (ApDevice x) {
						return x.CloneNumber != 3;
					}) != null;
					if (hasAllow) {
						MessageBox.Show("拒否リストと他のリストが混在しています。\n拒否リストのみを選択するか、拒否リスト以外を選択してください。", "対象AP選択エラー");
						return;
					}
				}

				showConfirm(seldApDevices, mac_input);
			}
		}

		/// <summary>
		/// MACアドレスを入力後、追加ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonAddMacText_Click(object sender, EventArgs e) {
			// 選択APの数を調べる
			// 選択されているIPを配列にして引数渡しでも良いかもしれないが、ファイルやら監視に必要になってくるため放置
			int checkedCnt = listViewAP.CheckedItems.Count;
			if (checkedCnt == 0) {
				MessageBox.Show("対象APを選択してください。", "対象AP選択エラー");
				return;
			}

			// 入力値を改行で分割
			string[] mac_input = textBoxAddMAC.Lines;

			// An empty text box has no lines; a box containing only blank lines passes this test
			// and is left to the address checks.
			if (mac_input.Length == 0) {
				MessageBox.Show("MACアドレスを入力してください。", "MACアドレス入力エラー");
				return;
			}

			List<string> current_macfilters;

			// 正常値チェック
			for (int i = 0; i < mac_input.Length; i++) {
				mac_input[i] = mac_input[i].ToUpper();
			}

			// 整形
			mac_input = makeUnique(mac_input);

			// 正常値チェック
			foreach (string tempMacAddress in mac_input) {
				if (Utility.checkInvalidMacAddress(tempMacAddress) == false) {
					MessageBox.Show("無効なMACアドレス: [" + tempMacAddress + "]が入力されています。", "MACアドレス形式エラー");
					return;
				}
				if (Utility.checkMacFormat(tempMacAddress) == false) {
					MessageBox.Show("不適切な形式のMACアドレス: [" + tempMacAddress + "]が入力されています。", "MACアドレス形式エラー");
					return;
				}
				if (Utility.checkMacEvenFirstByte(tempMacAddress) == false) {
					MessageBox.Show("無効なMACアドレス: [" + tempMacAddress + "]です。\n" +
							"最初のバイトは偶数でなければなりません。", "MACアドレス形式エラー");
					return;
				}
			}

			current_macfilters = new List<string>();
			ApDevice[] seldApDevices = new ApDevice[checkedCnt];    // listview(CheckedIndices.Count int) -> seldApDevices
			for (int i = 0; i < checkedCnt; i++) {
				// 選択している IP に相当する APdeviceList の IP を見つける
				seldApDevices[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];
				current_macfilters.Clear();
				if(seldApDevices[i].MacFiliterMode == ApItem.MACFilterModeType.NonType) {
					// The current combo value picks which numbered filter receives the addresses;
					// with no value, filter 1 is used.
					int filter_number = (comboBoxMacFilter.SelectedValue == null) ? 1 : (int)comboBoxMacFilter.SelectedValue;

					MACFilterParameter mac_filter_param = seldApDevices[i].MACFilters.Find(delegate (MACFilterParameter x) {
						return (x.Number == filter_number);
					});
					if(mac_filter_param != null) {
						current_macfilters.AddRange(mac_filter_param.FilterList);
					}
					seldApDevices[i].CloneNumber = -filter_number;
					if(filter_number > seldApDevices[i].MacFilterMaxNumber) {
						MessageBox.Show("設定対象のフィルター数に対応していないAPが含まれています。", "対象AP選択エラー");
						return;
					}
				} else {
					foreach(string str in (seldApDevices[i].CloneNumber%2==0)? seldApDevices[i].mac_filter : seldApDevices[i].mac_filterEx) {
						if(!string.IsNullOrEmpty(str))
							current_macfilters.Add(str);
					}
				}
				if (Utility.checkMacDuplicate(mac_input, current_macfilters.ToArray()) != null) {
					MessageBox.Show("すでに登録されているMACアドレス[" + Utility.checkMacDuplicate(mac_input, current_macfilters.ToArray()) + "]が入力されています。", "MACアドレス重複エラー");
					return;
				}
				int maxLimit = seldApDevices[i].MacFilterMaxCount;
				{
					int rest = maxLimit - current_macfilters.Count;
					if (mac_input.Length > rest) {
						MessageBox.Show("登録可能なMACアドレス数の合計は" + maxLimit + "です。",
										"MACアドレス最大登録数エラー");
						return;
					}
				}
			}

			List<ApDevice> apDevLists = new List<ApDevice>(seldApDevices);
			bool hasDeny = apDevLists.Find(delegate (ApDevice x) {
				return x.CloneNumber == 3;
			}) != null;
			if (hasDeny) {
				bool hasAllow = apDevLists.Find(delegate (ApDevice x) {
					return x.CloneNumber != 3;
				}) != null;
				if (hasAllow) {
					MessageBox.Show("拒否リストと他のリストが混在しています。\n拒否リストのみを選択するか、拒否リスト以外を選択してください。", "対象AP選択エラー");
					return;
				}
			}
			{
				// NonType devices and parity-list devices use different filter structures, so one
				// request may target only one kind.
				bool hasNon  = apDevLists.Find(delegate (ApDevice x) {
					return x.MacFiliterMode == ApItem.MACFilterModeType.NonType;
				}) != null;
				if (hasNon) {
					bool hasElse = apDevLists.Find(delegate (ApDevice x) {
						return x.MacFiliterMode != ApItem.MACFilterModeType.NonType;
					}) != null;
					if (hasElse) {
						MessageBox.Show("選択されたAPにはMACアドレスフィルターの仕様が異なるモデルが混在しています。" +
								"同じ仕様のAPのみ選択してください。",
								"対象AP選択エラー",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						return;
					}
				}
			}

			showConfirm(seldApDevices, mac_input);
		}

		/// <summary>
		/// 削除ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonDelete_Click(object sender, EventArgs e) {
			// 選択APの数を調べる
			int checkedCnt = listViewAP.CheckedItems.Count;
			if (checkedCnt == 0) {
				MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー");
				return;
			}
			ApDevice[] seldApDevices = new ApDevice[checkedCnt];
			// 対象の apdevice を配列に保存しておく
			for (int i = 0; i < checkedCnt; i++) {
				// 選択している IP に相当する APdeviceList の IP を見つける
				seldApDevices[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];
				// Only NonType devices need the filter number recorded; other devices already
				// carry their list choice in CloneNumber parity.
				if(seldApDevices[i].MacFiliterMode == ApItem.MACFilterModeType.NonType) {
					int filter_number = (comboBoxMacFilter.SelectedValue == null) ? 1 : (int)comboBoxMacFilter.SelectedValue;
					seldApDevices[i].CloneNumber = -filter_number;
					if(filter_number > seldApDevices[i].MacFilterMaxNumber) {
						MessageBox.Show("設定対象のフィルター数に対応していないAPが含まれています。", "対象AP選択エラー");
						return;
					}
				}
			}
			List<ApDevice> apDevs = new List<ApDevice>(seldApDevices);
			{
				bool hasNon  = apDevs.Find(delegate (ApDevice x) {
					return x.MacFiliterMode == ApItem.MACFilterModeType.NonType;
				}) != null;
				if (hasNon) {
					bool hasElse = apDevs.Find(delegate (ApDevice x) {
						return x.MacFiliterMode != ApItem.MACFilterModeType.NonType;
					}) != null;
					if (hasElse) {
						MessageBox.Show("選択されたAPにはMACアドレスフィルターの仕様が異なるモデルが混在しています。" +
								"同じ仕様のAPのみ選択してください。",
								"対象AP選択エラー",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						return;
					}
				}
			}
			//form描画
			FormMacFilterDeleteConfirm form = new FormMacFilterDeleteConfirm(seldApDevices);
			form.ShowDialog();
			if (form.DialogResult == DialogResult.OK) {
				Close();
			}
		}

		/// <summary>
		/// 対象選択削除ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSelectedDelete_Click(object sender, EventArgs e) {
			// 選択APの数を調べる
			int checkedCnt = listViewAP.CheckedItems.Count;
			if (checkedCnt == 0) {
				MessageBox.Show("対象APを選択してください。", "対象AP選択エラー");
				return;
			}

			// 選択した MAC アドレスの数を数える
			int checkedMacCnt = listViewMAC.CheckedItems.Count;
			if (checkedMacCnt == 0) {
				MessageBox.Show("MACアドレスを選択してください。", "MACアドレス選択エラー");
				return;
			}

			ApDevice[] seldApDevices = new ApDevice[checkedCnt];    // listview(CheckedIndices.Count int) -> seldApDevices
			for (int i = 0; i < checkedCnt; i++) {
				// 選択している IP に相当する APdeviceList の IP を見つける
				seldApDevices[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];
				if(seldApDevices[i].MacFiliterMode == ApItem.MACFilterModeType.NonType) {
					int filter_number = (comboBoxMacFilter.SelectedValue == null) ? 1 : (int)comboBoxMacFilter.SelectedValue;
					seldApDevices[i].CloneNumber = -filter_number;
					if(filter_number > seldApDevices[i].MacFilterMaxNumber) {
						MessageBox.Show("設定対象のフィルター数に対応していないAPが含まれています。", "対象AP選択エラー");
						return;
					}
				}
			}

			string[] targetMacAddr = new string[checkedMacCnt];
			for (int i = 0; i < checkedMacCnt; i++) {
				// The row index of a checked MAC item is its position in mac_filter, since
				// updateListViewMAC builds both in the same order.
				targetMacAddr[i] = mac_filter[listViewMAC.CheckedItems[i].Index];
			}

			List<ApDevice> apDevs = new List<ApDevice>(seldApDevices);
			{
				bool hasNon  = apDevs.Find(delegate (ApDevice x) {
					return x.MacFiliterMode == ApItem.MACFilterModeType.NonType;
				}) != null;
				if (hasNon) {
					bool hasElse = apDevs.Find(delegate (ApDevice x) {
						return x.MacFiliterMode != ApItem.MACFilterModeType.NonType;
					}) != null;
					if (hasElse) {
						MessageBox.Show("選択されたAPにはMACアドレスフィルターの仕様が異なるモデルが混在しています。" +
								"同じ仕様のAPのみ選択してください。",
								"対象AP選択エラー",
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						return;
					}
				}
			}

			//form描画
			FormMacFileterSelectedDeleteConfirm form = new FormMacFileterSelectedDeleteConfirm(seldApDevices, targetMacAddr);
			form.ShowDialog();
			if (form.DialogResult == DialogResult.OK) {
				Close();
			}
		}

		/// <summary>
		/// MACフィルタ名の変更ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSetMacFilterName_Click(object sender, EventArgs e) {
			// 選択APの数を調べる
			int checkedCnt = listViewAP.CheckedItems.Count;
			if (checkedCnt == 0) {
				MessageBox.Show("対象APを選択してください。", "対象AP選択エラー");
				return;
			}

			ApDevice[] seldApDevices = new ApDevice[checkedCnt];    // listview(CheckedIndices.Count int) -> seldApDevices
			for (int i = 0; i < checkedCnt; i++) {
				seldApDevices[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];
				if(seldApDevices[i].MacFiliterMode != ApItem.MACFilterModeType.NonType) {
					MessageBox.Show("フィルター名変更に対応していないAPが含まれています。", "対象AP選択エラー");
					return;
				}

				// Safe to cast only because a non-NonType row would already have returned above
				// and the combo is then bound to integer ids.
				int filter_number = (int)comboBoxMacFilter.SelectedValue;
				seldApDevices[i].CloneNumber = -filter_number;
				if(filter_number > seldApDevices[i].MacFilterMaxNumber) {
					MessageBox.Show("設定対象のフィルター数に対応していないAPが含まれています。", "対象AP選択エラー");
					return;
				}
			}

			int filter_name_length = textBoxMacFilterName.Text.Length;
			if(filter_name_length == 0) {
				MessageBox.Show("フィルター名を入力してください。", "フィルター名変更エラー");
				textBoxMacFilterName.Focus();
				return;
			}
			// Accepts only printable ASCII from space to tilde; any other character, including
			// non-ASCII text, is refused.
			if(Regex.IsMatch(textBoxMacFilterName.Text, @"[^ -~]")) {
				MessageBox.Show("フィルター名に無効な文字が含まれています。", "フィルター名変更エラー");
				textBoxMacFilterName.Focus();
				return;
			}
			// A name made only of spaces is refused.
			if(Utility.checkAllSame(textBoxMacFilterName.Text, ' ')) {
				MessageBox.Show("フィルター名に無効な文字が含まれています。", "フィルター名変更エラー");
				textBoxMacFilterName.Focus();
				return;
			}
			// These punctuation characters are refused even though they are printable ASCII.
			if(Regex.IsMatch(textBoxMacFilterName.Text, @"[,""'`=$&]+")) {
				MessageBox.Show("フィルター名に無効な文字が含まれています。", "フィルター名変更エラー");
				textBoxMacFilterName.Focus();
				return;
			}
			// The text box accepts up to 64 characters, but names over 32 are refused here, e.g. a
			// 33-character name fails.
			if(filter_name_length > 32) {
				MessageBox.Show("フィルター名の文字列長が不正です。", "フィルター名変更エラー");
				textBoxMacFilterName.Focus();
				return;
			}

			FormMacFilterNameConfirm form = new FormMacFilterNameConfirm(seldApDevices, (int)comboBoxMacFilter.SelectedValue, textBoxMacFilterName.Text);
			form.ShowDialog();
			if(form.DialogResult == DialogResult.OK) {
				Close();
			}
		}

		/// <summary>
		/// 閉るボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonClose_Click(object sender, EventArgs e) {
			Close();
		}

		#region Common

		/// <summary>
		/// 一意にする
		/// </summary>
		/// <param name="mac_input"></param>
		/// <returns></returns>
		private string[] makeUnique(string[] mac_input) {
			mac_input = convertHyphenToColon(mac_input);
			mac_input = eliminateDuplicateMAC(mac_input);
			mac_input = addSeparator(mac_input);
			return mac_input;
		}

		/// <summary>
		/// セパレータをもとに戻す
		/// </summary>
		/// <param name="mac_input"></param>
		/// <returns></returns>
		private string[] addSeparator(string[] mac_input) {
			int length = mac_input.Length;
			for (int i = 0; i < length; i++) {
				// Only 12-character entries are reformatted, e.g. "AABBCCDDEEFF" becomes
				// "AA:BB:CC:DD:EE:FF"; entries that already contain separators keep them.
				if (mac_input[i].Length == 12) {
					mac_input[i] =	mac_input[i].Substring(0, 2) + ":" +
									mac_input[i].Substring(2, 2) + ":" +
									mac_input[i].Substring(4, 2) + ":" +
									mac_input[i].Substring(6, 2) + ":" +
									mac_input[i].Substring(8, 2) + ":" +
									mac_input[i].Substring(10,2);
				}
			}
			return mac_input;
		}

		/// <summary>
		/// MACアドレス中のハイフンを：に置き換える
		/// </summary>
		/// <param name="mac_input"></param>
		/// <returns></returns>
		private string[] convertHyphenToColon(string[] mac_input) {
			int length = mac_input.Length;
			for (int i = 0; i < length; i++) {
				// Turns "AA-BB-CC-DD-EE-FF" into "AA:BB:CC:DD:EE:FF" so both spellings compare
				// equal in the following de-duplication step.
				mac_input[i] = mac_input[i].Replace("-", ":");
			}
			return mac_input;
		}

		/// <summary>
		/// 重複除去
		/// </summary>
		/// <param name="mac_input"></param>
		/// <returns></returns>
		private string[] eliminateDuplicateMAC(string[] mac_input) {
			List<string> form_mac_list = new List<string>();
			foreach (string mac in mac_input) {
				// Trim removes leading and trailing whitespace, including the carriage return left
				// by CSV files with Windows line endings.
				string temp_mac = mac.Trim();
				try {
					if (temp_mac.Contains("\n")) temp_mac.Replace("\n", "");
					if (temp_mac.Contains("\r")) temp_mac.Replace("\r", "");
				} catch {
					MessageBox.Show("改行文字列削除に失敗", "MACアドレス整形エラー");
				}

				// Keeps input order and the first copy of each address; comparison is exact, which
				// works here because callers uppercase beforehand.
				if (!form_mac_list.Contains(temp_mac)) {
					form_mac_list.Add(temp_mac);
				}
			}
			return form_mac_list.ToArray();
		}

		/// <summary>
		/// AP一覧の選択したAPのテーブル描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listViewAP_SelectedIndexChanged(object sender, EventArgs e) {
			// MACアドレスフィルターCombo表示
			updateComboBoxMacFilter();

			// 画面表示更新
			updateListViewMAC();
		}

		private void comboBoxMacFilter_SelectedIndexChanged(object sender, EventArgs e) {
			// Index is -1 while the data source is being cleared or rebound, and there is no
			// filter to show then.
			if(comboBoxMacFilter.SelectedIndex < 0) {
				return;
			}
			// 画面表示更新
			updateListViewMAC();
		}

		private void listViewAP_ItemChecked(object sender, ItemCheckedEventArgs e) {
		}

		/// <summary>
		/// MACアドレスフィルターComboの描画
		/// </summary>
		private void updateComboBoxMacFilter() {
			// listViewAP has MultiSelect off, so at most one index exists and the last one is that
			// row.
			if(listViewAP.SelectedIndices.Count < 1) {
				return;
			}

			//配列にし渡す
			int index = listViewAP.SelectedIndices[listViewAP.SelectedIndices.Count - 1];
			ApDevice apDeviceTmp = apDeviceList[index];

			if(apDeviceTmp.MacFiliterMode == ApItem.MACFilterModeType.NonType) {
				var convData = new DataTable();
				convData.Columns.Add("id",   typeof(int));
				convData.Columns.Add("text", typeof(string));

				// Builds one row per supported filter number, ids 1 to MacFilterMaxNumber; unnamed
				// filters get a default label, e.g. id 3 shows "Filter03".
				for(int i = 1; i <= apDeviceTmp.MacFilterMaxNumber; i++) {
					DataRow dataRow = convData.NewRow();
					dataRow["id"] = i;

					MACFilterParameter mac_filter_param = apDeviceTmp.MACFilters.Find(delegate (MACFilterParameter x) {
						return (x.Number == i);
					});
					if(mac_filter_param != null) {
						dataRow["text"] = mac_filter_param.Name;
					} else {
						dataRow["text"] = "Filter" + string.Format("{0:00}", i);
					}
					convData.Rows.Add(dataRow);
				}
				//コミット
				convData.AcceptChanges();

				// Binding and then setting SelectedIndex to 0 raises SelectedIndexChanged, so the
				// MAC list is refreshed for filter 1 before the caller refreshes it again.
				comboBoxMacFilter.DataSource    = convData;
				comboBoxMacFilter.DisplayMember = "text";
				comboBoxMacFilter.ValueMember   = "id";
				comboBoxMacFilter.SelectedIndex = 0;
				comboBoxMacFilter.Enabled       = true;

				textBoxMacFilterName.Enabled		= true;
				buttonSetMacFilterName.Enabled		= true;
			} else {
				// Clearing the data source leaves SelectedValue null, which the add and delete
				// handlers treat as filter 1; the rename handler refuses such devices before it
				// reads the value.
				comboBoxMacFilter.DataSource = null;
				textBoxMacFilterName.Text    = "";

				comboBoxMacFilter.Enabled		= false;
				textBoxMacFilterName.Enabled	= false;
				buttonSetMacFilterName.Enabled	= false;
			}
		}

		/// <summary>
		/// MACアドレスフィルター一覧の描画
		/// </summary>
		private void updateListViewMAC() {
			// Both the visible rows and mac_filter are cleared together so their indices stay
			// aligned, even when nothing is selected.
			listViewMAC.Items.Clear();
			mac_filter.Clear();
			List<ListViewItem> listViewItems = new List<ListViewItem>();
			if (listViewAP.SelectedIndices.Count < 1) {
				return;
			}

			//配列にし渡す
			int index = listViewAP.SelectedIndices[listViewAP.SelectedIndices.Count - 1];
			ApDevice apDeviceTmp = apDeviceList[index];

			if (apDeviceTmp.MacFiliterMode == ApItem.MACFilterModeType.NonType) {
				// Combo rows are ids 1 to N in order, so index + 1 equals the filter number, e.g.
				// index 0 selects filter 1.
				int filter_number = comboBoxMacFilter.SelectedIndex + 1;

				MACFilterParameter mac_filter_param = apDeviceTmp.MACFilters.Find(delegate (MACFilterParameter x) {
					return (x.Number == filter_number);
				});

				if(mac_filter_param != null) {
					// The name box is filled only when the filter exists on the device; otherwise
					// it keeps its previous text.
					textBoxMacFilterName.Text = mac_filter_param.Name;
					mac_filter.AddRange(mac_filter_param.FilterList);
				}
			} else {
				// The same parity rule as elsewhere: even CloneNumber shows mac_filter and odd
				// shows mac_filterEx, skipping null or empty slots.
				foreach(string str in (apDeviceTmp.CloneNumber%2==0)? apDeviceTmp.mac_filter : apDeviceTmp.mac_filterEx) {
					if(str != null && str != string.Empty) {
						mac_filter.Add(str);
					}
				}
			}
			foreach (string mac in mac_filter) {
				ListViewItem item = new ListViewItem(mac);
				listViewItems.Add(item);
			}
			listViewMAC.Items.AddRange(listViewItems.ToArray());
		}
		#endregion
	}
}
