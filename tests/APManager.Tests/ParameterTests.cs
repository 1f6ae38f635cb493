/*
 * Checks the parameter classes behind the settings forms without showing any form. It covers
 * value-to-text conversions, the option lists the combo boxes are built from, and XML round trips
 * through XmlSerializer. Several enum members are assigned under alias names (Route, Static,
 * Allow, Aes, Tag and others). The round-trip asserts then show that each alias shares its value
 * with the name that reads back. RoundTrip is the only helper; each test uses it or the parameter
 * classes' static members directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    public class ParameterTests
    {
        /// <summary>
        /// Serializes value to an XML string with a serializer for T, then deserializes that same
        /// text. The caller gets both the copy and the XML, so it can assert on field values and on
        /// what was actually written.
        /// </summary>
        private static T RoundTrip<T>(T value, out string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            var writer = new StringWriter();
            serializer.Serialize(writer, value);
            xml = writer.ToString();
            return (T)serializer.Deserialize(new StringReader(xml));
        }

        [Fact]
        public void RebootTimesAndDaysConvertBothWays()
        {
            // FormRebootSchedule fills its combo with the 48 half-hour texts and reads rows back.
            var texts = new HashSet<string>();
            // Each index 0..47 is a half-hour slot, so index 3 is 3 × 30 = 90 minutes, which is
            // "01:30". Adding each text to the set fails on a repeated text, and converting it
            // back must return the same index.
            for (int i = 0; i < 48; i++)
            {
                string text = RebootScheduleParameter.SucheduledItem.ToRebootTimeString(i);
                Assert.True(texts.Add(text));
                Assert.Equal(i, RebootScheduleParameter.SucheduledItem.ToRebootTime(text));
            }
            Assert.Equal("00:00", RebootScheduleParameter.SucheduledItem.ToRebootTimeString(0));
            Assert.Equal("01:30", RebootScheduleParameter.SucheduledItem.ToRebootTimeString(3));
            Assert.Equal("23:30", RebootScheduleParameter.SucheduledItem.ToRebootTimeString(47));
            // Text outside the 48 slots, or not a time at all, converts to -1 rather than
            // throwing.
            Assert.Equal(-1, RebootScheduleParameter.SucheduledItem.ToRebootTime("24:00"));
            Assert.Equal(-1, RebootScheduleParameter.SucheduledItem.ToRebootTime("abc"));

            // Every combination of the seven day bits (Monday = 64 … Sunday = 1) survives its text.
            for (int days = 1; days < 128; days++)
            {
                var item = new RebootScheduleParameter.SucheduledItem { DayOfWeek = days };
                Assert.Equal(days, RebootScheduleParameter.SucheduledItem.ToDayOfWeek(item.DayOfWeekString));
            }
            Assert.Equal("月曜日、金曜日", new RebootScheduleParameter.SucheduledItem { DayOfWeek = 64 | 4 }.DayOfWeekString);
            Assert.Equal("日曜日", new RebootScheduleParameter.SucheduledItem { DayOfWeek = 1 }.DayOfWeekString);
        }

        [Fact]
        public void MloAuthTypesFollowTheInterface()
        {
            // The four personal/SAE types need a preshared key. The enterprise and WEP types in
            // the loop below must not ask for one.
            Assert.True(MLOParameter.IsUsePSK(MLOParameter.AuthType.wpa3_personal));
            Assert.True(MLOParameter.IsUsePSK(MLOParameter.AuthType.wpa3));
            Assert.True(MLOParameter.IsUsePSK(MLOParameter.AuthType.WPA3_SAE_WPA2_PSK));
            Assert.True(MLOParameter.IsUsePSK(MLOParameter.AuthType.wpa2_personal));
            foreach (var auth in new[] { MLOParameter.AuthType.wpa2, MLOParameter.AuthType.wpa, MLOParameter.AuthType.wpa2mixed,
                MLOParameter.AuthType.shared, MLOParameter.AuthType.radius_wep })
            {
                Assert.False(MLOParameter.IsUsePSK(auth));
            }

            // Any interface with 6GHz allows WPA3 (SAE) only; 2.4GHz + 5GHz also allows WPA2.
            foreach (var mloInterface in MLOParameter.InterfaceList)
            {
                var list = MLOParameter.GetAuthTypeList(mloInterface).ToList();
                Assert.Contains(MLOParameter.AuthType.wpa3_personal, list);
                // The method group picks the ToString overload for the element type. Comparing the
                // distinct count with the list count fails if two entries share a display text.
                Assert.Equal(list.Count, list.Select(MLOParameter.ToString).Distinct().Count());
                if (mloInterface == MLOParameter.MLOInterface.wifi2_4_5)
                {
                    Assert.Contains(MLOParameter.AuthType.wpa2wpa3mix, list);
                    Assert.Contains(MLOParameter.AuthType.wpa2_personal, list);
                }
                else
                {
                    // Assert.Single fails unless the list has exactly one entry and returns it. So
                    // every interface other than 2.4 + 5 GHz offers only wpa3_personal.
                    Assert.Equal(MLOParameter.AuthType.wpa3_personal, Assert.Single(list));
                }

                // FormMLO offers aes only for wpa2 and wpa3: each offered type must keep an encryption.
                foreach (var auth in list)
                {
                    bool aesAllowed = auth == MLOParameter.AuthType.wpa2 || auth == MLOParameter.AuthType.wpa3;
                    // The predicate form passes if at least one encryption matches. For types
                    // other than wpa2 and wpa3, EncryptionList must therefore hold some entry that
                    // is not aes.
                    Assert.Contains(MLOParameter.EncryptionList, enc => aesAllowed || enc != MLOParameter.MLOEncryption.aes);
                }
            }
        }

        [Fact]
        public void ListsAndDisplayTextsAgree()
        {
            // Each array entry pairs a type with its text, and GetAccessTypeString must return the
            // same text for that type.
            foreach (var item in RouterParameter.WANSetting.access_type_array)
            {
                Assert.Equal(item.text, RouterParameter.WANSetting.GetAccessTypeString(item.type));
            }
            Assert.Equal(RouterParameter.WANSetting.access_type_array.Length,
                RouterParameter.WANSetting.access_type_array.Select(x => x.text).Distinct().Count());
            Assert.Equal("固定IP", RouterParameter.WANSetting.GetAccessTypeString(RouterParameter.WANSetting.AccessType.Static));
            Assert.Equal("PPPoE", RouterParameter.WANSetting.GetAccessTypeString(RouterParameter.WANSetting.AccessType.PPPoE));
            // ApExport names the tunnel types and fields differently from FormWAN; the labels are the same.
            Assert.Equal(
                RouterParameter.WANSetting.GetIPv6ParamString(RouterParameter.WANSetting.AccessType.IPV6_MAPE, RouterParameter.WANSetting.IPv6Param.IPv6TunnelBRAddress),
                RouterParameter.WANSetting.GetIPv6ParamString(RouterParameter.WANSetting.AccessType.IPv6DsLitePPPoE, RouterParameter.WANSetting.IPv6Param.TunnelBrAddress));
            Assert.Equal("グローバルIPv4アドレス",
                RouterParameter.WANSetting.GetIPv6ParamString(RouterParameter.WANSetting.AccessType.IPv6PPPoE, RouterParameter.WANSetting.IPv6Param.AssignedIPv4));

            // The computed texts are those the forms' combo boxes show for the same value.
            var lan = new RouterParameter.LanSetting { MacFilter = RouterParameter.LanSetting.MacFilterApply.MAC_allow };
            Assert.Equal("登録されたMACアドレスのアクセスを許可、他は拒否", lan.MacFilterString);
            lan.MacFilter = RouterParameter.LanSetting.MacFilterApply.Deny_mac_filtering_table;
            Assert.Equal("登録されたMACアドレスのアクセスを拒否、他は許可", lan.MacFilterString);
            var ddns = new RouterParameter.DDNSSetting { ProviderName = RouterParameter.DDNSSetting.Provider.SkyLink };
            Assert.Equal("SkyLink DDNS", ddns.ProviderNameString);
            ddns.ProviderName = RouterParameter.DDNSSetting.Provider.Dlink;
            Assert.Equal("DynDNS", ddns.ProviderNameString);
            var access = new RouterParameter.AccessSetting();
            // A new AccessSetting has a default AllowHost with its own text. Setting Allow changes
            // the text.
            Assert.Equal("すべて", access.AllowHostString);
            access.AllowHost = RouterParameter.AccessSetting.AllowedHost.Allow;
            Assert.Equal("任意", access.AllowHostString);
            var intervals = new[] { "なし", "1時間", "3時間", "6時間" };
            // The cast to int indexes the four texts, so the enum values must run 0..3. A value of
            // 4 or more would throw IndexOutOfRangeException.
            foreach (AdminLinkParameter.AutoUploadInterval interval in Enum.GetValues(typeof(AdminLinkParameter.AutoUploadInterval)))
            {
                Assert.Equal(intervals[(int)interval], new AdminLinkParameter { Interval = interval }.IntervalString);
            }

            // Combo boxes built from the lists must show one distinct text per entry.
            Assert.Equal(MLOParameter.InterfaceList.Length, MLOParameter.InterfaceList.Select(MLOParameter.ToString).Distinct().Count());
            Assert.Equal(MLOParameter.EncryptionList.Length, MLOParameter.EncryptionList.Select(MLOParameter.ToString).Distinct().Count());
            Assert.Equal(MLOParameter.PresharedKeyTypeList.Length, MLOParameter.PresharedKeyTypeList.Select(MLOParameter.ToString).Distinct().Count());
            Assert.Equal(WDSParameter.InterfaceList.Length, WDSParameter.InterfaceList.Select(WDSParameter.ToString).Distinct().Count());
            Assert.Equal(WDSParameter.VLANModeList.Length, WDSParameter.VLANModeList.Select(WDSParameter.ToString).Distinct().Count());
            Assert.Equal(WDSParameter.EncryptionList.Length, WDSParameter.EncryptionList.Select(WDSParameter.ToString).Distinct().Count());
            Assert.Equal(WDSParameter.WDSFunctionalityList.Length, WDSParameter.WDSFunctionalityList.Select(WDSParameter.ToString).Distinct().Count());
            // UserControlWDS asks for the key only with Aes, UserControlWDSforWiFi7MLO always with WPA3_OWE,
            // and ApExport writes it for WPA_PSK and WPA2_PSK.
            Assert.Contains(WDSParameter.WDSEncryption.Aes, WDSParameter.EncryptionList);
            // Aes, WPA2_PSK and WPA3_OWE are one underlying value. That keeps the two user
            // controls and the export in agreement on when the key applies.
            Assert.Equal(WDSParameter.WDSEncryption.WPA2_PSK, WDSParameter.WDSEncryption.Aes);
            Assert.Equal(WDSParameter.WDSEncryption.WPA2_PSK, WDSParameter.WDSEncryption.WPA3_OWE);
            Assert.Contains(WDSParameter.WDSEncryption.WPA3_OWE, WDSParameter.EncryptionForWiFi7List);
            Assert.Contains(WDSParameter.WDSAuth.WPA3_SAE, WDSParameter.AuthList);
            // The MLO frequency map must hold exactly keys 1, 2 and 3, compared in sorted order.
            Assert.Equal(new[] { 1, 2, 3 }, WDSParameter.MLOFreqMap.Keys.OrderBy(x => x));
            // Mode is a bit set; combining the AP and STA flags gives both names joined by ", ".
            Assert.Equal("AP, STA", new WDSParameter { Mode = WDSParameter.WDS_ACTION_MODE_AP | WDSParameter.WDS_ACTION_MODE_STA }.ModeString);
        }

        [Fact]
        public void SettingsSurviveXmlSerialization()
        {
            // Several members below are set through alias names (Route, Static, MAC_allow_deny,
            // Allow, Dlink). The asserts then show which name each value reads back as.
            var router = new RouterParameter();
            router.OpeMode = RouterParameter.OperationMode.Route;
            router.Wan.AccType = RouterParameter.WANSetting.AccessType.Static;
            router.Wan.StaticIpAddress = "203.0.113.10";
            router.Wan.DnsServerGet = RouterParameter.WANSetting.DNSServerAddressGet.Manual;
            router.Wan.IPv6TunnelBRAddress = "2001:db8::1";
            router.Lan.IPAddress = "192.168.10.1";
            router.Lan.MacFilter = RouterParameter.LanSetting.MacFilterApply.MAC_allow_deny;
            router.Lan.StaIpList.Add(new STAIPInformation { IPAddress = "192.168.10.20", MACAddress = "00:11:22:33:44:55", RemainingTime = 300 });
            router.WiredLanMacFilterEx.Add("00:11:22:33:44:66");
            router.FixedDhcp.IpInformationList.Add(new RouterParameter.FixedDhcpSetting.IPInformation { IPAddress = "192.168.10.30", MacAddress = "00:11:22:33:44:77", Comment = "プリンター" });
            router.SnmpAccess.AllowHost = RouterParameter.AccessSetting.AllowedHost.Allow;
            router.DDNS.ProviderName = RouterParameter.DDNSSetting.Provider.Dlink;
            router.QoS.UpBandWidth = 100;
            router.QoS.QoSList = new[] { new RouterParameter.QoSSetting.QoSItem { DirectionType = RouterParameter.QoSSetting.QoSItem.Direction.Download, BandWidth = 20, IPAddress = "192.168.10.40" } };
            router.PortFoward.RuleList = new[] { new RouterParameter.PortFowardSetting.PortFowardingItem { IPAddress = "192.168.10.50", PortNumber = 8080, ProtcolType = RouterParameter.PortFowardSetting.PortFowardingItem.Protcol.Both } };

            string xml;
            var back = RoundTrip(router, out xml);
            // Only the first name of each value is written, so any spelling reads back.
            Assert.Contains(">STATICIP<", xml);
            Assert.DoesNotContain(">Static<", xml);
            // Route was written, and the value comes back named Router, so both names are the same
            // value.
            Assert.Equal(RouterParameter.OperationMode.Router, back.OpeMode);
            Assert.Equal(RouterParameter.WANSetting.AccessType.STATICIP, back.Wan.AccType);
            Assert.Equal("203.0.113.10", back.Wan.StaticIpAddress);
            Assert.Equal("手動設定", back.Wan.DnsServerGetString);
            Assert.Equal("2001:db8::1", back.Wan.IPv6TunnelBRAddress);
            Assert.Equal("192.168.10.1", back.Lan.IPAddress);
            Assert.Equal(RouterParameter.LanSetting.MacFilterApply.Deny_mac_filtering_table, back.Lan.MacFilter);
            // Single fails unless exactly one element survived, so the list item, the MAC filter
            // entry and the DHCP entry below each come back once.
            Assert.Equal(300, back.Lan.StaIpList.Single().RemainingTime);
            Assert.Equal("00:11:22:33:44:66", back.WiredLanMacFilterEx.Single());
            Assert.Equal("プリンター", back.FixedDhcp.IpInformationList.Single().Comment);
            // Allow reads back as Restrict, so the two names share a value.
            Assert.Equal(RouterParameter.AccessSetting.AllowedHost.Restrict, back.SnmpAccess.AllowHost);
            Assert.Equal(RouterParameter.DDNSSetting.Provider.DynDNS, back.DDNS.ProviderName);
            Assert.Equal(100, back.QoS.UpBandWidth);
            // QoSList and RuleList are arrays replaced whole, and their single items keep their
            // enum-derived texts through the round trip.
            Assert.Equal("ダウンロード", back.QoS.QoSList.Single().DirectionTypeString);
            Assert.Equal(20, back.QoS.QoSList.Single().BandWidth);
            Assert.Equal("TCP/UDP", back.PortFoward.RuleList.Single().ProtcolTypeString);
            Assert.Equal(8080, back.PortFoward.RuleList.Single().PortNumber);

            var wds = new WDSParameter();
            wds.Mode = WDSParameter.WDS_ACTION_MODE_AP;
            wds.MACAddressMap[1] = "00:11:22:33:44:01";
            wds.MACAddressMap[3] = "";
            wds.StaMACAddressMap[2] = "00:11:22:33:44:02";
            wds.VLAN = WDSParameter.VLANMode.Tag;
            wds.VLANID = 100;
            wds.Enc = WDSParameter.WDSEncryption.Aes;
            wds.PresharedKey = "secret-key";
            var wdsBack = RoundTrip(wds, out xml);
            // Only keys 1 and 3 were set in MACAddressMap, and both come back. The empty string
            // for key 3 stays empty rather than being dropped or becoming null.
            Assert.Equal(new[] { 1, 3 }, wdsBack.MACAddressMap.Keys.OrderBy(x => x));
            Assert.Equal("00:11:22:33:44:01", wdsBack.MACAddressMap[1]);
            Assert.Equal("", wdsBack.MACAddressMap[3]);
            Assert.Equal("00:11:22:33:44:02", wdsBack.StaMACAddressMap[2]);
            // Tag reads back as VLAN, and Aes as WPA2_PSK, again alias pairs.
            Assert.Equal(WDSParameter.VLANMode.VLAN, wdsBack.VLAN);
            Assert.Equal(100, wdsBack.VLANID);
            Assert.Equal(WDSParameter.WDSEncryption.WPA2_PSK, wdsBack.Enc);
            Assert.Equal("AP", wdsBack.ModeString);

            var mlo = new MLOParameter { Interface = MLOParameter.MLOInterface.wifi2_4_5, Auth = MLOParameter.AuthType.WPA3_SAE_WPA2_PSK, PresharedKey = "password1" };
            var mloBack = RoundTrip(mlo, out xml);
            // wifi2_4_5 and F24_F5 share a value, as do WPA3_SAE_WPA2_PSK and wpa2wpa3mix; the
            // preshared key text is kept as set.
            Assert.Equal(MLOParameter.MLOInterface.F24_F5, mloBack.Interface);
            Assert.Equal(MLOParameter.AuthType.wpa2wpa3mix, mloBack.Auth);
            Assert.Equal("password1", mloBack.PresharedKey);

            var reboot = new RebootScheduleParameter();
            // 64 | 1 = 65 sets two day bits. Reboot time 5 is the sixth half-hour slot, 5 × 30 =
            // 150 minutes, or "02:30".
            reboot.SucheduledItemList.Add(new RebootScheduleParameter.SucheduledItem { DayOfWeek = 64 | 1, RebootTime = 5 });
            var rebootBack = RoundTrip(reboot, out xml);
            Assert.Equal("月曜日、日曜日", rebootBack.SucheduledItemList.Single().DayOfWeekString);
            Assert.Equal(5, rebootBack.SucheduledItemList.Single().RebootTime);

            // Fresh settings (as a new ApItem holds them) have no null parts after a round trip.
            var fresh = RoundTrip(new RouterParameter(), out xml);
            Assert.NotNull(fresh.Wan.StaticIpAddress);
            Assert.Empty(fresh.Lan.StaIpList);
            Assert.Empty(fresh.FixedDhcp.IpInformationList);
            Assert.Empty(fresh.QoS.QoSList);
            Assert.Empty(fresh.PortFoward.RuleList);
            // A fresh WDSParameter's address map round-trips as empty, not null.
            Assert.Empty(RoundTrip(new WDSParameter(), out xml).MACAddressMap);
        }
    }
}
