using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using APManagerApElecom;
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    public class SnmpV3Tests
    {
        /// <summary>
        /// A default-constructed parameter set, used as the v1 setting: the second test reads with
        /// it and then expects VersionCode V1 on the item.
        /// </summary>
        static readonly SnmpVersionParameter V1 = new SnmpVersionParameter();

        /// <summary>
        /// Starts StandInAp.exe on ip:161 with a copy of a table and waits until it answers the v3 user sp
        /// (a v3-only AP does not answer the v2c probe of SnmpTests.StartAp).
        /// </summary>
        static Process StartV3Ap(string ip, string table, SnmpVersionParameter sp, out string file)
        {
            // StandInAp.exe and the table file are expected next to the test assembly.
            string bin = Path.GetDirectoryName(typeof(SnmpV3Tests).Assembly.Location);
            // Each start gets a new temp folder and works on its own copy of the table, leaving
            // the file next to the assembly as it was.
            string dir = Path.Combine(Path.GetTempPath(), "apm-ap-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, table);
            File.Copy(Path.Combine(bin, table), file);
            Process ap = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(bin, "StandInAp.exe")}\" {ip} 161 \"{file}\"") { UseShellExecute = false });
            // The short timeout and zero retries keep each probe quick, so the loop below polls
            // about every 200 ms.
            var client = new SnmpClient(IPAddress.Parse(ip), sp) { Timeout = 200, Retries = 0 };
            var deadline = DateTime.Now.AddSeconds(20);
            // Polls with a Get of the MAC address OID. The filter swallows SnmpException only
            // while the 20 s deadline has not passed and the process still runs; otherwise the
            // exception propagates and the test fails instead of waiting forever.
            while (true)
            {
                try
                {
                    client.Get(SytemexOid.OID_MAC_ADDRESS);
                    return ap;
                }
                catch (SnmpException) when (DateTime.Now < deadline && !ap.HasExited)
                {
                }
            }
        }

        /// <summary>
        /// Builds a new parameter set, fills it from sp with Copy, then applies change to the new
        /// object. Callers pass the original again afterwards, e.g. initial is reused after each
        /// refusal.
        /// </summary>
        static SnmpVersionParameter With(SnmpVersionParameter sp, Action<SnmpVersionParameter> change)
        {
            var copy = new SnmpVersionParameter();
            copy.Copy(sp);
            change(copy);
            return copy;
        }

        static ApItem NewItem(IPAddress ip)
        {
            // Only the IP is set and the model is UNDEFINED; UpdateApItem fills in the rest.
            return new ApItem(ip.ToString(), "", "", ApBase.ApModel.UNDEFINED, "", "");
        }

        /// <summary>
        /// sp is refused with the usmStats report stat: reading throws ApSytemexInterfaceException, a set fails.
        /// </summary>
        static void AssertRefused(IPAddress ip, SnmpVersionParameter sp, int stat)
        {
            var iface = ApSytemexInterface.GetInstance();
            // The read must throw, and its inner SnmpException must carry the report OID, built as
            // the usmStats prefix, then stat, then ".0".
            var ex = Assert.Throws<ApSytemexInterfaceException>(() => iface.UpdateApItem(ip.ToString(), NewItem(ip), sp));
            Assert.Equal(SnmpV3Message.USM_STATS + stat + ".0", ((SnmpException)ex.InnerException).ReportOid);
            // A set with the same parameters must return FAILURE rather than throw.
            Assert.Equal(SNMP_RESULT.FAILURE, iface.setSyslogServer(ip, "192.0.2.99", sp));
        }

        [Fact]
        public void AV3OnlyApIsFoundInTheSearchOrderAndReadAndSetWithShaAes()
        {
            IPAddress ip = IPAddress.Parse("127.0.0.4");
            SnmpVersionParameter initial = SnmpVersionParameter.GetSnmpV3InitialSetting();
            string file;
            Process ap = StartV3Ap(ip.ToString(), "ap3.txt", initial, out file);
            try
            {
                // ApSearch's order for an unknown AP: the v3 initial setting, then v1
                var elecom = new ApElecomInterface();
                // Reading with the initial setting must yield the name and model from ap3.txt.
                ApBase found = elecom.GetApBase(ip, "00:90:fe:00:00:21", initial);
                Assert.Equal("ap3", found.Name);
                Assert.Equal(ApBase.ApModel.S1167_PS, found.Model);
                // The v3-only AP does not answer V1, so that read throws.
                Assert.Throws<ApSytemexInterfaceException>(() => elecom.GetApBase(ip, "00:90:fe:00:00:21", V1));

                var iface = ApSytemexInterface.GetInstance();
                ApItem item = NewItem(ip);
                // The read fills the SSID list and records on the item the version and encryption
                // it used.
                iface.UpdateApItem(ip.ToString(), item, initial);
                Assert.Equal(new[] { "ap3-24", "ap3-5", "ap3-6" }, item.SsidList.Select(s => s.Ssid));
                Assert.Equal(SnmpVersionParameter.Version.V3, item.SnmpVersion.VersionCode);
                Assert.Equal(SnmpVersionParameter.Encryption.AES, item.SnmpVersion.EncryptionType);

                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setSyslogServer(ip, "192.0.2.30", initial));
                // With null, the read uses the setting already on the item from the previous read;
                // it shows that the syslog set took effect.
                iface.UpdateApItem(ip.ToString(), item, null);
                Assert.Equal("192.0.2.30", item.SyslogServerAddressString);

                // A wrong auth password gives the wrong-digests report, a wrong privacy key the
                // decryption-errors report, and an unknown user the unknown-user-names report.
                AssertRefused(ip, With(initial, sp => sp.Password = "wrong-password"), SnmpV3Message.WRONG_DIGESTS);
                AssertRefused(ip, With(initial, sp => sp.PreSharedKey = "wrong-password"), SnmpV3Message.DECRYPTION_ERRORS);
                AssertRefused(ip, With(initial, sp => sp.UserName = "nobody"), SnmpV3Message.UNKNOWN_USER_NAMES);
            }
            finally
            {
                // Stops the process and removes the copied table even when an assertion failed.
                SnmpTests.Stop(ap, file);
            }
        }

        [Fact]
        public void SetSnmpVersionSwitchesAnApFromV1ToV3WithMd5Des()
        {
            IPAddress ip = IPAddress.Parse("127.0.0.2");
            string file;
            // This AP starts out answering v1, so the v2c-probing helper can start it.
            Process ap = SnmpTests.StartAp(ip.ToString(), "ap1.txt", out file);
            try
            {
                var iface = ApSytemexInterface.GetInstance();
                ApItem current = NewItem(ip);
                iface.UpdateApItem(ip.ToString(), current, V1);
                Assert.Equal(SnmpVersionParameter.Version.V1, current.SnmpVersion.VersionCode);

                ApItem changed = NewItem(ip);
                // The target setting: user manager, MD5 authentication and DES privacy, each with
                // its own password.
                changed.SnmpVersion = new SnmpVersionParameter
                {
                    VersionCode = SnmpVersionParameter.Version.V3,
                    UserName = "manager",
                    AuthenticationType = SnmpVersionParameter.Authentication.MD5,
                    Password = "md5-password",
                    EncryptionType = SnmpVersionParameter.Encryption.DES,
                    PreSharedKey = "des-password",
                };
                // On success setSnmpVersion also updates current's SnmpVersion, as the user-name
                // check shows.
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setSnmpVersion(ip, changed, current));
                Assert.Equal("manager", current.SnmpVersion.UserName);

                // the next read talks v3 with the AP's own setting; v1 is no longer answered
                iface.UpdateApItem(ip.ToString(), current, null);
                Assert.Equal("ap1", current.Name);
                Assert.Equal(SnmpVersionParameter.Authentication.MD5, current.SnmpVersion.AuthenticationType);
                // After the switch the AP no longer answers v1.
                Assert.Throws<ApSytemexInterfaceException>(() => iface.GetMacAddress(ip.ToString(), 0, V1));

                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setSyslogServer(ip, "192.0.2.20", current.SnmpVersion));
                iface.UpdateApItem(ip.ToString(), current, null);
                Assert.Equal("192.0.2.20", current.SyslogServerAddressString);

                AssertRefused(ip, With(current.SnmpVersion, sp => sp.Password = "wrong-password"), SnmpV3Message.WRONG_DIGESTS);
                AssertRefused(ip, With(current.SnmpVersion, sp => sp.PreSharedKey = "wrong-password"), SnmpV3Message.DECRYPTION_ERRORS);

                // authNoPriv
                changed.SnmpVersion = With(current.SnmpVersion, sp => sp.EncryptionType = SnmpVersionParameter.Encryption.None);
                // authNoPriv: the same credentials with encryption None, switched again through
                // setSnmpVersion.
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setSnmpVersion(ip, changed, current));
                iface.UpdateApItem(ip.ToString(), current, null);
                Assert.Equal(SnmpVersionParameter.Encryption.None, current.SnmpVersion.EncryptionType);
            }
            finally
            {
                SnmpTests.Stop(ap, file);
            }
        }
    }
}
