/*
 * Handles the main window's log pane, AP detail pane and AP list drawing. Log rows are built from
 * the logger's display log, filtered by the level checkboxes (matched through the LOG_LEVELS
 * order) and by the device-name filter, kept in logListVeiwOnMemory and served to the virtual
 * ListView on request. That list and the display log are locked because the latest-log import
 * thread also adds to them, and updates coming from that thread are re-queued to the UI thread
 * with BeginInvoke. Changing the date stops the import, then restarts it for today or loads that
 * day's old log. CSV export runs on a task that reads the log in batches, and the detail pane
 * builds an SSID tree with stations beneath each SSID.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using APManagerApSytemex;
using APManagerAuthentication;

namespace APManagerApplication
{
    public partial class FormMain : Form, IApSearch, ILogger, IApAliveMonitor, ITrapListener, IMailSender
    {
        /// <summary>
        /// <para>ログのレベル（imageListLog の log01～log08 と同じ順）</para>
        /// </summary>
        private static readonly SyslogPriority[] LOG_LEVELS =
        {
            SyslogPriority.LOG_EMERG,
            SyslogPriority.LOG_ALERT,
            SyslogPriority.LOG_CRIT,
            SyslogPriority.LOG_ERR,
            SyslogPriority.LOG_WARNING,
            SyslogPriority.LOG_NOTICE,
            SyslogPriority.LOG_INFO,
            SyslogPriority.LOG_DEBUG,
        };

        /// <summary>
        /// <para>最新ログの取り込みスレッドが動いているか（FormMain_Load で開始している）</para>
        /// </summary>
        private bool latestLogImporting = true;

        #region Log

        /// <summary>
        /// <para>ログ表示の日付を日付選択と &gt; &gt;&gt; ボタンに反映する</para>
        /// </summary>
        private void updateLogFilterDate()
        {
            // Today's date, with the time dropped, caps the picker so that no future day can be
            // chosen, and it also gates the forward buttons.
            DateTime today = DateTime.Now.Date;
            // 値の変更で dateTimePicker_ValueChanged が動かないようにする
            this.ignoreLogFilterDateEvent = true;
            this.dateTimePicker.MaxDate = today;
            this.dateTimePicker.Value = this.logFilterDate;
            this.ignoreLogFilterDateEvent = false;

            // Both forward buttons are enabled only for past days, so moving forward can never
            // pass today.
            this.buttonLogRight.Enabled = (this.logFilterDate < today);
            this.buttonLogLatest.Enabled = (this.logFilterDate < today);
        }

        /// <summary>
        /// <para>ログ一覧（仮想リスト）を空にする。列は FormMain.Designer.cs で作られている</para>
        /// </summary>
        private void initLogListView()
        {
            // Locked because listViewLog_RetrieveVirtualItem and LogInsertOnFilter also use this
            // list.
            lock (this.logListVeiwOnMemory)
            {
                this.logListVeiwOnMemory.Clear();
            }
            // A size of 0 stops the ListView from asking for rows that were just removed.
            this.listViewLog.VirtualListSize = 0;
        }

        /// <summary>
        /// <para>ログ一覧の行を作る。レベルのチェックボックスと機器名フィルタに合わないときは null を返す</para>
        /// </summary>
        /// <param name="item">ログ</param>
        /// <returns>ログ一覧の行</returns>
        private ListViewItem createLogListViewItem(LogItem item)
        {
            // The index into LOG_LEVELS serves as both the checkbox index and the image index; for
            // example, LOG_ERR gives 3, which is checkBoxLogFilterError and the fourth image. A
            // level outside the table gives -1, which skips the level check.
            int level = Array.IndexOf(LOG_LEVELS, item.Level);
            if (level >= 0 && !this.getLogLevelCheckBoxes()[level].Checked)
            {
                return null;
            }

            string deviceName = this.getLogDeviceName(item);
            // The device filter applies only when it is not empty, and it then also drops logs
            // whose MAC maps to no known device.
            if (this.apLogFilterList.Count > 0 && (deviceName == null || !this.apLogFilterList.Contains(deviceName)))
            {
                return null;
            }

            // The image index is the level position, or -1 for a level outside LOG_LEVELS.
            ListViewItem lvi = new ListViewItem(item.LevelForDisplay, level);
            lvi.SubItems.Add(item.EventDateForDisplay);
            lvi.SubItems.Add(item.TypeForDisplay);
            // Logs from devices that are not in the list show their MAC address in the device
            // column instead.
            lvi.SubItems.Add(deviceName ?? item.MacAddressForDisplay);
            lvi.SubItems.Add(item.Message);
            return lvi;
        }

        /// <summary>
        /// <para>フィルタを通ったログの行を表示用リストに加える（新しいログが上）</para>
        /// </summary>
        /// <param name="lvi">ログ一覧の行</param>
        private void LogInsertOnFilter(ListViewItem lvi)
        {
            lock (this.logListVeiwOnMemory)
            {
                // With descending set, a new row goes to index 0 so the newest stays on top;
                // otherwise it is appended, which matches the order updateListviewLog builds.
                if (this.descending)
                {
                    this.logListVeiwOnMemory.Insert(0, lvi);
                }
                else
                {
                    this.logListVeiwOnMemory.Add(lvi);
                }
            }
        }

        /// <summary>
        /// <para>ログ一覧（仮想リスト）の件数を設定して描き直す</para>
        /// </summary>
        /// <param name="size">件数</param>
        private void setVirualListSizeListViewLog(int size)
        {
            // This can be called from the import thread; off the UI thread, the call is re-posted
            // to the UI thread and this call returns.
            if (this.InvokeRequired)
            {
                // 終了処理中は取り込みスレッドからの更新を捨てる
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.BeginInvoke(new setVirualListSizeListViewLogDelegate(this.setVirualListSizeListViewLog), size);
                }
                return;
            }
            // Invalidate makes the rows already on screen redraw from the updated list.
            this.listViewLog.VirtualListSize = size;
            this.listViewLog.Invalidate();
        }

        /// <summary>
        /// <para>Logger の表示用ログからログ一覧を作り直す</para>
        /// </summary>
        private void updateListviewLog()
        {
            // Same marshalling as setVirualListSizeListViewLog, so the rebuild always runs on the
            // UI thread.
            if (this.InvokeRequired)
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    this.BeginInvoke(new updateListviewLogListDelegate(this.updateListviewLog));
                }
                return;
            }

            // Rows are built into a local list first, so the shared list is locked only for the
            // short swap below.
            List<ListViewItem> items = new List<ListViewItem>();
            List<LogItem> displayLog = logger.GetDisplayLog();
            // 取り込みスレッドも同じリストをロックして追加する
            lock (displayLog)
            {
                foreach (LogItem item in displayLog)
                {
                    ListViewItem lvi = this.createLogListViewItem(item);
                    if (lvi != null)
                    {
                        items.Add(lvi);
                    }
                }
            }
            // 表示用ログは古い順
            if (this.descending)
            {
                // Reversing the oldest-first display log puts the newest row first.
                items.Reverse();
            }
            lock (this.logListVeiwOnMemory)
            {
                this.logListVeiwOnMemory.Clear();
                this.logListVeiwOnMemory.AddRange(items);
            }
            // The size is set after the swap; until it takes effect, RetrieveVirtualItem can be
            // asked for indexes past the end and answers with blank rows.
            this.setVirualListSizeListViewLog(items.Count);
        }

        /// <summary>
        /// <para>ログ一覧（仮想リスト）が行を求めたときの処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void listViewLog_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            lock (this.logListVeiwOnMemory)
            {
                // An index past the end occurs when the list has shrunk before VirtualListSize
                // catches up.
                if (e.ItemIndex < this.logListVeiwOnMemory.Count)
                {
                    e.Item = this.logListVeiwOnMemory[e.ItemIndex];
                }
                else
                {
                    // 件数の変更が届く前の行は空にしておく
                    e.Item = new ListViewItem(new string[] { "", "", "", "", "" });
                }
            }
        }

        /// <summary>
        /// <para>表示する日付のログを出す。今日なら最新ログの取り込みを（やり直して）始め、ほかの日はその日のログを読む</para>
        /// </summary>
        private void showLogOfFilterDate()
        {
            // The running import is stopped before any date switch, so that it does not keep
            // adding today's logs to the display log.
            if (this.latestLogImporting)
            {
                logger.StopImportLatestLog();
                // 取り込みスレッドは1秒ごとに停止を確かめるので、止まるのを待ってから表示を入れ替える
                Thread.Sleep(1100);
                this.latestLogImporting = false;
            }
            // Equality works because every caller here stores a date without its time part.
            if (this.logFilterDate == DateTime.Now.Date)
            {
                logger.StartImportLatestLog(true, this);
                this.latestLogImporting = true;
            }
            else
            {
                logger.ImportOldLog(this.logFilterDate);
            }
            // Rebuilds the rows from whatever the logger now holds, whether the old day's log or
            // the restarted latest import.
            this.updateListviewLog();
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // updateLogFilterDate sets this flag while it writes the picker, which stops that
            // write from starting a second reload.
            if (this.ignoreLogFilterDateEvent)
            {
                return;
            }
            // Dropping the time part keeps the comparison with DateTime.Now.Date in
            // showLogOfFilterDate valid.
            this.logFilterDate = this.dateTimePicker.Value.Date;
            this.updateLogFilterDate();
            this.showLogOfFilterDate();
        }

        /// <summary>
        /// <para>「&lt;」ボタン：前の日のログ</para>
        /// </summary>
        private void buttonLogLeft_Click(object sender, EventArgs e)
        {
            // The picker and buttons are updated before the load, so the controls already show the
            // new date while it loads.
            this.logFilterDate = this.logFilterDate.AddDays(-1);
            this.updateLogFilterDate();
            this.showLogOfFilterDate();
        }

        /// <summary>
        /// <para>「&gt;」ボタン：次の日のログ</para>
        /// </summary>
        private void buttonLogRight_Click(object sender, EventArgs e)
        {
            // This button is enabled only before today, so adding one day reaches today at most.
            this.logFilterDate = this.logFilterDate.AddDays(1);
            this.updateLogFilterDate();
            this.showLogOfFilterDate();
        }

        /// <summary>
        /// <para>「&gt;&gt;」ボタン：今日の最新ログ（日付が変わったときは DateCheckTimer_Tick からも呼ばれる）</para>
        /// </summary>
        private void buttonLogLatest_Click(object sender, EventArgs e)
        {
            this.logFilterDate = DateTime.Now.Date;
            this.updateLogFilterDate();
            this.showLogOfFilterDate();
        }

        /// <summary>
        /// Filtering happens while rows are built, so each level checkbox rebuilds the whole list.
        /// </summary>
        private void checkBoxLogFilterEmerg_CheckedChanged(object sender, EventArgs e)
        {
            this.updateListviewLog();
        }

        private void checkBoxLogFilterAlert_CheckedChanged(object sender, EventArgs e)
        {
            this.updateListviewLog();
        }

        private void checkBoxLogFilterCrit_CheckedChanged(object sender, EventArgs e)
        {
            this.updateListviewLog();
        }

        private void checkBoxLogFilterError_CheckedChanged(object sender, EventArgs e)
        {
            this.updateListviewLog();
        }

        private void checkBoxLogFilterWarning_CheckedChanged(object sender, EventArgs e)
        {
            this.updateListviewLog();
        }

        private void checkBoxLogFilterNotice_CheckedChanged(object sender, EventArgs e)
        {
            this.updateListviewLog();
        }

        private void checkBoxLogFilterInfo_CheckedChanged(object sender, EventArgs e)
        {
            this.updateListviewLog();
        }

        private void checkBoxLogFilterDebug_CheckedChanged(object sender, EventArgs e)
        {
            this.updateListviewLog();
        }

        /// <summary>
        /// <para>機器名フィルタの「選択」ボタン：AP一覧で選んでいるAPのログだけを表示する（選んでいなければ全て）</para>
        /// </summary>
        private void buttonLogFilter_Click(object sender, EventArgs e)
        {
            // The filter is rebuilt from the current selection; with nothing selected it stays
            // empty, which means no device filtering.
            this.apLogFilterList.Clear();
            foreach (ListViewItem item in this.listViewAp.SelectedItems)
            {
                // Filtering is by name-column text, and createLogListViewItem compares it with the
                // name looked up from each log's MAC.
                this.apLogFilterList.Add(item.SubItems[(int)ColListViewAp.colName].Text);
            }
            this.textBoxLogFilter.Text = string.Join(",", this.apLogFilterList);
            this.updateListviewLog();
        }

        /// <summary>
        /// <para>CSVエクスポート：表示中の日付のログのうち、チェックしたレベルのものをCSVファイルに書く</para>
        /// </summary>
        private void buttonCsvExport_Click(object sender, EventArgs e)
        {
            // Levels are collected by pairing checkbox i with LOG_LEVELS[i].
            List<SyslogPriority> priorities = new List<SyslogPriority>();
            CheckBox[] checkBoxes = this.getLogLevelCheckBoxes();
            for (int i = 0; i < LOG_LEVELS.Length; i++)
            {
                if (checkBoxes[i].Checked)
                {
                    priorities.Add(LOG_LEVELS[i]);
                }
            }
            if (priorities.Count == 0)
            {
                MessageBox.Show("出力するログのレベルを選択してください。", "CSVエクスポート", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The first entry of the option file list holds the export folder that is reused
            // between runs.
            Option.Parameter parameter = option.FileList[0];
            this.saveFileDialogLogCsv.InitialDirectory = parameter.LogCsvFileDirectory;
            // The default name is "Log", then the shown date as yyyyMMdd, then ".csv".
            this.saveFileDialogLogCsv.FileName = "Log" + this.logFilterDate.ToString("yyyyMMdd") + ".csv";
            if (this.saveFileDialogLogCsv.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // 最後に出力したフォルダを次の初期フォルダにする
            parameter.LogCsvFileDirectory = Path.GetDirectoryName(this.saveFileDialogLogCsv.FileName);
            option.Save(parameter);

            // The name and date are copied to locals, so that later changes on the form do not
            // affect an export that is running.
            string fileName = this.saveFileDialogLogCsv.FileName;
            DateTime date = this.logFilterDate;
            // A new token source is made for each export; exportLogCsv checks the token before
            // each batch.
            this.csvExportCancelToken = new CancellationTokenSource();
            CancellationToken token = this.csvExportCancelToken.Token;
            // The button stays disabled until the continuation runs, so it cannot start a second
            // export while one is running.
            this.buttonCsvExport.Enabled = false;
            this.toolStripStatusLabelCsvExport.Text = "CSVエクスポート中...";
            // The continuation runs on the UI thread through FromCurrentSynchronizationContext so
            // that it can touch controls, and it does nothing if the form is already disposed.
            Task.Run(() => this.exportLogCsv(fileName, date, priorities, token)).ContinueWith(task =>
            {
                if (this.IsDisposed)
                {
                    return;
                }
                this.buttonCsvExport.Enabled = true;
                if (task.IsFaulted)
                {
                    this.toolStripStatusLabelCsvExport.Text = "";
                    // task.Exception is an AggregateException, and its InnerException holds the
                    // error raised inside exportLogCsv.
                    MessageBox.Show(task.Exception.InnerException.Message, "CSVエクスポートエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.toolStripStatusLabelCsvExport.Text = "CSVエクスポート完了：" + fileName;
                }
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// <para>ログをCSVファイル（Shift_JIS、新しい順）に書く</para>
        /// </summary>
        private void exportLogCsv(string fileName, DateTime date, List<SyslogPriority> priorities, CancellationToken token)
        {
            // false overwrites an existing file rather than appending to it.
            using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.GetEncoding("Shift_JIS")))
            {
                writer.WriteLine("レベル,日時,種別,機器名,ログ");
                // GetCsvLog は指定したID以下を新しい順に返すので、最後のIDから順に読む
                int id = logger.GetLogLastID(date);
                while (!token.IsCancellationRequested)
                {
                    List<LogItem> list = logger.GetCsvLog(priorities, date, id, Logger.LOG_SELECT_MAX);
                    if (list.Count == 0)
                    {
                        break;
                    }
                    foreach (LogItem item in list)
                    {
                        string[] fields = { item.LevelForDisplay, item.EventDateForDisplay, item.TypeForDisplay, this.getLogDeviceName(item) ?? item.MacAddressForDisplay, item.Message };
                        // Each field is quoted and its inner quotes are doubled, so a message He
                        // said "hi" is written as "He said ""hi""".
                        writer.WriteLine(string.Join(",", fields.Select(x => "\"" + x.Replace("\"", "\"\"") + "\"")));
                    }
                    // The next batch starts just below the oldest ID written; if the last item has
                    // ID 500, the next read starts at 499. The loop ends on an empty batch or on
                    // cancellation.
                    id = list[list.Count - 1].ID - 1;
                }
            }
        }

        /// <summary>
        /// <para>レベルのチェックボックス（LOG_LEVELS と同じ順）</para>
        /// </summary>
        private CheckBox[] getLogLevelCheckBoxes()
        {
            // The order must match LOG_LEVELS, because both are indexed by the same level
            // position.
            return new CheckBox[]
            {
                this.checkBoxLogFilterEmerg,
                this.checkBoxLogFilterAlert,
                this.checkBoxLogFilterCrit,
                this.checkBoxLogFilterError,
                this.checkBoxLogFilterWarning,
                this.checkBoxLogFilterNotice,
                this.checkBoxLogFilterInfo,
                this.checkBoxLogFilterDebug,
            };
        }

        /// <summary>
        /// <para>ログのMACアドレスの機器名（アプリケーションのログや一覧にない機器は null）</para>
        /// </summary>
        private string getLogDeviceName(LogItem item)
        {
            // Logs without a MAC address return null, and callers then fall back to the MAC
            // display text.
            if (string.IsNullOrEmpty(item.MacAddress))
            {
                return null;
            }
            return this.apListManager.GetDeviceNameEx(item.MacAddress);
        }

        #endregion

        #region AP details

        /// <summary>
        /// <para>SSIDステータスのツリーを作る（周波数帯ごとのSSID）</para>
        /// </summary>
        /// <param name="apDevice">選択中のAP</param>
        private void updateTreeViewSsidDetails(ApDevice apDevice)
        {
            // BeginUpdate and EndUpdate hold off redrawing until the whole tree is rebuilt.
            this.treeViewSsidDetails.BeginUpdate();
            this.treeViewSsidDetails.Nodes.Clear();
            if (apDevice != null && apDevice.SsidList != null)
            {
                foreach (SsidItem ssidItem in apDevice.SsidList)
                {
                    string band = SsidItem.getFrequencyText(ssidItem.freq);
                    // Nodes are keyed by the band text, so a band node is created for the first
                    // SSID of a band and reused for later SSIDs of that band.
                    TreeNode bandNode = this.treeViewSsidDetails.Nodes[band];
                    if (bandNode == null)
                    {
                        bandNode = this.treeViewSsidDetails.Nodes.Add(band, band);
                    }
                    TreeNode ssidNode = bandNode.Nodes.Add(ssidItem.Ssid);
                    // The tag is what lets treeViewSsidDetails_AfterSelect tell SSID nodes from
                    // station nodes.
                    ssidNode.Tag = ssidItem;
                    // SSIDに接続している端末（StationItem.ifNumber は SsidItem.ifNumber）
                    foreach (StationItem stationItem in apDevice.StationList.Where(x => x.ifNumber == ssidItem.ifNumber))
                    {
                        // Station nodes carry their StationItem for the same reason.
                        ssidNode.Nodes.Add(stationItem.MacAddressString).Tag = stationItem;
                    }
                }
            }
            this.treeViewSsidDetails.ExpandAll();
            this.treeViewSsidDetails.EndUpdate();

            // SSIDを選ぶまで詳細は空にする
            this.updateListViewSsidDetails(apDevice, null);
        }

        /// <summary>
        /// <para>SSIDツリーで選んだSSIDの詳細（端末なら端末の詳細）を表示する</para>
        /// </summary>
        private void treeViewSsidDetails_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node's tag decides the case: an SsidItem, a StationItem, or no tag for a band
            // node.
            SsidItem ssidItem = e.Node.Tag as SsidItem;
            StationItem stationItem = e.Node.Tag as StationItem;
            if (ssidItem != null)
            {
                this.reInitListViewSsidDetails();
                this.updateListViewSsidDetails(this.selectedApDevice, ssidItem);
            }
            else if (stationItem != null)
            {
                SsidItem parent = e.Node.Parent.Tag as SsidItem;
                // A station under an SSID in the FW band is shown with the selected AP's MLO
                // interface and without reinitializing the list; any other station reinitializes
                // the station list first.
                if (parent != null && parent.freq == SsidItem.Frequency.FW)
                {
                    this.updateListViewStations(stationItem, this.selectedApDevice.MLO.Interface);
                }
                else
                {
                    this.reInitListViewStations();
                    this.updateListViewStations(stationItem);
                }
            }
            else
            {
                // Selecting a band node clears the detail list.
                this.updateListViewSsidDetails(this.selectedApDevice, null);
            }
        }

        /// <summary>
        /// <para>詳細のタブを切り替えたとき、選択中のAPで表示し直す</para>
        /// </summary>
        private void tabControlApDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the tab now shown is rebuilt from the selected AP.
            if (this.tabControlApDetails.SelectedTab == this.tabSsidStatus)
            {
                this.updateTreeViewSsidDetails(this.selectedApDevice);
            }
            else
            {
                this.updateListViewApDetails(this.selectedApDevice);
            }
        }

        /// <summary>
        /// <para>「管理Web」ボタン：選択中のAPの管理画面をブラウザで開く</para>
        /// </summary>
        private void buttonWebStartup_Click(object sender, EventArgs e)
        {
            if (this.selectedApDevice == null)
            {
                return;
            }
            // Opens the root page of the AP's IP address over plain HTTP.
            string url = "http://" + this.selectedApDevice.IPAddressString + "/";
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                // ブラウザを起動できないときは、開けなかったURLを示す
                MessageBox.Show(url + "\r\n" + ex.Message, "管理Web起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region AP list

        /// <summary>
        /// <para>AP一覧は OwnerDraw なので、見出しは既定の描画にする</para>
        /// </summary>
        private void listViewAp_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Only the headers need this; row content is handled by listViewAp_DrawSubItem.
            e.DrawDefault = true;
        }

        /// <summary>
        /// <para>AP一覧の各欄は既定の描画にする（updateListViewApStatusColor が付けた欄の色はそのまま使われる）</para>
        /// </summary>
        private void listViewAp_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// <para>製品名フィルタの一文字を正規表現にする（* は任意の文字列、? は任意の一文字）</para>
        /// </summary>
        /// <param name="m">一文字</param>
        /// <returns>正規表現</returns>
        private string WildCardMatchEvaluator(Match m)
        {
            // Each single character maps to its own piece, so "A*B?" becomes "A", ".*", "B" and
            // ".", which gives "A.*B.". Any other character is escaped, so "." matches only a
            // literal dot.
            switch (m.Value)
            {
                case "*":
                    return ".*";
                case "?":
                    return ".";
                default:
                    return Regex.Escape(m.Value);
            }
        }

        #endregion

        /// <summary>
        /// <para>ウインドウの大きさに合わせて各一覧の最後の列を広げる（起動時の列幅より狭くはしない）</para>
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // A minimized window has no usable client width, so resizing then would shrink every
            // last column to its minimum.
            if (this.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            // Each minimum is the width that column had at startup.
            fitLastColumn(this.listViewAp, this.groupColumnWidth);
            fitLastColumn(this.listViewApDetails, this.apStatusColumnWidth);
            fitLastColumn(this.listViewSsidDetails, this.ssidStatusColumnWidth);
            fitLastColumn(this.listViewLog, this.logColumnWidth);
        }

        private static void fitLastColumn(ListView listView, int minWidth)
        {
            int last = listView.Columns.Count - 1;
            // Mono の ListView の ClientSize は縦のスクロールバーを含むので、その分を空けておく
            int width = listView.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
            for (int i = 0; i < last; i++)
            {
                width -= listView.Columns[i].Width;
            }
            // For example, with a client width of 800, a scrollbar width of 17 and other columns
            // totaling 600, the last column becomes 183, or the startup width if that is larger.
            listView.Columns[last].Width = Math.Max(minWidth, width);
        }
    }
}
