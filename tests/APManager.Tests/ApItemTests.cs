/*
 * Checks ApItem's lookup tables and text helpers, the rules that decide which bandwidth and basic
 * rate choices a wireless mode and channel allow, the state helpers of one item, and an
 * XmlSerializer round trip of an ApItem held in a string-keyed SerializableDictionary. No device
 * is involved: every value is built inside the test. The first test loops over whole tables, so a
 * new entry whose helper text disagrees fails at once. The third test changes one item step by
 * step, so its asserts depend on the order of the assignments. The last test fills many nested
 * fields, writes them to a string, reads them back and checks each one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using APManagerApSytemex;
using Xunit;
using static APManagerApSytemex.ApItem;

namespace APManager.Tests
{
    public class ApItemTests
    {
        /// <summary>
        /// Each table pairs an enum value with its display text, and a helper turns a value into
        /// text. The loops require both to give the same text, so a table entry and its helper must
        /// be edited together.
        /// </summary>
        [Fact]
        public void TablesAndTextHelpersAgree()
        {
            foreach (var item in FunctionEnabledItemTable)
            {
                Assert.Equal(item.text, GetEnabledText(item.enabled));
                // The enabled table is also checked against WirelessDetailParameter.ToString, so
                // those two text paths must agree for every entry.
                Assert.Equal(item.text, WirelessDetailParameter.ToString(item.enabled));
            }
            // Every spelling of one value gives the same text.
            Assert.Equal("有効", GetEnabledText(FunctionEnabled.ON));
            // ON and enable must map to the same text, and DISABLE to the other one, whichever
            // spelling a caller uses.
            Assert.Equal("有効", GetEnabledText(FunctionEnabled.enable));
            Assert.Equal("無効", GetEnabledText(FunctionEnabled.DISABLE));

            foreach (var item in WirelessMode2ItemTable) Assert.Equal(item.text, GetWirelessModeText(item.mode));
            foreach (var item in WirelessMode5ItemTable) Assert.Equal(item.text, GetWirelessModeText(item.mode));
            foreach (var item in WirelessMode6ItemTable) Assert.Equal(item.text, GetWirelessModeText(item.mode));
            foreach (var item in WirelessChannelAuto2ItemTable) Assert.Equal(item.text, WirelessProperties.GetChannelAuto2Text(item.channel));
            foreach (var item in WirelessChannelAuto5ItemTable) Assert.Equal(item.text, WirelessProperties.GetChannelAuto5Text(item.channel));
            foreach (var item in WirelessChannelAuto6ItemTable) Assert.Equal(item.text, WirelessProperties.GetChannelAuto6Text(item.channel));
            foreach (var item in WirelessChannelManual2ItemTable) Assert.Equal(item.text, WirelessProperties.GetChannelManual2Text(item.channel));
            foreach (var item in WirelessChannelManual5ItemTable) Assert.Equal(item.text, WirelessProperties.GetChannelManual5Text(item.channel));
            foreach (var item in WirelessChannelManual6ItemTable) Assert.Equal(item.text, WirelessProperties.GetChannelManual6Text(item.channel));
            foreach (var item in WirelessBSSItemTable) Assert.Equal(item.text, WirelessProperties.GetBssText(item.bss));
            foreach (var item in VLanModeItemTable) Assert.Equal(item.text, GetVLanModeText(item.vLanMode));

            // The forms skip NONE/EMPTY; every other entry has its own text.
            Assert.Equal(new[] { "1ch", "2ch", "3ch", "4ch", "5ch", "6ch", "7ch", "8ch", "9ch", "10ch", "11ch", "12ch", "13ch" },
                WirelessChannelManual2ItemTable.Where(x => x.channel != WirelessChannelManual2.EMPTY).Select(x => x.text));
            // The 5 GHz manual list must hold 20 selectable channels running from 36ch to 144ch.
            // Changing the table's length or order breaks these three checks.
            var ch5 = WirelessChannelManual5ItemTable.Where(x => x.channel != WirelessChannelManual5.EMPTY).Select(x => x.text).ToList();
            Assert.Equal(20, ch5.Count);
            Assert.Equal("36ch", ch5.First());
            Assert.Equal("144ch", ch5.Last());
            // The 2.4 GHz auto helper is expected to return 1-13ch for CH_36.
            Assert.Equal("1-13ch", WirelessProperties.GetChannelAuto2Text(WirelessChannelAuto2.CH_36));
            // Every width is rendered for 5 GHz and must give a non-empty text that no other width
            // shares. NONE at 2.4 GHz is expected to give an empty string instead.
            var bandTexts = WirelessBandWidthItemTable.Select(x => WirelessProperties.GetChannelBandWitdhText(x.band, SsidItem.Frequency.F5)).ToList();
            Assert.DoesNotContain("", bandTexts);
            Assert.Equal(bandTexts.Count, bandTexts.Distinct().Count());
            Assert.Contains("Auto 160/80/40/20 MHz", bandTexts);
            Assert.Equal("", WirelessProperties.GetChannelBandWitdhText(WirelessBandWidth.NONE, SsidItem.Frequency.F24));

            // Tabs and export rows index this array by RadiusServer position.
            Assert.Equal(8, RadiusServerPropertyNames.Distinct().Count());
            // FormVLan stores the combo position as the mode.
            for (int i = 0; i < VLanModeItemTable.Length; i++)
            {
                // Entry i must hold mode value i, so reordering or inserting entries changes what
                // a stored mode means.
                Assert.Equal(i, (int)VLanModeItemTable[i].vLanMode);
            }

            // A negative number is expected to give a numbered filter label padded to two digits,
            // so -3 gives (Filter03). A positive 3 gives a fixed text instead, and 0 and 1 must
            // differ.
            Assert.Equal("(Filter03)", GetMacFiliterSubString(-3));
            Assert.Equal("(拒否リスト)", GetMacFiliterSubString(3));
            Assert.NotEqual(GetMacFiliterSubString(0), GetMacFiliterSubString(1));
            // 120 minutes is expected to come out in hours as 2, while 90, not a whole hour, keeps
            // its minute form.
            Assert.Equal("2時間", GetDhcpLeaseTimeText(120));
            Assert.Equal("90分", GetDhcpLeaseTimeText(90));
            // Automatic LAN allocation and the Dynamic WAN access type must share one text.
            Assert.Equal(GetIPAddressAllocationText(IPAddressAllocation.Auto),
                GetRouterIpAddressAllocationText(RouterParameter.WANSetting.AccessType.Dynamic));

            // The wireless detail combos are filled from the lists and read back by position.
            Assert.Equal(WirelessDetailParameter.TxPowerList.Length, WirelessDetailParameter.TxPowerList.Select(WirelessDetailParameter.ToString).Distinct().Count());
            // TxPower entries must each give a distinct text, and none of these three lists may
            // contain an entry whose text is empty.
            Assert.DoesNotContain("", WirelessDetailParameter.AirtimeFairnessList.Select(WirelessDetailParameter.ToString));
            Assert.DoesNotContain("", WirelessDetailParameter.SwitchAnthennaList.Select(WirelessDetailParameter.ToString));
            Assert.DoesNotContain("", WirelessDetailParameter.AirtimeFairnessFixedAutoList.Select(WirelessDetailParameter.ToString));
        }

        /// <summary>
        /// Each band gets hand-picked cases. The 2.4 GHz overload takes a parameter type last, the
        /// 5 GHz one adds a boolean before it, and the 6 GHz one takes neither.
        /// </summary>
        [Fact]
        public void BandwidthAndBssFollowModeChannelAndParameterType()
        {
            // Short aliases keep the long argument lists readable; on and off fill the first two
            // flags of every band call.
            var on = FunctionEnabled.Enabled;
            var off = FunctionEnabled.Disabled;
            var NEW = BandwidthParameterTypes.NEW;
            var OLD = BandwidthParameterTypes.OLD;

            // FormWiFiSettings' defaults are allowed.
            Assert.True(WirelessProperties.isEnableBandSetting(on, on, WirelessMode2.B_G_MIX, WirelessChannelAuto2.CH_36, WirelessChannelManual2.Channel11, WirelessBandWidth.Auto_40__20, NEW));
            Assert.True(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_AC_MIX, WirelessChannelAuto5.W53_52_Low, WirelessChannelManual5.Channel36, WirelessBandWidth.CH_80M_Only, false, NEW));
            Assert.True(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_MIX, WirelessChannelAuto5.W53_52_Low, WirelessChannelManual5.Channel36, WirelessBandWidth.CH_40M_Only, false, NEW));
            Assert.True(WirelessProperties.isEnableBandSetting(on, on, WirelessMode6.A6_AC6_AX6_MIX, WirelessChannelAuto6.W_All, WirelessChannelManual6.Channel1, WirelessBandWidth.CH_80M_Only));
            Assert.True(WirelessProperties.isEnableBssSetting(WirelessMode2.B_G_MIX, WirelessBSS.Mbps_0_5_1_2_5_5));
            Assert.True(WirelessProperties.isEnableBssSetting(WirelessMode5.N_AC_MIX, WirelessBSS.Mbps_6_12_24));
            Assert.True(WirelessProperties.isEnableBssSetting(WirelessMode6.A6_AC6_AX6_MIX, WirelessBSS.Mbps_6_12_24));

            // 2.4 GHz: 40 MHz at most; OLD devices have no fixed 40 MHz; nothing for an unset mode.
            Assert.False(WirelessProperties.isEnableBandSetting(on, off, WirelessMode2.N_ONLY, WirelessChannelAuto2.NONE, WirelessChannelManual2.Channel1, WirelessBandWidth.CH_80M_Only, NEW));
            // This case and the next differ only in parameter type: the same fixed 40 MHz width is
            // accepted for NEW and refused for OLD.
            Assert.True(WirelessProperties.isEnableBandSetting(on, off, WirelessMode2.N_ONLY, WirelessChannelAuto2.NONE, WirelessChannelManual2.Channel1, WirelessBandWidth.CH_40M_Only, NEW));
            Assert.False(WirelessProperties.isEnableBandSetting(on, off, WirelessMode2.N_ONLY, WirelessChannelAuto2.NONE, WirelessChannelManual2.Channel1, WirelessBandWidth.CH_40M_Only, OLD));
            // An unset mode refuses even 20 MHz, and a NONE width is refused for a set mode.
            Assert.False(WirelessProperties.isEnableBandSetting(on, on, WirelessMode2.NONE, WirelessChannelAuto2.CH_36, WirelessChannelManual2.EMPTY, WirelessBandWidth.CH_20M_Only, NEW));
            Assert.False(WirelessProperties.isEnableBandSetting(on, on, WirelessMode2.B_G_MIX, WirelessChannelAuto2.CH_36, WirelessChannelManual2.EMPTY, WirelessBandWidth.NONE, NEW));

            // 5 GHz: 11a/n stops at 40 MHz; 132-144ch, W52 alone and W53 alone have no 160 MHz
            // block; fixed 160 MHz needs 11be on every device; OLD devices have no 160 MHz.
            Assert.False(WirelessProperties.isEnableBandSetting(on, off, WirelessMode5.N_MIX, WirelessChannelAuto5.NONE, WirelessChannelManual5.Channel36, WirelessBandWidth.CH_80M_Only, true, NEW));
            // With the second flag off, the manual channel decides. 36ch admits Auto 160 but 140ch
            // doesn't, though 140ch still admits fixed 80 MHz.
            Assert.True(WirelessProperties.isEnableBandSetting(on, off, WirelessMode5.N_AC_AX_MIX, WirelessChannelAuto5.NONE, WirelessChannelManual5.Channel36, WirelessBandWidth.Auto_160__80_40_20, false, NEW));
            Assert.False(WirelessProperties.isEnableBandSetting(on, off, WirelessMode5.N_AC_AX_MIX, WirelessChannelAuto5.NONE, WirelessChannelManual5.Channel140, WirelessBandWidth.Auto_160__80_40_20, false, NEW));
            Assert.True(WirelessProperties.isEnableBandSetting(on, off, WirelessMode5.N_AC_AX_MIX, WirelessChannelAuto5.NONE, WirelessChannelManual5.Channel140, WirelessBandWidth.CH_80M_Only, false, NEW));
            // With the second flag on, the automatic group decides: W52 refuses Auto 160 while W56
            // accepts it.
            Assert.False(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_AC_MIX, WirelessChannelAuto5.W52, WirelessChannelManual5.EMPTY, WirelessBandWidth.Auto_160__80_40_20, false, NEW));
            Assert.True(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_AC_MIX, WirelessChannelAuto5.W56, WirelessChannelManual5.EMPTY, WirelessBandWidth.Auto_160__80_40_20, false, NEW));
            // These two differ only in the boolean after the width. Fixed 160 MHz with the
            // N_AC_AX_BE_MIX mode is accepted only when that boolean is true.
            Assert.False(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_AC_AX_BE_MIX, WirelessChannelAuto5.W56, WirelessChannelManual5.EMPTY, WirelessBandWidth.CH_160M_Only, false, NEW));
            Assert.True(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_AC_AX_BE_MIX, WirelessChannelAuto5.W56, WirelessChannelManual5.EMPTY, WirelessBandWidth.CH_160M_Only, true, NEW));
            // Under OLD, the same W56 case refuses fixed 80 MHz and Auto 160 but accepts Auto 80.
            Assert.False(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_AC_MIX, WirelessChannelAuto5.W56, WirelessChannelManual5.EMPTY, WirelessBandWidth.CH_80M_Only, false, OLD));
            Assert.True(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_AC_MIX, WirelessChannelAuto5.W56, WirelessChannelManual5.EMPTY, WirelessBandWidth.Auto_80__40_20, false, OLD));
            Assert.False(WirelessProperties.isEnableBandSetting(on, on, WirelessMode5.N_AC_MIX, WirelessChannelAuto5.W56, WirelessChannelManual5.EMPTY, WirelessBandWidth.Auto_160__80_40_20, false, OLD));

            // 6 GHz: every width for a set mode.
            Assert.True(WirelessProperties.isEnableBandSetting(on, off, WirelessMode6.G6_N6_AC6_AX6_MIX, WirelessChannelAuto6.NONE, WirelessChannelManual6.Channel93, WirelessBandWidth.CH_160M_Only));
            Assert.False(WirelessProperties.isEnableBandSetting(on, off, WirelessMode6.NONE, WirelessChannelAuto6.NONE, WirelessChannelManual6.Channel93, WirelessBandWidth.CH_20M_Only));

            // 11b rates only with a mode holding 11b (FormWiFiSettings moves N_ONLY off them).
            Assert.False(WirelessProperties.isEnableBssSetting(WirelessMode2.N_ONLY, WirelessBSS.Mbps_0_5_1_2_5_5));
            Assert.True(WirelessProperties.isEnableBssSetting(WirelessMode2.N_ONLY, WirelessBSS.Mbps_6_9_12_18_24_36_48_54));
            Assert.False(WirelessProperties.isEnableBssSetting(WirelessMode5.N_MIX, WirelessBSS.Mbps_1_2));
            // A NONE rate set is refused even for a set 6 GHz mode.
            Assert.False(WirelessProperties.isEnableBssSetting(WirelessMode6.G6_N6_AC6_AX6_MIX, WirelessBSS.NONE));

            // The forms pick the first BSS entry when the stored one is refused, so every
            // selectable mode must admit at least one, and one width in each parameter type.
            foreach (var m in WirelessMode2ItemTable.Where(x => x.mode != WirelessMode2.NONE))
            {
                // Each 2.4 GHz mode other than NONE is tried with an automatic channel under OLD.
                Assert.Contains(WirelessBSSItemTable, b => WirelessProperties.isEnableBssSetting(m.mode, b.bss));
                Assert.Contains(WirelessBandWidthItemTable, b => WirelessProperties.isEnableBandSetting(on, on, m.mode, WirelessChannelAuto2.CH_36, WirelessChannelManual2.EMPTY, b.band, OLD));
            }
            foreach (var m in WirelessMode5ItemTable.Where(x => x.mode != WirelessMode5.NONE))
            {
                Assert.Contains(WirelessBSSItemTable, b => WirelessProperties.isEnableBssSetting(m.mode, b.bss));
                // Each 5 GHz mode is tried with manual 144ch, the boolean false and OLD.
                Assert.Contains(WirelessBandWidthItemTable, b => WirelessProperties.isEnableBandSetting(on, off, m.mode, WirelessChannelAuto5.NONE, WirelessChannelManual5.Channel144, b.band, false, OLD));
            }
            foreach (var m in WirelessMode6ItemTable.Where(x => x.mode != WirelessMode6.NONE))
            {
                // 6 GHz modes are checked only for an accepted BSS entry.
                Assert.Contains(WirelessBSSItemTable, b => WirelessProperties.isEnableBssSetting(m.mode, b.bss));
            }
        }

        /// <summary>
        /// Fields are set by hand on one ApItem, so each assert depends on the assignments made
        /// before it.
        /// </summary>
        [Fact]
        public void StateHelpersReadTheFieldsTheSnmpLayerFills()
        {
            // The version 1.2.3 passed here is what later gives VersionValue 10203.
            var ap = new ApItem("192.168.0.10", "00:90:FE:12:34:56", "ap1", ApBase.ApModel.S1167_PS, "WAB-S1167-PS", "1.2.3");

            // IsEmergency needs both EmergencyMode and EmergencyExec. Mode alone is false and both
            // together is true. Clearing mode again gives false even with exec still set.
            ap.EmergencyMode = true;
            Assert.False(ap.IsEmergency());
            ap.EmergencyExec = true;
            Assert.True(ap.IsEmergency());
            ap.EmergencyMode = false;
            Assert.False(ap.IsEmergency());

            // A new item is not in the initial state, and setting InitialState alone is enough to
            // flip IsInitialState.
            Assert.False(ap.IsInitialState());
            ap.InitialState = true;
            Assert.True(ap.IsInitialState());

            // A neighbouring interface of the same device differs by one in the last byte.
            Assert.True(ap.IsMyMacAddress("00:90:fe:12:34:56"));
            // Case and the dash separator are ignored. The last byte may be one above or below 56,
            // but 58 is two away and fails. A change in the fifth byte fails too. Text that isn't
            // a MAC, or null, gives false rather than throwing.
            Assert.True(ap.IsMyMacAddress("00-90-FE-12-34-57"));
            Assert.True(ap.IsMyMacAddress("00:90:FE:12:34:55"));
            Assert.False(ap.IsMyMacAddress("00:90:FE:12:34:58"));
            Assert.False(ap.IsMyMacAddress("00:90:FE:12:35:56"));
            Assert.False(ap.IsMyMacAddress("not a mac"));
            Assert.False(ap.IsMyMacAddress(null));
            // ApListManager.CheckDuplicate needs the relation both ways.
            var other = new ApItem("192.168.0.11", "00:90:FE:12:34:57", "ap1", ApBase.ApModel.S1167_PS, "WAB-S1167-PS", "1.2.3");
            // The other item ends in 57 and this one in 56, so the match is checked from the
            // opposite side.
            Assert.True(other.IsMyMacAddress(ap.MacAddressString));

            // The count follows StationList: none on a new item, and two after two adds with
            // different interface numbers.
            Assert.Equal(0, ap.GetAssociatedStations());
            ap.StationList.Add(new StationItem { ifNumber = 3, MacAddressString = "AA:BB:CC:00:00:01" });
            ap.StationList.Add(new StationItem { ifNumber = 5, MacAddressString = "AA:BB:CC:00:00:02" });
            Assert.Equal(2, ap.GetAssociatedStations());

            // 10203 must pass both version thresholds. After Version becomes v1.0.9, VersionValue
            // must fall below S1167_PS_NEW_INDEX, so the leading v must not make the read throw.
            Assert.Equal(10203, ap.VersionValue);
            Assert.True(ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2);
            Assert.True(ap.VersionValue >= FirmwareVersion.S1167_PS_NEW_INDEX);
            ap.Version = "v1.0.9";
            Assert.True(ap.VersionValue < FirmwareVersion.S1167_PS_NEW_INDEX);

            var detail = new WirelessDetailParameter();
            // An interface with no rate set reads 0. A second SetSharedRate for interface 3
            // replaces the first, so 60 comes back rather than 40 or 100.
            Assert.Equal(0, detail.GetSharedRate(3));
            detail.SetSharedRate(3, 40);
            detail.SetSharedRate(3, 60);
            Assert.Equal(60, detail.GetSharedRate(3));
            // When converting between the two airtime fairness enums, Fixed maps to Share and Auto
            // stays Auto.
            Assert.Equal(WirelessDetailParameter.AirtimeFairness.Share, WirelessDetailParameter.ConvertAirtimeFairness(WirelessDetailParameter.AirtimeFairnessFixedAuto.Fixed));
            Assert.Equal(WirelessDetailParameter.AirtimeFairness.Auto, WirelessDetailParameter.ConvertAirtimeFairness(WirelessDetailParameter.AirtimeFairnessFixedAuto.Auto));
        }

        /// <summary>
        /// Builds an ApItem with nested objects, lists, dictionaries and arrays, stores it by MAC,
        /// then checks each field after an XmlSerializer write and read.
        /// </summary>
        [Fact]
        public void ApItemSurvivesXmlSerializerRoundTripLikeApDictionary()
        {
            var ap = new ApItem("192.168.0.10", "00:90:FE:12:34:56", "ap1", ApBase.ApModel.WAB_I1750_MS, "WAB-I1750-MS", "1.2.3");
            // broadcast_ssid is set as ON and asserted as Enabled after reading back, so those two
            // names must compare equal.
            ap.SsidList.Add(new SsidItem { Ssid = "office", ifNumber = 3, index = 1, freq = SsidItem.Frequency.F24, broadcast_ssid = FunctionEnabled.ON });
            ap.SsidList.Add(new SsidItem { Ssid = "guest", ifNumber = 60, index = 1, freq = SsidItem.Frequency.F5 });
            ap.Router.OpeMode = RouterParameter.OperationMode.Router;
            ap.Router.Wan = new RouterParameter.WANSetting { AccType = RouterParameter.WANSetting.AccessType.PPPoE, PPPoEUserName = "user", UPNPEnable = FunctionEnabled.ENABLE };
            ap.Router.WiredLanMacFilter = new List<string> { "AA:BB:CC:DD:EE:01" };
            // MACAddressMap has int keys; key 2 and the entry count are checked after reading
            // back.
            ap.WDS5.MACAddressMap = new SerializableDictionary<int, string> { { 1, "00:11:22:33:44:55" }, { 2, "00:11:22:33:44:66" } };
            ap.WDS5.LocalMACAddress = "00:90:FE:12:34:57";
            ap.WirelessProps5.WirelessEnabled = FunctionEnabled.ENABLED;
            ap.WirelessProps5.Mode5 = WirelessMode5.N_AC_AX_MIX;
            ap.WirelessProps5.ChannelManual5 = WirelessChannelManual5.Channel144;
            ap.WirelessProps5.BandWidth = WirelessBandWidth.Auto_80__40_20;
            // Several values are set under one name and asserted under another: Share as Manual,
            // NonType as Filter, Bufferlow as Buffalo, ManualMode as Customize, and ENABLE and
            // ENABLED as Enabled. Each pair must compare equal after the round trip.
            ap.WirelessDetail5.AirtimeFairnessType = WirelessDetailParameter.AirtimeFairness.Share;
            // A rate of 30 for interface 60 must come back through GetSharedRate(60).
            ap.WirelessDetail5.SetSharedRate(60, 30);
            ap.MacFiliterMode = MACFilterModeType.NonType;
            ap.VendorCode = Vendor.Bufferlow;
            ap.mac_filter = new[] { "AA:BB:CC:DD:EE:02" };
            ap.MACFilters.Add(new MACFilterParameter { Number = 2, Name = "f2", FilterList = new List<string> { "AA:BB:CC:DD:EE:03" } });
            // Entry 3 is written without being created, so the constructor must already fill
            // RadiusServer. It must still hold 8 entries after reading back.
            ap.RadiusServer[3].Url = "radius.example";
            ap.RadiusServer[3].AuthPort = 1812;
            ap.EmergencyAvailablePort.PortType = AvailablePortType.ManualMode;
            // PortMap holds both a true and a false entry, and both must survive.
            ap.EmergencyAvailablePort.PortMap[80] = true;
            ap.EmergencyAvailablePort.PortMap[25] = false;
            // The VLAN mode is stored as its integer value.
            ap.VLanProps.IfList.Add(new VLanProperty.InterfaceData { Number = 1, Mode = (int)VLanMode.Trunk, Id = 10 });
            ap.LanDhcp.StaIpList.Add(new STAIPInformation { IPAddress = "192.168.0.100", MACAddress = "AA:BB:CC:DD:EE:04", RemainingTime = 3600 });
            // InitialState must survive the round trip.
            ap.InitialState = true;
            // This station must be gone after reading back.
            ap.StationList.Add(new StationItem { MacAddressString = "AA:BB:CC:00:00:01" });

            // Keying by the MAC string lets the item be fetched with the same key after
            // deserialization.
            var dict = new SerializableDictionary<string, ApItem> { { ap.MacAddressString, ap } };
            var serializer = new XmlSerializer(typeof(SerializableDictionary<string, ApItem>));
            // Writing to a StringWriter and reading from a StringReader over its text keeps the
            // whole round trip in memory.
            var writer = new StringWriter();
            serializer.Serialize(writer, dict);
            var back = (SerializableDictionary<string, ApItem>)serializer.Deserialize(new StringReader(writer.ToString()));

            ApItem r = back[ap.MacAddressString];
            Assert.Equal("ap1", r.Name);
            Assert.Equal(ApBase.ApModel.WAB_I1750_MS, r.Model);
            Assert.Equal(new[] { "office", "guest" }, r.SsidList.Select(x => x.Ssid));
            Assert.Equal(FunctionEnabled.Enabled, r.SsidList[0].broadcast_ssid);
            Assert.Equal(60, r.SsidList[1].ifNumber);
            Assert.Equal(RouterParameter.OperationMode.Router, r.Router.OpeMode);
            Assert.Equal(RouterParameter.WANSetting.AccessType.PPPoE, r.Router.Wan.AccType);
            Assert.Equal("user", r.Router.Wan.PPPoEUserName);
            Assert.Equal(FunctionEnabled.Enabled, r.Router.Wan.UPNPEnable);
            Assert.Equal(new[] { "AA:BB:CC:DD:EE:01" }, r.Router.WiredLanMacFilter);
            Assert.Equal("00:11:22:33:44:66", r.WDS5.MACAddressMap[2]);
            Assert.Equal(2, r.WDS5.MACAddressMap.Count);
            Assert.Equal(FunctionEnabled.Enabled, r.WirelessProps5.WirelessEnabled);
            Assert.Equal(WirelessMode5.N_AC_AX_MIX, r.WirelessProps5.Mode5);
            Assert.Equal(WirelessChannelManual5.Channel144, r.WirelessProps5.ChannelManual5);
            Assert.Equal(WirelessBandWidth.Auto_80__40_20, r.WirelessProps5.BandWidth);
            Assert.Equal(WirelessDetailParameter.AirtimeFairness.Manual, r.WirelessDetail5.AirtimeFairnessType);
            Assert.Equal(30, r.WirelessDetail5.GetSharedRate(60));
            Assert.Equal(MACFilterModeType.Filter, r.MacFiliterMode);
            Assert.Equal(Vendor.Buffalo, r.VendorCode);
            Assert.Equal(new[] { "AA:BB:CC:DD:EE:02" }, r.mac_filter);
            Assert.Equal("f2", r.MACFilters.Single().Name);
            Assert.Equal(8, r.RadiusServer.Length);
            Assert.Equal("radius.example", r.RadiusServer[3].Url);
            Assert.Equal(AvailablePortType.Customize, r.EmergencyAvailablePort.PortType);
            Assert.True(r.EmergencyAvailablePort.PortMap[80]);
            Assert.False(r.EmergencyAvailablePort.PortMap[25]);
            Assert.Equal(10, r.VLanProps.IfList.Single().Id);
            Assert.Equal(3600, r.LanDhcp.StaIpList.Single().RemainingTime);
            Assert.True(r.IsInitialState());
            // VersionValue is 10203 again, so the version string survives and is read the same
            // way.
            Assert.Equal(10203, r.VersionValue);
            // Stations are read again from the AP, not kept in the file.
            Assert.Equal(0, r.GetAssociatedStations());
        }
    }
}
