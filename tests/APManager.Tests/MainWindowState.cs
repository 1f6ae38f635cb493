using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using APManagerApplication;
using APManagerApSytemex;
using APManagerAuthentication;

namespace APManager.Tests
{
    /// <summary>
    /// The main program's files in &lt;CommonApplicationData&gt;\SYTEMEX (AP list, groups, options, static
    /// APs) for one test: the files there before are kept and put back at the end. Run shows FormMain
    /// and afterwards stops what the program leaves running because its process would end there.
    /// </summary>
    sealed class MainWindowState : IDisposable
    {
        static readonly string[] FILES = { Const.AP_DICT_FILE_NAME, "ApGroup.xml", "Options.xml", Const.STATIC_AP_LIST, Const.MACFILTER_LIST };

        readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();

        public MainWindowState()
        {
            foreach (string path in Paths())
            {
                saved[path] = File.ReadAllBytes(path);
                File.Delete(path);
            }
        }

        public static string Path(string name)
        {
            return Const.GetCommonAppPath(name).Replace('\\', '/');
        }

        /// <summary>The files of this state: FILES and the groups' option files.</summary>
        static IEnumerable<string> Paths()
        {
            string dir = System.IO.Path.GetDirectoryName(Path("x"));
            return FILES.Select(Path).Where(File.Exists).Concat(Directory.GetFiles(dir, "Options0*.xml"));
        }

        /// <summary>Writes Options.xml (the common options); groups' files follow their index.</summary>
        public void Options(params Option.Parameter[] groups)
        {
            Write(Path("Options.xml"), groups[0]);
            for (int i = 1; i < groups.Length; i++)
            {
                Write(Path("Options" + string.Format("{0:D11}", i) + "グループ" + i + ".xml"), groups[i]);
            }
            Option.ReloadFile();
        }

        /// <summary>Writes ApGroup.xml: the hidden group first, then グループ1.. with the given MACs.</summary>
        public void Groups(params string[][] macs)
        {
            var groups = new List<ApGroup> { new ApGroup { Id = 0, Name = Const.IGNORE_GROUP, Aps = new List<string>() } };
            for (int i = 0; i < macs.Length; i++)
            {
                groups.Add(new ApGroup { Id = i + 1, Name = "グループ" + (i + 1), Aps = macs[i].ToList() });
            }
            Write(Path("ApGroup.xml"), groups);
            Option.ReloadFile();
        }

        /// <summary>Writes ApDictionary.xml as ApListManager saves it.</summary>
        public void ApList(params ApDevice[] devices)
        {
            var dict = new SerializableDictionary<string, ApDevice>();
            foreach (ApDevice device in devices)
            {
                dict.Add(device.MacAddressString, device);
            }
            Write(Path(Const.AP_DICT_FILE_NAME), dict);
        }

        public void StaticAps(params string[] ips)
        {
            File.WriteAllLines(Path(Const.STATIC_AP_LIST), ips);
        }

        static void Write<T>(string path, T value)
        {
            using (var writer = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, value);
            }
        }

        /// <summary>
        /// Runs script on FormMain as the program starts it. The trap port (UDP 162) may be held for a
        /// moment by another test: it waits until the port is free first.
        /// </summary>
        public void Run(UiScript script, int timeoutSeconds = 120)
        {
            WaitForFreePort(162);
            FormMain main = null;
            try
            {
                script.Run(() => main = ProgramFixture.MainWindow(), timeoutSeconds);
            }
            finally
            {
                if (main != null)
                {
                    // What the window stops when it closes, in case a failed script only disposed it
                    Logger.GetInstance().StopImportLatestLog();
                    ((MailSender)Field(main, "sender")).Stop();
                    ((ApSearch)Field(main, "apSearch")).Stop(false);
                    ((TrapListener)Field(main, "trapListener"))?.Stop();
                    ((TftpServer)Field(main, "tftpServer")).Stop();
                    // The alive monitor runs until the process ends.
                    ((ApAliveMonitor)Field(main, "apAliveMonitor")).Stop();
                }
            }
        }

        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static void WaitForFreePort(int port)
        {
            DateTime deadline = DateTime.Now.AddSeconds(120);
            while (true)
            {
                try
                {
                    using (var udp = new UdpClient(AddressFamily.InterNetwork))
                    {
                        udp.ExclusiveAddressUse = true;
                        udp.Client.Bind(new IPEndPoint(IPAddress.Any, port));
                        return;
                    }
                }
                catch (SocketException) when (DateTime.Now < deadline)
                {
                    Thread.Sleep(500);
                }
            }
        }

        public void Dispose()
        {
            foreach (string path in Paths().ToList())
            {
                File.Delete(path);
            }
            foreach (KeyValuePair<string, byte[]> file in saved)
            {
                File.WriteAllBytes(file.Key, file.Value);
            }
            Option.ReloadFile();
        }
    }

    /// <summary>
    /// A stand-in AP on loopback or on the test network of stubs/testnet.sh (host K: namespace apK,
    /// 10.231.0.(K+1)), with a copy of a table in which lines may be replaced. It can be stopped and
    /// started again on the same address and table.
    /// </summary>
    sealed class RunningAp : IDisposable
    {
        static readonly string BIN = Path.GetDirectoryName(typeof(RunningAp).Assembly.Location);

        public readonly string Ip;
        public readonly string File;
        readonly int host;
        Process process;

        /// <summary>Starts it; lines are "oid type value" that replace the table's line of that OID.</summary>
        public RunningAp(string ip, string table, int host = 0, params string[] lines)
        {
            Ip = ip;
            this.host = host;
            string dir = Path.Combine(Path.GetTempPath(), "apm-ap-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File = Path.Combine(dir, table);
            List<string> text = System.IO.File.ReadAllLines(Path.Combine(BIN, table)).ToList();
            foreach (string line in lines)
            {
                string oid = line.Split(' ')[0] + " ";
                text[text.FindIndex(l => l.StartsWith(oid))] = line;
            }
            System.IO.File.WriteAllLines(File, text);
            Start();
        }

        /// <summary>Starts it and waits until it answers.</summary>
        public void Start()
        {
            string ap = $"mono \"{Path.Combine(BIN, "StandInAp.exe")}\" {Ip} 161 \"{File}\"";
            process = (host == 0)
                ? Process.Start(new ProcessStartInfo("mono", ap.Substring(5)) { UseShellExecute = false })
                : Process.Start(new ProcessStartInfo("bash", $"\"{TestNet.Script}\" run {host} {ap}") { UseShellExecute = false });
            var client = new SnmpClient(IPAddress.Parse(Ip), "public", SnmpWireVersion.V2c) { Timeout = 200, Retries = 0 };
            DateTime deadline = DateTime.Now.AddSeconds(20);
            while (true)
            {
                try
                {
                    client.Get(SytemexOid.OID_MAC_ADDRESS);
                    return;
                }
                catch (SnmpException) when (DateTime.Now < deadline && !process.HasExited)
                {
                }
            }
        }

        public void Stop()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
            Directory.Delete(Path.GetDirectoryName(File), true);
        }
    }

    /// <summary>The test network of stubs/testnet.sh: up with N stand-in AP hosts and noap; Dispose takes it down.</summary>
    sealed class TestNet : IDisposable
    {
        public static readonly string Script = FindScript();

        public TestNet(int hosts)
        {
            Call("up " + hosts);
        }

        static string FindScript()
        {
            string dir = Path.GetDirectoryName(typeof(TestNet).Assembly.Location);
            while (!System.IO.File.Exists(Path.Combine(dir, "stubs", "testnet.sh")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, "stubs", "testnet.sh");
        }

        static void Call(string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo("bash", $"\"{Script}\" {args}") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    throw new InvalidOperationException("testnet.sh " + args + " failed: " + p.ExitCode);
                }
            }
        }

        public void Dispose()
        {
            Call("down");
        }
    }

    /// <summary>stubs/StandInSmtp/standin_smtp.py on 127.0.0.1:port, writing the mails to a folder of its own.</summary>
    sealed class SmtpStandIn : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "apm-smtp-" + Guid.NewGuid().ToString("N"));
        readonly Process process;

        public SmtpStandIn(int port)
        {
            string script = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(TestNet.Script)), "stubs", "StandInSmtp", "standin_smtp.py");
            process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {port} \"{folder}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // it prints its first line once it listens
            if (process.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("the SMTP stand-in did not start on port " + port);
            }
        }

        /// <summary>The mails received so far, in order.</summary>
        public string[] Mails()
        {
            return Directory.Exists(folder)
                ? Directory.GetFiles(folder, "*.eml").OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Select(System.IO.File.ReadAllText).ToArray()
                : new string[0];
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
