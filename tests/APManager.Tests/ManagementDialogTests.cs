using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using APManagerApplication;
using APManagerApSytemex;
using APManagerDatabase;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// Every test targets the same fixture address and AP-list MAC, so each test starts its own
    /// fixture with a using block and releases it before the next test runs.
    /// </summary>
    public class ManagementDialogTests
    {
        /// <summary>
        /// This address is a loopback address, which keeps the dialogs' SNMP traffic on this
        /// machine.
        /// </summary>
        const string IP = "127.0.0.50";
        // 代役APのMACアドレス（AP一覧に登録するテスト用、他のテストと重ならない）
        const string MAC = "00:90:fe:00:10:50";

        /// <summary>
        /// The first OK enters an address whose first octet is above 255, so it must be rejected
        /// with a message naming Syslog. The second OK enters a valid address that must reach the
        /// device.
        /// </summary>
        [Fact]
        public void SyslogServerIsSetThroughItsDialog()
        {
            // The database folder is needed later, where the test looks in the log table for the
            // line the fixture AP sends.
            string db = TestSetup.NewDbFolder();
            ProgramFixture.ShortWaits();
            // The worker service is started so that syslog lines sent by the AP are received and
            // written to the log database. It is stopped in finally, even when an assertion fails.
            var service = new APManagerService.Worker();
            service.Start();
            try
            {
                using (ProgramFixture.Ap(IP, "ap1.txt"))
                {
                    ApDevice device = ProgramFixture.Device(IP);
                    // The two FormSyslog steps act on successive appearances of the dialog: the
                    // invalid address first, then the valid one. Settle then closes the
                    // FormApSetting progress window.
                    var script = Settle(new UiScript()
                        .On<FormSyslog>(f => { UiScript.Type(f, "textBoxSyslogServer", "300.1.1.1"); UiScript.Click(f, "buttonOK"); })
                        .On<FormSyslog>(f => { UiScript.Type(f, "textBoxSyslogServer", "127.0.0.51"); UiScript.Click(f, "buttonOK"); }));
                    // Run builds the dialog through the factory and plays the steps. Its Messages
                    // collect the message texts shown along the way, so Messages[0] is the
                    // rejection of the invalid address.
                    script.Run(() => new FormSyslog(new[] { device }));

                    // Only a rejected address produces this message, so it shows that the first OK
                    // did not apply.
                    Assert.Contains("Syslog", script.Messages[0]);
                    Assert.Equal("127.0.0.51", ProgramFixture.Device(IP).SyslogServerAddressString);
                    // 代役APは設定を受けるたびにSyslogサーバーへ一行送る。ログ欄と同じ問い合わせで読む
                    DBLog line = null;
                    // The log reaches the database asynchronously. The loop polls today's latest
                    // 100 entries every 200 ms for up to 10 s and stops at the first entry that
                    // mentions the new server. If nothing arrives, line stays null and the next
                    // assert fails.
                    for (DateTime end = DateTime.Now.AddSeconds(10); line == null && DateTime.Now < end; Thread.Sleep(200))
                    {
                        line = SQLiteIF.SelectLatestLog(db, DateTime.Now.Date, 1, 100)
                            .FirstOrDefault(l => l.Message.Contains("127.0.0.51"));
                    }
                    // The log line carries the sending AP's MAC, which comes from ap1.txt and is
                    // upper-cased here before the comparison.
                    Assert.Equal("00:90:FE:00:00:01", line?.MacAddress.ToUpper());
                }
            }
            finally
            {
                // Stopping the worker releases whatever it listens on, so the next test that
                // starts a Worker can listen again.
                service.Stop();
            }
        }

        /// <summary>
        /// Both OK steps run with the enable box ticked. The underscore name fails validation with
        /// "無効な文字"; a dotted host name is accepted, and both the name and the Enabled flag must be
        /// stored.
        /// </summary>
        [Fact]
        public void NtpServerIsSetThroughItsDialog()
        {
            ProgramFixture.ShortWaits();
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                // The first step sets the checkbox before typing. The second step changes only the
                // text, so the enable state set in the first step has to carry over to the second
                // OK.
                var script = Settle(new UiScript()
                    .On<FormNtpServer>(f => { UiScript.Get<CheckBox>(f, "checkBoxNtpEnable").Checked = true; UiScript.Type(f, "textBoxNtpServer", "ntp_server"); UiScript.Click(f, "buttonOK"); })
                    .On<FormNtpServer>(f => { UiScript.Type(f, "textBoxNtpServer", "ntp.nict.jp"); UiScript.Click(f, "buttonOK"); }));
                script.Run(() => new FormNtpServer(new[] { ProgramFixture.Device(IP) }));

                Assert.Contains("無効な文字", script.Messages[0]);
                ApDevice after = ProgramFixture.Device(IP);
                // The device is read again through ProgramFixture.Device, so the asserts check
                // what the AP now reports and not the object the dialog was given.
                Assert.Equal("ntp.nict.jp", after.ntpServerAddressString);
                Assert.Equal(ApItem.FunctionEnabled.Enabled, after.ntpServerEnabled);
            }
        }

        /// <summary>
        /// The Ap helper overrides 16 table lines. For i from 1 to 8 it writes ENTERPRISE.17.3.i
        /// with 1812 and ENTERPRISE.17.5.i with 1813, so each of the eight servers starts with
        /// known ports.
        /// </summary>
        [Fact]
        public void RadiusServersAreSetThroughTheirDialogAndConfirm()
        {
            ProgramFixture.ShortWaits();
            // 8つのRADIUSサーバー（2.4GHz～MLOのプライマリ・セカンダリ）に認証・管理ポートを持つAP
            using (Ap(IP, "ap1.txt", Enumerable.Range(1, 8).SelectMany(i => new[] { "17.3." + i + " i 1812", "17.5." + i + " i 1813" }).ToArray()))
            {
                // The first OK supplies a server and a secret containing "!", which is rejected
                // with a shared-secret message. The second step retypes only the secret, so the
                // server address typed earlier is still in the field.
                var script = Settle(new UiScript()
                    .On<FormRadiusServer>(f =>
                    {
                        // Each server's fields sit in their own UserControl. UiScript.Get finds
                        // them inside it by name, so the same field names can repeat in each
                        // server block.
                        var primary = UiScript.Get<UserControl>(f, "RadiusServer2gPri");
                        UiScript.Type(primary, "textRadiusServer", "192.0.2.10");
                        UiScript.Type(primary, "textSharedSecret", "secret!");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormRadiusServer>(f => { UiScript.Type(UiScript.Get<UserControl>(f, "RadiusServer2gPri"), "textSharedSecret", "secret1"); UiScript.Click(f, "buttonOK"); })
                    .On<FormRadiusServerConfirm>(f => UiScript.Click(f, "buttonOK")));
                script.Run(() => new FormRadiusServer(new[] { ProgramFixture.Device(IP) }));

                // The message text names the shared secret, which shows that the secret check
                // caused the rejection.
                Assert.Contains("共有シークレット", script.Messages[0]);
                ApItem.RadiusServerProperties[] after = ProgramFixture.Device(IP).RadiusServer;
                // Index 0 of RadiusServer is the server edited through RadiusServer2gPri.
                Assert.Equal("192.0.2.10", after[0].Url);
                Assert.Equal("secret1", after[0].SharedSecret);
                // The ports come from the overridden table lines, so this checks that the dialog
                // keeps the ports it did not edit.
                Assert.Equal(1812, after[0].AuthPort);
                // Index 7 is the eighth server; it was never touched in the dialog and keeps the
                // management port 1813 written into ENTERPRISE.17.5.8.
                Assert.Equal(1813, after[7].ManagementPort);
            }
        }

        /// <summary>
        /// ap1.txt gives the MAC-filter dialog two AP rows, and the delegate first unchecks the
        /// second row. Four dialog runs then go in order: add, delete selected, save to CSV, delete
        /// all. Each run starts from the list the previous run left on the AP.
        /// </summary>
        [Fact]
        public void MacFilterAddDeleteSelectedSaveAndDeleteAll()
        {
            ProgramFixture.ShortWaits();
            // A GUID in the name gives each run its own CSV path. The file is deleted only after
            // the using block ends normally.
            string csv = Path.Combine(Path.GetTempPath(), "apm-mac-" + Guid.NewGuid().ToString("N") + ".csv");
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                // ap1は2.4GHzと5GHzの2つのリスト（2行）を持つ。1行目（2.4GHz）だけを対象にする
                Action<FormMACFilter> first = f => UiScript.Get<ListView>(f, "listViewAP").Items[1].Checked = false;

                // "03:…" is rejected with a message containing "偶数". The hyphen-separated address
                // is accepted and stored with colons.
                var add = Settle(new UiScript()
                    .On<FormMACFilter>(f => { first(f); UiScript.Type(f, "textBoxAddMAC", "03:00:00:00:00:01"); UiScript.Click(f, "buttonAddMacText"); })
                    .On<FormMACFilter>(f => { UiScript.Type(f, "textBoxAddMAC", "02-00-00-00-02-02"); UiScript.Click(f, "buttonAddMacText"); })
                    .On<FormMacFilterConfirm>(f => UiScript.Click(f, "buttonOK")));
                add.Run(() => new FormMACFilter(new[] { ProgramFixture.Device(IP) }));
                Assert.Contains("偶数", add.Messages[0]);
                // The entry 02:00:00:00:01:01 is not added by this test, so it must already be in
                // ap1.txt's 2.4GHz list. The hyphenated input appears here in colon form.
                Assert.Equal(new[] { "02:00:00:00:01:01", "02:00:00:00:02:02" }, ProgramFixture.Device(IP).mac_filter);

                // Clicking delete with no MAC checked must give the "MACアドレスを選択" message. Checking
                // row 0 of listViewMAC, which is 02:00:00:00:01:01, and confirming leaves only the
                // added address.
                var deleteSelected = Settle(new UiScript()
                    .On<FormMACFilter>(f => { first(f); UiScript.Click(f, "buttonSelectedDelete"); })
                    .On<FormMACFilter>(f => { UiScript.Get<ListView>(f, "listViewMAC").Items[0].Checked = true; UiScript.Click(f, "buttonSelectedDelete"); })
                    .On<FormMacFileterSelectedDeleteConfirm>(f => UiScript.Click(f, "buttonOK")));
                deleteSelected.Run(() => new FormMACFilter(new[] { ProgramFixture.Device(IP) }));
                Assert.Contains("MACアドレスを選択", deleteSelected.Messages[0]);
                Assert.Equal(new[] { "02:00:00:00:02:02" }, ProgramFixture.Device(IP).mac_filter);

                // Not wrapped in Settle, because saving writes a file instead of running the
                // FormApSetting progress window. The third step runs only once the CSV exists,
                // then closes the dialog.
                var save = new UiScript()
                    .On<FormMACFilter>(f => UiScript.Click(f, "buttonSaveRef"))
                    .On<FormMACFilter>(f => { first(f); UiScript.AnswerFileDialog(csv); UiScript.Click(f, "buttonSaveRef"); })
                    .On<FormMACFilter>(f => UiScript.Click(f, "buttonClose"), f => File.Exists(csv));
                // The first save click is made while both AP rows are still checked, which must
                // give the "一つだけ" message. Saving is allowed only after first(f) leaves a single
                // AP checked.
                save.Run(() => new FormMACFilter(new[] { ProgramFixture.Device(IP) }));
                Assert.Contains("一つだけ", save.Messages[0]);
                // The file holds just the one remaining address with no header line, which
                // ReadAllText compares exactly.
                Assert.Equal("02:00:00:00:02:02", File.ReadAllText(csv));

                // With both AP rows unchecked, delete-all must report that no AP is selected.
                // Rechecking row 0 alone and confirming then empties the 2.4GHz list.
                var deleteAll = Settle(new UiScript()
                    .On<FormMACFilter>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = false; first(f); UiScript.Click(f, "buttonDelete"); })
                    .On<FormMACFilter>(f => { first(f); UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = true; UiScript.Click(f, "buttonDelete"); })
                    .On<FormMacFilterDeleteConfirm>(f => UiScript.Click(f, "buttonOK")));
                deleteAll.Run(() => new FormMACFilter(new[] { ProgramFixture.Device(IP) }));
                Assert.Contains("APが選択されていません", deleteAll.Messages[0]);
                Assert.Empty(ProgramFixture.Device(IP).mac_filter);
            }
            // Reached only if every assertion above passed; a failing test leaves its uniquely
            // named file behind.
            File.Delete(csv);
        }

        /// <summary>
        /// The override ENTERPRISE.5.1 = 3 gives the AP a filter that the assertion finds under
        /// Number 2. Combo index 1 selects it.
        /// </summary>
        [Fact]
        public void MacFilterNameIsSetForANumberedFilter()
        {
            ProgramFixture.ShortWaits();
            // 番号付きのフィルタを持つAP
            using (Ap(IP, "ap1.txt", "5.1 i 3"))
            {
                // "Office,1" must be rejected because of the comma. The second step keeps the
                // combo selection and sets the name to "Office" through the confirm dialog.
                var script = Settle(new UiScript()
                    .On<FormMACFilter>(f => { UiScript.Get<ComboBox>(f, "comboBoxMacFilter").SelectedIndex = 1; UiScript.Type(f, "textBoxMacFilterName", "Office,1"); UiScript.Click(f, "buttonSetMacFilterName"); })
                    .On<FormMACFilter>(f => { UiScript.Type(f, "textBoxMacFilterName", "Office"); UiScript.Click(f, "buttonSetMacFilterName"); })
                    .On<FormMacFilterNameConfirm>(f => UiScript.Click(f, "buttonOK")));
                script.Run(() => new FormMACFilter(new[] { ProgramFixture.Device(IP) }));

                Assert.Contains("無効な文字", script.Messages[0]);
                // Single also fails the test if the AP reports no filter numbered 2, or more than
                // one.
                Assert.Equal("Office", ProgramFixture.Device(IP).MACFilters.Single(m => m.Number == 2).Name);
            }
        }

        /// <summary>
        /// Port 70000 lies above the 16-bit port range, so it must be rejected with "範囲外". After
        /// 8080 is entered and confirmed, the AP must report the enabled state, the proxy address
        /// and the port.
        /// </summary>
        [Fact]
        public void AdminLinkIsSetThroughItsDialogAndConfirm()
        {
            ProgramFixture.ShortWaits();
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = Settle(new UiScript()
                    .On<FormAdminLink>(f =>
                    {
                        // Combo index 1 must map to FunctionEnabled.Enabled, which the assert on
                        // after.Enabled checks.
                        UiScript.Get<ComboBox>(f, "comboEnable").SelectedIndex = 1;
                        UiScript.Get<ComboBox>(f, "comboProxyServerUsed").SelectedIndex = 1;
                        UiScript.Type(f, "textProxyServerAddress", "192.0.2.8");
                        // The address typed here is not retyped in the second step, so it must
                        // survive the rejected OK and still be stored.
                        UiScript.Type(f, "textProxyServerPort", "70000");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormAdminLink>(f => { UiScript.Type(f, "textProxyServerPort", "8080"); UiScript.Click(f, "buttonOK"); })
                    .On<FormAdminLinkConfirm>(f => UiScript.Click(f, "buttonOK")));
                script.Run(() => new FormAdminLink(new[] { ProgramFixture.Device(IP) }));

                Assert.Contains("範囲外", script.Messages[0]);
                AdminLinkParameter after = ProgramFixture.Device(IP).AdminLink;
                Assert.Equal(ApItem.FunctionEnabled.Enabled, after.Enabled);
                Assert.Equal("192.0.2.8", after.ProxyServerAddress);
                Assert.Equal(8080, after.ProxyServerPort);
            }
        }

        /// <summary>
        /// Checks that the dialog's values reach ApAliveMonitor. Once the fixture AP stops
        /// answering, SNMP checks every 1 s with a threshold of 2 must report it gone within 8 s.
        /// </summary>
        [Fact]
        public void AliveMonitoringCountsAndIntervalTakeEffectInTheMonitor()
        {
            using (var ap = ProgramFixture.Ap(IP, "ap1.txt"))
            {
                ApDevice device = ProgramFixture.Device(IP);
                // The monitor is given a device already marked ALIVE, so the test can observe its
                // change to gone.
                device.Status = ApStatus.ALIVE;
                var gone = new Disappeared();
                // Disappeared records the monitor's callback, so the test can wait on its event
                // and read the MAC it reports.
                var monitor = new ApAliveMonitor(gone);
                // The device is handed to the monitor before Start. It is handed again after the
                // dialog closes, so the monitor picks up the new settings.
                monitor.NotifyUpdateAp(device);
                monitor.Start();
                try
                {
                    // No Settle here: the test expects only FormAliveMonitoring steps and no
                    // progress window. An interval of 0 is rejected with a message quoting the
                    // range 1～3600.
                    var script = new UiScript()
                        .On<FormAliveMonitoring>(f => { UiScript.Get<ComboBox>(f, "comboBoxType").SelectedIndex = 1; UiScript.Type(f, "textBoxInterval", "0"); UiScript.Click(f, "buttonOK"); })
                        .On<FormAliveMonitoring>(f => { UiScript.Type(f, "textBoxInterval", "1"); UiScript.Type(f, "textBoxConsecutive", "2"); UiScript.Click(f, "buttonOK"); });
                    script.Run(() => new FormAliveMonitoring(new[] { device }));
                    // FormMain.ToolbarAndMenus.cs の処理のとおり、閉じた後に死活監視へ知らせる
                    monitor.NotifyUpdateAp(new[] { device });

                    // The range message shows that the 0 interval was refused before the second
                    // step entered 1.
                    Assert.Contains("1～3600", script.Messages[0]);
                    // Combo index 1 of comboBoxType must map to the Snmp type.
                    Assert.Equal(ApAliveMonitor.Type.Snmp, device.AliveMonitorType);
                    Assert.Equal(1, device.AliveIntervalTime);
                    Assert.Equal(2, device.ConsecutiveAliveThresholdCount);
                    // 1秒ごとのSNMP確認で2回続けて応答がなければ消えたと知らせる（元の設定のPingでは代役は消えない）
                    ap.Dispose();
                    // The wait is limited to 8 s. If the callback never comes, WaitOne returns
                    // false and the assert fails, without hanging the test.
                    Assert.True(gone.Event.WaitOne(TimeSpan.FromSeconds(8)));
                    Assert.Equal(device.MacAddressString, gone.Mac);
                }
                finally
                {
                    // Stopping the monitor in finally keeps its checks from running into later
                    // tests, even when an assertion fails.
                    monitor.Stop();
                }
            }
        }

        /// <summary>
        /// Pressing OK with the only AP unchecked must report that no AP is selected. The second
        /// step turns on both flags, picks manual port mode and unchecks the first port. A final
        /// run reopens the dialog to check that it shows those settings.
        /// </summary>
        [Fact]
        public void EmergencyModeIsSetThroughItsDialogAndConfirm()
        {
            ProgramFixture.ShortWaits();
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = Settle(new UiScript()
                    .On<FormEmergecyMode>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = false; UiScript.Click(f, "buttonOK"); })
                    .On<FormEmergecyMode>(f =>
                    {
                        UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = true;
                        UiScript.Get<CheckBox>(f, "checkBoxEmergencyMode").Checked = true;
                        UiScript.Get<CheckBox>(f, "checkBoxEmergencyExec").Checked = true;
                        // Index 1 of comboBoxAvailablePort must map to
                        // AvailablePortType.ManualMode.
                        UiScript.Get<ComboBox>(f, "comboBoxAvailablePort").SelectedIndex = 1;
                        // Only port 0 is unchecked. The assertions expect port 1 to stay allowed,
                        // so the other ports keep the state the dialog showed.
                        UiScript.Get<CheckedListBox>(f, "checkedListBoxPort").SetItemChecked(0, false);
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormEmergencyModeConfirm>(f => UiScript.Click(f, "buttonOK")));
                script.Run(() => new FormEmergecyMode(new[] { ProgramFixture.Device(IP) }));

                Assert.Contains("APが選択されていません", script.Messages[0]);
                ApDevice after = ProgramFixture.Device(IP);
                Assert.True(after.EmergencyMode && after.EmergencyExec);
                Assert.Equal(ApItem.AvailablePortType.ManualMode, after.EmergencyAvailablePort.PortType);
                // PortMap is keyed by the port value from available_port_array, so entry 0 of the
                // array matches list item 0.
                Assert.False(after.EmergencyAvailablePort.PortMap[ApItem.available_port_array[0].port]);
                Assert.True(after.EmergencyAvailablePort.PortMap[ApItem.available_port_array[1].port]);
                // opened again, the dialog shows the AP's port restriction
                object[] shown = null;
                // This one-step script reads the combo index and the first two check states as
                // soon as the dialog appears, then closes it without saving anything.
                new UiScript().On<FormEmergecyMode>(f =>
                {
                    CheckedListBox ports = UiScript.Get<CheckedListBox>(f, "checkedListBoxPort");
                    shown = new object[] { UiScript.Get<ComboBox>(f, "comboBoxAvailablePort").SelectedIndex, ports.GetItemChecked(0), ports.GetItemChecked(1) };
                    f.Close();
                }).Run(() => new FormEmergecyMode(new[] { after }));
                // Expected: combo index 1, port 0 unchecked, port 1 checked, matching what was
                // stored above.
                Assert.Equal(new object[] { 1, false, true }, shown);
            }
        }

        /// <summary>
        /// Adding a schedule with no day ticked must give "少なくとも1日". Ticking two days, picking time
        /// index 7 and confirming must store exactly one entry. A second run then deletes all
        /// entries.
        /// </summary>
        [Fact]
        public void RebootScheduleIsSetAndDeletedThroughItsDialogAndConfirm()
        {
            ProgramFixture.ShortWaits();
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var set = Settle(new UiScript()
                    .On<FormRebootSchedule>(f => UiScript.Click(f, "buttonAdd"))
                    .On<FormRebootSchedule>(f =>
                    {
                        UiScript.Get<CheckBox>(f, "checkBoxEnable").Checked = true;
                        UiScript.Get<CheckBox>(f, "checkBoxMonday").Checked = true;
                        UiScript.Get<CheckBox>(f, "checkBoxFriday").Checked = true;
                        // The stored RebootTime is asserted to equal this index, 7.
                        UiScript.Get<ComboBox>(f, "comboBoxRebootTime").SelectedIndex = 7;
                        UiScript.Click(f, "buttonAdd");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormRebootScheduleConfirm>(f => UiScript.Click(f, "buttonOK")));
                set.Run(() => new FormRebootSchedule(new[] { ProgramFixture.Device(IP) }));
                // The first buttonAdd click is made before any day is ticked, which triggers this
                // message.
                Assert.Contains("少なくとも1日", set.Messages[0]);
                RebootScheduleParameter after = ProgramFixture.Device(IP).RebootSchedule;
                Assert.Equal(ApItem.FunctionEnabled.Enabled, after.Enabled);
                // The two ticked days are stored together in one entry as the OR of two flag
                // values, 64 | 4 = 68.
                Assert.Equal(64 | 4, after.SucheduledItemList.Single().DayOfWeek);
                Assert.Equal(7, after.SucheduledItemList.Single().RebootTime);

                // As in the other tests, OK with the AP unchecked is refused first. After the AP
                // is rechecked, all entries are deleted and then OK is pressed.
                var deleteAll = Settle(new UiScript()
                    .On<FormRebootSchedule>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = false; UiScript.Click(f, "buttonOK"); })
                    .On<FormRebootSchedule>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = true; UiScript.Click(f, "buttonAllDeletion"); UiScript.Click(f, "buttonOK"); })
                    .On<FormRebootScheduleConfirm>(f => UiScript.Click(f, "buttonOK")));
                deleteAll.Run(() => new FormRebootSchedule(new[] { ProgramFixture.Device(IP) }));
                Assert.Contains("APが選択されていません", deleteAll.Messages[0]);
                Assert.Empty(ProgramFixture.Device(IP).RebootSchedule.SucheduledItemList);
            }
        }

        /// <summary>
        /// After a refused OK with no AP checked, OK with the AP checked must send the reboot. The
        /// fixture records the set value in its table file, which is read back here.
        /// </summary>
        [Fact]
        public void ApIsRebootedThroughItsDialog()
        {
            using (var ap = ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = Settle(new UiScript()
                    .On<FormApReboot>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = false; UiScript.Click(f, "buttonOK"); })
                    .On<FormApReboot>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = true; UiScript.Click(f, "buttonOK"); }));
                script.Run(() => new FormApReboot(new[] { ProgramFixture.Device(IP) }));

                Assert.Contains("APが選択されていません", script.Messages[0]);
                // The check looks for the exact line "OID_REBOOT i 1" in the fixture's file.
                Assert.Contains(SytemexOid.OID_REBOOT + " i 1", File.ReadAllLines(ap.File));
            }
        }

        /// <summary>
        /// Registers the AP in the AP list and drives the remove handler of a real FormMain. The AP
        /// must then be gone from ApListManager, ApDictionary.xml and the main list view, and the
        /// removal must be logged with its MAC.
        /// </summary>
        [Fact]
        public void ApIsRemovedFromTheListTheFileAndLogged()
        {
            string db = TestSetup.NewDbFolder();
            using (Ap(IP, "ap1.txt", "1.1 s " + MAC))
            {
                // Managed puts the device into the AP list under the MAC set by the override
                // ENTERPRISE.1.1 = MAC, so removal has an entry to delete.
                ApDevice device = Managed(ProgramFixture.Device(IP));
                FormMain main = null;
                // The main window is captured for the list-view assertion below, because the host
                // form closes it along with itself.
                var script = Menu("toolStripMenuItemApRemove_Click", m => main = m)
                    .On<FormApRemove>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = false; UiScript.Click(f, "buttonOK"); })
                    .On<FormApRemove>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = true; UiScript.Click(f, "buttonOK"); });
                script.Run(MainWindow(device));

                Assert.Contains("APが選択されていません", script.Messages[0]);
                // GetDevice returns null once the MAC is no longer in the list.
                Assert.Null(ApListManager.GetInstance().GetDevice(MAC));
                // The dictionary file is checked as well, which shows that the removal was written
                // to disk and not only to memory.
                Assert.DoesNotContain(MAC, File.ReadAllText(Const.GetCommonAppPath("ApDictionary.xml").Replace('\\', '/')));
                Assert.Empty(UiScript.Get<ListView>(main, "listViewAp").Items);
                // The log is read in ascending order, and some entry must carry both the removal
                // text and this MAC.
                Assert.Contains(SQLiteIF.SelectLog(db, DateTime.Now, 0, 100, SQLiteIF.ORDER.ASC),
                    l => l.Message.Contains("APを内部管理データから削除しました") && l.MacAddress == MAC);
            }
        }

        [Fact]
        public void LanIpAddressIsSetThroughItsDialog()
        {
            ProgramFixture.ShortWaits();
            using (var ap = ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = Settle(new UiScript()
                    .On<FormLanSetting>(f =>
                    {
                        // The combo's index is taken from the enum value, so the two must stay in
                        // the same order.
                        UiScript.Get<ComboBox>(f, "comboBoxIPAllocation").SelectedIndex = (int)ApItem.IPAddressAllocation.Manual;
                        // Setting the cell value directly edits grid row 0 without going through
                        // an editing control.
                        UiScript.Get<DataGridView>(f, "gridViewIP").Rows[0].Cells[2].Value = "127.0.0.52";
                        UiScript.Type(f, "textBoxSubnetMask", "255.0.255.0");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormLanSetting>(f => { UiScript.Type(f, "textBoxSubnetMask", "255.255.255.0"); UiScript.Click(f, "buttonOK"); }));
                script.Run(() => new FormLanSetting(new[] { ProgramFixture.Device(IP) }));

                Assert.Contains("サブネットマスク", script.Messages[0]);
                string[] table = File.ReadAllLines(ap.File);
                // The entries are ENTERPRISE.1.5 for the address and ENTERPRISE.1.6 for the mask,
                // with type s.
                Assert.Contains(SytemexOid.ENTERPRISE + ".1.5 s 127.0.0.52", table);
                Assert.Contains(SytemexOid.ENTERPRISE + ".1.6 s 255.255.255.0", table);
            }
        }

        /// <summary>
        /// A lease time of 200 must be refused with the range 1～168. With 24 entered and confirmed,
        /// the AP must report the server as enabled with the typed start and end addresses.
        /// </summary>
        [Fact]
        public void LanDhcpServerIsSetThroughItsDialogAndConfirm()
        {
            ProgramFixture.ShortWaits();
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = Settle(new UiScript()
                    .On<FormLanDhcpSetting>(f =>
                    {
                        UiScript.Get<ComboBox>(f, "comboBoxDHCPServer").SelectedIndex = 1;
                        UiScript.Type(f, "textBoxDHCPStartingIP", "127.0.0.100");
                        UiScript.Type(f, "textBoxDHCPEndingIP", "127.0.0.150");
                        // This value alone is invalid; the second step corrects only the lease
                        // time, so the addresses typed here are kept.
                        UiScript.Type(f, "textBoxDHCPLeaseTime", "200");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormLanDhcpSetting>(f => { UiScript.Type(f, "textBoxDHCPLeaseTime", "24"); UiScript.Click(f, "buttonOK"); })
                    .On<FormLanDhcpSettingConfirm>(f => UiScript.Click(f, "buttonOK")));
                script.Run(() => new FormLanDhcpSetting(new[] { ProgramFixture.Device(IP) }));

                Assert.Contains("1～168", script.Messages[0]);
                ApItem.LanDhcpProperty after = ProgramFixture.Device(IP).LanDhcp;
                Assert.Equal(ApItem.FunctionEnabled.Enabled, after.Enabled);
                Assert.Equal("127.0.0.100", after.DHCPStartAddress);
                Assert.Equal("127.0.0.150", after.DHCPEndAddress);
                Assert.Equal(24, after.DHCPLeaseTime);
            }
        }

        /// <summary>
        /// Switches the AP to SNMPv3 through the dialog, first with an authentication password
        /// refused as too short. It checks that the switched AP can be read only with v3 settings,
        /// then switches back to v1 and checks the new write community.
        /// </summary>
        [Fact]
        public void SnmpIsSetToV3AndBackToV1V2c()
        {
            ProgramFixture.ShortWaits();
            using (var ap = ProgramFixture.Ap(IP, "ap1.txt"))
            {
                ApDevice device = ProgramFixture.Device(IP);
                // The combo indexes for authentication and encryption come from the enum values,
                // so the dialog's item order must match those enums.
                var v3 = Settle(new UiScript()
                    .On<FormSNMP>(f =>
                    {
                        UiScript.Get<ComboBox>(f, "comboBoxSNMPVersion").SelectedIndex = 1;
                        UiScript.Type(f, "textBoxSNMPUserName", "manager");
                        UiScript.Get<ComboBox>(f, "comboBoxSNMPAuthentication").SelectedIndex = (int)SnmpVersionParameter.Authentication.SHA;
                        UiScript.Type(f, "textBoxSNMPAuthenticationPassword", "short");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormSNMP>(f =>
                    {
                        UiScript.Type(f, "textBoxSNMPAuthenticationPassword", "authpass1");
                        UiScript.Get<ComboBox>(f, "comboBoxSNMPEncryption").SelectedIndex = (int)SnmpVersionParameter.Encryption.AES;
                        UiScript.Type(f, "textBoxPreSharedKey", "privpass1");
                        UiScript.Click(f, "buttonOK");
                    }));
                // The dialog is given the device read before the switch, and the same object is
                // reused for the later v1 run.
                v3.Run(() => new FormSNMP(new[] { device }));

                Assert.Contains("短すぎます", v3.Messages[0]);
                // 代役はv3だけに答える。機器はv3の設定で読み直されている
                Assert.Contains(SytemexOid.ENTERPRISE + ".2.10.1 i 1", File.ReadAllLines(ap.File));
                // ProgramFixture.Device reads with the default settings, and that read must now
                // fail with ApSytemexInterfaceException.
                Assert.Throws<ApSytemexInterfaceException>(() => ProgramFixture.Device(IP));
                // The new device is given only the fixture's address plus a copy of the v3
                // settings the dialog left on device, so that UpdateApItem reads the AP with those
                // settings.
                var v3Device = new ApDevice { IPAddressString = IP };
                v3Device.SnmpVersion.Copy(device.SnmpVersion);
                ApSytemexInterface.GetInstance().UpdateApItem(IP, v3Device, null);
                // Reading the user name back shows that the v3 read succeeded with the copied
                // credentials.
                Assert.Equal("manager", v3Device.SnmpVersion.UserName);

                // Version index 0 is assumed to be V1, which the assertion on VersionCode
                // confirms. writer2 must then appear as ENTERPRISE.2.2.
                var v1 = Settle(new UiScript()
                    .On<FormSNMP>(f =>
                    {
                        UiScript.Get<ComboBox>(f, "comboBoxSNMPVersion").SelectedIndex = 0;
                        UiScript.Type(f, "textBoxSetCommunity", "writer2");
                        UiScript.Click(f, "buttonOK");
                    }));
                v1.Run(() => new FormSNMP(new[] { device }));
                // The plain ProgramFixture.Device read works again once the AP is back on v1.
                Assert.Equal(SnmpVersionParameter.Version.V1, ProgramFixture.Device(IP).SnmpVersion.VersionCode);
                Assert.Contains(SytemexOid.ENTERPRISE + ".2.2 s writer2", File.ReadAllLines(ap.File));
            }
        }

        /// <summary>
        /// A read community written in Japanese characters must be refused as "無効な文字". ASCII
        /// communities must then be written to ENTERPRISE.2.1 (read) and ENTERPRISE.2.2 (write).
        /// </summary>
        [Fact]
        public void CommunityIsSetThroughItsDialog()
        {
            ProgramFixture.ShortWaits();
            using (var ap = ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = Settle(new UiScript()
                    .On<FormCommunity>(f => { UiScript.Type(f, "textBoxGetCommunity", "読み取り"); UiScript.Click(f, "buttonOK"); })
                    .On<FormCommunity>(f => { UiScript.Type(f, "textBoxGetCommunity", "reader"); UiScript.Type(f, "textBoxSetCommunity", "writer"); UiScript.Click(f, "buttonOK"); }));
                script.Run(() => new FormCommunity(new[] { ProgramFixture.Device(IP) }));

                Assert.Contains("無効な文字", script.Messages[0]);
                string[] table = File.ReadAllLines(ap.File);
                Assert.Contains(SytemexOid.ENTERPRISE + ".2.1 s reader", table);
                Assert.Contains(SytemexOid.ENTERPRISE + ".2.2 s writer", table);
            }
        }

        /// <summary>
        /// A password containing a space must be refused as "無効な文字". The user name, password and
        /// location must then be reported by the AP.
        /// </summary>
        [Fact]
        public void AdministratorIsSetThroughItsDialog()
        {
            ProgramFixture.ShortWaits();
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = Settle(new UiScript()
                    .On<FormLocation>(f => { UiScript.Type(f, "textBoxLoginPassword", "pass word"); UiScript.Click(f, "buttonOK"); })
                    .On<FormLocation>(f =>
                    {
                        UiScript.Type(f, "textBoxLoginUsername", "root");
                        UiScript.Type(f, "textBoxLoginPassword", "n3wPass!");
                        UiScript.Type(f, "textBoxSysLocation", "2F east");
                        UiScript.Click(f, "buttonOK");
                    }));
                script.Run(() => new FormLocation(new[] { ProgramFixture.Device(IP) }));

                // The space in "pass word" caused this message. Spaces in the location "2F east"
                // are accepted.
                Assert.Contains("無効な文字", script.Messages[0]);
                ApDevice after = ProgramFixture.Device(IP);
                Assert.Equal("root", after.LoginUsername);
                Assert.Equal("n3wPass!", after.LoginPassword);
                Assert.Equal("2F east", after.SysLocation);
            }
        }

        /// <summary>
        /// VLAN ID 4095 must be refused as out of range. Then ID 10 is set for management and PD,
        /// PSE is given mode 1, and each grid row gets 20 plus its row index. Reopening the dialog
        /// must show those IDs.
        /// </summary>
        [Fact]
        public void VLanIsSetThroughItsDialogAndConfirm()
        {
            ProgramFixture.ShortWaits();
            using (var ap = ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = Settle(new UiScript()
                    .On<FormVLan>(f => { UiScript.Type(f, "textBoxVLanManagementId", "4095"); UiScript.Click(f, "buttonOK"); })
                    .On<FormVLan>(f =>
                    {
                        UiScript.Type(f, "textBoxVLanManagementId", "10");
                        UiScript.Get<ComboBox>(f, "comboVLanModePD").SelectedIndex = 0;
                        UiScript.Type(f, "textBoxVLanIdPd", "10");
                        UiScript.Get<ComboBox>(f, "comboVLanModePSE").SelectedIndex = 1;
                        // The loop fills every row, so the expected IDs 20, 21 and 22 mean the
                        // grid has three rows.
                        foreach (DataGridViewRow row in UiScript.Get<DataGridView>(f, "gridView").Rows)
                        {
                            // Example: row 0 gets "20" and row 2 gets "22".
                            row.Cells[2].Value = (20 + row.Index).ToString();
                        }
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormVLanConfirm>(f => UiScript.Click(f, "buttonOK")));
                script.Run(() => new FormVLan(new[] { ProgramFixture.Device(IP) }));

                // The message shows that 4095 was refused before the second step entered 10.
                Assert.Contains("範囲外", script.Messages[0]);
                // 有線ポート(PD)、有線ポート(PSE)、SSIDの順
                ApItem.VLanProperty after = ProgramFixture.Device(IP).VLanProps;
                Assert.Equal(10, after.ManagementId);
                // Five interfaces: PD in mode 0, PSE in the mode chosen by combo index 1, and
                // three SSIDs in mode 0.
                Assert.Equal(new[] { 0, 1, 0, 0, 0 }, after.IfList.Select(i => i.Mode));
                // Only mode-0 interfaces are compared, which leaves out PSE. PD's 10 is followed
                // by the three SSID IDs.
                Assert.Equal(new[] { 10, 20, 21, 22 }, after.IfList.Where(i => i.Mode == 0).Select(i => i.Id));
                // opened again, the dialog shows the SSIDs' IDs
                string[] shown = null;
                // The grid shows the SSIDs' IDs as strings in column 2, read as soon as the dialog
                // opens.
                new UiScript().On<FormVLan>(f => { shown = UiScript.Get<DataGridView>(f, "gridView").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray(); f.Close(); })
                    .Run(() => new FormVLan(new[] { ProgramFixture.Device(IP) }));
                Assert.Equal(new[] { "20", "21", "22" }, shown);
            }
        }

        /// <summary>
        /// The override ENTERPRISE.1.15 = 1 puts the AP in its initial state. Opening the Syslog
        /// menu must then ask for initial setting first. An empty password is refused, and after a
        /// full setting the AP must leave the initial state.
        /// </summary>
        [Fact]
        public void ApInItsInitialStateAsksForTheInitialSettingFirst()
        {
            ProgramFixture.ShortWaits();
            TestSetup.NewDbFolder();
            using (Ap(IP, "ap1.txt", "1.1 s " + MAC, "1.15 i 1"))
            {
                // The AP is registered under MAC so that the main window can list and select it.
                ApDevice device = Managed(ProgramFixture.Device(IP));
                // The Syslog menu handler opens FormInitialSetting instead of the Syslog dialog,
                // and the steps below answer it.
                var script = Settle(Menu("toolStripMenuItemSyslogSetting_Click", m => { })
                    .On<FormInitialSetting>(f => { UiScript.Type(f, "textBoxLoginPassword", ""); UiScript.Click(f, "buttonOK"); })
                    .On<FormInitialSetting>(f =>
                    {
                        UiScript.Type(f, "textBoxLoginUsername", "admin");
                        UiScript.Type(f, "textBoxLoginPassword", "firstPass1");
                        UiScript.Type(f, "textBoxGetCommunity", "public");
                        UiScript.Type(f, "textBoxSetCommunity", "private");
                        UiScript.Click(f, "buttonOK");
                    }));
                script.Run(MainWindow(device));

                // Message 0 is the notice that the selection includes an initial-state AP. It
                // comes before the initial-setting dialog opens.
                Assert.Contains("初期状態のAPが含まれています", script.Messages[0]);
                // Message 1 is the refusal of the empty password.
                Assert.Contains("を入力してください", script.Messages[1]);
                ApDevice after = ProgramFixture.Device(IP);
                Assert.False(after.IsInitialState());
                Assert.Equal("firstPass1", after.LoginPassword);
                // The MAC is removed from the AP list so that the registration does not carry over
                // into other tests.
                ApListManager.GetInstance().RemoveDevice(MAC);
            }
        }

        /// <summary>
        /// Four syslog lines are sent to the worker over UDP; three come from ap1's MAC and one
        /// from another MAC. After the log rows arrive, FormStationLog loads the association lines
        /// for the AP and saves them as a Shift_JIS CSV.
        /// </summary>
        [Fact]
        public void StationLogShowsTheApsAssociateLinesAndSavesThemAsCsv()
        {
            // The new database folder means the count below sees only the lines this test sends.
            string db = TestSetup.NewDbFolder();
            // A GUID in the name keeps each run's CSV separate; the file is deleted after the
            // using block.
            string csv = Path.Combine(Path.GetTempPath(), "apm-sta-" + Guid.NewGuid().ToString("N") + ".csv");
            // the dialog saves the CSV folder in Options.xml: put the file back afterwards
            using (new MainWindowState())
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                ApDevice device = ProgramFixture.Device(IP);
                // The worker receives syslog on UDP port 514, which the test sends to below.
                var service = new APManagerService.Worker();
                service.Start();
                try
                {
                    // The pause gives the worker time to start listening before the first datagram
                    // is sent. A datagram sent earlier would be lost without any error.
                    Thread.Sleep(500);
                    // The lines use both upper- and lower-case forms of the AP's MAC. The last
                    // line comes from another AP and must not appear in the CSV.
                    using (var udp = new System.Net.Sockets.UdpClient())
                    {
                        // APが送る接続・切断の行（MACの大文字・小文字は問わない。他のAPの行は出ない）
                        foreach (string line in new[]
                        {
                            "<134>ap: [00:90:FE:00:00:01 x] Wireless 2.4G (SSID1) STA(02:AA:00:00:00:01) associated",
                            "<134>ap: [00:90:fe:00:00:01 x] Wireless 5G (SSID1) STA(02:AA:00:00:00:02) associated",
                            "<134>ap: [00:90:FE:00:00:01 x] Wireless 2.4G (SSID1) STA(02:AA:00:00:00:01) disassociated",
                            "<134>ap: [00:90:FE:00:00:99 x] Wireless 2.4G (SSID1) STA(02:AA:00:00:00:03) associated",
                        })
                        {
                            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(line);
                            udp.Send(bytes, bytes.Length, "127.0.0.1", 514);
                            // The lines are spaced a little over a second apart, so each falls in
                            // a later second. That fixes the order of the CSV rows asserted below,
                            // which run newest first.
                            Thread.Sleep(1100);
                        }
                    }
                    // The loop polls the log count every 200 ms, for up to 10 s, until all four
                    // lines are stored. The loop body is empty on purpose; the waiting happens in
                    // the loop header.
                    for (DateTime end = DateTime.Now.AddSeconds(10); SQLiteIF.CountLog(db, DateTime.Now, null) < 4 && DateTime.Now < end; Thread.Sleep(200))
                    {
                    }
                }
                finally
                {
                    service.Stop();
                }

                // The first load, made with the AP unchecked, is refused. The second step loads
                // the lines, answers the save dialog with the CSV path and presses OK. The last
                // step waits for the file and then cancels the dialog.
                var script = new UiScript()
                    .On<FormStationLog>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = false; UiScript.Click(f, "buttonLoad"); })
                    .On<FormStationLog>(f => { UiScript.Get<ListView>(f, "listViewAP").Items[0].Checked = true; UiScript.Click(f, "buttonLoad"); UiScript.AnswerFileDialog(csv); UiScript.Click(f, "buttonOK"); })
                    .On<FormStationLog>(f => UiScript.Click(f, "buttonCancel"), f => File.Exists(csv));
                script.Run(() => new FormStationLog(new[] { device }));

                Assert.Contains("APを選択してください", script.Messages[0]);
                string[] rows = File.ReadAllLines(csv, System.Text.Encoding.GetEncoding("Shift_JIS"));
                // Three rows: two connects and one disconnect from ap1. The line from the other AP
                // is left out.
                Assert.Equal(3, rows.Length);
                // Row 0 is the latest line, the disassociation. Each row ends with a number, the
                // connect/disconnect word, an interface name and the station MAC.
                Assert.EndsWith(",1,切断,ap1-24,02:AA:00:00:00:01", rows[0]);
                Assert.EndsWith(",2,接続,ap1-5,02:AA:00:00:00:02", rows[1]);
                Assert.EndsWith(",1,接続,ap1-24,02:AA:00:00:00:01", rows[2]);
            }
            // Deleted only after the assertions pass, as in the MAC-filter test.
            File.Delete(csv);
        }


        /// <summary>
        /// The AP menu's handler of the main window run from a host dialog: the main window is made
        /// as the program makes it (not shown: no search, monitoring or servers run) with the AP
        /// list holding the device and selected. seen gets the main window.
        /// </summary>
        static UiScript Menu(string handler, Action<FormMain> seen)
        {
            return new UiScript().On<Form>(host =>
            {
                // The main window travels in the host form's Tag, where MainWindow's factory put
                // it.
                var main = (FormMain)host.Tag;
                seen(main);
                // The private menu handler is invoked by reflection with a null sender and empty
                // event args, just as a menu click would pass them.
                typeof(FormMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
                // The main window's timers are stopped after the handler returns, so they do not
                // keep running once the test moves on.
                ProgramFixture.StopTimers(main);
                // Closing the host ends Run. Any dialogs the handler opened were already handled
                // by the steps queued after this one.
                host.Close();
            });
        }

        /// <summary>
        /// The returned factory is called by UiScript.Run, which shows the plain host form it
        /// returns.
        /// </summary>
        static Func<Form> MainWindow(ApDevice device)
        {
            return () =>
            {
                // FormMain is created but never shown, so only its constructor runs.
                var main = new FormMain();
                // 設定の後で検索を再開しない（テストはループバックの代役だけを相手にする）
                APManagerAuthentication.Option.GetInstance().FileList[0].TerminalSearchEnable = false;
                // updateListviewAp is private and is invoked by reflection to put the device into
                // listViewAp as the first row.
                typeof(FormMain).GetMethod("updateListviewAp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { device });
                ListView list = UiScript.Get<ListView>(main, "listViewAp");
                // Reading Handle creates the list view's window before the first item is selected,
                // even though the form itself is never shown.
                IntPtr handle = list.Handle;
                // Row 0 is the device just added, and the menu handlers act on the selected rows.
                list.Items[0].Selected = true;
                return new Form { Tag = main };
            };
        }

        /// <summary>The device, registered in the AP list (ApDictionary.xml) as the search does.</summary>
        static ApDevice Managed(ApDevice device)
        {
            // Initialize loads the list before the change, so the later add and remove work on the
            // current list.
            ApListManager list = ApListManager.GetInstance();
            list.Initialize();
            // Removing first makes the add work even if an earlier run left the same MAC in the
            // list.
            list.RemoveDevice(device.MacAddressString);
            list.AddDevice(device.MacAddressString, device);
            return device;
        }

        /// <summary>
        /// Receives the monitor's report that an AP is gone. The MAC is stored before the event is
        /// set, so a waiter that wakes on the event can read Mac.
        /// </summary>
        sealed class Disappeared : IApAliveMonitor
        {
            /// <summary>
            /// Manual reset keeps the event signalled after the first report, so a wait that starts
            /// late still returns true.
            /// </summary>
            public readonly ManualResetEvent Event = new ManualResetEvent(false);
            public string Mac;

            /// <summary>
            /// Called by ApAliveMonitor with the MAC of the AP it considers gone.
            /// </summary>
            public void ApDisappeared(string macAddress)
            {
                Mac = macAddress;
                Event.Set();
            }
        }

        /// <summary>FormApSetting: waits until the run has ended and closes it.</summary>
        static UiScript Settle(UiScript script)
        {
            // The second lambda is the step's condition: the Close click is made only once
            // buttonClose is enabled.
            return script.On<FormApSetting>(f => UiScript.Click(f, "buttonClose"), f => UiScript.Get<Button>(f, "buttonClose").Enabled);
        }

        /// <summary>
        /// A stand-in AP with a copy of table whose lines for the given relative OIDs are replaced
        /// ("5.1 i 3" is the line ENTERPRISE.5.1 with type i and value 3).
        /// </summary>
        static ProgramFixture.StandIn Ap(string ip, string table, params string[] lines)
        {
            // The table files are read from the folder holding the test assembly.
            string bin = Path.GetDirectoryName(typeof(ManagementDialogTests).Assembly.Location);
            // A GUID in the name keeps the temporary table of each call separate.
            string name = "t-" + Guid.NewGuid().ToString("N") + ".txt";
            // The lines are read into a list so that overridden entries can be removed and
            // appended.
            var changed = File.ReadAllLines(Path.Combine(bin, table)).ToList();
            foreach (string line in lines)
            {
                // The first space-separated token of each override is taken as the relative OID.
                // Example: "5.1 i 3" gives ENTERPRISE.5.1.
                string oid = SytemexOid.ENTERPRISE + "." + line.Split(' ')[0];
                // Matching on the OID plus a space removes only that exact entry: ENTERPRISE.5.1
                // matches, but ENTERPRISE.5.10 does not.
                changed.RemoveAll(l => l.StartsWith(oid + " "));
                // The override line is appended at the end of the table instead of at the position
                // of the line it replaced.
                changed.Add(SytemexOid.ENTERPRISE + "." + line);
            }
            File.WriteAllLines(Path.Combine(bin, name), changed);
            try
            {
                // The fixture is started with the temporary file's name, which is relative to the
                // same folder.
                return ProgramFixture.Ap(ip, name);
            }
            finally
            {
                // The temporary table is deleted as soon as ProgramFixture.Ap returns or throws,
                // so it does not stay in the output folder.
                File.Delete(Path.Combine(bin, name));
            }
        }
    }
}
