/*
 * Drives each file-transfer or export dialog with a UiScript, whose steps are listed in the order
 * the forms come up; a step can carry a condition that must hold before it acts. Message-box texts
 * are collected in script.Messages in order. The first step on each dialog leaves its input empty
 * or wrong to draw the validation message, and a later step supplies a good value and starts the
 * job. Fixture APs from ProgramFixture.Ap store what they receive next to their table file, with
 * ".cfg" or ".fw" appended, or record SNMP sets in that table. The assertions compare those bytes
 * or table values with what was sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using APManagerApplication;
using APManagerApSytemex;
using APManagerAuthentication;
using ClosedXML.Excel;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// The AP-menu jobs that move files between the program and the APs (configuration, firmware)
    /// or write a report (export), each from its dialog through FormApSetting. File choosers are not
    /// opened: the path goes into the text box that the chooser fills.
    /// </summary>
    public class FileTransferDialogTests
    {
        /// <summary>
        /// Two loopback addresses, so each fixture AP has its own endpoint.
        /// </summary>
        const string AP1 = "127.0.0.60";
        const string AP2 = "127.0.0.61";

        /// <summary>DB folder, short waits and the PC's network (the address the dialogs hand to the APs).</summary>
        static void Setup()
        {
            TestSetup.NewDbFolder();
            ProgramFixture.ShortWaits();
            // The /8 prefix puts the fixture APs' loopback addresses on the PC's network, so the
            // address the dialogs hand over is one the APs can reach.
            Option.GetInstance().FileList[0].ApNetworkAddress = "127.0.0.1/8";
        }

        /// <summary>Closes FormApSetting once it has finished.</summary>
        static UiScript CloseSetting(UiScript script)
        {
            // The condition holds the click back until buttonClose is enabled, which happens once
            // the job has run, so the next step starts from a finished FormApSetting.
            return script.On<FormApSetting>(f => UiScript.Click(f, "buttonClose"), f => UiScript.Get<Button>(f, "buttonClose").Enabled);
        }

        /// <summary>The program's TFTP server started as FormMain starts it.</summary>
        static TftpServer StartTftp()
        {
            var server = new TftpServer();
            server.Start();
            // The pause gives the server time to listen before any AP asks for a file.
            Thread.Sleep(300);
            return server;
        }

        static string TempFile(string name, byte[] content)
        {
            // Each file gets its own new folder, so the configuration test can use that folder as
            // its save target without other files in it.
            string dir = Path.Combine(Path.GetTempPath(), "apm-ft-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        static string TableValue(string file, string oid)
        {
            // Splits each line at most twice on spaces, taking the first word as the OID and
            // everything after the second word as the value, so values with spaces stay whole;
            // returns null if the OID is absent.
            return File.ReadAllLines(file).Select(l => l.Split(new[] { ' ' }, 3)).Where(p => p[0] == oid).Select(p => p[2]).FirstOrDefault();
        }

        [Fact]
        public void ConfigurationIsPushedToTheApAndSavedFromEachAp()
        {
            Setup();
            TftpServer tftp = StartTftp();
            try
            {
                using (var ap1 = ProgramFixture.Ap(AP1, "ap1.txt"))
                using (var ap2 = ProgramFixture.Ap(AP2, "ap2.txt"))
                {
                    ApDevice[] devices = { ProgramFixture.Device(AP1), ProgramFixture.Device(AP2) };
                    // 1200 bytes, more than one standard 512-byte TFTP block, so the transfer
                    // needs several blocks; the pattern i*7 wraps at byte size and makes block
                    // order matter.
                    string config = TempFile("push.cfg", Enumerable.Range(0, 1200).Select(i => (byte)(i * 7)).ToArray());
                    string folder = Path.GetDirectoryName(config);
                    // The first download click without a file gives the "choose a file" message;
                    // the second, with the path typed in, pushes the file to both APs.
                    var script = new UiScript()
                        .On<FormConfig>(f => UiScript.Click(f, "buttonDownload"))
                        .On<FormConfig>(f => { UiScript.Type(f, "textBoxFile", config); UiScript.Click(f, "buttonDownload"); });
                    // After the push, an upload into a missing subfolder gives the
                    // folder-not-found message; an upload into the real folder saves one file per
                    // AP.
                    CloseSetting(script)
                        .On<FormConfig>(f => { UiScript.Type(f, "textBoxFolder", Path.Combine(folder, "missing")); UiScript.Click(f, "buttonUpload"); })
                        .On<FormConfig>(f => { UiScript.Type(f, "textBoxFolder", folder); UiScript.Click(f, "buttonUpload"); });
                    // The upload's FormApSetting is closed, and then FormConfig itself.
                    CloseSetting(script)
                        .On<FormConfig>(f => UiScript.Click(f, "buttonClose"));
                    // The same started server is handed to the dialog, which serves the file to
                    // the APs and receives their uploads.
                    script.Run(() => new FormConfig(devices, tftp));

                    Assert.Contains("ファイルを選択してください", script.Messages[0]);
                    Assert.Contains("保存先フォルダが見つかりません", script.Messages[1]);
                    // Each AP received the pushed bytes unchanged.
                    Assert.Equal(File.ReadAllBytes(config), File.ReadAllBytes(ap1.File + ".cfg"));
                    Assert.Equal(File.ReadAllBytes(config), File.ReadAllBytes(ap2.File + ".cfg"));
                    // The upload saves each AP's configuration under that device's ConfigFileName
                    // in the chosen folder; since the APs hold what was pushed, the saved files
                    // match the source.
                    Assert.Equal(File.ReadAllBytes(config), File.ReadAllBytes(Path.Combine(folder, devices[0].ConfigFileName)));
                    Assert.Equal(File.ReadAllBytes(config), File.ReadAllBytes(Path.Combine(folder, devices[1].ConfigFileName)));
                }
            }
            finally
            {
                // Stopping in finally ends the server even when an assertion above fails.
                tftp.Stop();
            }
        }

        [Fact]
        public void FirmwareIsFetchedByTftp()
        {
            Setup();
            TftpServer tftp = StartTftp();
            try
            {
                using (var ap = ProgramFixture.Ap(AP1, "ap1.txt"))
                {
                    // 2000 bytes whose values wrap every 256, again spanning several TFTP blocks.
                    string firmware = TempFile("fw.bin", Enumerable.Range(0, 2000).Select(i => (byte)i).ToArray());
                    var script = new UiScript()
                        .On<FormFWUpdate>(f => UiScript.Click(f, "buttonOK"))
                        .On<FormFWUpdate>(f => { UiScript.Type(f, "textBoxFile", firmware); UiScript.Click(f, "buttonOK"); });
                    // The first OK without a file gives the message; the second starts the update,
                    // and the AP fetches the file over TFTP.
                    CloseSetting(script).Run(() => new FormFWUpdate(new[] { ProgramFixture.Device(AP1) }, tftp));

                    Assert.Contains("ファームウェアファイルを選択してください", script.Messages[0]);
                    Assert.Equal(File.ReadAllBytes(firmware), File.ReadAllBytes(ap.File + ".fw"));
                }
            }
            finally
            {
                tftp.Stop();
            }
        }

        [Fact]
        public void FirmwareIsFetchedByHttpInBatchesOfTheChosenSize()
        {
            Setup();
            using (var ap1 = ProgramFixture.Ap(AP1, "ap1.txt"))
            using (var ap2 = ProgramFixture.Ap(AP2, "ap2.txt"))
            {
                // 3000 bytes, each value repeated three times and wrapping after 768 bytes, so a
                // dropped or repeated chunk would change the content.
                string firmware = TempFile("fw.bin", Enumerable.Range(0, 3000).Select(i => (byte)(i / 3)).ToArray());
                int downloadNum = 0;
                var script = new UiScript()
                    .On<FormFWUpdate>(f =>
                    {
                        // HTTP instead of TFTP, with a batch size of 1, so the two APs are served
                        // one batch at a time.
                        UiScript.Get<RadioButton>(f, "radioButtonHttp").Checked = true;
                        UiScript.Get<NumericUpDown>(f, "numericUpDownDownloadNum").Value = 1;
                        UiScript.Type(f, "textBoxFile", firmware);
                        UiScript.Click(f, "buttonOK");
                    })
                    .On<FormApSetting>(f =>
                    {
                        // downloadNum is private to FormApSetting; reading it by reflection before
                        // closing shows that the chosen batch size reached the job.
                        downloadNum = (int)typeof(FormApSetting).GetField("downloadNum", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                        UiScript.Click(f, "buttonClose");
                    }, f => UiScript.Get<Button>(f, "buttonClose").Enabled);
                // The TftpServer is never started; the HTTP path does not use it.
                script.Run(() => new FormFWUpdate(new[] { ProgramFixture.Device(AP1), ProgramFixture.Device(AP2) }, new TftpServer()));

                // A batch size of 1 still gets the file to both APs.
                Assert.Equal(1, downloadNum);
                Assert.Equal(File.ReadAllBytes(firmware), File.ReadAllBytes(ap1.File + ".fw"));
                Assert.Equal(File.ReadAllBytes(firmware), File.ReadAllBytes(ap2.File + ".fw"));
            }
        }

        [Fact]
        public void FirmwareIsInitialised()
        {
            Setup();
            using (var ap = ProgramFixture.Ap(AP1, "ap1.txt"))
            {
                var script = new UiScript()
                    .On<FormFWInitialize>(f => { UiScript.Get<ComboBox>(f, "comboBoxMethod").SelectedIndex = -1; UiScript.Click(f, "buttonOK"); })
                    .On<FormFWInitialize>(f => { UiScript.Get<ComboBox>(f, "comboBoxMethod").SelectedIndex = 1; UiScript.Click(f, "buttonOK"); });
                CloseSetting(script).Run(() => new FormFWInitialize(new[] { ProgramFixture.Device(AP1) }));

                Assert.Contains("初期化方法を選択してください", script.Messages[0]);
                Assert.Contains("初期化します", script.Messages[1]);
                // The AP's table records the initialise OID set to 1.
                Assert.Equal("1", TableValue(ap.File, SytemexOid.OID_FW_INITIALIZE));
            }
        }

        [Fact]
        public void FirmwareAutoUpdateIsSetCheckedAndRunNow()
        {
            Setup();
            using (var ap = ProgramFixture.Ap(AP1, "ap1.txt"))
            {
                ApDevice device = ProgramFixture.Device(AP1);
                // Picks whichever of values 0 and 1 the device does not have now, so the setting
                // is a real change whatever the table starts with.
                ApItem.FunctionEnabled other = (device.FwAutoUpdate == (ApItem.FunctionEnabled)1) ? (ApItem.FunctionEnabled)0 : (ApItem.FunctionEnabled)1;
                var script = new UiScript()
                    .On<FormFWAutoUpdate>(f => { UiScript.Get<ComboBox>(f, "comboBoxAutoUpdate").SelectedIndex = -1; UiScript.Click(f, "buttonSetting"); })
                    .On<FormFWAutoUpdate>(f => { UiScript.Get<ComboBox>(f, "comboBoxAutoUpdate").SelectedValue = other; UiScript.Click(f, "buttonSetting"); });
                // The check and update-now buttons each run a job through FormApSetting, which is
                // closed before the next step acts on FormFWAutoUpdate.
                CloseSetting(script).On<FormFWAutoUpdate>(f => UiScript.Click(f, "buttonCheck"));
                CloseSetting(script).On<FormFWAutoUpdate>(f => UiScript.Click(f, "buttonUpdateNow"));
                CloseSetting(script).On<FormFWAutoUpdate>(f => UiScript.Click(f, "buttonClose"));
                script.Run(() => new FormFWAutoUpdate(new[] { device }));

                Assert.Contains("自動更新の設定を選択してください", script.Messages[0]);
                // The device is read again, so this checks the value the AP now holds rather than
                // the object the dialog was given.
                Assert.Equal(other, ProgramFixture.Device(AP1).FwAutoUpdate);
                Assert.Equal("1", TableValue(ap.File, SytemexOid.OID_FW_CHECK_LATEST_VERSION));
                Assert.Equal("1", TableValue(ap.File, SytemexOid.OID_FW_UPDATE_NOW));
            }
        }

        [Fact]
        public void ApSettingsAreExportedOneSheetPerAp()
        {
            Setup();
            using (ProgramFixture.Ap(AP1, "ap1.txt"))
            using (ProgramFixture.Ap(AP2, "ap2.txt"))
            {
                ApDevice[] devices = { ProgramFixture.Device(AP1), ProgramFixture.Device(AP2) };
                // An empty file, created only so that the folder exists; the export overwrites it.
                string file = TempFile("ApSettings.xlsx", new byte[0]);
                var script = new UiScript()
                    .On<FormApExport>(f => { UiScript.Type(f, "textBoxFile", Path.Combine(Path.GetDirectoryName(file), "missing", "a.xlsx")); UiScript.Click(f, "buttonOK"); })
                    .On<FormApExport>(f => { UiScript.Type(f, "textBoxFile", file); UiScript.Click(f, "buttonOK"); });
                CloseSetting(script).Run(() => new FormApExport(devices));

                Assert.Contains("保存先のフォルダが見つかりません", script.Messages[0]);
                using (var book = new XLWorkbook(file))
                {
                    Assert.Equal(2, book.Worksheets.Count);
                    foreach (ApDevice device in devices)
                    {
                        // Each sheet is named after its AP's MAC with ':' replaced by '-', since
                        // Excel does not allow ':' in sheet names; column B of rows 1, 2 and 4
                        // holds name, IP address and model.
                        IXLWorksheet sheet = book.Worksheet(device.MacAddressString.Replace(":", "-"));
                        Assert.Equal(device.Name, sheet.Cell(1, 2).GetString());
                        Assert.Equal(device.IPAddressString, sheet.Cell(2, 2).GetString());
                        Assert.Equal(device.ModelString, sheet.Cell(4, 2).GetString());
                    }
                }
            }
        }
    }
}
