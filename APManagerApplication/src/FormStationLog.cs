/*
 * Lets the user pick one access point and a date-time range, loads that AP's station connect and
 * disconnect logs from SQLite, and shows them in a virtual list view with a running station count.
 * The rows can be exported to a Shift-JIS CSV file. buttonLoad_Click fills logListVeiwOnMemory,
 * then CalcurateStationCounts adds the counts. listViewLog_RetrieveVirtualItem serves rows from
 * that list, and buttonOK_Click reads them back through the list view. Row positions in listViewAP
 * match positions in apDeviceList, so the checked row's index selects both the device and its SSID
 * list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using APManagerAuthentication;
using APManagerApSytemex;
using APManagerDatabase;

namespace APManagerApplication {
    public partial class FormStationLog : Form {
        /// <summary>
        /// Shown in the event column; CalcurateStationCounts compares that column with
        /// DISASSOC_STRING, so changing these texts changes how rows are counted.
        /// </summary>
        static string ASSOC_STRING = "接続";
        static string DISASSOC_STRING = "切断";
        /// <summary>
        /// Rows backing the virtual list, one per log entry: sub-item 0 date, 1 STA count, 2 event,
        /// 3 SSID, 4 MAC.
        /// </summary>
        List<ListViewItem> logListVeiwOnMemory = new List<ListViewItem>();
        ApDevice[] apDeviceList;

        public FormStationLog(ApDevice[] apDeviceList) {
            this.apDeviceList = apDeviceList;
            this.InitializeComponent();

            foreach (ApDevice ap in this.apDeviceList) {
                ListViewItem lvi = new ListViewItem(ap.Name);
                lvi.SubItems.Add(ap.IPAddressString);
                this.listViewAP.Items.Add(lvi);
            }
            this.listViewAP.Columns.Add("対象AP", -2, HorizontalAlignment.Left);
            this.listViewAP.Columns.Add("IPアドレス", -2, HorizontalAlignment.Left);
            // Precondition: apDeviceList holds at least one device, or Items[0] throws.
            this.listViewAP.Items[0].Checked = true;
            // Start defaults to 24 hours before opening; both pickers are capped at the time the
            // form was opened.
            this.dateTimePickerStart.Value = DateTime.Now.AddDays(-1);
            this.dateTimePickerEnd.MaxDate = DateTime.Now;
            this.dateTimePickerStart.MaxDate = DateTime.Now;
        }

        /// <summary>
        /// Maps the band word to a frequency, with anything other than 5G, 6G or MLO treated as 2.4
        /// GHz. It returns the matching SSID name from the device, or a label such as "5G-SSID2"
        /// when none matches.
        /// </summary>
        private string GetSSIDName(int apIndex, int ssidIndex, String band) {
            SsidItem.Frequency freq = SsidItem.Frequency.FREQ_24G;
            if (band == "5G") {
                freq = SsidItem.Frequency.FREQ_5G;
            }
            else if (band == "6G") {
                freq = SsidItem.Frequency.FREQ_6G;
            }
            else if (band == "MLO") {
                freq = SsidItem.Frequency.FREQ_MLO;
            }
            foreach (SsidItem si in this.apDeviceList[apIndex].SsidList) {
                if (si.freq == freq && si.index == ssidIndex) {
                    return si.Ssid;
                }
            }
            return band + "-SSID" + ssidIndex.ToString();
        }

        /// <summary>
        /// Builds a display row by cutting fields out of the log message text; the STA count is set
        /// to "0" here and filled in later by CalcurateStationCounts.
        /// </summary>
        private ListViewItem ConvertDbLog(DBLog log, int index) {

            ListViewItem item = new ListViewItem(log.EventDate.ToString("yyyy/MM/dd HH:mm:ss"));
            item.SubItems.Add("0");
            // 接続/切断
            if (log.Message.IndexOf("disassociated") == -1) {
                item.SubItems.Add(ASSOC_STRING);
            }
            else {
                item.SubItems.Add(DISASSOC_STRING);
            }

            // 周波数帯（24G/5G/6G/MLO）
            int startIndex = log.Message.IndexOf("Wireless ");
            // 9 is the length of "Wireless ", so for "Wireless 5G ..." the band becomes "5G".
            startIndex += 9;
            int len = log.Message.IndexOf(' ', startIndex) - startIndex;
            string band = log.Message.Substring(startIndex, len);

            // SSID
            int ssidIndex = log.Message.IndexOf("SSID");
            int index2 = 0;
            // Takes the number between "SSID" and the next ')', so "SSID2)" gives 2; text that
            // isn't a number gives 0, and 0 is also used when "SSID" is absent.
            if (ssidIndex > 0) {
                ssidIndex += 4;
                int len2 = log.Message.IndexOf(')', ssidIndex) - ssidIndex;
                string strIndex = log.Message.Substring(ssidIndex, len2);
                try {
                    index2 = Convert.ToInt32(strIndex);
                }
                catch {
                    index2 = 0;
                }
            }

            // index is the AP's position in apDeviceList, not the row number.
            string SSID = GetSSIDName(index, index2, band);
            item.SubItems.Add(SSID);

            // MACアドレス
            char CTerm = ')';
            // The MAC appears either as "STA(...)" or as "STA  [...]"; 4 and 6 are the lengths of
            // those prefixes, and the closing bracket changes to match.
            int sta = log.Message.IndexOf("STA(");
            if (sta < 0) {
                sta = log.Message.IndexOf("STA  [");
                CTerm = ']';
                sta += 6;
            }
            else {
                sta += 4;
            }

            int len3 = log.Message.IndexOf(CTerm, sta) - sta;
            string MAC = log.Message.Substring(sta, len3);
            item.SubItems.Add(MAC.ToUpper());

            return item;
        }

        /// <summary>
        /// Returns the first checked row; listViewAP_ItemChecked keeps at most one row checked.
        /// </summary>
        private int GetCheckedAPListIndex() {
            int i = 0;
            foreach (ListViewItem lvi in this.listViewAP.Items) {
                if (lvi.Checked) {
                    return i;
                }
                i++;
            }
            return -1;
        }

        // STA数更新
        private void CalcurateStationCounts() {

            int initSta = 0;
            int num = logListVeiwOnMemory.Count;
            List<string> staList = new List<string>();

            for (var i = num - 1; i > -1; i--) {
                string sta = logListVeiwOnMemory[i].SubItems[4].Text;
                if (logListVeiwOnMemory[i].SubItems[2].Text == DISASSOC_STRING) {
                    if (staList.Contains(sta)) {
                        staList.Remove(sta);
                        initSta--;
                    }
                }
                else {
                    if (!staList.Contains(sta)) {
                        staList.Add(sta);
                        initSta++;
                    }
                }

                logListVeiwOnMemory[i].SubItems[1].Text = initSta.ToString();
            }

        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            Close();
        }

        private void buttonLoad_Click(object sender, EventArgs e) {

            int index = GetCheckedAPListIndex();
            if (index == -1) {
                MessageBox.Show("APを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TimeSpan ts = this.dateTimePickerEnd.Value - this.dateTimePickerStart.Value;
            // Only whole days are compared, so a range of 365 days and some hours still passes.
            if (ts.Days > 365) {
                MessageBox.Show("1年以上のログは取得できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Cleared first so a reload replaces the previous result instead of appending to it.
            this.logListVeiwOnMemory.Clear();
            string mac = this.apDeviceList[index].MacAddressString.ToUpper();

            List<DBLog> DBLogList = new List<DBLog>();

            // 24時間分データを取る
            const long TICKS_PER_DAY = TimeSpan.TicksPerDay;
            DateTime endTime = this.dateTimePickerEnd.Value;

            // Dividing ticks by a day's ticks compares calendar days, so there is one query per
            // day, from the end day back to the start day. For example, start on the 3rd at 10:00
            // and end on the 5th at 08:00 queries the 5th with false, the 4th with the
            // three-argument overload, and the 3rd with the start time and true.
            while (this.dateTimePickerStart.Value.Ticks / TICKS_PER_DAY <= endTime.Ticks / TICKS_PER_DAY) {

                if (endTime.Day == this.dateTimePickerStart.Value.Day &&
                    endTime.Month == this.dateTimePickerStart.Value.Month &&
                    endTime.Year == this.dateTimePickerStart.Value.Year) {

                    // Moving endTime to the start value also makes the AddDays(-1) below drop
                    // under the start day, which ends the loop.
                    endTime = this.dateTimePickerStart.Value; // これ以前は取りに行かない
                    DBLogList.AddRange(SQLiteIF.SelectAssociateLog(DBParameter.ConnectionString, mac, endTime, true));
                }
                else {
                    // Only the first pass can match the end picker's date.
                    if (endTime.Date == this.dateTimePickerEnd.Value.Date) {
                        DBLogList.AddRange(SQLiteIF.SelectAssociateLog(DBParameter.ConnectionString, mac, endTime, false));
                    }
                    else {
                        DBLogList.AddRange(SQLiteIF.SelectAssociateLog(DBParameter.ConnectionString, mac, endTime));
                    }
                }
                endTime = endTime.AddDays(-1);
            }

            // Rows keep the order of the queries, end day first.
            foreach (DBLog DBLog in DBLogList) {
                this.logListVeiwOnMemory.Add(ConvertDbLog(DBLog, index));
            }

            CalcurateStationCounts();
            // Virtualにしてるので件数だけ教える。
            this.listViewLog.VirtualListSize = this.logListVeiwOnMemory.Count;
            // Sizes the columns to their header text.
            this.listViewLog.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

        }

        private void dateTimePickerEnd_ValueChanged(object sender, EventArgs e) {
            // Keeps the start from being set later than the end.
            this.dateTimePickerStart.MaxDate = this.dateTimePickerEnd.Value;
        }

        private void listViewAP_ItemChecked(object sender, ItemCheckedEventArgs e) {
            string target = e.Item.Text;
            // Detached while unchecking the other rows so those changes don't call this handler
            // again.
            this.listViewAP.ItemChecked -= new ItemCheckedEventHandler(listViewAP_ItemChecked);
            foreach (ListViewItem item in this.listViewAP.Items) {
                if (target != item.Text) {
                    item.Checked = false;
                }
            }
            this.listViewAP.ItemChecked += new ItemCheckedEventHandler(listViewAP_ItemChecked);
        }

        /// <summary>
        /// Returns the stored row for the requested index; an index at or past the count leaves
        /// e.Item unset.
        /// </summary>
        private void listViewLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e) {
            //コントロール内で行が必要になった時に発生するイベント

            if (e.ItemIndex < this.logListVeiwOnMemory.Count) {
                if (this.logListVeiwOnMemory == null) {
                    //リストビューの項目がない時
                    this.logListVeiwOnMemory = new List<ListViewItem>();
                }

                //リストビューの項目を作成する
                e.Item = this.logListVeiwOnMemory[e.ItemIndex];
            }
        }

        /// <summary>
        /// Writes each row's sub-items joined by commas, with no quoting, in Shift-JIS. It then
        /// remembers the chosen folder for the next export; any exception is shown in a message
        /// box, and the writer is closed in finally.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {


            System.IO.StreamWriter wr = null;
            try {
                // 最後に出力先にしたフォルダのパスを返す。
                string lastDirectory = "";
                Option.Parameter parameter = Option.GetInstance().FileList[0];
                if (parameter.LogCsvFileDirectory != null && parameter.LogCsvFileDirectory.Length > 0) {
                    lastDirectory = parameter.LogCsvFileDirectory;
                }
                this.saveFileDialogLogCsv.InitialDirectory = lastDirectory;

                if (this.saveFileDialogLogCsv.ShowDialog() == DialogResult.OK) {

                    wr = new System.IO.StreamWriter(this.saveFileDialogLogCsv.FileName, false, System.Text.Encoding.GetEncoding("Shift-Jis"));
                    // With VirtualMode on, each Items[i] read is served by
                    // listViewLog_RetrieveVirtualItem.
                    int num = this.listViewLog.Items.Count;
                    for (int i = 0; i < num; i++) {
                        string str = "";
                        int itemNum = this.listViewLog.Items[i].SubItems.Count;
                        for (int j = 0; j < itemNum; j++) {
                            if (j != 0) {
                                str += ",";
                            }
                            str += this.listViewLog.Items[i].SubItems[j].Text;
                        }
                        wr.WriteLine(str);
                    }

                    // 本プログラムで取得情報を保存する
                    parameter.LogCsvFileDirectory = System.IO.Path.GetDirectoryName(this.saveFileDialogLogCsv.FileName);
                    Option.GetInstance().Save(parameter);
                }
            }
            catch (Exception err) {
                MessageBox.Show(err.Message, "ファイル保存エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally {
                if (wr != null) {
                    wr.Close();
                }
            }
        }

    }
}
