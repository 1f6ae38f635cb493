/*
 * Checks SsidItem's static text tables, its enum aliases, its detail texts, its copy constructor
 * and its XML round trip. The first test checks every table against its get...Text helper,
 * requires distinct texts in each table and needs a non-empty text for each enum value. The second
 * pins the numeric ranges and alias values the forms depend on. The last fills every public
 * instance field by reflection and compares field by field after the copy constructor and after
 * XmlSerializer. A field whose type MakeFilled cannot vary makes it throw, so such a field is
 * never left unchecked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    public class SsidItemTests
    {
        /// <summary>
        /// Every table entry has the text its get...Text helper returns, no table shows one text
        /// twice (FormMultiSsidSetting maps a band text back to its value), and every value of the
        /// enums the panes print has a text.
        /// </summary>
        [Fact]
        public void TablesAndTextHelpersAgree()
        {
            // Each row's text must equal what the helper returns for that row's value. The auth
            // and additional-auth tables come in two variants, chosen by the bool argument.
            foreach (var item in SsidItem.freq_type_array)
            {
                Assert.Equal(item.text, SsidItem.getFrequencyText(item.freq));
            }
            foreach (var item in SsidItem.SeparetorItemTable)
            {
                Assert.Equal(item.text, SsidItem.getSeparetorText(item.separetor));
            }
            foreach (var item in SsidItem.auth_array)
            {
                Assert.Equal(item.text, SsidItem.getAuthText(item.auth, false));
            }
            foreach (var item in SsidItem.auth_array_wpa3_support)
            {
                Assert.Equal(item.text, SsidItem.getAuthText(item.auth, true));
            }
            foreach (var item in SsidItem.additional_auth_array)
            {
                Assert.Equal(item.text, SsidItem.getAdditionalAuthText(item.auth, false));
            }
            foreach (var item in SsidItem.additional_auth_array_allow_deny_mode)
            {
                Assert.Equal(item.text, SsidItem.getAdditionalAuthText(item.auth, true));
            }
            foreach (var item in SsidItem.MacRadiusTypeItemTable)
            {
                Assert.Equal(item.text, SsidItem.getMacRadiusTypeText(item.macRadiusType));
            }
            foreach (var item in SsidItem.psk_type_array)
            {
                Assert.Equal(item.text, SsidItem.getPskTypeText(item.type));
            }

            // Each table must have distinct texts, or a text could map back to more than one
            // value; the two WEP key-type tables are checked here too, though not against a helper
            // above.
            AssertDistinct(SsidItem.freq_type_array.Select(x => x.text));
            AssertDistinct(SsidItem.SeparetorItemTable.Select(x => x.text));
            AssertDistinct(SsidItem.auth_array.Select(x => x.text));
            AssertDistinct(SsidItem.auth_array_wpa3_support.Select(x => x.text));
            AssertDistinct(SsidItem.additional_auth_array.Select(x => x.text));
            AssertDistinct(SsidItem.additional_auth_array_allow_deny_mode.Select(x => x.text));
            AssertDistinct(SsidItem.MacRadiusTypeItemTable.Select(x => x.text));
            AssertDistinct(SsidItem.psk_type_array.Select(x => x.text));
            AssertDistinct(SsidItem.auth_wep_keytype64_array.Select(x => x.text));
            AssertDistinct(SsidItem.auth_wep_keytype128_array.Select(x => x.text));

            // Enum.GetValues returns a value once for each name, aliases included, so every
            // distinct value gets checked.
            foreach (SsidItem.Frequency freq in Enum.GetValues(typeof(SsidItem.Frequency)))
            {
                Assert.NotEqual(string.Empty, SsidItem.getFrequencyText(freq));
            }
            foreach (SsidItem.Auth auth in Enum.GetValues(typeof(SsidItem.Auth)))
            {
                // Both variants of the helper must give a text for every value, not only for the
                // values their table lists.
                Assert.NotEqual(string.Empty, SsidItem.getAuthText(auth, false));
                Assert.NotEqual(string.Empty, SsidItem.getAuthText(auth, true));
            }
            foreach (SsidItem.AdditionalAuth additional in Enum.GetValues(typeof(SsidItem.AdditionalAuth)))
            {
                Assert.NotEqual(string.Empty, SsidItem.getAdditionalAuthText(additional, false));
                Assert.NotEqual(string.Empty, SsidItem.getAdditionalAuthText(additional, true));
            }
            foreach (SsidItem.WEPKeyLength length in Enum.GetValues(typeof(SsidItem.WEPKeyLength)))
            {
                Assert.NotEqual(string.Empty, SsidItem.getKeyLenTypeText(length));
            }

            // FormMultiSsidDetailSetting lists entries 1 and 2 and stores list index + 1 as the value.
            for (int i = 0; i < SsidItem.MacRadiusTypeItemTable.Length; i++)
            {
                // Row i must hold value i, so a list index plus one lands on the right row: the
                // second listed entry has list index 1, stores 2, and row 2 must be Password.
                Assert.Equal((SsidItem.MacRadiusType)i, SsidItem.MacRadiusTypeItemTable[i].macRadiusType);
            }
            Assert.Equal(SsidItem.MacRadiusType.Password, SsidItem.MacRadiusTypeItemTable[2].macRadiusType);
        }

        /// <summary>
        /// Compares the count with the distinct count, so a repeated text fails without saying
        /// which one.
        /// </summary>
        private static void AssertDistinct(IEnumerable<string> texts)
        {
            var list = texts.ToList();
            Assert.Equal(list.Count, list.Distinct().Count());
        }

        /// <summary>
        /// The files spell one value differently; the names each one uses land on the values its
        /// switches and range checks expect.
        /// </summary>
        [Fact]
        public void AliasesMapToTheValuesTheFormsExpect()
        {
            // FormMultiSsidSetting: Open..Wpamix are the open/WEP/PSK kinds tested for MAC RADIUS
            // support; WpaEnterprise..Wpamixenterprise are exactly the EAP modes that
            // FormMultiSsidDetailSetting never combines with MAC RADIUS.
            var all = Enum.GetValues(typeof(SsidItem.Auth)).Cast<SsidItem.Auth>().Distinct().ToList();
            // Open and Wpamix are other names for range ends, so this pins exactly which distinct
            // values lie between them, in numeric order.
            var openToMix = all.Where(a => a >= SsidItem.Auth.Open && a <= SsidItem.Auth.Wpamix).OrderBy(a => a).ToList();
            Assert.Equal(new List<SsidItem.Auth> { SsidItem.Auth.NONE, SsidItem.Auth.WEP, SsidItem.Auth.IEEE8021X, SsidItem.Auth.WPA_PSK, SsidItem.Auth.WPA2_PSK, SsidItem.Auth.WPA_MIX_PSK }, openToMix);
            // The enterprise range must hold the three EAP values and nothing else.
            var enterprise = all.Where(a => a >= SsidItem.Auth.WpaEnterprise && a <= SsidItem.Auth.Wpamixenterprise).OrderBy(a => a).ToList();
            Assert.Equal(new List<SsidItem.Auth> { SsidItem.Auth.WPA_EAP, SsidItem.Auth.WPA2_EAP, SsidItem.Auth.WPA_MIX_EAP }, enterprise);

            // One band, one text, whatever the file calls it.
            Assert.All(new[] { SsidItem.Frequency.F24, SsidItem.Frequency.frq24G, SsidItem.Frequency.Frequency2_4G, SsidItem.Frequency.band2_4GHz, SsidItem.Frequency._24GHz, SsidItem.Frequency.Band24, SsidItem.Frequency.Freq2_4GHz, SsidItem.Frequency.Freq2GHz, SsidItem.Frequency.FREQ_24G, SsidItem.Frequency.Band2450MHz, SsidItem.Frequency.twoPointfourG },
                f => Assert.Equal("2.4GHz", SsidItem.getFrequencyText(f)));
            // Every 5GHz band name must give the same text; the 2.4GHz and 6GHz lists do the same
            // for their bands.
            Assert.All(new[] { SsidItem.Frequency.F5, SsidItem.Frequency.frq5G, SsidItem.Frequency.Frequency5G, SsidItem.Frequency.band5GHz, SsidItem.Frequency._5GHz, SsidItem.Frequency.Band5, SsidItem.Frequency.Freq5GHz, SsidItem.Frequency.FREQ_5G, SsidItem.Frequency.Band5GHz, SsidItem.Frequency.fiveG },
                f => Assert.Equal("5GHz", SsidItem.getFrequencyText(f)));
            Assert.All(new[] { SsidItem.Frequency.F6, SsidItem.Frequency.frq6G, SsidItem.Frequency.Frequency6G, SsidItem.Frequency.band6GHz, SsidItem.Frequency._6GHz, SsidItem.Frequency._60GHz, SsidItem.Frequency.Freq6GHz, SsidItem.Frequency.FREQ_6G, SsidItem.Frequency.sixG },
                f => Assert.Equal("6GHz", SsidItem.getFrequencyText(f)));
            // FW counts as an MLO name, while WDS must stay a value separate from MLO.
            Assert.All(new[] { SsidItem.Frequency.MLO, SsidItem.Frequency.FW, SsidItem.Frequency.FreqMLO, SsidItem.Frequency.FrequencyMLO, SsidItem.Frequency.FREQ_MLO },
                f => Assert.Equal("MLO", SsidItem.getFrequencyText(f)));
            Assert.NotEqual(SsidItem.Frequency.MLO, SsidItem.Frequency.WDS);

            // FormMLO's password type and filter modes, FormMultiSsidSetting's and ApExport's
            // names for the same additional-auth values as FormMultiSsidDetailSetting.
            Assert.Equal(SsidItem.MacRadiusType.Password, SsidItem.MacRadiusType.device_password);
            // Assert.Equal on two enum members compares their numbers, so each pair passes only if
            // the two names are one value.
            Assert.Equal(SsidItem.MacRadiusType.Password, SsidItem.MacRadiusType.Other);
            Assert.Equal(SsidItem.MacRadiusType.None, SsidItem.MacRadiusType.disable);
            Assert.Equal(SsidItem.AdditionalAuth.MAC_Filter_RADIUS, SsidItem.AdditionalAuth.macfilter_radius);
            Assert.Equal(SsidItem.AdditionalAuth.MAC_Filter_RADIUS, SsidItem.AdditionalAuth.MacAddressFilterThenMacRadiusNGAuth);
            Assert.Equal(SsidItem.AdditionalAuth.MAC_Filter_RADIUS, SsidItem.AdditionalAuth.MacRadius_MacAddressFilter);
            Assert.Equal(SsidItem.AdditionalAuth.MAC_Filter_Only_EAP, SsidItem.AdditionalAuth.macfilter_deny);
            Assert.Equal(SsidItem.Separetor.StaAndSsid, SsidItem.Separetor.sta_ssid_separator);
            // 6GHz SSIDs are WPA3 devices: the Enhanced Open kinds are WPA3 entries, and 6GHz
            // auth choices are all in the WPA3 table.
            Assert.Equal(SsidItem.Auth.TRN_OFF, SsidItem.Auth.Owe);
            // WPA3_192BIT_EAP is another name for WPA3_BOTH.
            Assert.Equal(SsidItem.Auth.WPA3_BOTH, SsidItem.Auth.WPA3_192BIT_EAP);
            // ENHANCED_OPEN must be selectable from the WPA3 table.
            Assert.Contains(SsidItem.auth_array_wpa3_support, x => x.auth == SsidItem.Auth.ENHANCED_OPEN);
        }

        [Fact]
        public void DetailTextsDescribeThisSsid()
        {
            // GetWpaEncText depends on auth: the mixed mode reports its chosen mix encryption,
            // 192-bit EAP reports GCMP-256 and WPA2 PSK reports AES.
            var ssid = new SsidItem { auth = SsidItem.Auth.Wpamix, wpa_mix_psk_enc = SsidItem.AuthWpaMixPskEnc.Enc_TKIP };
            Assert.Equal("TKIP", ssid.GetWpaEncText());
            ssid.auth = SsidItem.Auth.WPA3_192BIT_EAP;
            Assert.Equal("GCMP-256", ssid.GetWpaEncText());
            ssid.auth = SsidItem.Auth.WPA2_PSK;
            Assert.Equal("AES", ssid.GetWpaEncText());

            // key_type64 is set to a different kind to show that, with a 128-bit key, the text
            // takes its key type from key_type128 only.
            ssid = new SsidItem { auth = SsidItem.Auth.WEP, key_length = SsidItem.WEPKeyLength._128BIT, key_type128 = SsidItem.WEPKeyType128.HEX, key_type64 = SsidItem.WEPKeyType64.ASCII };
            string text = ssid.getWepDetailText();
            // The text starts with the key-length text and ends with the 128-bit key-type text.
            Assert.StartsWith(SsidItem.getKeyLenTypeText(SsidItem.WEPKeyLength._128BIT), text);
            Assert.EndsWith(SsidItem.auth_wep_keytype128_array.Single(x => x.type == SsidItem.WEPKeyType128.HEX).text, text);
        }

        /// <summary>
        /// Gives every public field a value other than its default (the last value of an enum).
        /// </summary>
        private static SsidItem MakeFilled()
        {
            var item = new SsidItem();
            // n grows with each field, so neighbouring fields get different values, and a value
            // copied into the wrong field fails the comparison.
            int n = 1;
            foreach (FieldInfo f in typeof(SsidItem).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.FieldType == typeof(string))
                {
                    f.SetValue(item, "v" + n);
                }
                else if (f.FieldType == typeof(int))
                {
                    f.SetValue(item, n);
                }
                else if (f.FieldType == typeof(long))
                {
                    f.SetValue(item, 1000000000000L + n);
                }
                else if (f.FieldType.IsEnum)
                {
                    // The largest value of the enum is used, which differs from the default 0
                    // whenever the enum has any value above 0.
                    f.SetValue(item, Enum.GetValues(f.FieldType).Cast<object>().Max());
                }
                else
                {
                    // Stops on a field type this filler cannot vary, so the copy and XML checks
                    // never skip a field silently.
                    throw new InvalidOperationException("unexpected field " + f.Name);
                }
                n++;
            }
            return item;
        }

        private static void AssertSameFields(SsidItem expected, SsidItem actual)
        {
            foreach (FieldInfo f in typeof(SsidItem).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // object.Equals on the boxed values compares strings, numbers and enums by value;
                // the field name serves as the failure message.
                Assert.True(Equals(f.GetValue(expected), f.GetValue(actual)), f.Name);
            }
        }

        [Fact]
        public void CopyConstructorAndXmlKeepEveryField()
        {
            SsidItem filled = MakeFilled();
            AssertSameFields(filled, new SsidItem(filled));

            var serializer = new XmlSerializer(typeof(SsidItem));
            // Both a filled item and a default one go through XML, so defaults such as empty
            // strings must survive as well.
            foreach (SsidItem item in new[] { filled, new SsidItem() })
            {
                var writer = new StringWriter();
                serializer.Serialize(writer, item);
                var back = (SsidItem)serializer.Deserialize(new StringReader(writer.ToString()));
                AssertSameFields(item, back);
            }

            // A new item is an open SSID with empty strings, not nulls.
            var empty = new SsidItem();
            // A new item must hold empty strings, not null.
            Assert.Equal(string.Empty, empty.Ssid);
            Assert.Equal(string.Empty, empty.wep_key);
            Assert.Equal(string.Empty, empty.wpa_psk);
            Assert.Equal(string.Empty, empty.macRadiusPassword);
            Assert.Equal(SsidItem.Auth.NONE, empty.auth);

            // An alias is written under the value's first name and read back as the same value.
            var six = new SsidItem { freq = SsidItem.Frequency.sixG, auth = SsidItem.Auth.Wpa3or2P };
            var sw = new StringWriter();
            serializer.Serialize(sw, six);
            // For an alias, XmlSerializer writes F6 for sixG.
            Assert.Contains("<freq>F6</freq>", sw.ToString());
            // The alias name frq6G is swapped in by hand, and reading it must still give F6.
            var read = (SsidItem)serializer.Deserialize(new StringReader(sw.ToString().Replace("<freq>F6</freq>", "<freq>frq6G</freq>")));
            Assert.Equal(SsidItem.Frequency.F6, read.freq);
            // Wpa3or2P reads back as WPA2_3_MIX_PSK, so the two are one value.
            Assert.Equal(SsidItem.Auth.WPA2_3_MIX_PSK, read.auth);
        }
    }
}
