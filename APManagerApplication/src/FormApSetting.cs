/*
 * Applies one setting operation, chosen by a SettingType, to a list of access points on a
 * BackgroundWorker, and shows progress for each device in a list view and a status bar. The caller
 * builds the form with the type and the devices, then passes the operation's inputs through the
 * matching Init methods before the form is shown, because Load starts the worker at once. The
 * worker sends the setting to each device in order, with firmware URL pushes running as batches of
 * parallel tasks. It then waits a number of seconds set per type while the devices restart, and
 * reads each successful device back with retries. Worker-side UI changes go through Invoke
 * helpers, and apCompleteIndex carries progress across runs so that a stopped run can be resumed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using APManagerApSytemex;
using APManagerAuthentication;

namespace APManagerApplication
{
    public partial class FormApSetting : Form
    {
        /// <summary>
        /// Selects how setProgressText formats the counter label: a done/total count while devices
        /// are handled, or a countdown of remaining seconds during the restart wait.
        /// </summary>
        private enum ProgressType
        {
            SettingReading,
            Waiting,
        }

        /// <summary>
        /// Target devices. An index into this array is also the row index in listViewAp, the index
        /// into confirmFlag and, for LanSetting, the index into strIP, so the order must stay fixed
        /// for the life of the form.
        /// </summary>
        private ApDevice[] apDevices;

        /// <summary>
        /// Source of wireless properties for the ApSetting2_4G, ApSetting5G and ApSetting6G types;
        /// the worker does not read it for any other type.
        /// </summary>
        private ApDevice apDeviceSetup;
        private SsidItem ssidSetup;
        /// <summary>
        /// Entries sent for MultiSsidSetting. Before each device is sent, ChangeIfBoundary rewrites
        /// the ifNumber of the 2.4 GHz entries in this list, so the list is changed in place and
        /// reflects the last device handled.
        /// </summary>
        private List<SsidItem> multiSsidSetup;

        /// <summary>
        /// Entries to add or delete for both the wireless and the wired MAC filter types.
        /// InitMacFilterStrings fills it with its own array.
        /// </summary>
        private string[] macFilterList;
        private string macFilterName;
        private string syslogServerAddress;

        /// <summary>
        /// Fallback TFTP address, used only when no local address can be found for a device.
        /// </summary>
        private string tftpServerAddress;
        /// <summary>
        /// Gets a file and the device address just before each SNMP request that makes a device use
        /// TFTP, and gets nulls right after that request returns.
        /// </summary>
        private TftpServer tftpServer;
        /// <summary>
        /// When set for FWUpdate, the worker pushes a download URL to every device instead of using
        /// TFTP. The server is started before that pass and stopped after it.
        /// </summary>
        private HTTPServer.WebServer webServer;

        /// <summary>
        /// Size of each batch of parallel firmware URL pushes. A value of 0 or below never equals
        /// the count of a non-empty batch, so all devices then go into one batch that is waited on
        /// at the last device.
        /// </summary>
        private int downloadNum;

        private ApExport apExport;

        /// <summary>
        /// For Configuration and FWUpdate this is the file to serve. For ConfigurationSave it is
        /// the file when there is one device and a folder when there are several.
        /// </summary>
        private string setupFilePath;
        /// <summary>
        /// When not null, it is joined with the TFTP address into one "address:password" string and
        /// sent to the password OIDs instead of the plain-address OIDs.
        /// </summary>
        private string setupFilePassword;
        private int numOfSsid;

        private bool ntpServerEnable;

        private string ntpServerAddress;

        /// <summary>
        /// Eight RADIUS server slots, filled by InitRadiusServer and sent as a whole for
        /// RadiusServer.
        /// </summary>
        private ApItem.RadiusServerProperties[] radius = new ApItem.RadiusServerProperties[8];

        private ApItem.GuestNetworkProperty guest;

        private bool emergencyMode = false;
        private bool emergencyExec = false;
        private ApItem.AvailablePortProperty availablePort;

        /// <summary>
        /// Shared by InitNumOfSsidSetting, InitWirelessDetail and InitWDS; whichever of them is
        /// called last sets the band the worker uses.
        /// </summary>
        private SsidItem.Frequency freq;
        /// <summary>
        /// Settings source for many router, LAN, management and initial-setting types. LanSetting
        /// overwrites its IPAddressString for each device when strIP is given, so the object is
        /// changed during the run.
        /// </summary>
        private ApItem targetAp;

        /// <summary>
        /// New addresses for LanSetting, one per device in apDevices order, so it needs at least as
        /// many entries as there are devices.
        /// </summary>
        private string[] strIP;

        private string communityNameSet;

        private string communityNameGet;
        private ApItem.VLanProperty vlanProp;
        private WirelessDetailParameter wirelessDetail;

        private ApItem.InitializationMethod fwInitializationMethod;
        private WDSParameter wdsParam;

        /// <summary>
        /// Chooses the SNMP call made for each device, the restart wait time, the wait and confirm
        /// skip rules, the window title and the success and failure log texts.
        /// </summary>
        private SettingType type;

        /// <summary>
        /// True only for APReboot and ApSettingExport. In that case the restart wait is skipped,
        /// successful devices go straight to Completed instead of Wait, and the status texts use
        /// the "running" wording instead of the "setting" wording.
        /// </summary>
        private bool IsWaitSkip
        {
            get
            {
                var skip = false;
                switch (type)
                {
                    case SettingType.APReboot:
                    case SettingType.ApSettingExport:
                        skip = true;
                        break;
                }

                return skip;
            }
        }

        /// <summary>
        /// True for the eight listed types. Their devices are not read back after the wait, so a
        /// successful send alone marks them Completed, while every other type also needs
        /// UpdateApItem to succeed.
        /// </summary>
        private bool IsConfirmSkip
        {
            get
            {
                var skip = false;
                switch (type)
                {
                    case SettingType.LanSetting:
                    case SettingType.ApCommunityName:
                    case SettingType.VLan:
                    case SettingType.OperationMode:
                    case SettingType.RouterWan:
                    case SettingType.RouterSnmpAcc:
                    case SettingType.ConfigurationSave:
                    case SettingType.ApSettingExport:
                        skip = true;
                        break;
                }

                return skip;
            }
        }

        /// <summary>
        /// Index of the next device the worker will handle. It survives between runs: a cancelled
        /// run leaves it at the interrupted device so that Restart resumes there, while an error or
        /// a finished run sets it back to 0.
        /// </summary>
        private int apCompleteIndex;
        /// <summary>
        /// Value of apCompleteIndex when the current run began. The confirm pass checks only
        /// devices from here up to apCompleteIndex, which are the devices handled in this run.
        /// </summary>
        private int apRestartIndex;
        /// <summary>
        /// Upper bound on tryCount in the confirm pass.
        /// </summary>
        private static int RETRY_COUNT = 3;
        /// <summary>
        /// True at an index when that device's setting call succeeded, false when it failed. The
        /// restart wait runs only if some entry is true, and the confirm pass marks false entries
        /// as errors without reading those devices back.
        /// </summary>
        private bool[] confirmFlag;

        private Logger logger;

        /// <summary>
        /// Fills the list view and sizes confirmFlag to the device count, so every device index is
        /// valid in both before the worker can run. An empty array is accepted; the worker then
        /// handles no device and goes straight to the completed state.
        /// </summary>
        public FormApSetting(SettingType type, ApDevice[] apDevices)
        {
            InitializeComponent();

            this.type = type;

            Text = type.ToText();

            this.apDevices = apDevices;
            initApListView(apDevices);
            toolStripStatusLabelMessage.Text = "";
            toolStripProgressBar.Visible = false;
            logger = Logger.GetInstance();
            confirmFlag = new bool[this.apDevices.Length];
            for (int i = 0; i < confirmFlag.Length; i++)
            {
                confirmFlag[i] = false;
            }
        }

        /// <summary>
        /// InitApItem and both InitLanSetting overloads all set targetAp, so the last of these
        /// calls wins.
        /// </summary>
        public void InitApItem(ApItem ap)
        {
            targetAp = ap;
        }

        public void InitApDevice(ApDevice apDeviceSetup)
        {
            this.apDeviceSetup = apDeviceSetup;
        }

        public void InitSsidItem(SsidItem ssidSetup)
        {
            this.ssidSetup = ssidSetup;
        }

        public void InitMultiSsidItem(List<SsidItem> items)
        {
            multiSsidSetup = items;
        }

        /// <summary>
        /// Copies the caller's array element by element, so later changes to that array do not
        /// alter what the worker sends. A null argument throws at the Length read.
        /// </summary>
        public void InitMacFilterStrings(string[] macFilterList)
        {
            this.macFilterList = new string[macFilterList.Length];
            for (int i = 0; i < macFilterList.Length; i++)
            {
                this.macFilterList[i] = macFilterList[i];
            }
        }

        public void InitMacFilterName(string name)
        {
            this.macFilterName = name;
        }

        /// <summary>
        /// Used for Configuration, ConfigurationSave and FWUpdate. Leaving the password null
        /// selects the plain-address OIDs in the worker.
        /// </summary>
        public void InitTftpServerSetting(TftpServer tftpServer, string tftpServerAddress, string setupFilePath, string setupFilePassword = null)
        {
            this.tftpServer = tftpServer;
            this.tftpServerAddress = tftpServerAddress;
            this.setupFilePath = setupFilePath;
            this.setupFilePassword = setupFilePassword;
        }

        /// <summary>
        /// Without this call webServer stays null, and FWUpdate then runs through the TFTP branch
        /// of the main loop.
        /// </summary>
        public void InitWebServerSetting(HTTPServer.WebServer webServer, int downloadNum)
        {
            this.webServer = webServer;
            this.downloadNum = downloadNum;
        }

        /// <summary>
        /// Creates the exporter for ApSettingExport; the worker passes each device to its Export
        /// method in turn.
        /// </summary>
        public void InitExportFileSetting(string filePath)
        {
            this.apExport = new ApExport(filePath);
        }

        public void InitSyslogServerSetting(string serverAddress)
        {
            this.syslogServerAddress = serverAddress;
        }

        public void InitNumOfSsidSetting(int max, SsidItem.Frequency freq)
        {
            this.numOfSsid = max;
            this.freq = freq;
        }

        public void InitNtpServer(bool enable, string serverAddress)
        {
            this.ntpServerEnable = enable;
            this.ntpServerAddress = serverAddress;
        }

        /// <summary>
        /// Copies exactly eight entries into the fixed array. Array.Copy throws ArgumentException
        /// when the source has fewer than eight, and any entries past the eighth are ignored.
        /// </summary>
        public void InitRadiusServer(ApItem.RadiusServerProperties[] radius)
        {
            Array.Copy(radius, this.radius, 8);
        }

        public void InitGuestNetwork(ApItem.GuestNetworkProperty guest)
        {
            this.guest = guest;
        }

        public void InitEmergencyMode(bool emergencyMode, bool emergencyExec, ApItem.AvailablePortProperty availablePort)
        {
            this.emergencyMode = emergencyMode;
            this.emergencyExec = emergencyExec;
            this.availablePort = availablePort;
        }

        public void InitLanSetting(ApItem targetAp)
        {
            this.targetAp = targetAp;
        }

        public void InitLanSetting(ApItem targetAp, string[] strIP)
        {
            this.targetAp = targetAp;
            this.strIP = strIP;
        }

        public void InitApCommunityName(string set, string get)
        {
            this.communityNameSet = set;
            this.communityNameGet = get;
        }

        public void InitVLan(ApItem.VLanProperty vlanProp)
        {
            this.vlanProp = vlanProp;
        }

        public void InitWirelessDetail(WirelessDetailParameter detail, SsidItem.Frequency freq)
        {
            this.wirelessDetail = detail;
            this.freq = freq;
        }

        public void InitFWInitializationMethod(ApItem.InitializationMethod method)
        {
            this.fwInitializationMethod = method;
        }

        public void InitWDS(WDSParameter wds, SsidItem.Frequency freq)
        {
            this.wdsParam = wds;
            this.freq = freq;
        }

        /// <summary>
        /// Shared by the first run from Load and by Restart. Stop is enabled and Close disabled
        /// while work runs. RunWorkerAsync throws InvalidOperationException when the worker is
        /// already busy, and the catch then leaves only Close enabled.
        /// </summary>
        private void Start()
        {
            try
            {
                updateStatusBarLabel(
                    IsWaitSkip ? "実行中" : "ステップ１：情報設定中",
                    Color.Black
                );
                this.toolStripProgressBar.Visible = true;
                this.toolStripStatusLabel.Visible = true;
                this.buttonStop.Enabled = true;
                this.buttonReStart.Enabled = false;
                this.buttonClose.Enabled = false;
                this.bgWorkerSetting.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定開始エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.buttonStop.Enabled = false;
                this.buttonReStart.Enabled = false;
                this.buttonClose.Enabled = true;
            }
        }

        /// <summary>
        /// Processing starts as soon as the form loads, so every Init call must be made before the
        /// form is shown.
        /// </summary>
        private void FormApSetting_Load(object sender, EventArgs e)
        {
            this.Start();
        }

        /// <summary>
        /// Blocks every close, including one from the title bar, while the worker runs. The user
        /// has to stop the run and wait for RunWorkerCompleted first.
        /// </summary>
        private void FormApSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bgWorkerSetting.IsBusy)
            {
                MessageBox.Show("設定処理実行中です", "AP設定", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Each row holds a status cell, the device name and the IP address. For the wireless and
        /// wired MAC filter types, the name gets a suffix built from CloneNumber when the matching
        /// filter mode is not None. Rows are added in apDevices order, which every later index
        /// relies on.
        /// </summary>
        private void initApListView(ApDevice[] apDevices)
        {
            for (int i = 0; i < apDevices.Length; i++)
            {
                ListViewItem item = new ListViewItem("");
                string name = apDevices[i].Name;
                if (this.type == SettingType.MACFilter
                    || this.type == SettingType.MACFilterDelete
                    || this.type == SettingType.MACFilterSelectedDelete)
                {
                    if (apDevices[i].MacFiliterMode != ApItem.MACFilterModeType.None)
                    {
                        name += ApItem.GetMacFiliterSubString(apDevices[i].CloneNumber);
                    }
                }
                else if (this.type == SettingType.RouterWiredMac
                     || this.type == SettingType.RouterWiredMacDelete
                     || this.type == SettingType.RouterWiredMacSelectedDelete)
                {
                    if (apDevices[i].WiredLanMacFiliterMode != ApItem.MACFilterModeType.None)
                    {
                        name += ApItem.GetMacFiliterSubString(apDevices[i].CloneNumber);
                    }
                }
                item.SubItems.Add(name);

                item.SubItems.Add(apDevices[i].IPAddressString);
                // Needed so that the colors setApListViewStatus puts on the status cell apply to
                // that cell alone, instead of taking the row's style.
                item.UseItemStyleForSubItems = false;
                this.setApListViewStatus(item, ApSettingStatusType.None);
                this.listViewAp.Items.Add(item);
            }
            listViewAp.Update();

            // With a single device, Stop and Restart both stay hidden, so that run cannot be
            // stopped or resumed from this form.
            if (apDevices.Length > 1)
            {
                buttonStop.Visible = true;
                buttonReStart.Visible = true;
            }
            else
            {
                buttonStop.Visible = false;
                buttonReStart.Visible = false;
            }
        }

        /// <summary>
        /// SubItems[0] is the row's own text, shown in the status column. None and any value
        /// without a case fall to the default branch, which restores the system colors.
        /// </summary>
        private void setApListViewStatus(ListViewItem item, ApSettingStatusType status)
        {
            switch (status)
            {
                case ApSettingStatusType.Doing:
                    item.SubItems[0].ForeColor = Color.Black;
                    item.SubItems[0].BackColor = Color.Yellow;
                    item.SubItems[0].Text = IsWaitSkip ? "実行中" : "設定中";
                    break;
                case ApSettingStatusType.Wait:
                    item.SubItems[0].ForeColor = Color.Black;
                    item.SubItems[0].BackColor = Color.Yellow;
                    item.SubItems[0].Text = "完了待ち";
                    break;
                case ApSettingStatusType.Completed:
                    item.SubItems[0].ForeColor = Color.White;
                    item.SubItems[0].BackColor = Color.Green;
                    item.SubItems[0].Text = "完了";
                    break;
                case ApSettingStatusType.Error:
                    item.SubItems[0].ForeColor = Color.White;
                    item.SubItems[0].BackColor = Color.Red;
                    item.SubItems[0].Text = "エラー";
                    break;
                default:
                    item.SubItems[0].ForeColor = SystemColors.ControlText;
                    item.SubItems[0].BackColor = SystemColors.Window;
                    item.SubItems[0].Text = IsWaitSkip ? "未実行" : "未設定";
                    break;
            }
        }

        private delegate void updateApListViewStatusDelegate(int index, ApSettingStatusType status);
        /// <summary>
        /// Called from the worker thread. Invoke runs it again on the UI thread and blocks the
        /// worker until the row is updated; the index must be a valid row.
        /// </summary>
        private void updateApListViewStatus(int index, ApSettingStatusType status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new updateApListViewStatusDelegate(updateApListViewStatus), new object[] { index, status });
                return;
            }

            ListViewItem item = listViewAp.Items[index];
            this.setApListViewStatus(item, status);
        }

        /// <summary>
        /// Example with Maximum 5 and Value 2: a call with 3 sets Value to 4 and then to 3. A call
        /// with 5, equal to Maximum, raises Maximum to 6, sets Value to 6 and then 5, and lowers
        /// Maximum back to 5. A val equal to or below the current Value is set directly. A val
        /// above Maximum makes the Value setter throw ArgumentOutOfRangeException.
        /// </summary>
        public static void SetProgressBarValue(ToolStripProgressBar pb, int val)
        {
            // 値が減少するときはそのままセット
            if (pb.Value < val) {
                if (val < pb.Maximum) {
                    // val が最大値ではないとき、
                    // 一旦 val+1 にした後に val にすることで滑らかに変化する
                    pb.Value = val + 1;
                    pb.Value = val;
                } else {
                    // val が最大値のとき

                    // 最大値を一時的に 1 大きくする
                    pb.Maximum++;
                    // val+1 の値をセット
                    pb.Value = val + 1;
                    // val の値をセットする
                    pb.Value = val;
                    // 最大値を元に戻す
                    pb.Maximum--;
                }
            } else {
                pb.Value = val;
            }
        }

        private delegate void setProgressbarMaxDelegate(int max);
        /// <summary>
        /// Resets Value to 0 before changing Maximum, so the bar starts empty for each phase: the
        /// send pass, the restart countdown and the confirm pass.
        /// </summary>
        private void setProgressbarMax(int max)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setProgressbarMaxDelegate(setProgressbarMax), new object[] { max });
                return;
            }

            toolStripProgressBar.Value = 0;
            toolStripProgressBar.Maximum = max;
        }

        private delegate void setProgressTextDelegate(ProgressType type, int value, int max);
        /// <summary>
        /// Example: Waiting with value 12 and max 60 shows 48 seconds left, and SettingReading with
        /// 3 and 10 shows "3 / 10". The bar also moves to value, so value must stay within the
        /// Maximum set by the last setProgressbarMax call.
        /// </summary>
        private void setProgressText(ProgressType type, int value, int max)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setProgressTextDelegate(setProgressText), new object[] { type, value, max });
                return;
            }

            string text = String.Empty;
            switch (type)
            {
                case ProgressType.SettingReading:
                    text = value.ToString() + " / " + max.ToString();
                    break;
                case ProgressType.Waiting:
                    text = "あと " + (max - value) + "秒";
                    break;
            }

            SetProgressBarValue(toolStripProgressBar, value);
            toolStripStatusLabel.Text = text;
        }

        private delegate void updateStatusBarLabelDelegate(string text, Color foreColor);
        private void updateStatusBarLabel(string text, Color foreColor)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new updateStatusBarLabelDelegate(updateStatusBarLabel), new object[] { text, foreColor });
                return;
            }
            this.toolStripStatusLabelMessage.Text = text;
            this.toolStripStatusLabelMessage.ForeColor = foreColor;
        }

        private delegate void setButtonStopEnableDelegate(bool flag);
        /// <summary>
        /// The worker turns Stop off once the send pass ends, because cancellation is not checked
        /// during the wait or the confirm pass.
        /// </summary>
        private void setButtonStopEnable(bool flag)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new setButtonStopEnableDelegate(setButtonStopEnable), new object[] { flag });
                return;
            }
            buttonStop.Enabled = flag;
        }

        private void buttonReStart_Click(object sender, EventArgs e)
        {
            this.Start();
        }

        /// <summary>
        /// Cancellation is cooperative. The worker checks it only at the top of each device
        /// iteration, so the current device's call, or the tasks already started in a batch, finish
        /// first.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            if (bgWorkerSetting.IsBusy)
            {
                buttonStop.Enabled = false;
                bgWorkerSetting.CancelAsync();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the wait in seconds, looked up in the WaitTimeProvider table by the integer
        /// value of type. The table needs an entry for every SettingType value that reaches the
        /// wait step.
        /// </summary>
        private static int getWaitTime(ApBase.ApModel model, SettingType type)
        {
            return WaitTimeProvider.GetWaitTime()[(int)type];
        }

        /// <summary>
        /// Asks ApNetwork for a local address to match the device's address. A null result falls
        /// back to the server's default URL; otherwise the URL is built on the returned address.
        /// </summary>
        private string getFwDownloadUrl(IPAddress apIp)
        {
            IPAddress pcIp = ApNetwork.GetIPAddress(apIp);
            if (pcIp == null)
            {
                return webServer.URL;
            }
            else
            {
                return webServer.GetURL(pcIp.ToString());
            }
        }

        /// <summary>
        /// Same address choice as getFwDownloadUrl: the configured TFTP address when ApNetwork
        /// returns null, otherwise the returned local address as text.
        /// </summary>
        private string getTftpServerAddress(IPAddress apIp)
        {
            IPAddress pcIp = ApNetwork.GetIPAddress(apIp);
            if (pcIp == null)
            {
                return tftpServerAddress;
            }
            else
            {
                return pcIp.ToString();
            }
        }
        /// <summary>
        /// Only the S1167_PS and S600_PS models have a boundary version; for other models the list
        /// is left as it is. The first 2.4 GHz entry keeps its ifNumber, and the later ones are
        /// numbered in sequence from 9 below the boundary or from 20 at or above it. Example: three
        /// 2.4 GHz entries get 9 and 10 for the second and third on older firmware, or 20 and 21 on
        /// newer firmware. The entries are the same objects as in multiSsidSetup, so setMultiSsid
        /// sees the new numbers, recomputed for each device.
        /// </summary>
        private void ChangeIfBoundary(ApDevice apDevice)
        {
            int boundaryVer = 0;   //変更バージョン ０は対象外
            if (apDevice.Model == ApDevice.ApModel.S1167_PS)
            {
                boundaryVer = FirmwareVersion.S1167_PS_NEW_INDEX;
            }
            else if (apDevice.Model == ApDevice.ApModel.S600_PS)
            {
                boundaryVer = FirmwareVersion.S600_PS_NEW_INDEX;
            }
            if (boundaryVer != 0)
            {
                List<SsidItem> _2_4G = multiSsidSetup.FindAll(x => x.freq == SsidItem.Frequency.Frequency2_4G);
                int rowNum;
                if (apDevice.VersionValue < boundaryVer)
                {
                    rowNum = 9;
                }
                else
                {
                    rowNum = 20;
                }
                // 2.4GのSSIDはふたつ以上ある時は、次番へ
                if (_2_4G.Count > 1)
                {
                    for (int i = 1; i < _2_4G.Count; i++)
                    {
                        _2_4G[i].ifNumber = rowNum + (i - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and reaches controls only through the Invoke helpers. It has
        /// three phases: send to each device, wait for restarts, then confirm. Exceptions not
        /// caught here end the run and reach RunWorkerCompleted as e.Error.
        /// </summary>
        private void bgWorkerSetting_DoWork(object sender, DoWorkEventArgs e)
        {
            ApSytemexInterface apSytemexInterface = ApSytemexInterface.GetInstance();
            SNMP_RESULT s = SNMP_RESULT.SUCCESS;

            // Set SnmpVersionParameter(default:V1)
            apSytemexInterface.SetCommunityName = Option.GetInstance().FileList[0].WriteCommunityName;
            // The community names and SNMP version from the first options entry are set on the
            // shared interface before any device is touched.
            apSytemexInterface.GetCommunityName = Option.GetInstance().FileList[0].ReadCommunityName;
            apSytemexInterface.V3Sp = Option.GetInstance().FileList[0].SnmpVersion;

            // Remembers where this run started, so the confirm pass covers only devices handled
            // now, even after a resume.
            apRestartIndex = this.apCompleteIndex;
            // 件数分の進捗バーを確保する
            setProgressbarMax(apDevices.Length);
            // Firmware over HTTP takes this path. It moves apCompleteIndex to the end, so the
            // sequential loop below then does nothing unless this pass was cancelled, in which
            // case that loop sees the pending cancellation at once.
            if (type == SettingType.FWUpdate && webServer != null)
            {
                webServer.Start();

                // ファームウェアダウンロードURLが切り替わる前に多くの接続要求が来ると落ちる問題を回避するため、
                // Web サーバからのダウンロードを指示しておく
                List<Task> taskList = new List<Task>();
                while (apCompleteIndex < apDevices.Length)
                {
                    updateApListViewStatus(apCompleteIndex, ApSettingStatusType.Doing);
                    if (bgWorkerSetting.CancellationPending)
                    {
                        updateApListViewStatus(apCompleteIndex, ApSettingStatusType.None);
                        // On cancel, this waits for the tasks already started so that their
                        // statuses and flags settle before the loop is left. The web server stop
                        // below still runs.
                        Task.WaitAll(taskList.ToArray());
                        e.Cancel = true;
                        break;
                    }
                    setProgressText(ProgressType.SettingReading, apCompleteIndex, apDevices.Length);

                    // The index is passed as the task's state object, so each task reads its own
                    // device rather than the changing apCompleteIndex. Failures and exceptions
                    // inside a task become an Error status and a false confirmFlag, and each task
                    // writes only its own index.
                    Task task = new Task(delegate (object index) {
                        SNMP_RESULT statusCode = SNMP_RESULT.SUCCESS;
                        try
                        {
                            ApDevice deviceInfo = apDevices[(int)index];
                            IPAddress ip = IPAddress.Parse(deviceInfo.IPAddressString);
                            string url = getFwDownloadUrl(ip);
                            // 応答待ちタイムアウトは90秒
                            if (apSytemexInterface.setSnmpString(ip, SytemexOid.OID_FW_UPDATE_URL, url, deviceInfo.SnmpVersion, 90) == null)
                            {
                                statusCode = SNMP_RESULT.FAILURE;
                            }
                        }
                        catch (Exception)
                        {
                            statusCode = SNMP_RESULT.FAILURE;
                        }
                        finally
                        {
                            if (statusCode == SNMP_RESULT.SUCCESS)
                            {
                                var stat = !IsWaitSkip ? ApSettingStatusType.Wait : ApSettingStatusType.Completed;
                                updateApListViewStatus((int)index, stat);
                                confirmFlag[(int)index] = true;
                            }
                            else
                            {
                                updateApListViewStatus((int)index, ApSettingStatusType.Error);
                                confirmFlag[(int)index] = false;
                            }
                        }
                    }, apCompleteIndex);
                    taskList.Add(task);
                    task.Start();

                    setProgressText(ProgressType.SettingReading, apCompleteIndex + 1, apDevices.Length);

                    // Example with five devices and downloadNum 2: the worker waits after starting
                    // index 1, index 3 and the last index, 4, so at most two pushes run at once.
                    if (taskList.Count == this.downloadNum || apCompleteIndex + 1 == apDevices.Length)
                    {
                        //taskList中のタスクが全て完了するまで待機する
                        Task.WaitAll(taskList.ToArray());
                        taskList.Clear();
                    }

                    apCompleteIndex++;
                }

                // ファームウェアダウンロード可能Webサーバ停止
                webServer.Stop();
            }

            // Each iteration marks the row Doing before checking cancellation, so an interrupted
            // row is set back to None and stays as the resume point.
            while (apCompleteIndex < apDevices.Length)
            {
                ApDevice currentApDevice = apDevices[apCompleteIndex];
                updateApListViewStatus(apCompleteIndex, ApSettingStatusType.Doing);
                if (bgWorkerSetting.CancellationPending)
                {
                    updateApListViewStatus(apCompleteIndex, ApSettingStatusType.None);
                    e.Cancel = true;
                    break;
                }
                setProgressText(ProgressType.SettingReading, apCompleteIndex, apDevices.Length);

                IPAddress ip = IPAddress.Parse(currentApDevice.IPAddressString);

                switch (type)
                {
                    case SettingType.ApSetting2_4G:
                        s = apSytemexInterface.setWirelessProperties(ip, apDeviceSetup, SsidItem.Frequency.Frequency2_4G, currentApDevice.SnmpVersion, currentApDevice.IsStandardChannelBandWitdh);
                        break;
                    case SettingType.ApSetting5G:
                        s = apSytemexInterface.setWirelessProperties(ip, apDeviceSetup, SsidItem.Frequency.Frequency5G, currentApDevice.SnmpVersion, currentApDevice.IsStandardChannelBandWitdh);
                        break;
                    case SettingType.ApSetting6G:
                        s = apSytemexInterface.setWirelessProperties(ip, apDeviceSetup, SsidItem.Frequency.Frequency6G, currentApDevice.SnmpVersion, currentApDevice.IsStandardChannelBandWitdh);
                        break;
                    case SettingType.SsidSetting2_4G:
                    case SettingType.SsidSetting5G:
                        s = apSytemexInterface.setSsidItem(ip, ssidSetup, currentApDevice, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.MACFilter:
                        // MacUpload2 devices take their existing list from the MACFilters entry
                        // whose Number equals the absolute CloneNumber, while the signed number is
                        // still what gets sent. No call is made when no entry matches.
                        if (currentApDevice.MacFiliterMode == ApItem.MACFilterModeType.MacUpload2)
                        {
                            // 新規登録 複数件の場合は、Deviceにあるデータをもとに生成する
                            int number = currentApDevice.CloneNumber;
                            MACFilterParameter matchResult = currentApDevice.MACFilters.Find(x => x.Number == Math.Abs(number));
                            if (matchResult != null)
                            {
                                s = apSytemexInterface.addMacFilter(ip, macFilterList, matchResult.FilterList.ToArray(), number, currentApDevice.SnmpVersion);
                            }
                        }
                        else
                        {
                            int chosenNumber = currentApDevice.CloneNumber;
                            // An even CloneNumber uses mac_filter and an odd one uses
                            // mac_filterEx. In C#, -3 % 2 is -1, so negative odd numbers also pick
                            // mac_filterEx.
                            string[] currentFilterList = (chosenNumber % 2 == 0) ? currentApDevice.mac_filter : currentApDevice.mac_filterEx;

                            s = apSytemexInterface.addMacFilter(ip, macFilterList, currentFilterList, chosenNumber, currentApDevice.SnmpVersion);
                        }
                        break;
                    case SettingType.MACFilterDelete:
                        s = apSytemexInterface.delMacFilterAll(ip, currentApDevice.CloneNumber, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.MACFilterSelectedDelete:
                        s = apSytemexInterface.delSelectedMacFilter(ip, macFilterList, currentApDevice.CloneNumber, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.MACFilterName:
                        s = apSytemexInterface.setMacFilterName(ip, macFilterName, currentApDevice.CloneNumber, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.SyslogServer:
                        s = apSytemexInterface.setSyslogServer(ip, syslogServerAddress, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.Configuration:
                        // The TFTP address is chosen per device. The server is given the file and
                        // the device address before the SNMP trigger and cleared after it,
                        // whatever the result.
                        string tftpIp = getTftpServerAddress(ip);

                        tftpServer.SetFileName(setupFilePath, ip.ToString());
                        if (setupFilePassword == null)
                        {
                            // NOTICE: シンプル実装では応答を待機するが、本来は受信確認画面を用意し、応答を受け取った場合にメッセージを出すなどが必要。
                            if (apSytemexInterface.setSnmpIPAddress(ip, SytemexOid.OID_CONFIG_DOWNLOAD, IPAddress.Parse(tftpIp), currentApDevice.SnmpVersion, 90) == null)
                            {
                                s = SNMP_RESULT.FAILURE;
                            }
                            else
                            {
                                s = SNMP_RESULT.SUCCESS;
                            }
                        }
                        else
                        {
                            // The joined value has the form "<tftp address>:<password>" and is
                            // sent as one string. A null response from the SNMP call counts as a
                            // failure in both branches.
                            string passwordWithIpAddress = string.Join(":", tftpIp, setupFilePassword);
                            if (apSytemexInterface.setSnmpString(ip, SytemexOid.OID_CONFIG_DOWNLOAD_IP_PASSWORD, passwordWithIpAddress, currentApDevice.SnmpVersion) == null)
                            {
                                s = SNMP_RESULT.FAILURE;
                            }
                            else
                            {
                                s = SNMP_RESULT.SUCCESS;
                            }
                        }

                        tftpServer.SetFileName(null, null);
                        break;
                    case SettingType.ConfigurationSave:
                        // 20160409 変更 開始
                        string setupFilePath2;
                        // With one device, setupFilePath is the target file. With several, it is a
                        // folder, and each device's ConfigFileName is appended so that each device
                        // gets its own file under it.
                        if (this.apDevices.Length == 1)
                        {
                            setupFilePath2 = setupFilePath;
                        }
                        else
                        {
                            setupFilePath2 = Path.Combine(setupFilePath, currentApDevice.ConfigFileName);
                        }
                        // 20160409 変更 終了

                        tftpIp = getTftpServerAddress(ip);

                        // Unlike Configuration, the plain-address upload waits for the timeout
                        // from the first options entry instead of a fixed 90 seconds.
                        tftpServer.SetFileName(setupFilePath2, ip.ToString());
                        // 20160409 変更 開始
                        if (setupFilePassword == null)
                        {
                            // NOTICE: シンプル実装では応答を待機するが、本来は受信確認画面を用意し、応答を受け取った場合にメッセージを出すなどが必要。
                            if (apSytemexInterface.setSnmpIPAddress(ip, SytemexOid.OID_CONFIG_UPLOAD, IPAddress.Parse(tftpIp), currentApDevice.SnmpVersion, Option.GetInstance().FileList[0].ConfigTimeoutInterval) == null)
                            {
                                s = SNMP_RESULT.FAILURE;
                            }
                            else
                            {
                                s = SNMP_RESULT.SUCCESS;
                            }
                        }
                        else
                        {
                            string passwordWithIpAddress = string.Join(":", tftpIp, setupFilePassword);
                            if (apSytemexInterface.setSnmpString(ip, SytemexOid.OID_CONFIG_UPLOAD_IP_PASSWORD, passwordWithIpAddress, currentApDevice.SnmpVersion) == null)
                            {
                                s = SNMP_RESULT.FAILURE;
                            }
                            else
                            {
                                s = SNMP_RESULT.SUCCESS;
                            }
                        }
                        // 20160409 変更 終了
                        tftpServer.SetFileName(null, null);
                        break;
                    // Reached when no web server was given. The TFTP registration is cleared
                    // before the response is checked, and a null response means failure.
                    case SettingType.FWUpdate:
                        tftpIp = getTftpServerAddress(ip);

                        tftpServer.SetFileName(setupFilePath, ip.ToString());
                        // NOTICE: シンプル実装では応答を待機するが、本来は受信確認画面を用意し、応答を受け取った場合にメッセージを出すなどが必要。
                        // 応答待ちタイムアウトは90秒
                        var res = apSytemexInterface.setSnmpIPAddress(ip, SytemexOid.OID_FW_UPDATE, IPAddress.Parse(tftpIp), currentApDevice.SnmpVersion, 90);
                        tftpServer.SetFileName(null, null);

                        s = (res == null) ? SNMP_RESULT.FAILURE : SNMP_RESULT.SUCCESS;

                        break;
                    case SettingType.FWAutoUpdateSetting:
                        s = apSytemexInterface.setFwAutoUpdateSetting(ip, targetAp.FwAutoUpdate, currentApDevice);
                        break;
                    case SettingType.FWAutoUpdateCheck:
                        s = apSytemexInterface.fwCheckLatestVersion(ip, currentApDevice);
                        break;
                    case SettingType.FWAutoUpdateNow:
                        s = apSytemexInterface.fwUpdateNow(ip, currentApDevice);
                        break;
                    case SettingType.APReboot:
                        s = apSytemexInterface.setApReboot(ip, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.MultiSsidSetting:
                        ChangeIfBoundary(currentApDevice);
                        s = apSytemexInterface.setMultiSsid(ip, multiSsidSetup, currentApDevice, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.NumOfSsid2_4G:
                    case SettingType.NumOfSsid5G:
                    case SettingType.NumOfSsid6G:
                        s = apSytemexInterface.setNumberOfSsid(ip, numOfSsid, freq, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.NTPServer:
                        s = apSytemexInterface.setNtpServer(ip, ntpServerEnable, ntpServerAddress, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.RadiusServer:
                        s = apSytemexInterface.setRadiusServer(ip, radius, currentApDevice);
                        break;
                    case SettingType.GuestNetwork:
                        s = apSytemexInterface.setGuestNetwork(ip, guest, currentApDevice, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.EmergencyMode:
                        s = apSytemexInterface.setEmergencyMode(ip, emergencyMode, emergencyExec, availablePort, currentApDevice, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.LanSetting:
                        // strIP is indexed by apCompleteIndex, so address i goes to device i. The
                        // shared targetAp keeps the last address written.
                        if (strIP != null)
                        {
                            targetAp.IPAddressString = strIP[apCompleteIndex];
                        }
                        s = apSytemexInterface.setLanSetting(ip, targetAp, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.LanDhcpSetting:
                        s = apSytemexInterface.setLanDhcpSetting(ip, targetAp.LanDhcp, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.ApCommunityName:
                        s = apSytemexInterface.setApCommunityName(ip, communityNameSet, communityNameGet, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.Management:
                        s = apSytemexInterface.setManagement(ip, targetAp, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.VLan:
                        s = apSytemexInterface.setVLan(ip, vlanProp, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.OperationMode:
                        s = apSytemexInterface.setOperationMode(ip, targetAp, currentApDevice);
                        break;
                    case SettingType.RouterWan:
                        s = apSytemexInterface.setWanConfig(ip, targetAp.Router.Wan, currentApDevice);
                        break;
                    case SettingType.RouterLan:
                        s = apSytemexInterface.setLanConfig(ip, targetAp.Router.Lan, currentApDevice);
                        break;

                    case SettingType.RouterWiredMac:
                        {
                            int chosenNumber = currentApDevice.CloneNumber;
                            // Same parity rule as the wireless MAC filter, applied to the router's
                            // wired lists, which are turned into arrays for the call.
                            List<string> currentFilterList = (chosenNumber % 2 == 0) ? currentApDevice.Router.WiredLanMacFilter : currentApDevice.Router.WiredLanMacFilterEx;
                            s = apSytemexInterface.addWiredMacFilter(ip, macFilterList, currentFilterList.ToArray(), chosenNumber, currentApDevice.SnmpVersion);
                        }
                        break;
                    case SettingType.RouterWiredMacDelete:
                        s = apSytemexInterface.delWiredMacFilterAll(ip, currentApDevice.CloneNumber, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.RouterWiredMacSelectedDelete:
                        s = apSytemexInterface.delSelectedWiredMacFilter(ip, macFilterList, currentApDevice.CloneNumber, currentApDevice.SnmpVersion);
                        break;
                    case SettingType.RouterFixedDhcp:
                        s = apSytemexInterface.setFixedDHCPSetting(ip, targetAp.Router.FixedDhcp, currentApDevice);
                        break;
                    case SettingType.RouterFixedDhcpDelete:
                        s = apSytemexInterface.deleteAllFixedDHCPClient(ip, currentApDevice);
                        break;
                    case SettingType.RouterHttpAcc:
                        s = apSytemexInterface.setHttpAccess(ip, targetAp.Router.HttpAccess, currentApDevice);
                        break;
                    case SettingType.RouterSnmpAcc:
                        s = apSytemexInterface.setSnmpAccess(ip, targetAp.Router.SnmpAccess, currentApDevice);
                        break;
                    case SettingType.RouterDdns:
                        s = apSytemexInterface.setDDNSSetting(ip, targetAp.Router.DDNS, currentApDevice);
                        break;
                    case SettingType.RouterQos:
                        s = apSytemexInterface.setQoSSetting(ip, targetAp.Router.QoS, currentApDevice);
                        break;
                    case SettingType.RouterQosDelete:
                        s = apSytemexInterface.deleteAllQosRules(ip, currentApDevice);
                        break;
                    case SettingType.RouterDmz:
                        s = apSytemexInterface.setDMZSetting(ip, targetAp.Router.DMZ, currentApDevice);
                        break;
                    case SettingType.RouterPort:
                        s = apSytemexInterface.setPortFowardSetting(ip, targetAp.Router.PortFoward, currentApDevice);
                        break;
                    case SettingType.RouterPortDelete:
                        s = apSytemexInterface.deleteAllPortFoward(ip, currentApDevice);
                        break;
                    case SettingType.SnmpVersion:
                        s = apSytemexInterface.setSnmpVersion(ip, targetAp, currentApDevice);
                        break;
                    case SettingType.WirelessDatail2_4G:
                    case SettingType.WirelessDatail5G:
                    case SettingType.WirelessDatail6G:
                        s = apSytemexInterface.setWirelessDetail(ip, freq, wirelessDetail, currentApDevice);
                        break;
                    case SettingType.RebootSchedule:
                        s = apSytemexInterface.setRebootScheduleSetting(ip, targetAp.RebootSchedule, currentApDevice);
                        break;
                    case SettingType.RebootScheduleDelete:
                        s = apSytemexInterface.deleteAllRebootSchedules(ip, currentApDevice);
                        break;

                    case SettingType.ApSettingExport:
                        // Export writes through ApExport and makes no SNMP call; its bool result
                        // is mapped onto the SNMP result so the shared result handling below
                        // applies.
                        bool ret = apExport.Export(currentApDevice);
                        s = ret ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
                        break;
                    case SettingType.AdminLink:
                        s = apSytemexInterface.setAdminLinkSetting(ip, targetAp.AdminLink, currentApDevice);
                        break;
                    case SettingType.FWInitialize:
                        s = apSytemexInterface.setFirmwareInitialize(ip, fwInitializationMethod, currentApDevice);
                        // After a successful initialization of a device that used SNMPv3, its
                        // SnmpVersion is replaced with a default parameter. The confirm pass later
                        // swaps in the V3 initial setting for devices that support JcStar.
                        if (s == SNMP_RESULT.SUCCESS
                            && currentApDevice.SnmpVersion.VersionCode == SnmpVersionParameter.Version.V3)
                        {
                            currentApDevice.SnmpVersion = new SnmpVersionParameter();
                        }
                        break;
                    case SettingType.MLO:
                        s = apSytemexInterface.setMLOSetting(ip, targetAp.MLO, currentApDevice);
                        break;
                    case SettingType.WDS2_4G:
                    case SettingType.WDS5G:
                    case SettingType.WDS6G:
                    case SettingType.WDSMLO:
                        s = apSytemexInterface.setWDSSetting(ip, freq, wdsParam, currentApDevice);
                        break;
                    case SettingType.InitialSetting:
                        s = apSytemexInterface.setInitialSetting(ip, targetAp, communityNameSet, communityNameGet, currentApDevice);
                        break;
                }

                setProgressText(ProgressType.SettingReading, apCompleteIndex + 1, apDevices.Length);
                // Success marks the row Wait, or Completed when the wait is skipped, and records
                // the flag that admits the device to the wait and confirm phases.
                if (s == SNMP_RESULT.SUCCESS)
                {
                    var stat = !IsWaitSkip ? ApSettingStatusType.Wait : ApSettingStatusType.Completed;
                    updateApListViewStatus(apCompleteIndex, stat);
                    confirmFlag[apCompleteIndex] = true;
                }
                else
                {
                    updateApListViewStatus(apCompleteIndex, ApSettingStatusType.Error);
                    confirmFlag[apCompleteIndex] = false;
                }

                // Advanced after every device, success or failure, so a resume never repeats a
                // device that was already handled.
                apCompleteIndex++;
            }

            // stop
            setButtonStopEnable(false);

            // 待機処理：一部のSNMPオペレーションでは設定された機器で再起動を行うタイミングがあり、その際に再起動のタイミングで
            // 確認処理を実行するとタイムアウトで例外が発生する。この例外を回避するため、スリープを挿入する。
            if (!IsWaitSkip && Array.IndexOf(confirmFlag, true) >= 0)
            {
                // The wait runs only when the type does not skip it and some entry of confirmFlag
                // is true.
                updateStatusBarLabel(
                    "ステップ２：設定機器再起動待ち...",
                    Color.Black
                );

                // 秒単位で待機する
                int waitTime = getWaitTime(ApDevice.ApModel.S2400_CD, this.type);

                // Example with waitTime 60: the bar maximum becomes 60, the loop polls every half
                // second, about 120 times, updating the countdown, and it ends once 60 or more
                // seconds have passed.
                setProgressbarMax(waitTime);
                DateTime startTime = DateTime.Now;
                while (true)
                {
#pragma warning disable 219
                    TimeSpan interval = DateTime.Now - startTime;
#pragma warning restore
                    setProgressText(ProgressType.Waiting, (int)interval.TotalSeconds, waitTime);
                    if (interval.TotalSeconds >= waitTime)
                    {
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }

                updateStatusBarLabel(
                    "ステップ３：設定機器確認中...",
                    Color.Black
                );
            }

            // stepbar の最大値を妥当なものへ再設定
            setProgressbarMax(apCompleteIndex);

            // 設定確認処理
            for (int i = apRestartIndex; i < apCompleteIndex; i++)
            {
                // Each device handled in this run is judged on its own: a failed send, or a
                // readback that fails on every try, marks an error.
                bool error = false;
                ApDevice currentApDevice = apDevices[i];

                if (confirmFlag[i])
                {
                    // 確認処理をスキップしない場合
                    if (!IsConfirmSkip)
                    {
                        // tryCount starts at 1 and the loop runs while it is below RETRY_COUNT, so
                        // a device is read back at most RETRY_COUNT - 1 times. With 3 that is two
                        // tries: a failure at 1 goes to 2 and retries, and a failure at 2 goes to
                        // 3 and marks the device as an error. On success, tryCount is set to
                        // RETRY_COUNT to leave the loop. Exceptions other than
                        // ApSytemexInterfaceException are not caught here and end the worker,
                        // arriving as e.Error.
                        int tryCount = 1;
                        while (tryCount < RETRY_COUNT)
                        {
                            // 現在の機器情報を更新し
                            // 設定結果チェックを行う
                            try
                            {
                                // FWInitialize on a device that supports JcStar reads back with
                                // the V3 initial setting, which is also stored on the device.
                                // Every other case passes a null version to UpdateApItem.
                                if (this.type == SettingType.FWInitialize
                                    && currentApDevice.IsJcStarSupport)
                                {
                                    currentApDevice.SnmpVersion = SnmpVersionParameter.GetSnmpV3InitialSetting();
                                    apSytemexInterface.UpdateApItem(currentApDevice.IPAddressString, currentApDevice, currentApDevice.SnmpVersion);
                                }
                                else
                                {
                                    apSytemexInterface.UpdateApItem(currentApDevice.IPAddressString, currentApDevice, null);
                                }
                                tryCount = RETRY_COUNT;
                            }
                            catch (ApSytemexInterfaceException)
                            {
                                tryCount++;
                                if (tryCount == RETRY_COUNT)
                                {
                                    error = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A device whose send failed is marked as an error without any readback.
                    error = true;
                }
                // Example after a resume at index 3 with apCompleteIndex 5: the bar maximum is 5,
                // and the count shows 4 / 5 and then 5 / 5.
                setProgressText(ProgressType.SettingReading, i + 1, apCompleteIndex);
                if (!error)
                {
                    updateApListViewStatus(i, ApSettingStatusType.Completed);
                    // Each device's result is logged with its MAC address, at notice level on
                    // success and error level on failure.
                    this.logger.WriteApplicationLog(SyslogPriority.LOG_NOTICE, type.ToSuccessText(), currentApDevice.MacAddressString);
                }
                else
                {
                    updateApListViewStatus(i, ApSettingStatusType.Error);
                    this.logger.WriteApplicationLog(SyslogPriority.LOG_ERR, type.ToFailureText(), currentApDevice.MacAddressString);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends and takes exactly one branch: error, cancelled
        /// or finished. Close is enabled again in every branch.
        /// </summary>
        private void bgWorkerSetting_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.toolStripProgressBar.Visible = false;
            this.toolStripStatusLabel.Visible = false;

            if (e.Error != null)
            {
                this.updateStatusBarLabel(
                    "設定エラー",
                    Color.Red
                );

                string msg = e.Error.Message;
                // Any message containing "Request" is replaced with a fixed no-response text;
                // other messages are shown as they are.
                if (msg.Contains("Request"))
                {
                    msg = "APの応答がありませんでした。";
                }

                MessageBox.Show(msg, "AP設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.buttonReStart.Enabled = true;
                this.buttonStop.Enabled = false;

                // エラー時は進行中のIPだけ表示状態
                if (apCompleteIndex < apDevices.Length)
                {
                    // Only the device that was in progress is marked as an error, and only when
                    // the index is still within the list.
                    this.updateApListViewStatus(apCompleteIndex, ApSettingStatusType.Error);
                }

                // 再起動対象のインデックスを0でリセット
                this.apCompleteIndex = 0;
                // Logs the full exception text, not just the message shown to the user.
                this.logger.WriteApplicationLog(SyslogPriority.LOG_ERR, "AP設定に失敗しました。" + "Detail=" + e.Error.ToString());
            }
            else if (e.Cancelled)
            {
                // apCompleteIndex is kept, so Restart resumes at the interrupted device and skips
                // the ones already handled.
                this.updateStatusBarLabel(
                    IsWaitSkip ? "中断" : "設定中断",
                    Color.Black
                );

                this.buttonReStart.Enabled = true;
                this.buttonStop.Enabled = false;
                this.logger.WriteApplicationLog(SyslogPriority.LOG_WARNING, "AP設定を中断しました。");
            }
            else
            {
                updateStatusBarLabel(
                    IsWaitSkip ? "完了" : "ステップ４：設定完了",
                    Color.Black
                );

                // After a finished run, Restart stays disabled and the index is reset, so the only
                // action left is Close.
                this.buttonReStart.Enabled = false;
                this.buttonStop.Enabled = false;
                // 再起動対象のインデックスを0でリセット
                this.apCompleteIndex = 0;
            }
            this.buttonClose.Enabled = true;
        }
    }
}
