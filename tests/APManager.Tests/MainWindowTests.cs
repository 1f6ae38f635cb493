/*
 * Tests drive FormMain as the program starts it, through a UiScript whose steps each wait for
 * their own condition on the window and then act on it. MainWindowState writes the option, group,
 * AP-list and static-AP files before the window starts and stops its background work afterwards.
 * RunningAp, TestNet and SmtpStandIn supply the APs and the mail server the window talks to. Each
 * step stores what it reads in local variables, and the asserts run only after Run has returned.
 * Small helpers read the window's private controls by reflection: tool strip items, the AP list
 * and the virtual log list.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APManagerApplication;
using APManagerApSytemex;
using APManagerAuthentication;
using APManagerDatabase;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The main window's own jobs, from FormMain as the program starts it: start, AP search, alive
    /// monitoring, SNMP traps and mail.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void StartRestoresTheApListAndShowsTodaysLog()
        {
            // The DB folder is kept so TodaysLog can read the log after the window has closed,
            // which is when the exit message has been written.
            string db = TestSetup.NewDbFolder();
            using (var state = new MainWindowState())
            {
                // With the periodic search off, the AP list holds only the saved AP and no search
                // adds rows.
                state.Options(new Option.Parameter { TerminalSearchEnable = false });
                state.ApList(new ApDevice("127.0.0.10", "00:90:fe:00:10:00", "saved-ap", ApBase.ApModel.S1167_PS, "WAB-S1167-PS", "1.2.0"));
                string[] expected = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                    .Where(a => a.Address.AddressFamily == AddressFamily.InterNetwork)
                    .Select(a => a.Address.ToString()).ToArray();
                string[] interfaces = null;
                string[] row = null;

                // The step waits until the start message is in the log pane, so the AP list has
                // been restored by then.
                var script = new UiScript().On<FormMain>(f =>
                {
                    interfaces = Item<ToolStripComboBox>(f, "toolStripCmbNwSelect").Items.Cast<string>().ToArray();
                    // Single fails the test unless exactly one row was restored.
                    row = ApRows(f).Single();
                    Exit(f);
                }, f => LogMessages(f).Contains("アプリケーションを起動しました"));
                state.Run(script);

                Assert.Empty(script.Messages);
                Assert.Equal(expected.OrderBy(x => x), interfaces.Select(x => x.Split('/')[0]).OrderBy(x => x));
                // Columns 1 and 6 onward are left out because they vary with time or run.
                Assert.Equal(new[] { "saved-ap", "未検出", "127.0.0.10", "00:90:fe:00:10:00", "WAB-S1167-PS" },
                    new[] { row[0], row[2], row[3], row[4], row[5] });
                // TodaysLog is oldest first, so the last entry is the one written by ファイル > 終了.
                Assert.Equal("アプリケーションを終了しました", TodaysLog(db).Last());
            }
        }

        [Fact]
        public void SearchFindsApsOnceFromTheToolbarAndPeriodicallyFromTheOptions()
        {
            TestSetup.NewDbFolder();
            // Two hosts come up; ap1 runs on host 1, and a second AP on loopback serves ap1's
            // table with its MAC and name lines replaced.
            using (var state = new MainWindowState())
            using (new TestNet(2))
            using (var ap1 = new RunningAp("10.231.0.2", "ap1.txt", 1))
            using (new RunningAp("127.0.0.10", "ap1.txt", 0, MAC + " s 00:90:fe:00:10:00", NAME + " s fixed-ap"))
            {
                state.Options(new Option.Parameter { TerminalSearchEnable = false });
                state.StaticAps("127.0.0.10");
                RunningAp ap2 = null;
                string[][] once = null;
                string ap2Seen = null;
                string[] ap2Row = null;

                var script = new UiScript()
                    .On<FormMain>(f =>
                    {
                        ToolStripComboBox networks = Item<ToolStripComboBox>(f, "toolStripCmbNwSelect");
                        Assert.Contains("10.231.0.1/28", networks.Items.Cast<string>());
                        networks.SelectedItem = "10.231.0.1/28";
                        Item<ToolStripButton>(f, "toolStripButtonApSearchOneShotStart").PerformClick();
                    })
                    .On<FormMain>(f =>
                    {
                        once = ApRows(f);
                        // ap2 starts only after the one-shot search has ended, so it is missing
                        // from once and can be found only by the periodic search turned on next.
                        ap2 = new RunningAp("10.231.0.3", "ap2.txt", 2);
                        Item<ToolStripButton>(f, "toolStripButtonOption").PerformClick();
                    }, f => LogMessages(f).Contains("AP検出を終了しました"))
                    .On<FormOption>(f =>
                    {
                        UiScript.Get<CheckBox>(f, "checkBoxTerminalSearch").Checked = true;
                        // The interval of 10 makes a later round re-read ap2; the next two steps
                        // wait until its LatestDate cell changes.
                        UiScript.Type(f, "textBoxInterval", "10");
                        UiScript.Click(f, "buttonOK");
                    })
                    // a later round of the periodic search reads the AP again
                    .On<FormMain>(f => ap2Seen = Row(f, "10.231.0.3")[(int)ColListViewAp.LatestDate], f => Row(f, "10.231.0.3") != null)
                    .On<FormMain>(f => { ap2Row = Row(f, "10.231.0.3"); Exit(f); }, f => Row(f, "10.231.0.3")[(int)ColListViewAp.LatestDate] != ap2Seen);
                // ap2 is created inside the script, not in the using block, so the finally
                // disposes it even when Run throws.
                try
                {
                    state.Run(script);
                }
                finally
                {
                    ap2?.Dispose();
                }

                Assert.Equal(new[] { "対象のネットワークを変更します。よろしいですか？" }, script.Messages);
                // The one-shot search is expected to find exactly the two running APs and nothing
                // else.
                Assert.Equal(new[] { "10.231.0.2", "127.0.0.10" }, once.Select(r => r[(int)ColListViewAp.IpAddress]).OrderBy(x => x));
                // Details compares columns 0, 2, 4, 5 and 7 of the row.
                Assert.Equal(new[] { "ap1", "正常", "00:90:fe:00:00:01", "WAB-S1167-PS", "1.2.0" }, Details(once.Single(r => r[(int)ColListViewAp.IpAddress] == "10.231.0.2")));
                Assert.Equal(new[] { "fixed-ap", "正常", "00:90:fe:00:10:00", "WAB-S1167-PS", "1.2.0" }, Details(once.Single(r => r[(int)ColListViewAp.IpAddress] == "127.0.0.10")));
                Assert.Equal(new[] { "ap2", "正常", "00:90:fe:00:00:11", "WAB-I1750-MS", "1.2.0" }, Details(ap2Row));
            }
        }

        /// <summary>
        /// The program ends when one of its threads ends on an exception, while the test host lets such a
        /// thread end silently: the window runs in a process of its own here (Mono's C# shell).
        /// </summary>
        [Fact]
        public void SearchStartedAgainWhileTheSearchGoesOnAfterAOneShotSearchLeavesTheProgramRunning()
        {
            // The scenario runs in a child csharp process, so an exception that ends the program
            // shows up there as a missing "running" line.
            using (new TestNet(1))
            using (new RunningAp("10.231.0.2", "ap1.txt", 1))
            {
                string bin = Path.GetDirectoryName(typeof(MainWindowTests).Assembly.Location);
                // -e evaluates the static method below; the test expects the shell to print the
                // returned string in quotes.
                var start = new ProcessStartInfo("csharp", $"-r:\"{Path.Combine(bin, "APManager.Tests.dll")}\" -e APManager.Tests.MainWindowTests.SearchAgainAfterAOneShotSearch()")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                };
                // MONO_PATH points at the test output folder so the shell finds the assemblies the
                // test DLL references.
                start.EnvironmentVariables["MONO_PATH"] = bin;
                using (Process shell = Process.Start(start))
                {
                    // Output is read to the end before WaitForExit, so a full pipe cannot block
                    // the child.
                    string output = shell.StandardOutput.ReadToEnd();
                    shell.WaitForExit();
                    // On failure, the exit code and the whole output, including any exception
                    // text, go into the assert message.
                    Assert.True(output.Trim() == "\"running\"", "exit code " + shell.ExitCode + ": " + output);
                }
            }
        }

        /// <summary>AP検出開始, and again once it has ended while the periodic search goes on.</summary>
        public static string SearchAgainAfterAOneShotSearch()
        {
            TestSetup.NewDbFolder();
            using (var state = new MainWindowState())
            {
                // the periodic search, on by default, goes on after a one-shot search
                state.Options(new Option.Parameter { ApNetworkAddress = "10.231.0.1/28" });
                string[][] rows = null;

                // The second click comes after the first search ended; the last step waits until
                // the end message has been logged twice.
                var script = new UiScript()
                    .On<FormMain>(f => Item<ToolStripButton>(f, "toolStripButtonApSearchOneShotStart").PerformClick(), f => LogMessages(f).Contains("アプリケーションを起動しました"))
                    .On<FormMain>(f => Item<ToolStripButton>(f, "toolStripButtonApSearchOneShotStart").PerformClick(), f => LogMessages(f).Contains("AP検出を終了しました"))
                    .On<FormMain>(f => { rows = ApRows(f); Exit(f); }, f => LogMessages(f).Count(m => m == "AP検出を終了しました") == 2);
                state.Run(script);

                Assert.Empty(script.Messages);
                Assert.Equal(new[] { "ap1", "正常", "00:90:fe:00:00:01", "WAB-S1167-PS", "1.2.0" }, Details(rows.Single()));
                // The string is returned only when both asserts passed and the process is still
                // alive.
                return "running";
            }
        }

        [Fact]
        public void AliveMonitoringShowsAStoppedApAsTimeoutAndAgainWhenItAnswers()
        {
            TestSetup.NewDbFolder();
            using (var state = new MainWindowState())
            using (var smtp = new SmtpStandIn(SMTP_PORT))
            using (new TestNet(1))
            using (var ap1 = new RunningAp("10.231.0.2", "ap1.txt", 1))
            {
                // Mail stays off while the server points at SmtpStandIn, so any mail sent by
                // mistake would show up in smtp.Mails().
                state.Options(new Option.Parameter { TerminalSearchInterval = 3, ApNetworkAddress = "10.231.0.1/28", NotifyMailEnable = false, MailServerAddress = "127.0.0.1", MailServerPort = SMTP_PORT, MailFrom = "apmanager@example.com", MailTo = "admin@example.com" });
                // Monitored polls over SNMP every second and gives up after two rounds without an
                // answer.
                state.ApList(Monitored(ProgramFixture.Device("10.231.0.2")));
                string[] log = null;

                // ap1 is stopped once it shows 正常, restarted once it shows エラー with the error
                // logged, and the window exits when it shows 正常 again.
                var script = new UiScript()
                    .On<FormMain>(f => ap1.Stop(), f => Status(f, "10.231.0.2") == "正常")
                    .On<FormMain>(f => ap1.Start(), f => Status(f, "10.231.0.2") == "エラー" && LogMessages(f).Contains("AP死活監視エラー"))
                    .On<FormMain>(f => { log = LogMessages(f); Exit(f); }, f => Status(f, "10.231.0.2") == "正常");
                state.Run(script);

                Assert.Empty(script.Messages);
                // A single outage must log the monitoring error exactly once, not once per failed
                // round.
                Assert.Equal(1, log.Count(m => m == "AP死活監視エラー"));
                Assert.Empty(smtp.Mails());
            }
        }

        [Fact]
        public void TrapsFromAnApAppearInTheLogPane()
        {
            TestSetup.NewDbFolder();
            using (var state = new MainWindowState())
            using (new RunningAp("127.0.0.10", "ap1.txt", 0, NAME + " s trap-ap"))
            {
                ApDevice device = ProgramFixture.Device("127.0.0.10");
                state.Options(new Option.Parameter { TerminalSearchEnable = false });
                // The AP is in the list before start, so the trap rows carry its name from the
                // replaced NAME line.
                state.ApList(device);
                string[][] traps = null;

                // the stand-in sends linkDown and, a second later, linkUp to its trap receiver 127.0.0.1 when it reboots
                var script = new UiScript()
                    .On<FormMain>(f => ApSytemexInterface.GetInstance().setApReboot(IPAddress.Parse("127.0.0.10"), device.SnmpVersion),
                        f => LogMessages(f).Contains("アプリケーションを起動しました"))
                    .On<FormMain>(f => { traps = LogRows(f).Where(r => r[4].StartsWith("SNMP Trap:")).ToArray(); Exit(f); },
                        f => LogRows(f).Count(r => r[4].StartsWith("SNMP Trap:")) == 2);
                state.Run(script);

                // LogRows is newest first, so linkUp comes before linkDown; column 1 is skipped.
                Assert.Equal(new[]
                {
                    new[] { "通知", "Syslog", "trap-ap", "SNMP Trap: IP=127.0.0.10, TrapType=linkUp, Status=1" },
                    new[] { "通知", "Syslog", "trap-ap", "SNMP Trap: IP=127.0.0.10, TrapType=linkDown, Status=2" },
                }, traps.Select(r => new[] { r[0], r[2], r[3], r[4] }));
            }
        }

        [Fact]
        public void MailGoesToTheApsGroupWhenItStopsAndAnswersAgainAndAFailureIsLogged()
        {
            TestSetup.NewDbFolder();
            // The listener accepts connections but never answers, so mail sent to this port cannot
            // complete and the failure gets logged.
            var silent = new TcpListener(IPAddress.Loopback, SILENT_SMTP_PORT);
            silent.Start();
            try
            {
                using (var state = new MainWindowState())
                using (var smtp = new SmtpStandIn(SMTP_PORT))
                using (new TestNet(2))
                using (var ap1 = new RunningAp("10.231.0.2", "ap1.txt", 1))
                using (var ap2 = new RunningAp("10.231.0.3", "ap2.txt", 2))
                {
                    // ap1 is in グループ1, whose mails go to the SMTP stand-in; ap2 in no group: Options.xml's server does not answer
                    state.Groups(new[] { "00:90:fe:00:00:01" });
                    // The first Parameter goes to Options.xml with the silent server; the second
                    // goes to group 1's file with the working server and two recipients.
                    state.Options(
                        Mail(new Option.Parameter { TerminalSearchInterval = 3, ApNetworkAddress = "10.231.0.1/28" }, SILENT_SMTP_PORT, "all@example.com"),
                        Mail(new Option.Parameter(), SMTP_PORT, "group1@example.com, chief@example.com"));
                    state.ApList(Monitored(ProgramFixture.Device("10.231.0.2")), Monitored(ProgramFixture.Device("10.231.0.3")));
                    string[] log = null;

                    // Both APs stop once both show 正常; only ap1 restarts after its error mail
                    // arrives; the window exits after the recovery mail and a logged send failure.
                    var script = new UiScript()
                        .On<FormMain>(f => { ap1.Stop(); ap2.Stop(); }, f => Status(f, "10.231.0.2") == "正常" && Status(f, "10.231.0.3") == "正常")
                        .On<FormMain>(f => ap1.Start(), f => Status(f, "10.231.0.2") == "エラー" && smtp.Mails().Length == 1)
                        .On<FormMain>(f => { log = LogMessages(f); Exit(f); },
                            f => Status(f, "10.231.0.2") == "正常" && smtp.Mails().Length == 2 && LogMessages(f).Any(m => m.StartsWith("メール送信失敗")));
                    state.Run(script);

                    // Each body must start with this block; the time of the event follows 発生日時：.
                    string details = "Name: ap1\r\nMAC Address: 00:90:fe:00:00:01\r\nIP Address: 10.231.0.2\r\nModel: WAB-S1167-PS\r\nVersion: 1.2.0\r\n発生日時：";
                    string[][] mails = smtp.Mails().Select(ReadMail).ToArray();
                    // The error mail comes first and the recovery mail second, as SmtpStandIn
                    // numbered the files.
                    Assert.Equal(new[] { "AP死活監視エラー", "AP復活通知" }, mails.Select(m => m[1]));
                    Assert.All(mails, m => Assert.Equal("<group1@example.com>, <chief@example.com>", m[0]));
                    Assert.All(mails, m => Assert.StartsWith(details, m[2]));
                    // The failed send belongs to ap2, which is in no group and so used the silent
                    // server.
                    Assert.Contains(log, m => m.StartsWith("メール送信失敗:「AP死活監視エラー」") && m.EndsWith("MAC:00:90:fe:00:00:11"));
                }
            }
            finally
            {
                // The listener is stopped in finally so the port is released even when an assert
                // fails.
                silent.Stop();
            }
        }

        const int SMTP_PORT = 25107;
        const int SILENT_SMTP_PORT = 25108;

        /// <summary>A mail as the SMTP stand-in wrote it: its envelope recipients, subject and body.</summary>
        static string[] ReadMail(string eml)
        {
            // Splits at the first blank line only, so blank lines inside the body stay in
            // parts[1].
            string[] parts = eml.Split(new[] { "\r\n\r\n" }, 2, StringSplitOptions.None);
            // Single throws when a header is missing or repeated; the value is the text after
            // "Name: ".
            Func<string, string> header = name => parts[0].Split(new[] { "\r\n" }, StringSplitOptions.None).Single(l => l.StartsWith(name + ": ")).Substring(name.Length + 2);
            // Group 1 holds the encoded-word form (B or Q) and group 2 the encoded text.
            Match subject = Regex.Match(header("Subject"), @"^=\?utf-8\?(B|Q)\?(.*)\?=$", RegexOptions.IgnoreCase);
            Assert.Equal("base64", header("Content-Transfer-Encoding"));
            return new[]
            {
                header("X-StandIn-To"),
                Encoding.UTF8.GetString(subject.Groups[1].Value.ToUpper() == "B" ? Convert.FromBase64String(subject.Groups[2].Value)
                    : Regex.Matches(subject.Groups[2].Value, "=([0-9A-F]{2})|(.)").Cast<Match>().Select(c => c.Groups[1].Success ? Convert.ToByte(c.Groups[1].Value, 16) : (byte)c.Value[0]).ToArray()),
                Encoding.UTF8.GetString(Convert.FromBase64String(parts[1].Trim())),
            };
        }

        static Option.Parameter Mail(Option.Parameter p, int port, string to)
        {
            // The same object is changed and returned, so a call can wrap an object initializer.
            p.NotifyMailEnable = true;
            p.MailServerAddress = "127.0.0.1";
            p.MailServerPort = port;
            p.MailFrom = "apmanager@example.com";
            p.MailTo = to;
            return p;
        }

        /// <summary>The device monitored over SNMP every second, TIMEOUT after two rounds without answer.</summary>
        static ApDevice Monitored(ApDevice device)
        {
            device.AliveMonitorType = ApAliveMonitor.Type.Snmp;
            device.AliveIntervalTime = 1;
            device.ConsecutiveAliveThresholdCount = 2;
            return device;
        }

        static string Status(FormMain form, string ip)
        {
            // The result is null while the AP has no row, so a condition comparing it with "正常"
            // stays false until the row appears.
            return Row(form, ip)?[(int)ColListViewAp.Status];
        }

        /// <summary>
        /// Lines starting with this OID and a space replace the MAC line of a RunningAp table.
        /// </summary>
        const string MAC = SytemexOid.ENTERPRISE + ".1.1";
        const string NAME = SytemexOid.ENTERPRISE + ".1.4";

        static string[] Details(string[] row)
        {
            // Columns 0, 2, 4, 5 and 7: the same name, status, MAC, model and version that the
            // tests compare.
            return new[] { row[0], row[2], row[4], row[5], row[7] };
        }

        /// <summary>The AP list's row of the AP at ip, or null.</summary>
        static string[] Row(FormMain form, string ip)
        {
            return ApRows(form).FirstOrDefault(r => r[(int)ColListViewAp.IpAddress] == ip);
        }

        /// <summary>A tool strip item of the window (its Designer field).</summary>
        static T Item<T>(FormMain form, string name) where T : ToolStripItem
        {
            // GetField returns null for an unknown name, so a misspelled name fails here with a
            // NullReferenceException.
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>ファイル > 終了</summary>
        static void Exit(FormMain form)
        {
            Item<ToolStripMenuItem>(form, "toolStripMenuItemFileExit").PerformClick();
        }

        /// <summary>The AP list's rows (column texts) of the window.</summary>
        static string[][] ApRows(FormMain form)
        {
            // One array of cell texts per row, with indices as in ColListViewAp.
            return UiScript.Get<ListView>(form, "listViewAp").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        /// <summary>The rows (column texts) of the window's log list (a virtual list), newest first.</summary>
        static string[][] LogRows(FormMain form)
        {
            ListView log = UiScript.Get<ListView>(form, "listViewLog");
            // In a virtual list, each Items[i] below VirtualListSize asks the window to build that
            // item, so the rows reflect its current log.
            return Enumerable.Range(0, log.VirtualListSize)
                .Select(i => log.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        /// <summary>The messages in the window's log list (a virtual list).</summary>
        static string[] LogMessages(FormMain form)
        {
            // Column 4 of a log row holds the message.
            return LogRows(form).Select(r => r[4]).ToArray();
        }

        /// <summary>Today's log messages in the DB folder, oldest first.</summary>
        static string[] TodaysLog(string db)
        {
            return SQLiteIF.SelectLog(db, DateTime.Now, 0, 10000, SQLiteIF.ORDER.ASC, null).Select(l => l.Message).ToArray();
        }
    }
}
