/*
 * Runs the service Worker against a new DB folder and checks two things. First, Start deletes
 * daily log databases older than LogLimitDays. Second, syslog datagrams on UDP 514 that carry a
 * priority and a MAC are stored. Two lines are sent, and only the first should be stored.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using APManagerDatabase;
using APManagerService;
using Xunit;

namespace APManager.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void StoresAcceptedSyslogLinesAndDeletesOldDatabasesAtStart()
        {
            string dir = TestSetup.NewDbFolder();
            string logDir = Path.Combine(dir, "log");
            Directory.CreateDirectory(logDir);
            int days = Option.GetInstance().File.LogLimitDays;
            // File names are dates. With a limit of 30 days, old is dated 31 days ago and young
            // 29, one day on either side of the limit.
            string old = Path.Combine(logDir, DateTime.Now.AddDays(-days - 1).ToString("yyyyMMdd") + ".db");
            string young = Path.Combine(logDir, DateTime.Now.AddDays(-days + 1).ToString("yyyyMMdd") + ".db");
            File.WriteAllText(old, "");
            File.WriteAllText(young, "");

            var worker = new Worker();
            worker.Start();
            try
            {
                Assert.False(File.Exists(old));
                Assert.True(File.Exists(young));

                // A UDP datagram that arrives before the port is bound is dropped, not queued, so
                // the send waits briefly after Start.
                Thread.Sleep(500);
                using (var udp = new UdpClient())
                {
                    foreach (var line in new[] { "<134>Jan 1 ap: [00:90:FE:11:22:33 SSID-x] Wireless associated", "no pri, no mac" })
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(line);
                        udp.Send(bytes, bytes.Length, "127.0.0.1", 514);
                    }
                }

                var deadline = DateTime.Now.AddSeconds(10);
                while (SQLiteIF.CountLog(dir, DateTime.Now, null) == 0 && DateTime.Now < deadline)
                {
                    Thread.Sleep(100);
                }
                Thread.Sleep(300);
            }
            finally
            {
                worker.Stop();
            }

            var log = SQLiteIF.SelectLog(dir, DateTime.Now, 0, 10, SQLiteIF.ORDER.ASC).Single();
            Assert.Equal("00:90:FE:11:22:33", log.MacAddress);
            // <134> splits as 134 = 16 × 8 + 6, giving facility 16 and priority 6.
            Assert.Equal(16, log.Facility);
            Assert.Equal(6, log.Priority);
            Assert.Equal(" Wireless associated", log.Message);
        }
    }
}
