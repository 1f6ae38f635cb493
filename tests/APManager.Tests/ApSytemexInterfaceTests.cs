/*
 * Drives ApSytemexInterface against simulated APs on loopback addresses. SnmpTests.StartAp starts
 * each one from a data file, and it is stopped in finally so a failed assert doesn't leave it
 * running. Read builds an ApItem with empty fields and lets UpdateApItem fill it over SNMP. Each
 * test therefore reads, sets, then reads again to see what the device kept. The last test targets
 * an address where no simulated AP is started and checks how each call reports the silence.
 */
using System.Diagnostics;
using System.Linq;
using System.Net;
using APManagerApElecom;
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    public class ApSytemexInterfaceTests
    {
        /// <summary>
        /// Ap1 and Ap2 must match the addresses given to StartAp, or Read talks to an address with
        /// no simulated AP.
        /// </summary>
        static readonly IPAddress Ap1 = IPAddress.Parse("127.0.0.2");
        static readonly IPAddress Ap2 = IPAddress.Parse("127.0.0.3");
        /// <summary>
        /// One default SnmpVersionParameter is shared by every call.
        /// </summary>
        static readonly SnmpVersionParameter V1 = new SnmpVersionParameter();

        static ApItem Read(IPAddress ip)
        {
            ApItem item = new ApItem(ip.ToString(), "", "", ApBase.ApModel.UNDEFINED, "", "");
            // UpdateApItem fills the item it is given rather than returning a new one. It throws
            // ApSytemexInterfaceException when the AP doesn't answer.
            ApSytemexInterface.GetInstance().UpdateApItem(ip.ToString(), item, V1);
            return item;
        }

        [Fact]
        public void UpdateApItemReadsTheApAndGetApBaseFindsIt()
        {
            string file;
            // StartAp hands back the process and the data file it used; both go to Stop.
            Process ap = SnmpTests.StartAp("127.0.0.3", "ap2.txt", out file);
            try
            {
                ApItem item = Read(Ap2);
                Assert.Equal("ap2", item.Name);
                Assert.Equal("WAB-I1750-MS", item.ModelString);
                Assert.Equal("1.2.0", item.Version);
                Assert.Equal(new[] { "ap2-24", "ap2-5", "ap2-6" }, item.SsidList.Select(s => s.Ssid));
                Assert.Equal(SsidItem.Auth.WPA3_PSK, item.SsidList[2].auth);
                Assert.Equal(RouterParameter.OperationMode.Router, item.Router.OpeMode);
                Assert.Equal("192.168.2.100", item.Router.Lan.DHCPStartAddress);
                Assert.True(item.IsWireless6GHzSupport);
                Assert.Equal(new[] { "02:00:00:00:01:01" }, item.mac_filter);

                // A separate ApElecomInterface must find the same device. Its MAC is read over
                // SNMP, and GetApBase returns the model and that MAC with IsManual set.
                var elecom = new ApElecomInterface();
                Assert.Equal("00:90:fe:00:00:11", elecom.GetMacAddress("127.0.0.3", 0, V1));
                ApBase found = elecom.GetApBase(Ap2, "00:00:00:00:00:00", V1);
                Assert.Equal(ApBase.ApModel.WAB_I1750_MS, found.Model);
                Assert.Equal("00:90:fe:00:00:11", found.MacAddressString);
                Assert.True(found.IsManual);
            }
            finally
            {
                SnmpTests.Stop(ap, file);
            }
        }

        [Fact]
        public void EachFamilyOfSetIsReadBack()
        {
            string file;
            Process ap = SnmpTests.StartAp("127.0.0.2", "ap1.txt", out file);
            try
            {
                // The singleton that Read uses is the one whose set calls are tested, so reads and
                // writes share it.
                var iface = ApSytemexInterface.GetInstance();
                ApItem item = Read(Ap1);

                // a field
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setSyslogServer(Ap1, "192.0.2.10", V1));
                // a nested object
                item.Router.Wan.AccType = RouterParameter.WANSetting.AccessType.STATICIP;
                item.Router.Wan.StaticIpAddress = "198.51.100.2";
                // setWanConfig takes the changed Wan object together with the item that owns it.
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setWanConfig(Ap1, item.Router.Wan, item));
                // a list
                var dhcp = new RouterParameter.FixedDhcpSetting();
                dhcp.IpInformationList.Add(new RouterParameter.FixedDhcpSetting.IPInformation { IPAddress = "192.168.2.50", MacAddress = "02:00:00:00:00:50", Comment = "pc" });
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setFixedDHCPSetting(Ap1, dhcp, item));
                // the SSID table: one replaced
                SsidItem changed = new SsidItem(item.SsidList[1]) { Ssid = "office-5" };
                // A copy of the second SSID with only its name changed replaces it; the other two
                // must read back unchanged.
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setSsidItem(Ap1, changed, item, V1));
                // the MAC filter lists and a numbered filter
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.addMacFilter(Ap1, new[] { "02:00:00:00:02:02" }, item.mac_filter, 0, V1));
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.delSelectedMacFilter(Ap1, new[] { "02:00:00:00:01:01" }, 0, V1));
                // A name set for number -2 is read back on the filter numbered 2.
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.setMacFilterName(Ap1, "office", -2, V1));

                ApItem back = Read(Ap1);
                Assert.Equal("192.0.2.10", back.SyslogServerAddressString);
                Assert.Equal(RouterParameter.WANSetting.AccessType.STATICIP, back.Router.Wan.AccType);
                Assert.Equal("198.51.100.2", back.Router.Wan.StaticIpAddress);
                Assert.Equal("02:00:00:00:00:50", back.Router.FixedDhcp.IpInformationList.Single().MacAddress);
                Assert.Equal(new[] { "ap1-24", "office-5", "ap1-6" }, back.SsidList.Select(s => s.Ssid));
                Assert.Equal(new[] { "02:00:00:00:02:02" }, back.mac_filter);
                Assert.Equal("office", back.MACFilters.Single(f => f.Number == 2).Name);

                // Deleting all fixed DHCP clients must leave an empty list on a fresh read.
                Assert.Equal(SNMP_RESULT.SUCCESS, iface.deleteAllFixedDHCPClient(Ap1, item));
                Assert.Empty(Read(Ap1).Router.FixedDhcp.IpInformationList);
            }
            finally
            {
                SnmpTests.Stop(ap, file);
            }
        }

        [Fact]
        public void AnApThatDoesNotAnswerFailsTheWayCallersExpect()
        {
            // A new instance, not the singleton, is used for the silent address.
            var iface = new ApSytemexInterface();
            IPAddress silent = IPAddress.Parse("127.0.0.9");
            // Against the silent address, set calls report FAILURE and setSnmpString returns null.
            // Read and GetMacAddress throw, and GetMacAddress's message mentions Request.
            Assert.Equal(SNMP_RESULT.FAILURE, iface.setSyslogServer(silent, "192.0.2.10", V1));
            Assert.Null(iface.setSnmpString(silent, SytemexOid.OID_CONFIG_DOWNLOAD_IP_PASSWORD, "127.0.0.1:pw", V1));
            Assert.Throws<ApSytemexInterfaceException>(() => Read(silent));
            Assert.Contains("Request", Assert.Throws<ApSytemexInterfaceException>(() => iface.GetMacAddress("127.0.0.9", 0, V1)).Message);
        }
    }
}
