/*
 * Drives the AP menu's wireless dialogs end to end with UiScript, using one or two APs that
 * ProgramFixture.Ap serves from a table file. Each test opens a dialog on devices from Setup or
 * ProgramFixture.Device, then registers per-form handlers that fill fields, click and confirm.
 * CloseWhenDone lets the job run in FormApSetting until it finishes, and the test reads the device
 * back afterwards. UiScript.Messages gathers the message-box texts. Most tests first submit bad
 * input, assert that exactly that one message appeared, and then resubmit it corrected. SetOnAp
 * writes SNMP values on an AP before the dialog opens, to pick its model-dependent controls.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using APManagerApplication;
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The AP menu's wireless jobs, each from its dialog through its confirm and FormApSetting to
    /// the stand-in AP.
    /// </summary>
    public class WirelessDialogTests
    {
        /// <summary>
        /// Two loopback addresses let two APs run at once in one test.
        /// </summary>
        const string IP = "127.0.0.30";
        const string IP2 = "127.0.0.31";

        /// <summary>A new DB folder, short waits, and the AP at ip as the search finds it.</summary>
        static ApDevice Setup(string ip = IP)
        {
            // The DB folder is replaced on every call, while the AP's own table persists. The
            // per-band loop below therefore starts each pass with a new folder, but sees the
            // channels set in earlier passes.
            TestSetup.NewDbFolder();
            ProgramFixture.ShortWaits();
            return ProgramFixture.Device(ip);
        }

        /// <summary>Waits for FormApSetting to finish and closes it.</summary>
        static UiScript CloseWhenDone(UiScript script)
        {
            // The close click waits until buttonClose becomes enabled, which marks the end of the
            // job. The script is returned so callers can chain further handlers.
            return script.On<FormApSetting>(f => UiScript.Click(f, "buttonClose"), f => UiScript.Get<Button>(f, "buttonClose").Enabled);
        }

        /// <summary>Sets a value (int or string) of the stand-in AP's table (OID relative to the enterprise OID).</summary>
        static void SetOnAp(string ip, string oid, object value)
        {
            // A boxed int is sent as Integer and anything else as OctetString. The OID is
            // ENTERPRISE plus "." plus oid, so "10.31" is appended as two more arcs; the write
            // uses community "private" over v2c.
            SnmpType type = (value is int) ? SnmpType.Integer : SnmpType.OctetString;
            new SnmpClient(IPAddress.Parse(ip), "private", SnmpWireVersion.V2c).Set(new[] { new SnmpVarbind(SytemexOid.ENTERPRISE + "." + oid, type, value) });
        }

        /// <summary>Brings the tab page forward (a button on a hidden page does not click).</summary>
        static void ShowTab(Control form, string page)
        {
            // The cast requires the page's direct parent to be a TabControl.
            TabPage tab = UiScript.Get<TabPage>(form, page);
            ((TabControl)tab.Parent).SelectedTab = tab;
        }

        [Fact]
        public void WirelessSettingsAreSetPerBand()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var channels = new object[] { ApItem.WirelessChannelManual2.Channel6, ApItem.WirelessChannelManual5.Channel44, ApItem.WirelessChannelManual6.Channel37 };
                string[] bands = { "2", "5", "6" };
                // bands[i] and channels[i] pair up, so the names of each pass's tab, combos and
                // send button end in that band's digit.
                for (int i = 0; i < 3; i++)
                {
                    string band = bands[i];
                    object channel = channels[i];
                    var script = new UiScript()
                        .On<FormWiFiSettings>(f =>
                        {
                            ListView list = UiScript.Get<ListView>(f, "listViewAP");
                            list.Items[0].Selected = true;
                            // Both the band's tab and the AP row must be selected before the send
                            // button acts.
                            ShowTab(f, "tabPageWiFi" + band + "G");
                            // With the AP row unchecked, the send raises the base-AP message and
                            // no confirm dialog opens. This provides the single message asserted
                            // after each pass.
                            list.Items[0].Checked = false;
                            UiScript.Click(f, "buttonAPSend" + band);
                            list.Items[0].Checked = true;
                            // Auto channel is turned off and then a manual channel chosen,
                            // matching the DISABLED and ChannelManual values read back below.
                            UiScript.Get<ComboBox>(f, "comboAutoChannel" + band).SelectedValue = ApItem.FunctionEnabled.DISABLED;
                            UiScript.Get<ComboBox>(f, "comboChannel" + band).SelectedValue = channel;
                            UiScript.Click(f, "buttonAPSend" + band);
                        })
                        .On<FormWiFiSettingConfirm>(f => UiScript.Click(f, "buttonOK"));
                    // A new script and device per band means Messages holds only that pass's text.
                    CloseWhenDone(script).Run(() => new FormWiFiSettings(new[] { Setup() }));
                    Assert.Equal(new[] { "ベースAPにチェックを入れてから実行してください。" }, script.Messages);
                }

                // A fresh read after all three passes shows each band kept its own channel, so
                // later sends did not overwrite earlier bands.
                ApDevice device = ProgramFixture.Device(IP);
                Assert.Equal(ApItem.FunctionEnabled.DISABLED, device.WirelessProps2.AutoChannel);
                Assert.Equal(channels[0], device.WirelessProps2.ChannelManual2);
                Assert.Equal(ApItem.FunctionEnabled.DISABLED, device.WirelessProps5.AutoChannel);
                Assert.Equal(channels[1], device.WirelessProps5.ChannelManual5);
                Assert.Equal(ApItem.FunctionEnabled.DISABLED, device.WirelessProps6.AutoChannel);
                Assert.Equal(channels[2], device.WirelessProps6.ChannelManual6);
                // what the dialog does not set, the number of SSIDs and the transmit power, stays as it was
                Assert.All(new[] { device.WirelessProps2, device.WirelessProps5, device.WirelessProps6 }, p => Assert.Equal(new object[] { 1, "100" }, new object[] { p.MaxSSID, p.TxPower }));
            }
        }

        [Fact]
        public void NumberOfSsidsIsSet()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            using (ProgramFixture.Ap(IP2, "ap2.txt"))
            {
                // Two models at once: the dialog refuses.
                var mixed = new UiScript().On<FormWiFiSettings>(f => { ShowTab(f, "tabPageMaxSSID2G"); UiScript.Click(f, "buttonNumOfSsidSend2"); f.Close(); });
                // Array elements are evaluated left to right, so Setup replaces the DB folder
                // before Device(IP2) is looked up.
                mixed.Run(() => new FormWiFiSettings(new[] { Setup(), ProgramFixture.Device(IP2) }));
                Assert.Equal(new[] { "選択されたAPには複数のモデルが混在しています。" }, mixed.Messages);

                var script = new UiScript()
                    .On<FormWiFiSettings>(f =>
                    {
                        UiScript.Get<ListView>(f, "listViewAP").Items[0].Selected = true;
                        ShowTab(f, "tabPageMaxSSID5G");
                        // Index 2 reads back as MaxSSID 3, as asserted below.
                        UiScript.Get<ComboBox>(f, "comboNumOfSSID5").SelectedIndex = 2;
                        UiScript.Click(f, "buttonNumOfSsidSend5");
                    })
                    .On<FormNumberOfSsidConfirm>(f => UiScript.Click(f, "buttonOK"));
                CloseWhenDone(script).Run(() => new FormWiFiSettings(new[] { Setup() }));

                Assert.Equal(3, ProgramFixture.Device(IP).WirelessProps5.MaxSSID);
            }
        }

        [Fact]
        public void WirelessDetailIsSetWithFairnessAndFastRoamingScreens()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                // A model whose fairness is set per SSID (not fixed/auto).
                SetOnAp(IP, "10.31", 0);
                // roaming stays null until the FormFastRoamingInfo handler copies column 1 of each
                // row.
                string[] roaming = null;
                var script = new UiScript()
                    .On<FormWirelessDetailSettings>(f =>
                    {
                        Control detail = UiScript.Get<Control>(f, "userControlWirelessDetail2");
                        // Fairness index 2 reads back as Manual, and TxPower index 2 as Percent50.
                        UiScript.Get<ComboBox>(detail, "cbFairness").SelectedIndex = 2;
                        UiScript.Get<ComboBox>(detail, "cbTxPower").SelectedIndex = 2;
                        // Both buttons open sub-forms handled below, before the settings are sent
                        // with buttonSet2.
                        UiScript.Click(detail, "btConDisconHistory");
                        UiScript.Click(detail, "btFairness");
                        UiScript.Click(f, "buttonSet2");
                    })
                    .On<FormFastRoamingInfo>(f =>
                    {
                        roaming = UiScript.Get<ListView>(f, "listViewInfo").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                        UiScript.Click(f, "buttonClose");
                    })
                    .On<FormWirelessFairness>(f =>
                    {
                        DataGridView grid = UiScript.Get<DataGridView>(f, "dataGridRate");
                        // 150 is outside 0–100 and raises the one message naming SSID ap1-24; the
                        // retry with 40 is accepted.
                        grid.Rows[0].Cells[1].Value = "150";
                        UiScript.Click(f, "buttonOK");
                        grid.Rows[0].Cells[1].Value = "40";
                        UiScript.Click(f, "buttonOK");
                    });
                CloseWhenDone(script).Run(() => new FormWirelessDetailSettings(new[] { Setup() }, null));

                Assert.Contains("ap1-24", roaming);
                Assert.Equal(new[] { "SSID: ap1-24の占有率は0～100の範囲で入力してください。" }, script.Messages);
                WirelessDetailParameter set = ProgramFixture.Device(IP).WirelessDetail2;
                Assert.Equal(WirelessDetailParameter.AirtimeFairness.Manual, set.AirtimeFairnessType);
                Assert.Equal(WirelessDetailParameter.TxPower.Percent50, set.TxPowerLevel);
                // The rate typed into grid row 0 is read back through GetSharedRate(4).
                Assert.Equal(40, set.GetSharedRate(4));
            }
        }

        [Fact]
        public void FixedFairnessReadsBackAsFixed()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                // ap1 is a model whose fairness is fixed or auto (10.31)
                var script = new UiScript().On<FormWirelessDetailSettings>(f =>
                {
                    // Index 1 of the fixed/auto combo reads back as Fixed; no SetOnAp is needed
                    // because ap1.txt's own value applies.
                    UiScript.Get<ComboBox>(UiScript.Get<Control>(f, "userControlWirelessDetail2"), "cbFairnessAuto").SelectedIndex = 1;
                    UiScript.Click(f, "buttonSet2");
                });
                CloseWhenDone(script).Run(() => new FormWirelessDetailSettings(new[] { Setup() }, null));

                Assert.Equal(WirelessDetailParameter.AirtimeFairnessFixedAuto.Fixed, ProgramFixture.Device(IP).WirelessDetail2.AirtimeFairnesFixedAutoType);
            }
        }

        [Fact]
        public void MloIsSet()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = new UiScript()
                    .On<FormMLO>(f =>
                    {
                        UiScript.Get<ComboBox>(f, "comboEnable").SelectedValue = ApItem.FunctionEnabled.Enabled;
                        // Sending with an empty SSID gives the single SSID message; the key typed
                        // before it is still in place for the second send.
                        UiScript.Type(f, "textSSID", "");
                        UiScript.Type(f, "textPresharedKey", "mlo-pass-123");
                        UiScript.Get<ComboBox>(f, "comboAddtionalAuth").SelectedValue = SsidItem.AdditionalAuth.None;
                        UiScript.Click(f, "buttonOK");
                        UiScript.Type(f, "textSSID", "mlo-net");
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormMLOConfirm>(f => UiScript.Click(f, "buttonOK"));
                CloseWhenDone(script).Run(() => new FormMLO(new[] { Setup() }));

                Assert.Equal(new[] { "SSIDを入力してください。" }, script.Messages);
                MLOParameter mlo = ProgramFixture.Device(IP).MLO;
                Assert.Equal(ApItem.FunctionEnabled.Enabled, mlo.Enabled);
                Assert.Equal("mlo-net", mlo.SSID);
                Assert.Equal("mlo-pass-123", mlo.PresharedKey);
            }
        }

        [Fact]
        public void GuestNetworkIsSet()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            {
                var script = new UiScript()
                    .On<FormGuestNetwork>(f =>
                    {
                        // Index 1 of comboEnable reads back as Enable true, and textSsidIndex "2"
                        // as SsidIndex 2.
                        UiScript.Get<ComboBox>(f, "comboEnable").SelectedIndex = 1;
                        UiScript.Get<ComboBox>(f, "comboFrequency").SelectedIndex = 0;
                        UiScript.Type(f, "textSsidIndex", "2");
                        // The SSID is left empty for the first OK only; every other field stays
                        // filled for the retry.
                        UiScript.Type(f, "textSsid", "");
                        UiScript.Type(f, "textDhcpIpAddress", "192.168.50.1");
                        UiScript.Type(f, "textDhcpSubnetMask", "255.255.255.0");
                        UiScript.Type(f, "textDhcpLeaseTime", "24");
                        UiScript.Type(f, "textDhcpStartAddress", "192.168.50.10");
                        UiScript.Type(f, "textDhcpEndAddress", "192.168.50.100");
                        UiScript.Type(f, "textLoadBalancing", "10");
                        UiScript.Get<ComboBox>(f, "comboAuthType").SelectedIndex = 0;
                        UiScript.Get<ComboBox>(f, "comboTrafficShaping").SelectedIndex = 0;
                        UiScript.Click(f, "buttonOK");
                        UiScript.Type(f, "textSsid", "guest-net");
                        UiScript.Click(f, "buttonOK");
                    });
                CloseWhenDone(script).Run(() => new FormGuestNetwork(new[] { Setup() }));

                Assert.Equal(new[] { "SSIDを入力してください。" }, script.Messages);
                ApItem.GuestNetworkProperty guest = ProgramFixture.Device(IP).GuestNetworkProps;
                Assert.True(guest.Enable);
                Assert.Equal("guest-net", guest.Ssid);
                Assert.Equal(2, guest.SsidIndex);
                Assert.Equal("192.168.50.100", guest.DhcpEndAddress);
            }
        }

        [Fact]
        public void WdsIsSetThroughThePlainWifi7AndMloControls()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            using (ProgramFixture.Ap(IP2, "ap1.txt"))
            {
                // IP2: a model without MLO, which gets the plain controls (2.4 and 5 GHz only).
                SetOnAp(IP2, "10.11", 0);
                var plain = new UiScript()
                    .On<FormWDS>(f =>
                    {
                        UiScript.Get<ListView>(f, "listViewAP").Items[0].Selected = true;
                        Control wds = UiScript.Get<Control>(f, "userControlWDS2");
                        UiScript.Get<ComboBox>(wds, "comboFunctionality").SelectedIndex = 1;
                        // The invalid MAC raises checkMacAddress's bracketed message, the only one
                        // this run records.
                        UiScript.Type(wds, "textMACAddress1", "02:00:00:00:00:zz");
                        UiScript.Click(f, "buttonSet2");
                        UiScript.Type(wds, "textMACAddress1", "02:00:00:00:00:aa");
                        UiScript.Click(f, "buttonSet2");
                    })
                    .On<FormWDSConfirm>(f => UiScript.Click(f, "buttonOK"));
                // Setup(IP2) replaces the DB folder; the next two scripts use Device(IP) without
                // Setup and keep that folder.
                CloseWhenDone(plain).Run(() => new FormWDS(new[] { Setup(IP2) }));
                Assert.Equal(new[] { "無効なMACアドレス: [02:00:00:00:00:zz]が入力されています。" }, plain.Messages);

                var wifi7 = new UiScript()
                    .On<FormWDS>(f =>
                    {
                        UiScript.Get<ListView>(f, "listViewAP").Items[0].Selected = true;
                        ShowTab(f, "tabWDS5");
                        Control wds = UiScript.Get<Control>(f, "userControlWDSforWiFi75");
                        UiScript.Get<ComboBox>(wds, "comboFunctionality").SelectedIndex = 1;
                        UiScript.Get<CheckBox>(wds, "checkAP").Checked = true;
                        // A MAC typed in grid row 0 reads back as MACAddressMap[1], and row 1 as
                        // MACAddressMap[2].
                        UiScript.Get<DataGridView>(wds, "dataGridMac").Rows[0].Cells[1].Value = "02:00:00:00:00:bb";
                        UiScript.Get<ComboBox>(wds, "comboEncryption").SelectedIndex = 0;
                        // "short" fails the key check. Only the message's start is asserted, so
                        // the exact suffix does not matter.
                        UiScript.Type(wds, "textPresharedKey", "short");
                        UiScript.Click(f, "buttonSet5");
                        UiScript.Type(wds, "textPresharedKey", "wds-key-5g");
                        UiScript.Click(f, "buttonSet5");
                    })
                    .On<FormWDSConfirm>(f => UiScript.Click(f, "buttonOK"));
                CloseWhenDone(wifi7).Run(() => new FormWDS(new[] { ProgramFixture.Device(IP) }));
                Assert.Single(wifi7.Messages);
                Assert.StartsWith("Pre-shared", wifi7.Messages[0]);

                var mlo = new UiScript()
                    .On<FormWDS>(f =>
                    {
                        UiScript.Get<ListView>(f, "listViewAP").Items[0].Selected = true;
                        ShowTab(f, "tabWDSMLO");
                        Control wds = UiScript.Get<Control>(f, "userControlWDSforWiFi7MLO");
                        UiScript.Get<ComboBox>(wds, "comboFunctionality").SelectedIndex = 1;
                        UiScript.Type(wds, "textPresharedKey", "wds-key-mlo");
                        // Without checkAP ticked, the send asks for an operation mode; ticking it
                        // and adding a MAC lets the retry pass.
                        UiScript.Click(f, "buttonSetMlo");
                        UiScript.Get<CheckBox>(wds, "checkAP").Checked = true;
                        UiScript.Get<DataGridView>(wds, "dataGridMac").Rows[1].Cells[1].Value = "02:00:00:00:00:cc";
                        UiScript.Click(f, "buttonSetMlo");
                    })
                    .On<FormWDSConfirm>(f => UiScript.Click(f, "buttonOK"));
                CloseWhenDone(mlo).Run(() => new FormWDS(new[] { ProgramFixture.Device(IP) }));
                Assert.Equal(new[] { "動作モードを選択してください。" }, mlo.Messages);

                WDSParameter wds2 = ProgramFixture.Device(IP2).WDS2;
                Assert.Equal(WDSParameter.WDSFunctionality.Enable, wds2.Functionality);
                // MAC values read back are compared without regard to case.
                Assert.Equal("02:00:00:00:00:aa", wds2.MACAddressMap[1], ignoreCase: true);
                ApDevice device = ProgramFixture.Device(IP);
                Assert.Equal(WDSParameter.WDS_ACTION_MODE_AP, device.WDS5.Mode);
                Assert.Equal("02:00:00:00:00:bb", device.WDS5.MACAddressMap[1], ignoreCase: true);
                Assert.Equal("wds-key-5g", device.WDS5.PresharedKey);
                Assert.Equal(WDSParameter.WDSFunctionality.Enable, device.WDSMLO.Functionality);
                Assert.Equal("02:00:00:00:00:cc", device.WDSMLO.MACAddressMap[2], ignoreCase: true);
            }
        }

        [Fact]
        public void MultiSsidLeavesEveryApWithTheListAsEdited()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            using (ProgramFixture.Ap(IP2, "ap2.txt"))
            {
                // ap2, the base AP, with a second 5 GHz SSID
                ApDevice ap2 = Setup(IP2);
                // A copy of ap2's SsidList[1], moved to ifNumber 5 and index 2 and renamed
                // "ap2-5b", is written to ap2 before the dialog opens.
                ApSytemexInterface.GetInstance().setSsidItem(IPAddress.Parse(IP2), new SsidItem(ap2.SsidList[1]) { ifNumber = 5, index = 2, Ssid = "ap2-5b" }, ap2, ap2.SnmpVersion);
                var script = new UiScript()
                    .On<FormMultiSsidSelect>(f =>
                    {
                        ListView list = UiScript.Get<ListView>(f, "listViewAP");
                        // Only row 0 stays checked, which makes it the single base AP the setting
                        // form edits.
                        list.Items[1].Checked = false;
                        list.Items[0].Checked = true;
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormMultiSsidSetting>(f =>
                    {
                        TreeView tree = UiScript.Get<TreeView>(f, "treeSsidList");
                        // One SSID is deleted from node 1 and one is renamed under node 2;
                        // buttonAction then sends the edited list.
                        tree.SelectedNode = tree.Nodes[1].Nodes[1];
                        UiScript.Click(f, "buttonDelete");
                        tree.SelectedNode = tree.Nodes[2].Nodes[0];
                        UiScript.Click(f, "buttonEdit");
                        UiScript.Click(f, "buttonAction");
                    })
                    .On<FormMultiSsidDetailSetting>(f => { UiScript.Type(f, "textBoxSsid", "renamed-24"); UiScript.Click(f, "buttonOK"); });
                // After FormApSetting closes the select dialog comes back, and Cancel ends the
                // run.
                CloseWhenDone(script).On<FormMultiSsidSelect>(f => UiScript.Click(f, "buttonCancel"));
                script.Run(() => new FormMultiSsidSelect(new[] { ProgramFixture.Device(IP2), ProgramFixture.Device(IP) }));

                foreach (string ip in new[] { IP2, IP })
                {
                    // Both APs end with the same three names, so the edited list from the base AP
                    // replaces ap1's list as well.
                    Assert.Equal(new[] { "ap2-5", "renamed-24", "ap2-6" }, ProgramFixture.Device(ip).SsidList.Select(s => s.Ssid));
                }
            }
        }

        [Fact]
        public void MultiSsidIsAddedToSeveralAps()
        {
            using (ProgramFixture.Ap(IP, "ap1.txt"))
            using (ProgramFixture.Ap(IP2, "ap1.txt"))
            {
                // A string value goes out as OctetString, so the two APs loaded from the same file
                // differ here.
                SetOnAp(IP2, "1.4", "ap1b");
                var script = new UiScript()
                    .On<FormMultiSsidSelect>(f =>
                    {
                        // Both APs checked: no single base AP yet.
                        UiScript.Click(f, "buttonOK");
                        ListView list = UiScript.Get<ListView>(f, "listViewAP");
                        list.Items[1].Checked = false;
                        list.Items[0].Checked = true;
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormMultiSsidSetting>(f =>
                    {
                        TreeView tree = UiScript.Get<TreeView>(f, "treeSsidList");
                        // New SSIDs are added under the selected top-level node; the one added
                        // under node 2 reads back with freq F24.
                        tree.SelectedNode = tree.Nodes[2];
                        UiScript.Click(f, "buttonNew");
                        UiScript.Click(f, "buttonAction");
                    })
                    .On<FormMultiSsidDetailSetting>(f =>
                    {
                        UiScript.Get<ComboBox>(f, "comboBoxAuth").SelectedValue = SsidItem.Auth.WPA2_PSK;
                        UiScript.Type(f, "textBoxPSK", "multi-pass-1");
                        UiScript.Type(f, "textKeyRenewInterval", "60");
                        UiScript.Type(f, "textLoadBalancing", "32");
                        // The empty SSID gives the second recorded message, and the fields filled
                        // before it stay in place for the retry.
                        UiScript.Type(f, "textBoxSsid", "");
                        UiScript.Click(f, "buttonOK");
                        UiScript.Type(f, "textBoxSsid", "multi-24");
                        UiScript.Click(f, "buttonOK");
                    });
                CloseWhenDone(script).On<FormMultiSsidSelect>(f => UiScript.Click(f, "buttonCancel"));
                script.Run(() => new FormMultiSsidSelect(new[] { Setup(), ProgramFixture.Device(IP2) }));

                Assert.Equal(new[] { "APが選択されていません。APを選択してください。", "SSIDを入力してください。" }, script.Messages);
                foreach (string ip in new[] { IP, IP2 })
                {
                    // Both APs gain the SSID with the same band and key, so the setting reaches
                    // every AP listed in the select dialog.
                    SsidItem added = ProgramFixture.Device(ip).SsidList.Find(x => x.Ssid == "multi-24");
                    Assert.NotNull(added);
                    Assert.Equal(SsidItem.Frequency.F24, added.freq);
                    Assert.Equal("multi-pass-1", added.wpa_psk);
                }
            }
        }
    }
}
