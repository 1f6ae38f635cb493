/*
 * Tests SnmpClient and TrapListener against StandInAp.exe processes. Each process serves an SNMP
 * table copied from ap1.txt or ap2.txt on its own loopback address at port 161. StartAp launches
 * one under mono and blocks until a GET is answered; Stop ends it and deletes its temp folder, and
 * the tests pair the two in try/finally. The tests cover GET, GET-NEXT, SET and WALK under v1 and
 * v2c, community rules, timeouts, and the traps sent after a reboot SET.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    public class SnmpTests
    {
        const string ENT = SytemexOid.ENTERPRISE;

        /// <summary>
        /// Starts StandInAp.exe on ip:161 with a copy of a table in a temp folder and waits until it answers.
        /// </summary>
        internal static Process StartAp(string ip, string table, out string file)
        {
            string bin = Path.GetDirectoryName(typeof(SnmpTests).Assembly.Location);
            string dir = Path.Combine(Path.GetTempPath(), "apm-ap-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, table);
            // Working on a copy lets SET writes change this file rather than the one beside the
            // test binaries.
            File.Copy(Path.Combine(bin, table), file);
            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(bin, "StandInAp.exe")}\" {ip} 161 \"{file}\"")
            {
                UseShellExecute = false,
            };
            Process ap = Process.Start(start);
            // A short timeout and no retries make each probe fail fast while the process starts.
            var client = new SnmpClient(IPAddress.Parse(ip), "public", SnmpWireVersion.V2c) { Timeout = 200, Retries = 0 };
            var deadline = DateTime.Now.AddSeconds(20);
            while (true)
            {
                try
                {
                    // The filter keeps polling only while the deadline is ahead and the process is
                    // running. Otherwise the SnmpException escapes and StartAp fails instead of
                    // looping.
                    client.Get(SytemexOid.OID_MAC_ADDRESS);
                    return ap;
                }
                catch (SnmpException) when (DateTime.Now < deadline && !ap.HasExited)
                {
                }
            }
        }

        internal static void Stop(Process ap, string file)
        {
            // Stop can be called twice: the second call finds the process exited and the folder
            // gone, and does nothing more.
            if (!ap.HasExited)
            {
                ap.Kill();
            }
            ap.WaitForExit();
            if (Directory.Exists(Path.GetDirectoryName(file)))
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void GetGetNextAndSetAreAnsweredFromTheTableFile()
        {
            string file1, file2;
            Process ap1 = StartAp("127.0.0.2", "ap1.txt", out file1);
            Process ap2 = StartAp("127.0.0.3", "ap2.txt", out file2);
            try
            {
                var c1 = new SnmpClient(IPAddress.Parse("127.0.0.2"), "public", SnmpWireVersion.V2c);
                var c2 = new SnmpClient(IPAddress.Parse("127.0.0.3"), "public", SnmpWireVersion.V1);
                // Under v2c a missing OID is reported per varbind as NoSuchObject, while v1 on c2
                // fails the whole request with NO_SUCH_NAME.
                var got = c1.Get(SytemexOid.OID_MAC_ADDRESS, ENT + ".1.2", ENT + ".1.77");
                Assert.Equal("00:90:fe:00:00:01", got[0].ToText());
                Assert.Equal("WAB-S1167-PS", got[1].ToText());
                Assert.Equal(SnmpType.NoSuchObject, got[2].Type);
                Assert.Equal("00:90:fe:00:00:11", c2.Get(SytemexOid.OID_MAC_ADDRESS)[0].ToText());
                var missing = Assert.Throws<SnmpException>(() => c2.Get(ENT + ".1.77"));
                Assert.Equal(SnmpPdu.NO_SUCH_NAME, missing.ErrorStatus);

                // GetNext returns the first OID after the one given, so from the bare enterprise
                // prefix it lands on the MAC address entry.
                Assert.Equal(SytemexOid.OID_MAC_ADDRESS, c1.GetNext(ENT).Oid);
                Assert.Equal(SytemexOid.OID_GET_COMMUNITY, c2.GetNext(ENT + ".1.20").Oid);

                c1.Community = "private";
                // SET needs the private community. .1.99 is new to the table and is added. Both
                // writes are saved to file1 as "oid type value" lines, with s for strings and i
                // for integers.
                c1.Set(new List<SnmpVarbind>
                {
                    new SnmpVarbind(ENT + ".1.4", SnmpType.OctetString, "renamed ap1"),
                    new SnmpVarbind(ENT + ".1.99", SnmpType.Integer, 7),
                });
                Assert.Equal("renamed ap1", c1.Get(ENT + ".1.4")[0].ToText());
                Assert.Equal(7, c1.Get(ENT + ".1.99")[0].ToInt());
                string[] lines = File.ReadAllLines(file1);
                Assert.Contains(ENT + ".1.4 s renamed ap1", lines);
                Assert.Contains(ENT + ".1.99 i 7", lines);
                Assert.Equal(SnmpPdu.NOT_WRITABLE, Assert.Throws<SnmpException>(() =>
                    c1.Set(new List<SnmpVarbind> { new SnmpVarbind("1.3.6.1.2.1.1.5.0", SnmpType.OctetString, "x") })).ErrorStatus);

                // numeric OID order: .1.4 < .1.6 < .1.20 < .1.99 < .2.1
                List<string> walked = c1.Walk(ENT).Select(vb => vb.Oid).ToList();
                // Numeric order puts .1.20 after .1.6, where string order would put it before. The
                // walk count matches the number of lines under ENT in the table file.
                Assert.Equal(new[] { ENT + ".1.1", ENT + ".1.2", ENT + ".1.3", ENT + ".1.4", ENT + ".1.6" }, walked.Take(5));
                Assert.Equal(ENT + ".2.1", walked[walked.IndexOf(ENT + ".1.99") + 1]);
                Assert.Equal(File.ReadAllLines(file1).Count(l => l.StartsWith(ENT)), walked.Count);
            }
            finally
            {
                Stop(ap1, file1);
                Stop(ap2, file2);
            }
        }

        [Fact]
        public void WrongCommunityAndStoppedApThrowAfterTheTimeout()
        {
            string file;
            Process ap = StartAp("127.0.0.2", "ap1.txt", out file);
            try
            {
                // The wrong community gets no reply. With Timeout 300 and Retries 1 there are two
                // 300 ms tries, about 600 ms in all; checking for 550 leaves a margin for timer
                // slack.
                var client = new SnmpClient(IPAddress.Parse("127.0.0.2"), "wrong", SnmpWireVersion.V2c) { Timeout = 300, Retries = 1 };
                var watch = Stopwatch.StartNew();
                Assert.True(Assert.Throws<SnmpException>(() => client.Get(SytemexOid.OID_MAC_ADDRESS)).IsTimeout);
                Assert.True(watch.ElapsedMilliseconds >= 550);

                // the GET community cannot SET
                client.Community = "public";
                Assert.Throws<SnmpException>(() => client.Set(new List<SnmpVarbind> { new SnmpVarbind(ENT + ".1.4", SnmpType.OctetString, "x") }));
                Assert.Equal("ap1", client.Get(ENT + ".1.4")[0].ToText());

                // After Stop, the same client times out as well; the second Stop in finally then
                // does nothing.
                Stop(ap, file);
                Assert.True(Assert.Throws<SnmpException>(() => client.Get(SytemexOid.OID_MAC_ADDRESS)).IsTimeout);
            }
            finally
            {
                Stop(ap, file);
            }
        }

        class Notified : ITrapListener
        {
            public int Count;

            public void TrapReceiveComplete()
            {
                // Interlocked keeps the count exact even if the listener calls in from another
                // thread.
                Interlocked.Increment(ref Count);
            }

            public SnmpVersionParameter V3TrapGetPeer(string ip)
            {
                return null;
            }
        }

        [Fact]
        public void RebootSendsLinkDownThenLinkUpTraps()
        {
            string file;
            Process ap = StartAp("127.0.0.2", "ap1.txt", out file);
            var notified = new Notified();
            var listener = new TrapListener(notified);
            listener.Start(162);
            try
            {
                var client = new SnmpClient(IPAddress.Parse("127.0.0.2"), "private", SnmpWireVersion.V1);
                // Setting the reboot OID with the private community makes the AP send a LINK_DOWN
                // trap and then a LINK_UP trap to port 162.
                client.Set(new List<SnmpVarbind> { new SnmpVarbind(SytemexOid.OID_REBOOT, SnmpType.Integer, 1) });

                var traps = new List<TrapData>();
                var deadline = DateTime.Now.AddSeconds(10);
                // Polls until both the queued traps and the completion callbacks reach two, or 10
                // s pass; GetData returns false when nothing is queued.
                while ((traps.Count < 2 || notified.Count < 2) && DateTime.Now < deadline)
                {
                    TrapData data = default(TrapData);
                    if (listener.GetData(ref data))
                    {
                        traps.Add(data);
                    }
                    else
                    {
                        Thread.Sleep(100);
                    }
                }
                Assert.Equal(2, traps.Count);
                Assert.Equal(2, notified.Count);
                Assert.Equal(TRAP_TYPE.LINK_DOWN, traps[0].trapType);
                Assert.Equal(2, traps[0].status);
                Assert.Equal(TRAP_TYPE.LINK_UP, traps[1].trapType);
                Assert.Equal(1, traps[1].status);
                Assert.Equal(IPAddress.Parse("127.0.0.2"), traps[1].ip);
            }
            finally
            {
                listener.Stop();
                Stop(ap, file);
            }
        }
    }
}
