extern alias InstallHelper;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using APManagerApElecom;
using APManagerApplication;
using APManagerApSytemex;

namespace APManager.Tests
{
    /// <summary>
    /// What the program's jobs need around them in a test: a DB folder, WaitTime.ini with one-second
    /// waits (so FormApSetting does not wait minutes), stand-in APs and ApDevices read from them.
    /// </summary>
    static class ProgramFixture
    {
        static bool waitsKept;

        /// <summary>
        /// Writes WaitTime.ini with the shortest wait (1 s) for every setting; the file there before is put
        /// back when the tests end.
        /// </summary>
        public static void ShortWaits()
        {
            string path = Const.GetCommonAppPath(Const.WAIT_TIME_FILE_NAME).Replace('\\', '/');
            if (!waitsKept)
            {
                waitsKept = true;
                byte[] before = File.Exists(path) ? File.ReadAllBytes(path) : null;
                // xunit runs the tests in an application domain of their own
                AppDomain.CurrentDomain.DomainUnload += (s, e) =>
                {
                    if (before != null)
                    {
                        File.WriteAllBytes(path, before);
                    }
                    else
                    {
                        File.Delete(path);
                    }
                };
            }
            File.WriteAllLines(path, new[] { "[HEADER]", "Version=1.0", "[WaitTime]" }
                .Concat(Enum.GetNames(typeof(SettingType)).Select(n => n + "=1")));
        }

        /// <summary>An ApDevice read from the stand-in AP at ip, as the AP search makes it (found as a fixed-address AP).</summary>
        public static ApDevice Device(string ip)
        {
            var device = new ApDevice(new ApElecomInterface().GetApBase(IPAddress.Parse(ip), "00:00:00:00:00:00", new SnmpVersionParameter()));
            ApSytemexInterface.GetInstance().UpdateApItem(ip, device, null);
            return device;
        }

        /// <summary>
        /// The main window as Program.Main makes it. FormMain has no Dispose of its own (the program ends
        /// when it closes), so its timers, which its constructor starts, are stopped when it closes here.
        /// </summary>
        public static FormMain MainWindow()
        {
            var main = new FormMain();
            main.FormClosed += (s, e) => StopTimers(main);
            return main;
        }

        /// <summary>Stops the main window's timers (interface and date checks).</summary>
        public static void StopTimers(FormMain main)
        {
            foreach (string timer in new[] { "InterfaceMonitor", "DateCheckTimer" })
            {
                ((System.Windows.Forms.Timer)typeof(FormMain).GetField(timer, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Stop();
            }
        }

        /// <summary>Starts a stand-in AP with a copy of table and returns it with its table file.</summary>
        public static StandIn Ap(string ip, string table)
        {
            string file;
            Process process = SnmpTests.StartAp(ip, table, out file);
            return new StandIn { Process = process, File = file };
        }

        public sealed class StandIn : IDisposable
        {
            public Process Process;
            public string File;

            public void Dispose()
            {
                SnmpTests.Stop(Process, File);
            }
        }
    }
}
