/*
 * Acts as the application's main window and the hub that connects AP discovery, alive monitoring,
 * SNMP trap reception, TFTP, mail sending and log display. The constructor obtains the shared
 * managers and copies settings from entry 0 of option.FileList into the search and
 * AP-communication objects. The Load handler fills the AP list and interface combo, then starts
 * each background service. The closing handlers stop those services again. The form passes itself
 * as the callback target for the search, monitor, trap and mail components, so results come back
 * through the interface methods at the end, which update apListManager, the list views, the logs
 * and the mail queue. Two timers watch for interface changes and day rollover, and the formLoading
 * flag is raised around programmatic combo changes.
 */
using APManagerApSytemex;
using APManagerAuthentication;
using APManagerDatabase;
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace APManagerApplication
{
    /// <summary>
    /// アプリケーションのメインフォームクラス
    /// </summary>
    public partial class FormMain : Form, IApSearch, ILogger, IApAliveMonitor, ITrapListener, IMailSender
    {
        #region Fields

        /// <summary>
        /// <para>機器リストの管理クラス</para>
        /// </summary>
        private ApListManager apListManager;

        /// <summary>
        /// <para>AP検出機能やネットワークの管理クラス</para>
        /// </summary>
        private ApSearch apSearch;

        /// <summary>
        /// <para>APの死活監視機能を提供するクラス</para>
        /// </summary>
        private ApAliveMonitor apAliveMonitor;

        /// <summary>
        /// <para>TFTP機能を提供するクラス</para>
        /// </summary>
        private TftpServer tftpServer;

        /// <summary>
        /// <para>ネットワーク構成の管理クラス</para>
        /// </summary>
        private ApNetwork apNetwork;

        /// <summary>
        /// <para>ログ管理クラス</para>
        /// </summary>
        private Logger logger;

        /// <summary>
        /// <para>オプション管理クラス</para>
        /// </summary>
        private Option option;

        // Syslogタブのイベントのイベントにより自動更新処理を止めないための対応
        /// <summary>
        /// <para>ログ自動更新リストビュー保存用リスト</para>
        /// </summary>
        private List<ListViewItem> logListVeiwOnMemory = new List<ListViewItem>();

        /// <summary>
        /// <para>グループ管理クラス</para>
        /// </summary>
        private ApGroupManager groupManager;

        /// <summary>
        /// <para>APと通信するためのクラス</para>
        /// </summary>
        private ApSytemexInterface apSytemexIf;

        /// <summary>
        /// <para>静的エントリされているAPのリスト</para>
        /// </summary>
        private List<string> staticApList = new List<string>();

        /// <summary>
        /// <para>AP一覧テーブルにロードされている設定情報からAPの一覧を取得した結果を保存するためのリスト</para>
        /// </summary>
        private List<string> apDeviceList = new List<string>();

        /// <summary>
        /// <para>ログフィルタ用のリスト</para>
        /// </summary>
        private List<string> apLogFilterList = new List<string>();

        /// <summary>
        /// <para>ログリストビューのフィルタ基準日時</para>
        /// </summary>
        private DateTime logFilterDate;

        /// <summary>
        /// <para>ログリストビューのフィルタ基準日時を変更時にイベントを無視するか否か</para>
        /// </summary>
        private bool ignoreLogFilterDateEvent = false;

        /// <summary>
        /// <para>選択中のAP</para>
        /// </summary>
        private ApDevice selectedApDevice = null;

        /// <summary>
        /// <para>Trapを受信するクラスのインスタンス</para>
        /// </summary>
        private TrapListener trapListener;

        /// <summary>
        /// <para>ネットワーク選択変更のキャンセルを行うか否か</para>
        /// </summary>
        private bool networkChangeCancel = false;

        /// <summary>
        /// <para>コンボボックスのインデックスを一時的に保存するためのメンバ</para>
        /// </summary>
        private int beforeNetworkSelectedIndex;

        /// <summary>
        /// <para>ログリストビューの昇順降順フラグ</para>
        /// </summary>
        private bool descending = true;

        // フォーム起動時のソートを処理しない
        /// <summary>
        /// <para>フォームが起動中か否かを判別するためのフラグ</para>
        /// </summary>
        private bool formLoading = true;

        /// <summary>
        /// <para>ユーザーが選択したApGroup一覧の列幅</para>
        /// </summary>
        private int groupColumnWidth;

        /// <summary>
        /// <para>ユーザーが選択したApステータス列の幅</para>
        /// </summary>
        private int apStatusColumnWidth;

        /// <summary>
        /// <para>ユーザーが選択したSSIDステータス列の幅</para>
        /// </summary>
        private int ssidStatusColumnWidth;


        /// <summary>
        /// <para>ユーザーが選択したログメッセージ列の幅</para>
        /// </summary>
        private int logColumnWidth;

        // 日付が変わったイベントを処理するためのメンバ
        private DateTime beforeOneMinuteDate;

        // AP一覧リストのフィルタ関係を保持するためのメンバ
        private string apListFilterModel;
        /// <summary>
        /// Holds the AP-name filter text as it stood when the constructor finished, alongside
        /// apListFilterModel.
        /// </summary>
        private string apListFilterProduct;
        
        /// <summary>
        /// Created with this form as its IMailSender callback. Event handlers have a parameter also
        /// named sender that hides this field, so inside them the field must be written as
        /// this.sender.
        /// </summary>
        private MailSender sender;

        /// <summary>
        /// When non-null, FormMain_FormClosed cancels it so that a CSV export still in progress is
        /// stopped together with the window.
        /// </summary>
        private System.Threading.CancellationTokenSource csvExportCancelToken;

        #endregion


        #region Constructor

        /// <summary>
        /// <para>空のコンストラクタ</para>
        /// </summary>
        public FormMain()
        {
            // Must run first: every later step touches designer-created controls such as buttons,
            // list view columns, timers and combo boxes.
            this.InitializeComponent();

            #region 各管理クラスのインスタンス化
            // ApListManager, Logger, Option and ApSytemexInterface come from GetInstance, so their
            // state is shared with any other code using the same accessor. The network, search,
            // monitor, TFTP, group and mail objects are new instances owned by this form.
            this.apListManager = APManagerApplication.ApListManager.GetInstance();
            this.apNetwork = new ApNetwork();   
            this.apSearch = new ApSearch();
            // The monitor receives this form as its IApAliveMonitor, which is how ApDisappeared
            // below gets called.
            this.apAliveMonitor = new ApAliveMonitor(this);
            this.tftpServer = new TftpServer();
            this.logger = APManagerApplication.Logger.GetInstance();
            this.option = APManagerAuthentication.Option.GetInstance();
            this.apSytemexIf = APManagerApSytemex.ApSytemexInterface.GetInstance();
            this.groupManager = new ApGroupManager();
            // MailSender gets this form as IMailSender, so a send that times out is reported back
            // through IMailSender.Timeout at the end of the file.
            this.sender = new MailSender(this);
            #endregion

            // AP検出機能の初期化
            this.apSearch.TerminalSearchEnable = option.FileList[0].TerminalSearchEnable;
            // All search settings are read from entry 0 of option.FileList. The same seven
            // assignments are repeated after the option dialog closes, so a new search setting
            // must be added in both places to take effect both at startup and after editing.
            this.apSearch.TerminalSearchInterval = option.FileList[0].TerminalSearchInterval;
            this.apSearch.SubnetMaskLimitEnable = option.FileList[0].SubnetMaskLimit;
            this.apSearch.SetCommunityName = option.FileList[0].WriteCommunityName;
            this.apSearch.GetCommunityName = option.FileList[0].ReadCommunityName;
            this.apSearch.SnmpVersion = option.FileList[0].SnmpVersion;
            this.apSearch.UseAutoSNMPv3 = option.FileList[0].UseAutoSNMPv3;

            // ログフィルタ機能の初期化
            this.logFilterDate = DateTime.Now.Date;
            // ログフィルタの日付が適切でないことへの対応
            this.beforeOneMinuteDate = DateTime.Now.Date;
            // Called only once both date fields hold today's midnight, so the filter starts on the
            // current day.
            this.updateLogFilterDate();

            #region ボタンの初期化
            this.buttonLogRight.Enabled = false;
            this.buttonLogLatest.Enabled = false;
            this.buttonWebStartup.Enabled = false;
            // The one-shot search starts in the state where it can be started but not stopped;
            // ApSearchFinished later resets this pair through setControlEnabledForApSearchOneShot
            // after a completed one-shot run.
            this.toolStripButtonApSearchOneShotStart.Enabled = true;
            this.toolStripButtonApSearchOneShotStop.Enabled = false;

            // プログレスバー表示
            this.toolStripProgressBar.Visible = false;
            #endregion

            #region ListViewのカラムの初期化
            // The column initializers must run before the width captures below, because those
            // index directly into the columns these calls set up.
            this.initListListViewAp();
            this.initListViewApDetails();
            this.initListViewSsidDetails();
            this.initLogListView();

            // ユーザーが選択した列幅を保存しておくため
            this.groupColumnWidth = this.listViewAp.Columns[7].Width;
            // The indexes 7, 1, 1 and 4 follow the column order set up by the init methods above.
            // If a column is added or moved there, these indexes must change with it, or a
            // different column's width gets stored.
            this.apStatusColumnWidth = this.listViewApDetails.Columns[1].Width;
            this.ssidStatusColumnWidth = this.listViewSsidDetails.Columns[1].Width;
            this.logColumnWidth = this.listViewLog.Columns[4].Width;
            #endregion

            // グループ一覧の初期化
            this.initGroupList();

            // フィルタ用に存在する機種名一覧の初期化
            comboModelListFileter.SelectedIndex = 0;

            // ネットワークインターフェースの監視機能を稼働状態にする
            InterfaceMonitor.Enabled = true;

            // 日付が変わったかを監視する機能を稼働状態にする
            DateCheckTimer.Enabled = true;

            // 緊急モードボタンの表示は非表示にしておく
            this.labelEmergencyMode.Visible = false;
            this.buttonEmergencyMode.Visible = false;

            // AP一覧リストフィルタの保持
            this.apListFilterModel = (string)comboModelListFileter.SelectedItem;
            // Read after comboModelListFileter.SelectedIndex was set to 0, so the model filter
            // starts as the first combo entry and the name filter as whatever the text box holds.
            this.apListFilterProduct = textAPNameFilter.Text;

            // (3.0.1)No.61対応
            // SetCommunityNameを設定する、(更新禎用)
            apSytemexIf.SetCommunityName = option.FileList[0].WriteCommunityName;
            // These values must be set before discovery starts in FormMain_Load, because
            // ApSearchFound copies the community names and V3Sp from this shared instance onto the
            // ApSytemexInterface it creates for each found AP.
            apSytemexIf.GetCommunityName = option.FileList[0].ReadCommunityName;

	    // (4.0.1)No.280対応 ---start---
            apSytemexIf.V3Sp = option.FileList[0].SnmpVersion;
	    // (4.0.1)No.280対応 ---end---

            // Wait Time
            WaitTimeProvider.Check();
            
            // 2017/04/17 (5.0.1) 対応 AP一覧の表示領域を見直し
            this.listViewAp.OwnerDraw = true;
        }
        #endregion

        #region Event Procedures

        #region From load and close
        /// <summary>
        /// <para>フォームロード時の処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Each step runs in order inside a single try. If one step throws, none of the steps
            // after it run. For example, a failure while reading network addresses leaves search,
            // alive monitoring, trap reception, TFTP and mail sending unstarted, and only the
            // exception message is shown.
            try
            {
                // Raised again for the whole load so that programmatic changes below, such as
                // selecting combo index 0, happen with the flag set. The finally block clears it
                // whether or not loading succeeded.
                formLoading = true;

                // ログ記録
                logger.WriteApplicationLog(SyslogPriority.LOG_INFO, "アプリケーションを起動しました");
                // 何もせずに機器監視を開始するとTrapが正常に作動しないため、時間を開けるためのウエイト
                System.Threading.Thread.Sleep(1000);
                // APリストの初期化
                foreach (KeyValuePair<string, ApDevice> device in this.apListManager.Initialize())
                {
                    // Devices returned by Initialize are drawn before any discovery runs, so
                    // previously known APs appear at once and are later updated in place by
                    // ApSearchFound.
                    updateListviewAp(device.Value);
                }
                // ネットワークアドレスの初期化
                string[] interfaceItemList = this.apNetwork.InitializeNetworkAddress();
                // Index 0 is selected only when the list is non-empty, because setting
                // SelectedIndex 0 on an empty ComboBox throws ArgumentOutOfRangeException.
                this.toolStripCmbNwSelect.Items.AddRange(interfaceItemList);
                // 1番目に存在する機器を選択するようにしておく
                if (interfaceItemList.Length != 0)
                {
                    toolStripCmbNwSelect.SelectedIndex = 0;
                }
                // コンピュータ毎の最新のログをインポートしていく
                logger.StartImportLatestLog(true, this);
                // AP検出機能の初期化
                if (option.FileList[0].TerminalSearchEnable)
                {
                    // The mask and network part are read from apNetwork after the combo selection
                    // above has been made.
                    this.apSearch.NetworkAddressMask = this.apNetwork.NetMask;
                    this.apSearch.NetworkAddressPart = this.apNetwork.NetworkAddressPart;
                    // Passing this form as the IApSearch callback routes ApSearchStarted,
                    // ApSearchFound, ApSearchNotFound, ApSearchFinished and ApSearchDone back into
                    // the methods below.
                    this.apSearch.Start(false, this);
                }
                // 機器監視機能の初期化
                this.apAliveMonitor.Start();
                // The listener is created only here, after the one-second wait and after the alive
                // monitor has started. It binds port 162, the standard SNMP trap port, and reports
                // back through TrapReceiveComplete and V3TrapGetPeer.
                trapListener = new TrapListener(this);
                trapListener.Start(162);
                // TFTP監視機能の初期化
                this.tftpServer.Start();
                this.sender.Start();                                        // メール送信監視タスクを開始する
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown; the rest of the exception is discarded here.
                MessageBox.Show(ex.Message, "起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleared in finally so that later user-driven changes are handled normally even
                // when startup failed part-way.
                formLoading = false;
            }

            // 設定画面の起動時にユーザーが最大化を選択しても、
            // 初期状態だと正常に表示できないため、初期化完了の最後に処理する
            this.FormMain_Resize(this, null);

        }

        /// <summary>
        /// <para>フォームクローズイベント時の処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ログのインポートをタスクを中止する旨を渡して中止させる
            logger.StopImportLatestLog();
            // Log import is stopped before the exit entry is written.
            logger.WriteApplicationLog(SyslogPriority.LOG_INFO, "アプリケーションを終了しました");
        }

        /// <summary>
        /// <para>フォームクローズイベントの処理を全て終えた後の処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The parameter named sender hides the MailSender field, so this.sender is needed
            // here. Services are stopped in this order: mail, search, traps, TFTP, then the CSV
            // export token.
            this.sender.Stop();
            // AP検出機能のタスクを停止する
            this.apSearch.Stop(false);
            // trapListener stays null if FormMain_Load threw before creating it, so the check
            // avoids calling Stop on null.
            if (this.trapListener != null)
            {
                // Trap監視機能のタスクを停止する
                this.trapListener.Stop();
            }
            // TFTP監視機能を停止する
            this.tftpServer.Stop();

            // 2017/04/13 (5.0.1) CSV出力用
            if(csvExportCancelToken != null)
            {
                csvExportCancelToken.Cancel();
            }
        }
        #endregion

        #region Network Interface monitor
        /// <summary>
        /// <para>ネットワークインターフェース一覧の変更を監視するためのタイマーのイベント処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void InterfaceMonitor_Tick(object sender, EventArgs e)
        {
            // ネットワークインターフェース一覧を取得し、コンボボックス対象のリストと差異を検出する
            string[] networkList;

            // Any failure while reading interfaces is treated as "no interfaces". If the combo
            // still lists entries, that empty result counts as a configuration change and triggers
            // the dialog below.
            try
            {
                networkList = this.apNetwork.InitializeNetworkAddress();
            }
            catch
            {
                networkList = new string[0];
            }

            // コンボボックスのリストを作る
            List<string> itemList = new List<string>();
            // The combo items are copied into a string array so they can be compared against the
            // fresh interface list with ApNetwork.Compare.
            for (int i = 0; i < toolStripCmbNwSelect.Items.Count; ++i)
            {
                itemList.Add((string)toolStripCmbNwSelect.Items[i]);
            }
            string[] comboBoxList = itemList.ToArray();

            // 差分を探す
            if (!ApNetwork.Compare(networkList, comboBoxList))
            {
                // 差分を比較する処理中はネットワークインターフェースの変更を通知しない
                InterfaceMonitor.Enabled = false;

                // A hidden TopMost form is used as the owner so that the message box appears above
                // other windows. The using block disposes it once the dialog is done.
                using (Form fm = new Form())
                {
                    // 自分のフォームを最前面に表示させる
                    fm.TopMost = true;

                    // 差分がある場合はダイアログで検出を促す
                    if (MessageBox.Show(fm, "ネットワークインターフェース構成が" + "変更されました。" + "インターフェースを変更する場合は、リストボックスより再度選択してください。", "インターフェース構成変更検出", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        // ネットワークインターフェース一覧、再取得
                        string[] newNetworkList;

                        // The interface list is read again after the user dismisses the dialog,
                        // because the configuration may have changed while the dialog was open.
                        try
                        {
                            newNetworkList = this.apNetwork.InitializeNetworkAddress();
                        }
                        catch
                        {
                            newNetworkList = new string[0];
                        }

                        // Remembers the selected interface text before the combo is cleared, so
                        // that the same entry can be re-selected. It is null when nothing was
                        // selected.
                        string temp = (string)toolStripCmbNwSelect.SelectedItem;
                        // フォーム起動時のソートを処理しない
                        formLoading = true;

                        // インターフェースが一つも見つからない場合を想定する
                        this.toolStripCmbNwSelect.Items.Clear();
                        this.toolStripCmbNwSelect.Items.AddRange(newNetworkList);
                        // Index 0 is selected first as a fallback, then the previous entry is
                        // searched for by exact string match. apNetwork.NetworkAddress is assigned
                        // here only on a match; if the old interface is gone, index 0 stays
                        // selected without this assignment.
                        if (newNetworkList.Length != 0)
                        {
                            this.toolStripCmbNwSelect.SelectedIndex = 0;
                            for (int i = 0; i < toolStripCmbNwSelect.Items.Count; ++i)
                            {
                                if (temp == (string)toolStripCmbNwSelect.Items[i])
                                {
                                    this.toolStripCmbNwSelect.SelectedIndex = i;
                                    this.apNetwork.NetworkAddress = toolStripCmbNwSelect.SelectedItem.ToString();
                                    break;
                                }
                            }
                        }
                        // フォーム起動時のソートを処理しない
                        formLoading = false;
                        // The timer is re-enabled only after the combo has been rebuilt, so the
                        // next tick compares against the new list rather than raising the same
                        // difference again.
                        InterfaceMonitor.Enabled = true;
                    }

                    // フォームを表示させる
                    this.Activate();
                    // The main form is brought forward first, then TopMost is cleared before the
                    // helper form is disposed.
                    fm.TopMost = false;
                }
            }
        }
        #endregion

        #region Date Check Timer
        /// <summary>
        /// Only the day-of-month is compared, so a change from day 31 to day 1 counts as a new day.
        /// The "Latest" refresh runs only if the date picker was still showing the previous day,
        /// meaning the user was viewing the current logs. If the user was browsing an older date,
        /// the view is left as it is.
        /// </summary>
        private void DateCheckTimer_Tick(object sender, EventArgs e)
        {
            // 日付が変更されたかを判定する
            DateTime now = DateTime.Now.Date;
            if (now.Day != this.beforeOneMinuteDate.Day)
            {
                // 日付がログフィルタの初期値とともに変更される場合、自動更新を行う
                if (this.dateTimePicker.Value.Date == this.beforeOneMinuteDate)
                {
                    // The click handler is called directly with null EventArgs.
                    this.buttonLogLatest_Click(this, null); // 「最新」ボタン
                }
            }
            // Updated on every tick, so each comparison is against the previous tick's date.
            this.beforeOneMinuteDate = now;
            
        }
        #endregion

        #region FormOrna.Designer.csに存在する項目
        #region File
        /// <summary>
        /// <para>ファイルメニュー終了ボタンが対象オブジェクトであるクリックイベント発生時の処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void toolStripMenuItemFileExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing and FormClosed synchronously, so an exception from either
            // handler is caught here and shown with its full ToString text.
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "致命的なエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Tool
        #region Option
        /// <summary>
        /// <para>ツールメニュー設定が対象オブジェクトであるクリックイベント発生時の処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void toolStripMenuItemToolOption_Click(object sender, EventArgs e)
        {
            // モーダルなオプションウインドウを起動する
            FormOption fo = new FormOption();
            fo.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so Dispose is called
            // explicitly. The same pattern is used for the other dialogs below.
            fo.Dispose();
            // 共通部分の機能を更新する
            apSearch.TerminalSearchEnable = option.FileList[0].TerminalSearchEnable;
            // The settings are copied again whether the dialog was confirmed or cancelled, so the
            // search always reflects whatever option.FileList[0] now holds.
            apSearch.TerminalSearchInterval = option.FileList[0].TerminalSearchInterval;
            apSearch.SubnetMaskLimitEnable = option.FileList[0].SubnetMaskLimit;
            apSearch.SetCommunityName = option.FileList[0].WriteCommunityName;
            apSearch.GetCommunityName = option.FileList[0].ReadCommunityName;
            apSearch.SnmpVersion = option.FileList[0].SnmpVersion;
            apSearch.UseAutoSNMPv3 = option.FileList[0].UseAutoSNMPv3;

            // 検出機能を停止しており、かつオプションで有効になっていたら実行する
            if (!this.apSearch.isRunning() && option.FileList[0].TerminalSearchEnable)
            {
                this.apSearch.NetworkAddressMask = this.apNetwork.NetMask;
                this.apSearch.NetworkAddressPart = this.apNetwork.NetworkAddressPart;
                // A new search starts only when none is running and searching is enabled. A search
                // that is already running is left running with the properties assigned above.
                this.apSearch.Start(false, this);
            }

            // (3.0.1)No.61対応
            // SetCommunityNameを設定する、(更新禎用)
            apSytemexIf.SetCommunityName = option.FileList[0].WriteCommunityName;
            // The shared AP interface is refreshed as well, so APs found afterwards are queried
            // with the new community names and SNMP version.
            apSytemexIf.GetCommunityName = option.FileList[0].ReadCommunityName;

	    // (4.0.1)No.280対応 ---start---
            apSytemexIf.V3Sp = option.FileList[0].SnmpVersion;
	    // (4.0.1)No.280対応 ---end---
        }
        #endregion

        #region Group
        /// <summary>
        /// The dialog receives this form's groupManager and edits that instance directly.
        /// Afterwards every device in memory is redrawn so that group changes show in the AP list,
        /// and the group list is rebuilt. The local apDeviceList hides the field of the same name.
        /// </summary>
        private void ToolStripMenuItemToolGroup_Click(object sender, EventArgs e)
        {
            // モーダルでグループの編集ウインドウを起動する
            FormGroupEdit fge = new FormGroupEdit(groupManager);
            fge.ShowDialog();
            fge.Dispose();

            // ウインドウを閉じた後、アプリケーションの表示部分を更新する
            // メモリに登録されているすべてのAP機器
            List<string> apDeviceList = this.apListManager.GetDeviceList();
            for (int i = 0; i < apDeviceList.Count; ++i)
            {
                // Each MAC from GetDeviceList is looked up again and passed to updateListviewAp,
                // which updates the row already on the list.
                updateListviewAp(this.apListManager.GetDevice(apDeviceList[i]));
            }

            // グループも反映させる
            this.initGroupList();
        }
        #endregion
        #endregion

        #region Help
        /// <summary>
        /// <para>ヘルプメニュー登録が対象オブジェクトであるクリックイベント発生時の処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void toolStripMenuItemHelpRegister_Click(object sender, EventArgs e)
        {
            // ブラウザを使って登録致します、ブラウザを起動するUI
            FormRegister fr = new FormRegister("https://www.portal.example/product/product_api_socket/notify/");   
            // The dialog is disposed explicitly after ShowDialog, as with the other modal dialogs.
            fr.ShowDialog();
            fr.Dispose();
        }

        /// <summary>
        /// <para>ヘルプメニューバージョン情報が対象オブジェクトであるクリックイベント発生時の処理</para>
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void tToolStripMenuItemHelpVersion_Click(object sender, EventArgs e)
        {
            FormAboutBox fab = new FormAboutBox();
            fab.ShowDialog();
            fab.Dispose();
        }
        #endregion
        
        #region OptionManagerMenuItem_Clickイベント
        private void ToolStripMenuItemOptionManager_Click(object sender, EventArgs e)
        {
            FormOptionManager fom = new FormOptionManager();
            fom.ShowDialog();
            fom.Dispose();
        }
        #endregion
        #endregion

        #endregion

        #region IApSearch interface For AP Search Class
        /// <summary>
        /// <para>IApSearch.ApSearchStartedの実装</para>
        /// </summary>
        /// <param name="isOheShot">APの検出を一回だけ行う処理であったかどうか</param>
        public void ApSearchStarted(bool isOheShot)
        {
            // Only a one-shot search writes a start entry, so periodic searches do not add one on
            // every pass.
            if (isOheShot)
            {
                // ログ追記
                logger.WriteApplicationLog(SyslogPriority.LOG_INFO, "AP検出を開始しました");
            }
        }

        /// <summary>
        /// <para>IApSearch.ApSearchFoundの実装</para>
        /// </summary>
        /// <param name="isOheShot">APの検出を一回だけ行う処理であったかどうか</param>
        /// <param name="apBase">検出できたAPの必要最小限な情報</param>
        /// <param name="sp">v3の探索で見つかった場合の認証情報</param>
        public void ApSearchFound(bool isOheShot, ApBase apBase, SnmpVersionParameter sp = null)
        {
            // APの情報を展開する
            ApDevice apDevice;
            // The MAC string is the key into apListManager, used both for the lookup and for
            // adding a new device.
            string macAddress = apBase.MacAddressString;
            bool newEntry = false;

            apDevice = apListManager.GetDevice(macAddress);

            // For an unknown MAC, a new ApDevice is built from the scan result. When the AP was
            // found through an SNMPv3 probe, its credentials are copied in.
            if (apDevice == null)
            {
                // Create New AP Device 
                apDevice = new ApDevice(apBase);
                if (sp != null)
                {
                    apDevice.SnmpVersion.Copy(sp);
                }
                newEntry = true;
            }
            else
            {
                // APが見つかっており、以前と情報が変わっている場合は更新する
                if (apBase.IPAddressString != apDevice.IPAddressString)
                {
                    // For a known device, each field is overwritten only when the scan reports a
                    // different value. The v3 credentials are replaced whenever sp is given.
                    apDevice.IPAddressString = apBase.IPAddressString;
                }
                if (apBase.Version != apDevice.Version)
                {
                    apDevice.Version = apBase.Version;
                }
                if (apBase.Name != apDevice.Name)
                {
                    apDevice.Name = apBase.Name;
                }
                if (apBase.Model != apDevice.Model)
                {
                    apDevice.Model = apBase.Model;
                }
                if (sp != null)
                {
                    apDevice.SnmpVersion.Copy(sp);
                }
                if (apBase.IsManual != apDevice.IsManual)
                {
                    apDevice.IsManual = apBase.IsManual;
                }

                // 復活通知を送信する
                if (apDevice.Status == ApStatus.TIMEOUT && apDevice.AliveMonitorFlag)
                {
                    // A recovery mail is sent only for a device that was in TIMEOUT and has
                    // monitoring on. The group index picks which option.FileList entry supplies
                    // the mail setting and parameters, and the log entry is written before the
                    // mail is queued.
                    int index = groupManager.GetGroupIndex(apDevice.MacAddressString);
                    if (option.FileList[index].NotifyMailEnable)
                    {
                        logger.WriteApplicationLog(SyslogPriority.LOG_NOTICE, string.Format("AP復活通知メールを送信しました MAC:{0}", apDevice.MacAddressString), apDevice.MacAddressString);
                        sender.Add("AP復活通知", apDevice.ToString() + "\r\n発生日時：" + System.DateTime.Now.ToString(), option.GetMailParameter(index), apDevice.MacAddressString);
                    }
                }
            }

            // Captured after the recovery check and before the status is forced to ALIVE below.
            // This lets the final check detect a change; for example, TIMEOUT before and ALIVE
            // after causes a detection log entry.
            ApStatus before = apDevice.Status;

            // status sts-configured-os-version wlanInUse ***********************************************
            ApSytemexInterface api = new ApSytemexInterface();

            // (3.0.1)No.61対応
            // SetCommunityNameを設定する、(更新禎用)
            api.SetCommunityName = apSytemexIf.SetCommunityName;
            // A fresh interface object is made for each found AP and given the shared instance's
            // current credentials, so values refreshed after the option dialog apply here.
            api.GetCommunityName = apSytemexIf.GetCommunityName;
            api.V3Sp = apSytemexIf.V3Sp;

            // (3.0.1)No.25対応
            // ApSytemexInterfaceクラスのUpdateApItemメソッド変更により、await削除
            api.UpdateApItem(apDevice.IPAddressString, apDevice, sp);

            // Set to ALIVE after UpdateApItem, whatever that call did to the device.
            apDevice.Status = ApStatus.ALIVE;

            FileLogger.GetInstance().WriteLine(string.Format("APF UPDATESTS IP:{0} MAC:{1} MODEL:{2} VER:{3} STS:{4}",
                    apDevice.IPAddressString, apDevice.MacAddressString, apDevice.ModelString, apDevice.Version, apDevice.Status));

            // When CheckDuplicate returns a MAC, that device is removed, and the monitor and list
            // view are told only if the removal succeeded. If the returned MAC is this AP's own,
            // the method stops here: the device is not added, not passed to the monitor and not
            // logged.
            string deviceMacString = apListManager.CheckDuplicate(apDevice);
            if (deviceMacString != null)
            {
                if (apListManager.RemoveDevice(deviceMacString))
                {
                    apAliveMonitor.NotifyRemoveAp(deviceMacString);
                    removeListviewAp(deviceMacString);
                }
                if (deviceMacString == macAddress) return;
            }
            if (newEntry)
            {
                // Only new devices are added; an existing ApDevice was already updated in place.
                apListManager.AddDevice(macAddress, apDevice);                              // 新規エントリの場合、リストにapDeviceを登録(upsert両対応)           
            }
            // 死活監視機能に対して、新規にデバイスが増えたように示す
            apAliveMonitor.NotifyUpdateAp(apDevice);
            // Listviewの内容を部分的に更新する
            updateListviewAp(apDevice);                                                     // 新規エントリの場合は、ListViewItemに新規アイテムを追加。登録済みの場合はListViewItemを更新(upsert両対応)

            // 検出時の情報をログに登録する
            // ログのファイルサイズを縮小するため、状態が変わった場合か一回だけの検出の場合のみ記録する
            if (before != apDevice.Status || isOheShot)
            {
                // The file log records the status after it was set to ALIVE.
                logger.WriteApplicationLog(SyslogPriority.LOG_INFO, "機器を検出しました", macAddress);
                FileLogger.GetInstance().WriteLine(string.Format("APF INSERTLOG IP:{0} MAC:{1} MODEL:{2} VER:{3} STS:{4}",
                    apDevice.IPAddressString, apDevice.MacAddressString, apDevice.ModelString, apDevice.Version, apDevice.Status));
            }
        }


        /// <summary>
        /// <para>IApSearch.ApSearchNotFoundの実装</para>
        /// </summary>
        /// <param name="isOneShot">APの検出を一回だけ行う処理であったかどうか</param>
        /// <param name="ipAddress">静的エントリされているApのアドレス</param>
        public void ApSearchNotFound(bool isOneShot, string ipAddress)
        {
            // 静的登録をしているが、見つからなかったと判断されるもの
            // 一覧の表示を更新する
            updateListviewStaticAp(ipAddress);
        }

        /// <summary>
        /// <para>IApSearch.ApSearchFinishedの実装</para>
        /// </summary>
        /// <param name="isOheShot">APの検出を一回だけ行う処理であったかどうか</param>
        /// <param name="canceld">検出処理が最後まで完了しなかったか</param>
        /// <param name="ex">エラーが発生したときの例外オブジェクト</param>
        public void ApSearchFinished(bool isOheShot, bool canceld, Exception ex)
        {
            // エラーログが登録されないため
            DateTime dt = System.DateTime.Now;

            // All three log entries are stamped one second after the time this method was entered.
            if (ex != null)
            {
                // APからの応答がなかった場合のエラー
                if (ex.Message.Contains("Request"))
                {
                    // Any exception whose message contains "Request" is logged as "no response
                    // from the AP"; every other exception is logged with its own message.
                    logger.WriteApplicationLog(SyslogPriority.LOG_ERR, "AP検出エラー：APからの応答がありません。", dt.AddSeconds(1));
                }

                // それ以外のエラー
                else
                {
                    logger.WriteApplicationLog(SyslogPriority.LOG_ERR, "AP検出エラー：" + ex.Message, dt.AddSeconds(1));
                }
            }
            else if (isOheShot)
            {
                // ログ追記
                logger.WriteApplicationLog(SyslogPriority.LOG_INFO, "AP検出を終了しました", dt.AddSeconds(1));
            }


            // ログの記録が完了するときを考慮して、先にログの記録を行っている

            // 一発で行う検出処理が止まっていた場合は、停止できたときの状態ではなくしておく
            if (!canceld && isOheShot)
            {
                // Called only for a one-shot search that ran to completion. Cancelled runs and
                // periodic runs leave the control states unchanged here.
                setControlEnabledForApSearchOneShot(false);
            }
        }

        /// <summary>
        /// The dict file is written on every completed search, even when no device is registered.
        /// </summary>
        public void ApSearchDone()
        {
            // 検出完了時にデバイスがリストに登録されていない場合にもdictファイルを生成させる事に対応
            WriteAPDict();
        }
        #endregion

        #region IApAliveMonitor interface For ApAlive Class
        /// <summary>
        /// <para>IApAliveMonitor.ApDisappearedの実装</para>
        /// </summary>
        /// <param name="macAddress">脱落したApのMACアドレス</param>
        public void ApDisappeared(string macAddress)
        {
            // The result is used without a null check, so the monitor must only report MACs that
            // are registered in apListManager.
            ApDevice apDevice = this.apListManager.GetDevice(macAddress);
            apDevice.Status = ApStatus.TIMEOUT;

            // The status is already TIMEOUT here, so both file log lines, before and after the
            // list view update, record TIMEOUT.
            FileLogger.GetInstance().WriteLine(string.Format("APD INSERTLOG IP:{0} MAC:{1} MODEL:{2} VER:{3} STS:{4}",
                    apDevice.IPAddressString, apDevice.MacAddressString, apDevice.ModelString, apDevice.Version, apDevice.Status));
            // 死活監視のエラーの旨をログに入れる
            logger.WriteApplicationLog(SyslogPriority.LOG_ERR, "AP死活監視エラー", apDevice.MacAddressString);
            // 表示情報を更新する
            updateListviewApStatus(apDevice);

            FileLogger.GetInstance().WriteLine(string.Format("APD UPDATESTS IP:{0} MAC:{1} MODEL:{2} VER:{3} STS:{4}",
                    apDevice.IPAddressString, apDevice.MacAddressString, apDevice.ModelString, apDevice.Version, apDevice.Status));

            // 故障送信を行う
            int index = groupManager.GetGroupIndex(apDevice.MacAddressString);
            // As with recovery mails, the device's group index selects which option.FileList entry
            // decides whether mail is sent and with which parameters.
            if (option.FileList[index].NotifyMailEnable)
            {
                logger.WriteApplicationLog(SyslogPriority.LOG_NOTICE, string.Format("AP死活監視エラーメールを送信しました MAC:{0}", apDevice.MacAddressString), apDevice.MacAddressString);
                sender.Add("AP死活監視エラー", apDevice.ToString() + "\r\n発生日時：" + System.DateTime.Now.ToString(), option.GetMailParameter(index), apDevice.MacAddressString);
            }
        }
        #endregion

        #region ILogger interface For Logger Class
        /// <summary>
        /// <para>ILogger.NotifyExceptionの実装</para>
        /// </summary>
        /// <param name="ex">発生した例外情報</param>
        public void NotifyException(Exception ex)
        {
            // ログ記録
            LogItem li = new LogItem(LOG_TYPE.APPUTIL, DateTime.Now, "", 0, SyslogPriority.LOG_ERR, ex.ToString());
            // The exception becomes an APPUTIL log item with an empty host and LOG_ERR priority.
            // It is inserted only when createLogListViewItem returns an item, and the virtual list
            // size is then reset to match the in-memory log list.
            ListViewItem lvi = this.createLogListViewItem(li);
            if (lvi != null)
            {
                // Ap検出時間とログの表示の処理を制御させるための対応
                LogInsertOnFilter(lvi);
            }

            // ログの量が増えた場合のListViewのパフォーマンスとフリーズ改善のための対応
            setVirualListSizeListViewLog(this.logListVeiwOnMemory.Count);
        }

        /// <summary>
        /// <para>ILogger.NotifyLogUpdateの実装</para>
        /// </summary>
        public void NotifyLogUpdate()
        {
            // ログ表示を更新する
            updateListviewLog();
        }
        #endregion

        #region ITrapListener interface For TrapListener Class
        /// <summary>
        /// <para>ITrapListener.NotifyTrapComplete()の実装</para>
        /// </summary>
        public void TrapReceiveComplete()
        {
            TrapData td = default(TrapData);
            // Drains every queued trap: GetData fills td by reference and returns false once none
            // remain.
            while (this.trapListener.GetData(ref td))
            {
                // ログに出力する
                string ipAddressString = td.ip.ToString();
                // Maps the trap's source IP to a registered device's MAC for the log entry; the
                // MAC may be null for an unknown sender.
                string macAddressString = this.apListManager.GetDeviceMacAddressFromIpAddress(ipAddressString);
                logger.WriteSnmpTrapLog(td, macAddressString);
            }
        }

        /// <summary>
        /// <para>ITrapListener.V3TrapGetPeerの実装</para>
        /// </summary>
        /// <param name="ip">対象となるIPアドレスの文字列</param>
        /// <returns>対象となるSnmpVersionParameter、ないときはnullを返す</returns>
        public SnmpVersionParameter V3TrapGetPeer(string ip)
        {
            SnmpVersionParameter sp = null;

            // The lookup goes IP to MAC to device to SnmpVersion. A miss at any step leaves sp
            // null, which is the documented "not found" result.
            string macAddress = this.apListManager.GetDeviceMacAddressFromIpAddress(ip);

            if (macAddress != null)
            {
                ApDevice ad = this.apListManager.GetDevice(macAddress);
                if (ad != null)
                {
                    // Returns the device's own SnmpVersion value as stored on the ApDevice.
                    sp = ad.SnmpVersion;
                }
            }
            return sp;
        }
        #endregion

        #region IMailSender interface For MailSender Class
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IMailSender reference, such
        /// as the one given to MailSender in the constructor. Each failure is logged as an error
        /// entry tied to the MAC.
        /// </summary>
        void IMailSender.Timeout(string message, string mac)
        {
            // Each "。" in the message is replaced by a space before " MAC:" and the address are
            // appended.
            logger.WriteApplicationLog(SyslogPriority.LOG_ERR, "メール送信失敗:" + message.Replace("。", " ") + " MAC:" + mac, mac);
        }
        #endregion
    }
}
