/*
 * Starts FormMain as the program does, through state.Run, and drives it with UiScript steps that
 * read and set its controls. Private fields and methods are reached by reflection (Field, Invoke).
 * Prepare gives each test a new DB folder, no setting files and an AP list of only the given
 * devices, which fixture APs on loopback then answer over SNMP. Each script ends with Exit, the
 * window's own File > Exit menu item. Under Mono a FileDialog appears as a separate form whose
 * owner field leads back to it; FileChooserOpen and ChooseFile use that to wait for the chooser
 * and fill it in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using APManagerApElecom;
using APManagerApplication;
using APManagerApSytemex;
using APManagerAuthentication;
using APManagerDatabase;
using LogConverter = APManagerService.LogConverter;
using Option = APManagerAuthentication.Option;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The main window's own panes and menus, each through FormMain as the program starts it.
    /// </summary>
    public class MainWindowPaneTests : IDisposable
    {
        // the settings files there before each test are put back after it; a failed test's window stops all it started
        readonly MainWindowState state = new MainWindowState();

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so the saved
        /// settings are put back after every test.
        /// </summary>
        public void Dispose()
        {
            state.Dispose();
        }

        [Fact]
        public void LogPaneShowsTheChosenDayFiltersAndExportsCsv()
        {
            using (ProgramFixture.Ap("127.0.0.20", "ap1.txt"))
            {
                string db = Prepare(ProgramFixture.Device("127.0.0.20"));
                string csvDir = Path.Combine(db, "csv");
                Directory.CreateDirectory(csvDir);
                // The CSV folder is saved in the common options, which is where the save dialog
                // takes its proposed folder from.
                Option.GetInstance().FileList[0].LogCsvFileDirectory = csvDir;
                Option.GetInstance().Save(Option.GetInstance().FileList[0]);
                // as the service writes what an AP sends: today's lines through LogConverter, one of yesterday
                SQLiteIF.InsertLog(DBParameter.ConnectionString, new List<DBLog>
                {
                    new LogConverter("127.0.0.20", "<11>[00:90:fe:00:00:01 ap1-24]syslog error today").Log,
                    new LogConverter("127.0.0.99", "<14>[00:90:fe:00:00:99 other]syslog info other").Log,
                });
                // Written directly with a time at noon of the day before, so it goes into the
                // previous day's file.
                SQLiteIF.InsertLog(DBParameter.ConnectionString, new List<DBLog>
                {
                    new DBLog(LOG_TYPE.SYSLOG, DateTime.Today.AddDays(-1).AddHours(12), "00:90:fe:00:00:01", 1, 4, "syslog yesterday"),
                });
                // Rows are "device|message": the record the window writes at start shows "-----"
                // as its device, the known MAC shows its AP name, and the unknown MAC shows as
                // itself.
                string started = "-----|アプリケーションを起動しました";
                string error = "ap1|syslog error today";
                string other = "00:90:fe:00:00:99|syslog info other";
                string yesterday = "ap1|syslog yesterday";
                // Used as a wait condition: today's three rows are back after a change of day.
                Func<FormMain, bool> today = f => LogRows(f).Count == 3;
                string csv = Path.Combine(csvDir, "Log" + DateTime.Today.ToString("yyyyMMdd") + ".csv");

                var script = new UiScript()
                    .On<FormMain>(f =>
                    {
                        // Unchecking the info filter hides both info rows (the start record and
                        // the unknown AP) and leaves the error.
                        Assert.Equal(new[] { started, other, error }, LogRows(f));
                        UiScript.Get<CheckBox>(f, "checkBoxLogFilterInfo").Checked = false;
                        Assert.Equal(new[] { error }, LogRows(f));
                        UiScript.Get<CheckBox>(f, "checkBoxLogFilterInfo").Checked = true;
                        // 機器名フィルタ: the AP selected in the list
                        UiScript.Get<ListView>(f, "listViewAp").Items[0].Selected = true;
                        UiScript.Click(f, "buttonLogFilter");
                        Assert.Equal("ap1", UiScript.Get<TextBox>(f, "textBoxLogFilter").Text);
                        Assert.Equal(new[] { error }, LogRows(f));
                        UiScript.Get<ListView>(f, "listViewAp").SelectedItems.Clear();
                        UiScript.Click(f, "buttonLogFilter");
                        // Left shows the previous day, where only the noon record is stored; right
                        // goes back to today, and the next step waits for the three rows again.
                        UiScript.Click(f, "buttonLogLeft");
                        Assert.Equal(new[] { yesterday }, LogRows(f));
                        UiScript.Click(f, "buttonLogRight");
                    }, today)
                    .On<FormMain>(f =>
                    {
                        // Setting the date picker directly changes the day as well;
                        // buttonLogLatest returns to today.
                        UiScript.Get<DateTimePicker>(f, "dateTimePicker").Value = DateTime.Today.AddDays(-1);
                        Assert.Equal(new[] { yesterday }, LogRows(f));
                        UiScript.Click(f, "buttonLogLatest");
                    }, today)
                    .On<FormMain>(f =>
                    {
                        // The export is started with info rows hidden, so the CSV is expected to
                        // hold the header and the one error row.
                        UiScript.Get<CheckBox>(f, "checkBoxLogFilterInfo").Checked = false;
                        UiScript.Click(f, "buttonCsvExport");
                    }, today)
                    // the save dialog proposes Log<date>.csv in the CSV folder of the options: its 保存 button
                    .On<FormMain>(f => Field<Button>(Field<SaveFileDialog>(f, "saveFileDialogLogCsv"), "openSaveButton").PerformClick(), f => FileChooserOpen<SaveFileDialog>())
                    // (the export's end is not awaited on the window: under Mono a continuation posted to the window goes to
                    // the UI thread of the first test of the process)
                    .On<FormMain>(Exit, f => File.Exists(csv) && File.ReadAllLines(csv).Length == 2);
                state.Run(script);

                // The CSV is read as Shift_JIS; its first column is the level, written in quotes.
                string[] lines = File.ReadAllLines(csv, System.Text.Encoding.GetEncoding("Shift_JIS"));
                Assert.Equal(new[] { "レベル,日時,種別,機器名,ログ", "\"エラー\"" }, new[] { lines[0], lines[1].Split(',')[0] });
                Assert.Equal(2, lines.Length);
                Assert.Contains("\"ap1\",\"syslog error today\"", lines[1]);
                // No message box came up during the run.
                Assert.Empty(script.Messages);
            }
        }

        [Fact]
        public void GroupsHideAnApAndTheListFiltersAndSorts()
        {
            // The second AP at the next address gets the MAC …12 (see Ap below), so the list
            // treats it as a separate AP.
            using (ProgramFixture.Ap("127.0.0.20", "ap1.txt"))
            using (Ap("127.0.0.21", "ap2.txt", "00:90:fe:00:00:12"))
            {
                Prepare(ProgramFixture.Device("127.0.0.20"), ProgramFixture.Device("127.0.0.21"));
                const string mac1 = "00:90:fe:00:00:01";
                const string mac2 = "00:90:fe:00:00:12";
                var script = new UiScript()
                    .On<FormMain>(f =>
                    {
                        // as the periodic search reports a known AP: from then on it is monitored
                        f.ApSearchFound(false, new ApElecomInterface().GetApBase(IPAddress.Parse("127.0.0.20"), mac1, new SnmpVersionParameter()));

                        ListView list = UiScript.Get<ListView>(f, "listViewAp");
                        // the IP address column: ascending, then descending; the saved AP list follows the view
                        ListViewItemSorter.ListViewApAscending[3] = false;
                        Invoke(list, "OnColumnClick", new ColumnClickEventArgs(3));
                        Assert.Equal(new[] { "ap1", "ap2" }, ApNames(f));
                        Invoke(list, "OnColumnClick", new ColumnClickEventArgs(3));
                        Assert.Equal(new[] { "ap2", "ap1" }, ApNames(f));
                        // The saved device order follows the view, so after the descending sort it
                        // is mac2 then mac1.
                        Assert.Equal(new[] { mac2, mac1 }, ApListManager.GetInstance().GetDeviceList());

                        // The model filter keeps ap1 alone, and "*" selects every model again; in
                        // the name filter '?' matches one character and '*' any run, so "a?2"
                        // keeps ap2, "*1" keeps ap1, and an empty box clears it.
                        UiScript.Get<ComboBox>(f, "comboModelListFileter").SelectedItem = "WAB-S1167-PS";
                        UiScript.Click(f, "buttonApListFilter");
                        Assert.Equal(new[] { "ap1" }, ApNames(f));
                        UiScript.Get<ComboBox>(f, "comboModelListFileter").SelectedItem = "*";
                        UiScript.Type(f, "textAPNameFilter", "a?2");
                        UiScript.Click(f, "buttonApListFilter");
                        Assert.Equal(new[] { "ap2" }, ApNames(f));
                        UiScript.Type(f, "textAPNameFilter", "*1");
                        UiScript.Click(f, "buttonApListFilter");
                        Assert.Equal(new[] { "ap1" }, ApNames(f));
                        UiScript.Type(f, "textAPNameFilter", "");
                        UiScript.Click(f, "buttonApListFilter");
                        // Opens the group editor; the next step waits until it is visible.
                        Field<ToolStripMenuItem>(f, "ToolStripMenuItemToolGroup").PerformClick();
                    }, f => ApNames(f).Length == 2)
                    .On<FormGroupEdit>(g =>
                    {
                        ComboBox groups = UiScript.Get<ComboBox>(g, "comboGroup");
                        ListBox free = UiScript.Get<ListBox>(g, "listSelectAp");
                        ListBox members = UiScript.Get<ListBox>(g, "listSelectedAp");
                        // Index 0 is the hidden group, and deleting it draws the message that it
                        // cannot be deleted.
                        groups.SelectedIndex = 0;
                        UiScript.Click(g, "buttonDelete");
                        // ap2 into a new group "tmp", moved to "2F", "tmp" deleted; ap1 into the hidden group
                        groups.Text = "tmp";
                        UiScript.Click(g, "buttonnew");
                        free.SelectedItem = "ap2(" + mac2 + ")";
                        UiScript.Click(g, "buttonJoin");
                        groups.Text = "2F";
                        UiScript.Click(g, "buttonnew");
                        groups.SelectedItem = "tmp";
                        members.SelectedItem = "ap2(" + mac2 + ")";
                        UiScript.Click(g, "buttonLeave");
                        groups.SelectedItem = "2F";
                        free.SelectedItem = "ap2(" + mac2 + ")";
                        UiScript.Click(g, "buttonJoin");
                        groups.SelectedItem = "tmp";
                        UiScript.Click(g, "buttonDelete");
                        groups.SelectedItem = "非表示グループ";
                        free.SelectedItem = "ap1(" + mac1 + ")";
                        UiScript.Click(g, "buttonJoin");
                        // Only the hidden group and 2F remain; Cancel merely closes the editor,
                        // since the saved groups checked after the run show that each change was
                        // applied when its button was pressed.
                        Assert.Equal(new[] { "非表示グループ", "2F" }, groups.Items.Cast<string>());
                        UiScript.Click(g, "buttonCancel");
                    }, g => g.Visible)
                    .On<FormMain>(f =>
                    {
                        // ap1, now in the hidden group, has left the list; ap2's row shows 2F in
                        // column 10, and the group combo offers "all" and 2F but not the hidden
                        // group.
                        Assert.Equal(new[] { "ap2" }, ApNames(f));
                        Assert.Equal("2F", UiScript.Get<ListView>(f, "listViewAp").Items[0].SubItems[10].Text);
                        Assert.Equal(new[] { "全選択", "2F" }, UiScript.Get<ComboBox>(f, "comboGroup").Items.Cast<string>());
                        // The hidden AP's monitor entry stays present but is disabled.
                        Assert.False(Monitored(f)[mac1].Enabled);
                        Exit(f);
                    }, f => Application.OpenForms.OfType<FormGroupEdit>().Count() == 0 && Monitored(f).ContainsKey(mac1));
                state.Run(script);

                Assert.Equal(new[] { "非表示グループは削除できません。", "グループ[tmp]を追加しました。", "グループ[2F]を追加しました。", "グループ[tmp]を削除しました。" }, script.Messages);
                var saved = new ApGroupManager();
                Assert.Equal(new[] { "非表示グループ", "2F" }, saved.GetGroupList());
                Assert.Equal(new[] { mac1 }, saved.GetGroupApList("非表示グループ"));
                Assert.Equal(new[] { mac2 }, saved.GetGroupApList("2F"));
                // 2F keeps its own options file; tmp's is gone
                Assert.Equal(new[] { "Options.xml", "Options000000000022F.xml" }, Directory.GetFiles(CommonPath(""), "Options*.xml").Select(Path.GetFileName).OrderBy(x => x));
            }
        }

        /// <summary>
        /// A stand-in AP with its MAC changed: ap1.txt and ap2.txt hold neighbouring MACs, which the
        /// AP list takes for two ports of one AP (ApItem.IsMyMacAddress).
        /// </summary>
        static ProgramFixture.StandIn Ap(string ip, string table, string mac)
        {
            ProgramFixture.StandIn ap = ProgramFixture.Ap(ip, table);
            // Sets the MAC OID over SNMP v2c with the write community "private", so the fixture AP
            // reports the given MAC instead of the one next to ap1's.
            new SnmpClient(IPAddress.Parse(ip), "private", SnmpWireVersion.V2c).Set(new List<SnmpVarbind> { new SnmpVarbind(SytemexOid.OID_MAC_ADDRESS, SnmpType.OctetString, mac) });
            return ap;
        }

        /// <summary>The alive monitor's entries, as its thread has taken them up.</summary>
        static Dictionary<string, ApAliveMonitorItem> Monitored(FormMain f)
        {
            // Two reflection hops: the window's apAliveMonitor, then that monitor's
            // apAliveMonitorDict.
            return Field<Dictionary<string, ApAliveMonitorItem>>(Field<ApAliveMonitor>(f, "apAliveMonitor"), "apAliveMonitorDict");
        }

        /// <summary>The names in the AP list, top to bottom.</summary>
        static string[] ApNames(FormMain f)
        {
            return UiScript.Get<ListView>(f, "listViewAp").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void OptionsAreSavedReadAgainAndARestoreIsAppliedAtTheNextStart()
        {
            // A run with no APs; group 2F is added and the options are read again, so FileList[1]
            // is that group's options.
            string db = Prepare();
            new ApGroupManager().AddGroup("2F");
            Option.ReloadFile();
            string archive = Path.Combine(db, "settings.ele");
            var script = new UiScript()
                .On<FormMain>(f => Field<ToolStripMenuItem>(f, "toolStripMenuItemToolOption").PerformClick())
                .On<FormOption>(o =>
                {
                    // 4000 is outside 0 to 3650 and draws the first message; the dialog stays
                    // open, and valid values follow before OK is pressed again.
                    UiScript.Type(o, "textBoxLogLimitDays", "4000");
                    UiScript.Click(o, "buttonOK");
                    UiScript.Type(o, "textBoxLogLimitDays", "30");
                    UiScript.Get<ComboBox>(o, "comboBoxLogDeleteTime").SelectedIndex = 3;
                    UiScript.Type(o, "textBoxReadCommunity", "pub2");
                    UiScript.Type(o, "textBoxConfigTimeout", "120");
                    UiScript.Type(o, "textBoxLogCsvDirectory", db);
                    // the mail of group 2F
                    UiScript.Get<ComboBox>(o, "comboBoxMailGroup").SelectedItem = "2F";
                    UiScript.Get<CheckBox>(o, "checkBoxNotifyMail").Checked = true;
                    UiScript.Type(o, "textBoxMailServer", "smtp.example.jp");
                    UiScript.Type(o, "textBoxMailPort", "587");
                    UiScript.Type(o, "textBoxMailFrom", "ap@example.jp");
                    UiScript.Type(o, "textBoxMailTo", "admin@example.jp");
                    UiScript.Click(o, "buttonOK");
                })
                // the window takes the new communities once the dialog has closed
                .On<FormMain>(f => Field<ToolStripMenuItem>(f, "ToolStripMenuItemOptionManager").PerformClick(),
                    f => !Application.OpenForms.OfType<FormOption>().Any() && Field<ApSytemexInterface>(f, "apSytemexIf").GetCommunityName == "pub2")
                .On<FormOptionManager>(m =>
                {
                    // All three boxes are checked, so the archive holds the AP list, the groups
                    // and the options. Save and Open each block on a file chooser until a later
                    // step fills it in (the two steps below); Load then restores from the chosen
                    // archive.
                    UiScript.Get<CheckBox>(m, "checkApList").Checked = true;
                    UiScript.Get<CheckBox>(m, "checkGroup").Checked = true;
                    UiScript.Get<CheckBox>(m, "checkOption").Checked = true;
                    UiScript.Click(m, "buttonSave");
                    UiScript.Click(m, "buttonOpen");
                    UiScript.Click(m, "buttonLoad");
                    m.Close();
                })
                .On<FormOptionManager>(m => ChooseFile<SaveFileDialog>(archive), m => FileChooserOpen<SaveFileDialog>())
                .On<FormOptionManager>(m => ChooseFile<OpenFileDialog>(archive), m => FileChooserOpen<OpenFileDialog>())
                .On<FormMain>(Exit, f => !Application.OpenForms.OfType<FormOptionManager>().Any());
            try
            {
                state.Run(script);
            }
            finally
            {
                // the SNMP interface is one for the process: back to the communities of the stand-in APs
                ApSytemexInterface.GetInstance().GetCommunityName = "public";
            }

            // Three messages in order: the range error, the save, and the restore, which takes
            // effect only at the next start.
            Assert.Equal(new[] { "ログの保存日数は0～3650の数値で入力してください。", "設定ファイルを保存しました。", "設定ファイルを復元しました。\r\n復元した設定はアプリケーション再起動後に有効になります。" }, script.Messages);
            // read again: by the program, and Options.xml's log fields by the service
            Option.ReloadFile();
            Option.Parameter common = Option.GetInstance().FileList[0];
            Option.Parameter group = Option.GetInstance().FileList[1];
            Assert.Equal(new object[] { "pub2", 120, 30, 3, db, false }, new object[] { common.ReadCommunityName, common.ConfigTimeoutInterval, common.LogLimitDays, common.LogDeleteActionTime, common.LogCsvFileDirectory, common.NotifyMailEnable });
            Assert.Equal(new object[] { true, "smtp.example.jp", 587, "ap@example.jp", "admin@example.jp" }, new object[] { group.NotifyMailEnable, group.MailServerAddress, group.MailServerPort, group.MailFrom, group.MailTo });
            // The service reads the log fields of the same Options.xml and sees the new limit of
            // 30.
            Assert.Equal(30, new APManagerService.Option().File.LogLimitDays);

            // the restore waits in restore\ until the next start
            Assert.Equal(new[] { "ApDictionary.xml", "ApGroup.xml", "Options.xml", "Options000000000012F.xml" }, Directory.GetFiles(CommonPath("restore")).Select(Path.GetFileName).OrderBy(x => x));
            // A later change and a deleted group file are both undone when ApplyRestoredFiles
            // copies the staged files back and removes the restore folder.
            common.ReadCommunityName = "changed";
            Option.GetInstance().Save(common);
            File.Delete(CommonPath("ApGroup.xml"));
            Program.ApplyRestoredFiles();
            Option.ReloadFile();
            Assert.Equal("pub2", Option.GetInstance().FileList[0].ReadCommunityName);
            Assert.Equal(new[] { "非表示グループ", "2F" }, new ApGroupManager().GetGroupList());
            Assert.False(Directory.Exists(CommonPath("restore")));
        }

        /// <summary>Whether a file chooser of type T is open (Mono's dialog form of a FileDialog).</summary>
        static bool FileChooserOpen<T>() where T : FileDialog
        {
            // Mono shows a FileDialog as a visible form of type DialogForm, whose private owner
            // field is the FileDialog itself; its type tells the save chooser from the open
            // chooser.
            return Application.OpenForms.Cast<Form>().Any(x => x.Visible && x.GetType().Name == "DialogForm" && Field<object>(x, "owner") is T);
        }

        /// <summary>Types path into the open file chooser of type T and presses its 保存/開く button.</summary>
        static void ChooseFile<T>(string path) where T : FileDialog
        {
            // Last takes the most recently opened chooser of that type if more than one is listed.
            Form form = Application.OpenForms.Cast<Form>().Last(x => x.Visible && x.GetType().Name == "DialogForm" && Field<object>(x, "owner") is T);
            var dialog = Field<T>(form, "owner");
            // fileNameComboBox and openSaveButton are private fields of Mono's FileDialog; setting
            // the text and clicking stands in for the user typing a name and pressing the button.
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        }

        [Fact]
        public void RegistrationVersionAndWebPageOfTheSelectedAp()
        {
            using (ProgramFixture.Ap("127.0.0.20", "ap1.txt"))
            {
                Prepare(ProgramFixture.Device("127.0.0.20"));
                string url = null, product = null, version = null;
                var script = new UiScript()
                    .On<FormMain>(f => Field<ToolStripMenuItem>(f, "toolStripMenuItemHelpRegister").PerformClick())
                    .On<FormRegister>(r =>
                    {
                        url = UiScript.Get<TextBox>(r, "textBoxUrl").Text;
                        // Mono does not hand a URL to a browser: the dialog says so
                        UiScript.Click(r, "buttonOpen");
                        UiScript.Click(r, "buttonClose");
                    })
                    .On<FormMain>(f => Field<ToolStripMenuItem>(f, "tToolStripMenuItemHelpVersion").PerformClick(), f => !Application.OpenForms.OfType<FormRegister>().Any())
                    .On<FormAboutBox>(a =>
                    {
                        product = UiScript.Get<Label>(a, "labelProductName").Text;
                        version = UiScript.Get<Label>(a, "labelVersion").Text;
                        UiScript.Click(a, "buttonOK");
                    })
                    .On<FormMain>(f =>
                    {
                        // The web button stays disabled until an AP is selected; clicking it then
                        // draws a message that starts with that AP's URL.
                        Assert.False(UiScript.Get<Button>(f, "buttonWebStartup").Enabled);
                        UiScript.Get<ListView>(f, "listViewAp").Items[0].Selected = true;
                        UiScript.Click(f, "buttonWebStartup");
                        Exit(f);
                    }, f => !Application.OpenForms.OfType<FormAboutBox>().Any());
                state.Run(script);

                Assert.Equal("https://www.portal.example/product/product_api_socket/notify/", url);
                Assert.Equal("Sytemex AP Manager", product);
                // The version label is the prefix plus the main program's assembly version.
                Assert.Equal("バージョン " + typeof(FormMain).Assembly.GetName().Version, version);
                Assert.Equal(2, script.Messages.Count);
                Assert.StartsWith("ブラウザを起動できませんでした。", script.Messages[0]);
                Assert.StartsWith("http://127.0.0.20/\r\n", script.Messages[1]);
            }
        }

        [Fact]
        public void DetailPanesShowTheSelectedAp()
        {
            using (ProgramFixture.Ap("127.0.0.20", "ap1.txt"))
            {
                Prepare(ProgramFixture.Device("127.0.0.20"));
                var script = new UiScript()
                    .On<FormMain>(f =>
                    {
                        // stations are read from the AP, not saved in the list: ap1.txt holds one on the 5 GHz SSID (ifNumber 3)
                        ApSytemexInterface.GetInstance().UpdateApItem("127.0.0.20", ApListManager.GetInstance().GetDevice("00:90:fe:00:00:01"), null);
                        UiScript.Get<ListView>(f, "listViewAp").Items[0].Selected = true;
                        // Skip(1) drops the first row of the pane; the other rows are compared in
                        // order.
                        Assert.Equal(new[]
                        {
                            "製品名=ap1", "IPアドレス=127.0.0.20", "サブネットマスク=255.0.0.0", "デフォルトゲートウェイ=127.0.0.1", "IPアドレス取得=自動取得",
                            "MACアドレス=00:90:fe:00:00:01", "モデル=WAB-S1167-PS", "バージョン=1.2.0", "接続Client数=1", "災害モード=無効",
                        }, Pane(f, "listViewApDetails").Skip(1));
                        Assert.Equal("127.0.0.20 (接続Client数:1)", UiScript.Get<Label>(f, "labelApDetailIp").Text);

                        Field<TabControl>(f, "tabControlApDetails").SelectedTab = Field<TabPage>(f, "tabSsidStatus");
                        TreeView tree = UiScript.Get<TreeView>(f, "treeViewSsidDetails");
                        // The tree is flattened band by band into each SSID and that SSID's
                        // stations; FullPath joins node texts with '\', the TreeView default
                        // separator.
                        Assert.Equal(new[] { @"2.4GHz\ap1-24", @"5GHz\ap1-5", @"5GHz\ap1-5\02:00:00:00:00:51", @"6GHz\ap1-6" },
                            tree.Nodes.Cast<TreeNode>().SelectMany(b => b.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>()))).Select(n => n.FullPath));
                        // Nodes[1] is the 5 GHz band and its first node is the SSID whose details
                        // are checked.
                        TreeNode ssid = tree.Nodes[1].Nodes[0];
                        tree.SelectedNode = ssid;
                        Assert.Equal(new[]
                        {
                            "SSID=ap1-5", "周波数=5GHz", "無線有効=有効", "無線モード=11a/n/ac/ax", "オートチャンネル=無効", "チャンネル=36ch", "チャンネル帯域幅=80 MHz", "セパレータ=無効",
                            "認証方式=WPA2-PSK", "追加認証=なし", "無線強度=100%", "ステルス=無効", "送信=1200", "受信=3400", "送信エラー=0", "受信エラー=0",
                        }, Pane(f, "listViewSsidDetails"));
                        // Selecting the station node switches the same pane to station details, of
                        // which the first four rows are checked.
                        tree.SelectedNode = ssid.Nodes[0];
                        Assert.Equal(new[] { "MACアドレス=02:00:00:00:00:51", "接続時間=-", "接続開始日時=-", "IPアドレス=192.0.2.51" }, Pane(f, "listViewSsidDetails").Take(4));
                        Exit(f);
                    }, f => ApNames(f).Length == 1);
                state.Run(script);
            }
        }

        /// <summary>"heading=value" of each row of a detail pane.</summary>
        static string[] Pane(FormMain f, string name)
        {
            return UiScript.Get<ListView>(f, name).Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "=" + i.SubItems[1].Text).ToArray();
        }

        /// <summary>"device|message" of each row of the log list as it shows them.</summary>
        static List<string> LogRows(FormMain f)
        {
            ListView log = UiScript.Get<ListView>(f, "listViewLog");
            // The log list is virtual, so rows are taken by index up to VirtualListSize rather
            // than from a filled Items collection; sub-items 3 and 4 are device and message.
            return Enumerable.Range(0, log.VirtualListSize).Select(i => log.Items[i]).Select(i => i.SubItems[3].Text + "|" + i.SubItems[4].Text).ToList();
        }

        /// <summary>
        /// A new DB folder, the AP search off (no sweep of the real network), no groups or static
        /// APs, and an AP list (ApDictionary.xml) that holds only the given devices.
        /// </summary>
        static string Prepare(params ApDevice[] devices)
        {
            string db = TestSetup.NewDbFolder();
            // Removes the options (group files included), groups, AP list and static AP files, so
            // only what this method writes is present when FormMain starts.
            foreach (string file in Directory.GetFiles(CommonPath(""), "*.*").Where(IsSettingFile))
            {
                File.Delete(file);
            }
            Option.ReloadFile();
            // The search flag is saved to the file, since FormMain reads its options from there
            // when it starts.
            Option.GetInstance().FileList[0].TerminalSearchEnable = false;
            Option.GetInstance().Save(Option.GetInstance().FileList[0]);
            ApListManager list = ApListManager.GetInstance();
            // Initialize empties the shared list before the given devices are added under their
            // MACs.
            list.Initialize();
            foreach (ApDevice device in devices)
            {
                list.AddDevice(device.MacAddressString, device);
            }
            return db;
        }

        static bool IsSettingFile(string path)
        {
            string name = Path.GetFileName(path);
            // "Options" as a prefix also matches each group's options file.
            return name.StartsWith("Options") || name == "ApGroup.xml" || name == "ApDictionary.xml" || name == "StaticAps.list";
        }

        static string CommonPath(string name)
        {
            return Const.GetCommonAppPath(name).Replace('\\', '/');
        }

        /// <summary>ファイル > 終了.</summary>
        static void Exit(FormMain f)
        {
            Field<ToolStripMenuItem>(f, "toolStripMenuItemFileExit").PerformClick();
        }

        static void Invoke(object o, string name, params object[] args)
        {
            // Looks up instance methods whether public or not, so protected handlers such as
            // ListView.OnColumnClick can be called.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        static T Field<T>(object o, string name)
        {
            Type type = o.GetType();
            // GetField with these flags does not return private fields declared in a base class,
            // so the search walks up the base types until one declares the name.
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }
    }
}
