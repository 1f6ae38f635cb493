/*
 * Drives each router-setting dialog from the AP menu through a scripted UI run against an AP
 * started from ap2.txt, then reads the device back to check what was written. Each test builds a
 * UiScript whose On steps act on forms in the order they appear. A step that draws a validation
 * message is followed by a step on the same form that corrects only the bad field, and Messages
 * collects the messages shown. Run opens the dialog on a freshly read one-device array and reads
 * the device again afterwards. Done appends the closing of FormApSetting. Router must be called
 * first, in a using block, because it prepares the DB folder and waits before the AP is launched.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using APManagerApplication;
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The AP menu's 動作モード and ルーター設定 jobs, each from its dialog (made as FormMain.ToolbarAndMenus.cs
    /// makes it) through its confirm and FormApSetting to a stand-in AP in router mode (ap2.txt).
    /// </summary>
    public class RouterDialogTests
    {
        /// <summary>
        /// Loopback address the AP is started on; Run uses it both to build the dialog's device and
        /// to read the result back.
        /// </summary>
        const string IP = "127.0.0.40";

        /// <summary>Starts the stand-in router (ap2.txt) with short waits and a new DB folder.</summary>
        static ProgramFixture.StandIn Router()
        {
            // The order matters: the new DB folder and the short waits are set before
            // ProgramFixture.Ap starts the AP. The returned object is held in each test's using
            // block, so it is disposed when the test ends.
            TestSetup.NewDbFolder();
            ProgramFixture.ShortWaits();
            return ProgramFixture.Ap(IP, "ap2.txt");
        }

        /// <summary>Runs the script on the dialog that open makes for the router and reads the router back.</summary>
        static ApDevice Run(UiScript script, Func<ApDevice[], Form> open)
        {
            // The assertions rest on the second read, which is taken after the dialog and
            // FormApSetting have finished, not on the array handed to the dialog.
            script.Run(() => open(new[] { ProgramFixture.Device(IP) }));
            return ProgramFixture.Device(IP);
        }

        /// <summary>Adds the step that closes FormApSetting once it has finished.</summary>
        static UiScript Done(UiScript script)
        {
            // The condition lambda holds the click until buttonClose is enabled. Tests whose last
            // dialog hands off to FormApSetting end with this step.
            return script.On<FormApSetting>(f => UiScript.Click(f, "buttonClose"), f => UiScript.Get<Button>(f, "buttonClose").Enabled);
        }

        /// <summary>Types the texts into the named controls (name, text, name, text …), then clicks button.</summary>
        static void Enter(Form form, string button, params string[] nameText)
        {
            for (int i = 0; i < nameText.Length; i += 2)
            {
                UiScript.Type(form, nameText[i], nameText[i + 1]);
            }
            UiScript.Click(form, button);
        }

        /// <summary>
        /// Sets a ListView row's check box; row 0 is the first entry in the dialog's list.
        /// </summary>
        static void Check(Form form, string list, int row, bool check)
        {
            UiScript.Get<ListView>(form, list).Items[row].Checked = check;
        }

        /// <summary>
        /// Only ever sets the box to checked; no caller clears one.
        /// </summary>
        static void Check(Form form, string box)
        {
            UiScript.Get<CheckBox>(form, box).Checked = true;
        }

        [Fact]
        public void OperationModeIsSet()
        {
            using (Router())
            {
                // The first step unchecks the only AP and presses OK, which draws the no-AP
                // message and leaves the dialog open. The second step on the same form re-checks
                // the AP, picks AP mode and goes on to FormApSetting.
                var script = new UiScript()
                    .On<FormOperationMode>(f => { Check(f, "listViewAP", 0, false); UiScript.Click(f, "buttonOK"); })
                    .On<FormOperationMode>(f =>
                    {
                        Check(f, "listViewAP", 0, true);
                        UiScript.Get<RadioButton>(f, "radioButtonAP").Checked = true;
                        UiScript.Click(f, "buttonOK");
                    });
                ApDevice router = Run(Done(script), aps => new FormOperationMode(aps));

                // Only the no-AP message from the first OK is expected; the successful submit must
                // add none.
                Assert.Equal(new[] { "APが選択されていません。APを選択してください。" }, script.Messages);
                Assert.Equal(RouterParameter.OperationMode.AP, router.Router.OpeMode);
            }
        }

        [Fact]
        public void WanIsSetWithThePcMacCopied()
        {
            // コピーボタンは検索ネットワーク (オプションの ApNetworkAddress) のNICのMACアドレスを入れる
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().First(n => n.OperationalStatus == OperationalStatus.Up
                && n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork));
            // The option instance is changed in place, so its old value is kept here and put back
            // in finally even if an assertion fails. The First() above throws unless the machine
            // has an up, non-loopback NIC with an IPv4 address.
            var option = APManagerAuthentication.Option.GetInstance().FileList[0];
            string saved = option.ApNetworkAddress;
            option.ApNetworkAddress = nic.GetIPProperties().UnicastAddresses.First(a => a.Address.AddressFamily == AddressFamily.InterNetwork).Address + "/24";
            try
            {
                using (Router())
                {
                    var script = new UiScript()
                        .On<FormWAN>(f =>
                        {
                            // First try: a static IP with an octet of 300, which is outside 0–255
                            // and draws the invalid-IP message. The mask and gateway typed here
                            // stay in the form for the second step.
                            UiScript.Get<ComboBox>(f, "comboBoxWANType").SelectedValue = RouterParameter.WANSetting.AccessType.STATICIP;
                            Enter(f, "buttonOK", "textBoxIPAddress", "203.0.113.300", "textBoxSubnetMask", "255.255.255.0", "textBoxDefaultGateway", "203.0.113.1");
                        })
                        .On<FormWAN>(f =>
                        {
                            // Copy fills the MAC-copy field from the NIC. Only the IP is corrected
                            // and DNS1 added; the mask and gateway from the first step are still
                            // asserted below.
                            UiScript.Click(f, "buttonCopy");
                            Enter(f, "buttonOK", "textBoxIPAddress", "203.0.113.30", "textBoxDNS1", "203.0.113.53");
                        })
                        .On<FormWANConfirm>(f => UiScript.Click(f, "buttonOK"));
                    ApDevice router = Run(Done(script), aps => new FormWAN(aps));

                    // The stand-in router has WAN access, so FormWAN also asks before each confirm.
                    Assert.Contains("不正なIPアドレスが入力されました。", script.Messages);
                    RouterParameter.WANSetting wan = router.Router.Wan;
                    Assert.Equal(RouterParameter.WANSetting.AccessType.STATICIP, wan.AccType);
                    Assert.Equal(new[] { "203.0.113.30", "255.255.255.0", "203.0.113.1", "203.0.113.53" }, new[] { wan.StaticIpAddress, wan.SubnetMask, wan.DefaultGateway, wan.DNSServer1 });
                    // The expected MAC is the NIC's bytes as uppercase two-digit hex joined by
                    // colons, so six bytes give a 17-character string.
                    Assert.Equal(string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))), wan.MacAddressCopy);
                }
            }
            finally
            {
                option.ApNetworkAddress = saved;
            }
        }

        [Fact]
        public void WanShowsTheRoutersMtuForItsAccessType()
        {
            using (Router())
            {
                var script = new UiScript()
                    .On<FormWAN>(f => UiScript.Click(f, "buttonOK"))
                    .On<FormWANConfirm>(f => UiScript.Click(f, "buttonOK"));
                // The device is edited before FormWAN is built, so the form opens on PPPoE with
                // MTU 1400. Pressing OK without touching anything must write those values back,
                // which shows that the form loads the MTU for the device's access type.
                ApDevice router = Run(Done(script), aps =>
                {
                    RouterParameter.WANSetting wan = aps[0].Router.Wan;
                    wan.AccType = RouterParameter.WANSetting.AccessType.PPPoE;
                    wan.PPPoEUserName = wan.PPPoEPassword = "user1";
                    wan.MTUSize = 1400;
                    return new FormWAN(aps);
                });

                Assert.Equal(RouterParameter.WANSetting.AccessType.PPPoE, router.Router.Wan.AccType);
                Assert.Equal(1400, router.Router.Wan.MTUSize);
            }
        }

        [Fact]
        public void LanIsSet()
        {
            using (Router())
            {
                // The first step changes only the DHCP start address and is rejected. The second
                // fills in the LAN IP, end address and lease time, while the start address typed
                // earlier remains; that gives the three addresses asserted below.
                var script = new UiScript()
                    .On<FormLANConfiguration>(f => Enter(f, "buttonOK", "textBoxDHCPStartingIP", "192.168.3.100"))
                    .On<FormLANConfiguration>(f => Enter(f, "buttonOK", "textBoxIP", "192.168.3.1", "textBoxDHCPEndingIP", "192.168.3.150", "textBoxDHCPLeaseTime", "48"))
                    .On<FormLANConfigurationConfirm>(f => UiScript.Click(f, "buttonOK"));
                ApDevice router = Run(Done(script), aps => new FormLANConfiguration(aps));

                Assert.Equal(new[] { "無効な開始IPアドレスです。" }, script.Messages);
                RouterParameter.LanSetting lan = router.Router.Lan;
                Assert.Equal(new[] { "192.168.3.1", "192.168.3.100", "192.168.3.150" }, new[] { lan.IPAddress, lan.DHCPStartAddress, lan.DHCPEndAddress });
                Assert.Equal(48, lan.DHCPLeaseTime);
            }
        }

        /// <summary>FormWiredMACFilter fills its AP list when shown: row 0 is ap2's accept list, row 1 its deny list.</summary>
        static bool Listed(FormWiredMACFilter f)
        {
            // Two rows means the list has been filled. As a step condition, it keeps the step from
            // running against an empty list.
            return UiScript.Get<ListView>(f, "listViewAP").Items.Count == 2;
        }

        [Fact]
        public void WiredMacFilterIsAddedFromTextAndCsvAndSavedAsCsv()
        {
            // A unique temp folder per run holds both the CSV the dialog imports and the file it
            // saves.
            string dir = Path.Combine(Path.GetTempPath(), "apm-wired-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string csv = Path.Combine(dir, "add.csv");
            string saved = Path.Combine(dir, "saved.csv");
            using (Router())
            {
                // Row 1 (the deny list) is unchecked, so text entries go only to the accept list.
                // 01:… is rejected because 0x01 is odd. The second entry mixes lower case, colons,
                // dashes and a CRLF break, and both MACs come back in upper case with colons.
                var text = new UiScript()
                    .On<FormWiredMACFilter>(f => { Check(f, "listViewAP", 1, false); Enter(f, "buttonAddMacText", "textBoxAddMAC", "01:00:00:00:00:A1"); }, Listed)
                    .On<FormWiredMACFilter>(f => Enter(f, "buttonAddMacText", "textBoxAddMAC", "02:00:00:00:00:a1\r\n02-00-00-00-00-A2"))
                    .On<FormWiredMacFilterConfirm>(f => UiScript.Click(f, "buttonOK"));
                Run(Done(text), aps => new FormWiredMACFilter(aps));

                // One step: a later step on the same dialog would run while the file dialog is open.
                var file = new UiScript()
                    .On<FormWiredMACFilter>(f =>
                    {
                        // With row 0 unchecked, the CSV goes only to the deny list. The file
                        // dialog's answer is set before buttonAddRef opens it. The first CSV holds
                        // 03:…, whose odd first byte draws the one message; the file is then
                        // rewritten with two valid MACs and imported again from the same path.
                        Check(f, "listViewAP", 0, false);
                        File.WriteAllText(csv, "02:00:00:00:00:B1,03:00:00:00:00:B2");
                        UiScript.AnswerFileDialog(csv);
                        UiScript.Click(f, "buttonAddRef");
                        UiScript.Click(f, "buttonAddMacCSV");
                        File.WriteAllText(csv, "02:00:00:00:00:B1,02:00:00:00:00:B2");
                        UiScript.Click(f, "buttonAddMacCSV");
                    }, Listed)
                    .On<FormWiredMacFilterConfirm>(f => UiScript.Click(f, "buttonOK"));
                Run(Done(file), aps => new FormWiredMACFilter(aps));

                var save = new UiScript()
                    .On<FormWiredMACFilter>(f =>
                    {
                        // With both rows checked, saving is refused with the one-AP message. After
                        // row 1 is unchecked, the accept list is saved to the answered path as one
                        // comma-separated line. buttonClose ends the dialog directly, so this
                        // script has no Done step.
                        UiScript.Click(f, "buttonSaveRef");
                        Check(f, "listViewAP", 1, false);
                        UiScript.AnswerFileDialog(saved);
                        UiScript.Click(f, "buttonSaveRef");
                        UiScript.Click(f, "buttonClose");
                    }, Listed);
                ApDevice router = Run(save, aps => new FormWiredMACFilter(aps));

                // Single() also proves that the corrected text entry drew no message.
                Assert.Equal("無効なMACアドレス: [01:00:00:00:00:A1]です。\n最初のバイトは偶数でなければなりません。", text.Messages.Single());
                Assert.Equal("無効なMACアドレス: [03:00:00:00:00:B2]です。\n最初のバイトは偶数でなければなりません。", file.Messages.Single());
                Assert.Equal("設定値を保存するAPを一つだけ選択してください", save.Messages[0]);
                Assert.Equal(new[] { "02:00:00:00:00:A1", "02:00:00:00:00:A2" }, router.Router.WiredLanMacFilter);
                Assert.Equal(new[] { "02:00:00:00:00:B1", "02:00:00:00:00:B2" }, router.Router.WiredLanMacFilterEx);
                Assert.Equal("02:00:00:00:00:A1,02:00:00:00:00:A2", File.ReadAllText(saved));
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void WiredMacFilterEntriesAreDeleted()
        {
            using (Router())
            {
                ApDevice device = ProgramFixture.Device(IP);
                // The filter lists are seeded directly through ApSytemexInterface before any
                // dialog opens, so only the deletions go through the UI.
                ApSytemexInterface.GetInstance().addWiredMacFilter(IPAddress.Parse(IP), new[] { "02:00:00:00:00:A1", "02:00:00:00:00:A2" }, new string[0], 2, device.SnmpVersion);
                ApSytemexInterface.GetInstance().addWiredMacFilter(IPAddress.Parse(IP), new[] { "02:00:00:00:00:B1" }, new string[0], 3, device.SnmpVersion);

                var selected = new UiScript()
                    .On<FormWiredMACFilter>(f =>
                    {
                        // With only row 0 (the accept list) checked, deleting with no MAC checked
                        // gives the select-MAC message. Checking the first MAC row then removes
                        // 02:…:A1 and leaves A2.
                        Check(f, "listViewAP", 1, false);
                        UiScript.Click(f, "buttonSelectedDelete");
                        Check(f, "listViewMAC", 0, true);
                        UiScript.Click(f, "buttonSelectedDelete");
                    }, Listed)
                    .On<FormWiredMacFileterSelectedDeleteConfirm>(f => UiScript.Click(f, "buttonOK"));
                Run(Done(selected), aps => new FormWiredMACFilter(aps));

                var all = new UiScript()
                    .On<FormWiredMACFilter>(f =>
                    {
                        // With both rows unchecked, the first delete gives the no-AP message.
                        // Re-checking only row 1 empties the deny list and leaves the accept list
                        // untouched, as the asserts show.
                        Check(f, "listViewAP", 0, false);
                        Check(f, "listViewAP", 1, false);
                        UiScript.Click(f, "buttonDelete");
                        Check(f, "listViewAP", 1, true);
                        UiScript.Click(f, "buttonDelete");
                    }, Listed)
                    .On<FormWiredMacFilterDeleteConfirm>(f => UiScript.Click(f, "buttonOK"));
                ApDevice router = Run(Done(all), aps => new FormWiredMACFilter(aps));

                Assert.Equal(new[] { "MACアドレスを選択してください。" }, selected.Messages);
                Assert.Equal(new[] { "APが選択されていません。APを選択してください。" }, all.Messages);
                Assert.Equal(new[] { "02:00:00:00:00:A2" }, router.Router.WiredLanMacFilter);
                Assert.Empty(router.Router.WiredLanMacFilterEx);
            }
        }

        [Fact]
        public void FixedDhcpIsSetThenDeletedAll()
        {
            using (Router())
            {
                // the router is the later of two APs: what is set goes to the AP selected
                var set = new UiScript()
                    .On<FormFixedDHCP>(f =>
                    {
                        // Selecting row 1 loads the router's settings into the fields. The first
                        // add uses an odd first MAC byte and is rejected. The second changes only
                        // the MAC, so the IP and comment typed before are kept.
                        UiScript.Get<ListView>(f, "listViewAP").Items[1].Selected = true;
                        Check(f, "checkBoxFixedDHCPEnable");
                        Enter(f, "buttonAdd", "textBoxIP", "192.168.2.120", "textBoxMac", "01:00:00:00:00:C1", "textBoxComment", "pc1");
                        Enter(f, "buttonAdd", "textBoxMac", "02:00:00:00:00:C1");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormFixedDHCPConfirm>(f => UiScript.Click(f, "buttonOK"));
                RouterParameter.FixedDhcpSetting fixedDhcp = Run(Done(set), aps =>
                {
                    ApDevice other = aps[0].Clone();
                    other.IPAddressString = "127.0.0.41";
                    return new FormFixedDHCP(new[] { other, aps[0] });
                }).Router.FixedDhcp;

                Assert.Equal("無効なMACアドレス: [01:00:00:00:00:C1]です。\n最初のバイトは偶数でなければなりません。", set.Messages.Single());
                Assert.Equal(ApItem.FunctionEnabled.Enable, fixedDhcp.Enabled);
                RouterParameter.FixedDhcpSetting.IPInformation info = fixedDhcp.IpInformationList.Single();
                Assert.Equal(new[] { "192.168.2.120", "02:00:00:00:00:C1", "pc1" }, new[] { info.IPAddress, info.MacAddress, info.Comment });

                var delete = new UiScript()
                    .On<FormFixedDHCP>(f =>
                    {
                        // OK with the router unchecked gives the no-AP message; then every entry
                        // is deleted and the empty list is written.
                        Check(f, "listViewAP", 0, false);
                        UiScript.Click(f, "buttonOK");
                        Check(f, "listViewAP", 0, true);
                        UiScript.Click(f, "buttonAllDeletion");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormFixedDHCPConfirm>(f => UiScript.Click(f, "buttonOK"));
                ApDevice router = Run(Done(delete), aps => new FormFixedDHCP(aps));

                Assert.Equal(new[] { "APが選択されていません。APを選択してください。" }, delete.Messages);
                Assert.Empty(router.Router.FixedDhcp.IpInformationList);
            }
        }

        /// <summary>HTTP/SNMPアクセス: both dialogs use UserControlSNMPAccess for one allowed host.</summary>
        static void AccessIsSet<T>(Func<ApDevice[], Form> open, Func<ApDevice, RouterParameter.AccessSetting> access) where T : Form
        {
            using (Router())
            {
                var script = new UiScript()
                    .On<T>(f =>
                    {
                        Check(f, "checkBoxSNMPAccess");
                        UiScript.Get<RadioButton>(f, "radioButtonSNMPAccessAny").Checked = true;
                        Enter(f, "buttonOK", "textBoxSNMPAccessIPAddress", "192.0.2.300", "textBoxSNMPAccessSubnetMask", "24");
                    })
                    .On<T>(f => Enter(f, "buttonOK", "textBoxSNMPAccessIPAddress", "192.0.2.10"));
                // access picks HttpAccess or SnmpAccess from the device read back after the run.
                RouterParameter.AccessSetting result = access(Run(Done(script), open));

                Assert.StartsWith("ホストIPアドレス", script.Messages.Single());
                Assert.Equal(ApItem.FunctionEnabled.Enabled, result.Enabled);
                Assert.Equal(RouterParameter.AccessSetting.AllowedHost.Restrict, result.AllowHost);
                Assert.Equal(new[] { "192.0.2.10", "255.255.255.0" }, new[] { result.IPAddress1, result.SubnetMask1 });
            }
        }

        [Fact]
        public void HttpAccessIsSet()
        {
            AccessIsSet<FormHTTPAccess>(aps => new FormHTTPAccess(aps), ap => ap.Router.HttpAccess);
        }

        [Fact]
        public void SnmpAccessIsSet()
        {
            AccessIsSet<FormSNMPAccess>(aps => new FormSNMPAccess(aps), ap => ap.Router.SnmpAccess);
        }

        [Fact]
        public void DdnsIsSet()
        {
            using (Router())
            {
                var script = new UiScript()
                    .On<FormDDNS>(f =>
                    {
                        // Provider index 1 is asserted as DynDNS. The first domain contains
                        // non-ASCII characters and is rejected. The second step replaces only the
                        // domain, so the user and password typed before are kept.
                        Check(f, "checkBoxDDNSEnable");
                        UiScript.Get<ComboBox>(f, "comboBoxDdnsPD").SelectedIndex = 1;
                        Enter(f, "buttonOK", "textBoxDomain", "ルーター.example.jp", "textBoxUser", "user1", "textBoxPass", "pass1");
                    })
                    .On<FormDDNS>(f => Enter(f, "buttonOK", "textBoxDomain", "router.example.jp"))
                    .On<FormDDNSConfirm>(f => UiScript.Click(f, "buttonOK"));
                RouterParameter.DDNSSetting ddns = Run(Done(script), aps => new FormDDNS(aps)).Router.DDNS;

                Assert.Equal(new[] { "不正なドメイン名が入力されました。" }, script.Messages);
                Assert.Equal(ApItem.FunctionEnabled.Enable, ddns.Enabled);
                Assert.Equal(RouterParameter.DDNSSetting.Provider.DynDNS, ddns.ProviderName);
                Assert.Equal(new[] { "router.example.jp", "user1", "pass1" }, new[] { ddns.DomainName, ddns.UserName, ddns.Password });
            }
        }

        /// <summary>QoS and port forwarding: 「APのリストを全削除」 with no AP checked, then with the router checked.</summary>
        static UiScript DeleteAll<T>() where T : Form
        {
            // MessageAnswer = OK answers the delete-all question, which Messages also records. The
            // first click, with no AP checked, shows only the no-AP message, so the tests expect
            // exactly these two messages in that order.
            var script = new UiScript { MessageAnswer = DialogResult.OK }
                .On<T>(f =>
                {
                    Check(f, "listViewAP", 0, false);
                    UiScript.Click(f, "buttonDeleteAll");
                    Check(f, "listViewAP", 0, true);
                    UiScript.Click(f, "buttonDeleteAll");
                });
            return Done(script);
        }

        [Fact]
        public void QoSIsSetThenDeletedAll()
        {
            using (Router())
            {
                var set = new UiScript()
                    .On<FormQoS>(f =>
                    {
                        // Direction index 1 is asserted as Download. The first add fails on the
                        // .300 address. The second changes only the IP, so the 100/50 totals and
                        // the bandwidth of 10 stay. No confirm-form step is scripted here.
                        Check(f, "checkBoxEnable");
                        UiScript.Get<ComboBox>(f, "comboBoxDirection").SelectedIndex = 1;
                        Enter(f, "buttonAdd", "textBoxDown", "100", "textBoxUp", "50", "textBoxBandWidth", "10", "textBoxIP", "192.168.2.300");
                        Enter(f, "buttonAdd", "textBoxIP", "192.168.2.120");
                        UiScript.Click(f, "buttonOK");
                    });
                RouterParameter.QoSSetting qos = Run(Done(set), aps => new FormQoS(aps)).Router.QoS;

                Assert.StartsWith("IPアドレス", set.Messages.Single());
                Assert.Equal(ApItem.FunctionEnabled.Enabled, qos.Enabled);
                Assert.Equal(new[] { 100, 50 }, new[] { qos.DownBandWidth, qos.UpBandWidth });
                RouterParameter.QoSSetting.QoSItem rule = qos.QoSList.Single();
                Assert.Equal(RouterParameter.QoSSetting.QoSItem.Direction.Download, rule.DirectionType);
                Assert.Equal(RouterParameter.QoSSetting.QoSItem.Limitation.Maximum, rule.LimitationType);
                Assert.Equal(10, rule.BandWidth);
                Assert.Equal("192.168.2.120", rule.IPAddress);

                UiScript delete = DeleteAll<FormQoS>();
                ApDevice router = Run(delete, aps => new FormQoS(aps));

                Assert.Equal(new[] { "APが選択されていません。APを選択してください。", "選択されたAPのQoSリストをすべて削除します。よろしいですか？" }, delete.Messages);
                Assert.Empty(router.Router.QoS.QoSList);
            }
        }

        [Fact]
        public void DmzIsSet()
        {
            using (Router())
            {
                var script = new UiScript()
                    .On<FormDMZ>(f => { Check(f, "checkBoxEnable"); Enter(f, "buttonOK", "textBoxIP", "192.168.2.255"); })
                    .On<FormDMZ>(f => Enter(f, "buttonOK", "textBoxIP", "192.168.2.50"));
                RouterParameter.DMZSetting dmz = Run(Done(script), aps => new FormDMZ(aps)).Router.DMZ;

                Assert.StartsWith("IPアドレス", script.Messages.Single());
                Assert.Equal(ApItem.FunctionEnabled.Enabled, dmz.Enabled);
                Assert.Equal("192.168.2.50", dmz.IPAddress);
            }
        }

        [Fact]
        public void PortForwardingIsSetThenDeletedAll()
        {
            using (Router())
            {
                var set = new UiScript()
                    .On<FormPortForwarding>(f =>
                    {
                        Check(f, "checkBoxEnable");
                        UiScript.Get<ComboBox>(f, "comboBoxType").SelectedIndex = 2;
                        Enter(f, "buttonAdd", "textBoxIP", "192.168.2.0", "textBoxComment", "web", "textBoxPort", "8080");
                        Enter(f, "buttonAdd", "textBoxIP", "192.168.2.80");
                        UiScript.Click(f, "buttonOK");
                    });
                RouterParameter.PortFowardSetting portFoward = Run(Done(set), aps => new FormPortForwarding(aps)).Router.PortFoward;

                Assert.StartsWith("IPアドレス", set.Messages.Single());
                Assert.Equal(ApItem.FunctionEnabled.Enabled, portFoward.Enabled);
                RouterParameter.PortFowardSetting.PortFowardingItem rule = portFoward.RuleList.Single();
                Assert.Equal(new[] { "192.168.2.80", "web" }, new[] { rule.IPAddress, rule.Comment });
                Assert.Equal(RouterParameter.PortFowardSetting.PortFowardingItem.Protcol.Both, rule.ProtcolType);
                Assert.Equal(8080, rule.PortNumber);

                UiScript delete = DeleteAll<FormPortForwarding>();
                ApDevice router = Run(delete, aps => new FormPortForwarding(aps));

                Assert.Equal(new[] { "APが選択されていません。APを選択してください。", "選択されたAPのポートフォワーディングリストをすべて削除します。よろしいですか？" }, delete.Messages);
                Assert.Empty(router.Router.PortFoward.RuleList);
            }
        }
    }
}
