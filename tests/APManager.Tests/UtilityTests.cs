/*
 * Tests the static checks and converters in Utility against exact inputs and outputs. The areas
 * covered are MAC addresses, IPv4 addresses, masks and gateways, address and mask conversion,
 * numeric range fields, pre-shared keys, SSIDs, IPv6 tunnel fields and MAC RADIUS passwords.
 * Message-style checks take a label by ref, return a bool, and on failure rewrite the label into
 * the full user-facing text. Run wraps that call so each case compares one nullable string, null
 * meaning the input passed. Boolean checks and converters are asserted directly.
 */
using APManagerApSytemex;
using Xunit;

namespace APManager.Tests
{
    public class UtilityTests
    {
        /// <summary>
        /// Runs a label-prefixed check and returns the message it leaves, or null when it passes.
        /// </summary>
        private delegate bool LabelCheck(ref string message);

        /// <summary>
        /// Run seeds the ref message with the label so the check can build its text on it. The
        /// failure texts below show the pattern: label plus suffix, such as "IPアドレス" plus the
        /// format suffix. A check that failed without touching the message would return the bare
        /// label.
        /// </summary>
        private static string Run(string label, LabelCheck check)
        {
            string message = label;
            // The delegate runs before the conditional picks a result, so on failure the returned
            // message already holds whatever the check wrote.
            return check(ref message) ? null : message;
        }

        [Fact]
        public void MacAddressesAreNormalisedAndChecked()
        {
            // Dash-separated lower-case input is rewritten in place to colon-separated upper case.
            string mac = "aa-bb-cc-dd-ee-f0";
            Assert.True(Utility.convertMacAddress(ref mac));
            Assert.Equal("AA:BB:CC:DD:EE:F0", mac);
            // Surrounding spaces are dropped and twelve bare hex digits are split into six colon
            // pairs.
            mac = " 001122aabbcc ";
            Assert.True(Utility.convertMacAddress(ref mac));
            Assert.Equal("00:11:22:AA:BB:CC", mac);
            // The rejected forms are empty, five groups, mixed separators, dotted triples and a
            // non-hex digit. Each returns false, and the inner assertion proves the ref string is
            // left exactly as given.
            foreach (string bad in new[] { "", "00:11:22:33:44", "00:11-22:33:44:55", "0011.2233.4455", "GG:11:22:33:44:55" })
            {
                string kept = bad;
                Assert.False(Utility.convertMacAddress(ref kept));
                Assert.Equal(bad, kept);
            }

            // checkInvalidMacAddress returns false for these two addresses and true for an
            // ordinary one, so true means usable.
            Assert.False(Utility.checkInvalidMacAddress("00:00:00:00:00:00"));
            Assert.False(Utility.checkInvalidMacAddress("FF:FF:FF:FF:FF:FF"));
            Assert.True(Utility.checkInvalidMacAddress("00:11:22:33:44:55"));
            // checkMacFormat accepts only the upper-case colon form and fails on a trailing
            // newline, so the whole string must match, not just a prefix.
            Assert.True(Utility.checkMacFormat("00:11:22:AA:BB:CC"));
            Assert.False(Utility.checkMacFormat("00-11-22-AA-BB-CC"));
            Assert.False(Utility.checkMacFormat("00:11:22:AA:BB:CC\n"));
            // The first byte decides this check: 0x02 is even and passes, while 0x01 has its low
            // (group) bit set and fails.
            Assert.True(Utility.checkMacEvenFirstByte("02:11:22:33:44:55"));
            Assert.False(Utility.checkMacEvenFirstByte("01:00:5E:00:00:01"));

            // checkMacAddress replaces the message whatever it held and normalises on success.
            string notice = "WDS機能";
            // Bare digits pass every step, and the ref value comes back normalised.
            mac = "0a0b0c0d0e0f";
            Assert.True(Utility.checkMacAddress(ref notice, ref mac));
            Assert.Equal("0A:0B:0C:0D:0E:0F", mac);
            // The rejected text is quoted in brackets exactly as entered.
            mac = "zz";
            Assert.False(Utility.checkMacAddress(ref notice, ref mac));
            Assert.Equal("無効なMACアドレス: [zz]が入力されています。", notice);
            // The broadcast address is rejected with the same message, and the quote stays lower
            // case as typed.
            mac = "ff:ff:ff:ff:ff:ff";
            Assert.False(Utility.checkMacAddress(ref notice, ref mac));
            Assert.Equal("無効なMACアドレス: [ff:ff:ff:ff:ff:ff]が入力されています。", notice);
            // This case fails only on the odd first byte (0x03). The message quotes the
            // colon-normalised form, yet the assertion that follows shows mac keeps its dash form.
            // Normalisation is therefore written back only when every check passes.
            mac = "03-00-00-00-00-01";
            Assert.False(Utility.checkMacAddress(ref notice, ref mac));
            Assert.Equal("無効なMACアドレス: [03:00:00:00:00:01]です。\n最初のバイトは偶数でなければなりません。", notice);
            Assert.Equal("03-00-00-00-00-01", mac);

            // checkMacDuplicate returns the address found in both lists, matched regardless of
            // case and given in pc's upper-case spelling. Here "aa:bb:…" matches
            // "AA:BB:CC:DD:EE:FF".
            string[] pc = { "00:11:22:33:44:55", "AA:BB:CC:DD:EE:FF" };
            Assert.Equal("AA:BB:CC:DD:EE:FF", Utility.checkMacDuplicate(pc, new[] { "12:34:56:78:9A:BC", "aa:bb:cc:dd:ee:ff" }));
            // It returns null when nothing matches, including when the second list is empty.
            Assert.Null(Utility.checkMacDuplicate(pc, new[] { "12:34:56:78:9A:BC" }));
            Assert.Null(Utility.checkMacDuplicate(pc, new string[0]));
        }

        [Theory]
        [InlineData("192.168.1.1", false, null)]
        [InlineData("223.255.255.254", false, null)]
        [InlineData("", false, "IPアドレスを入力してください。")]
        [InlineData("192.168.1", false, "IPアドレスの形式が正しくありません。")]
        [InlineData("192.168.1.256", false, "IPアドレスの形式が正しくありません。")]
        [InlineData("192.168.01.1", false, "IPアドレスの形式が正しくありません。")]
        [InlineData(" 192.168.1.1", false, "IPアドレスの形式が正しくありません。")]
        [InlineData("0.1.2.3", true, "IPアドレスの値が正しくありません。")]
        [InlineData("224.0.0.1", true, "IPアドレスの値が正しくありません。")]
        [InlineData("10.0.1.0", false, "IPアドレスの値が正しくありません。")]
        [InlineData("10.0.1.255", false, "IPアドレスの値が正しくありません。")]
        [InlineData("10.0.1.0", true, null)]
        [InlineData("10.0.1.255", true, null)]
        public void IPv4AddressesAreChecked(string ip, bool properSubnetRule, string expected)
        {
            // Each row seeds the label "IPアドレス", so every expected message begins with it.
            Assert.Equal(expected, Run("IPアドレス", (ref string m) => Utility.CheckIP(ref m, ip, properSubnetRule)));
        }

        [Fact]
        public void MasksAndGatewaysAreChecked()
        {
            // Contiguous masks pass, from /24 down to the /30 of 255.255.255.252.
            Assert.Null(Run("サブネットマスク", (ref string m) => Utility.CheckSubMask(ref m, "255.255.255.0")));
            Assert.Null(Run("サブネットマスク", (ref string m) => Utility.CheckSubMask(ref m, "255.255.255.252")));
            Assert.Equal("サブネットマスクを入力してください。", Run("サブネットマスク", (ref string m) => Utility.CheckSubMask(ref m, "")));
            Assert.Equal("サブネットマスクの形式が正しくありません。", Run("サブネットマスク", (ref string m) => Utility.CheckSubMask(ref m, "255.255.255")));
            Assert.Equal("サブネットマスクの値が正しくありません。", Run("サブネットマスク", (ref string m) => Utility.CheckSubMask(ref m, "255.0.255.0")));
            Assert.Equal("サブネットマスクの値が正しくありません。", Run("サブネットマスク", (ref string m) => Utility.CheckSubMask(ref m, "255.255.255.255")));
            Assert.Equal("サブネットマスクの値が正しくありません。", Run("サブネットマスク", (ref string m) => Utility.CheckSubMask(ref m, "0.0.0.0")));

            Assert.Null(Run("IPアドレス", (ref string m) => Utility.CheckIPMask(ref m, "10.0.1.0", "255.255.0.0")));
            Assert.Equal("IPアドレスにネットワークアドレスまたはブロードキャストアドレスは指定できません。",
                Run("IPアドレス", (ref string m) => Utility.CheckIPMask(ref m, "192.168.1.0", "255.255.255.0")));
            Assert.Equal("IPアドレスにネットワークアドレスまたはブロードキャストアドレスは指定できません。",
                Run("IPアドレス", (ref string m) => Utility.CheckIPMask(ref m, "192.168.1.127", "255.255.255.128")));

            const string GW = "デフォルトゲートウェイ";
            Assert.Null(Run(GW, (ref string m) => Utility.CheckDefaultGW(ref m, "192.168.1.254", "192.168.1.10", "255.255.255.0")));
            Assert.Equal("デフォルトゲートウェイを入力してください。", Run(GW, (ref string m) => Utility.CheckDefaultGW(ref m, "", "192.168.1.10", "255.255.255.0")));
            Assert.Equal("デフォルトゲートウェイがIPアドレスと異なるネットワークです。",
                Run(GW, (ref string m) => Utility.CheckDefaultGW(ref m, "192.168.2.1", "192.168.1.10", "255.255.255.0")));
            Assert.Equal("デフォルトゲートウェイにネットワークアドレスまたはブロードキャストアドレスは指定できません。",
                Run(GW, (ref string m) => Utility.CheckDefaultGW(ref m, "192.168.1.255", "192.168.1.10", "255.255.255.0")));
            Assert.Equal("デフォルトゲートウェイがIPアドレスと同じです。",
                Run(GW, (ref string m) => Utility.CheckDefaultGW(ref m, "192.168.1.10", "192.168.1.10", "255.255.255.0")));
        }

        [Fact]
        public void AddressesAndMasksAreConverted()
        {
            Assert.Equal("192.168.0.0", Utility.IPtoNetAddress("192.168.1.20", "255.255.254.0"));
            // Malformed input yields an empty string rather than an exception.
            Assert.Equal("", Utility.IPtoNetAddress("192.168.1", "255.255.255.0"));
            // Octets are packed first-octet-highest: C0 A8 01 14 is 192, 168, 1, 20. Empty input
            // yields 0.
            Assert.Equal(0xC0A80114u, Utility.IPtoUInt32("192.168.1.20"));
            Assert.Equal(0u, Utility.IPtoUInt32(""));
            Assert.Equal(new byte[] { 10, 0, 1, 200 }, Utility.IPtoBytes("10.0.1.200"));
            // An octet over 255 makes IPtoBytes return null instead of a partial array.
            Assert.Null(Utility.IPtoBytes("10.0.1.300"));

            // SubmaskToBit counts leading one bits. Non-contiguous and empty masks both give 0, so
            // 0 doubles as the failure result.
            Assert.Equal(24, Utility.SubmaskToBit("255.255.255.0"));
            Assert.Equal(32, Utility.SubmaskToBit("255.255.255.255"));
            Assert.Equal(0, Utility.SubmaskToBit("255.0.255.0"));
            Assert.Equal(0, Utility.SubmaskToBit(""));
            Assert.Equal("255.255.255.0", Utility.BitToSubmask(24));
            // 20 bits means two full octets plus four ones, and 0xF0 is 240, so the result is
            // 255.255.240.0.
            Assert.Equal("255.255.240.0", Utility.BitToSubmask(20));
            Assert.Equal("0.0.0.0", Utility.BitToSubmask(0));
            Assert.Equal("255.255.255.255", Utility.BitToSubmask(32));

            const string BIT = "ホストサブネットマスク";
            // The prefix length is checked as text: 32 is accepted, the slash in "/24" is an
            // invalid character, and 33 is outside 1–32.
            Assert.Null(Run(BIT, (ref string m) => Utility.CheckSubMaskBit(ref m, "32")));
            Assert.Equal("ホストサブネットマスクを入力してください。", Run(BIT, (ref string m) => Utility.CheckSubMaskBit(ref m, "")));
            Assert.Equal("ホストサブネットマスクに無効な文字が含まれています。", Run(BIT, (ref string m) => Utility.CheckSubMaskBit(ref m, "/24")));
            Assert.Equal("ホストサブネットマスクは1～32の範囲で入力してください。", Run(BIT, (ref string m) => Utility.CheckSubMaskBit(ref m, "33")));
        }

        /// <summary>
        /// Valid IDs are 1–4094. The 11-digit value reports the range message, so overflow is not
        /// treated as a bad character. "-1" and " 10" fail on characters, so a sign or a space is
        /// refused before any range test.
        /// </summary>
        [Theory]
        [InlineData("1", null)]
        [InlineData("4094", null)]
        [InlineData("", "VLAN IDを入力してください。")]
        [InlineData("0", "VLAN IDは1～4094の範囲で入力してください。")]
        [InlineData("4095", "VLAN IDは1～4094の範囲で入力してください。")]
        [InlineData("99999999999", "VLAN IDは1～4094の範囲で入力してください。")]
        [InlineData("-1", "VLAN IDに無効な文字が含まれています。")]
        [InlineData(" 10", "VLAN IDに無効な文字が含まれています。")]
        public void VlanIdsAreChecked(string value, string expected)
        {
            Assert.Equal(expected, Run("VLAN ID", (ref string m) => Utility.checkVlanId(ref m, value)));
        }

        /// <summary>
        /// Passphrase mode takes 8–63 ASCII characters, space and "~" included: 63 a's pass and 64
        /// fail. Non-ASCII fails on characters. Hex mode needs exactly 64 hex digits in either
        /// case; 16 digits gives the length message and one "G" gives the character message.
        /// </summary>
        [Theory]
        [InlineData("12345678", false, null)]
        [InlineData("pass word!~", false, null)]
        [InlineData("", false, "Pre-shared キーを入力してください。")]
        [InlineData("1234567", false, "Pre-shared キーが短すぎます。")]
        [InlineData("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa", false, null)]
        [InlineData("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa", false, "Pre-shared キーが長すぎます。")]
        [InlineData("パスワード12345678", false, "Pre-shared キーに無効な文字が含まれています。")]
        [InlineData("0123456789abcdef0123456789ABCDEF0123456789abcdef0123456789ABCDEF", true, null)]
        [InlineData("0123456789abcdef", true, "Pre-shared キーは16進数64文字で入力してください。")]
        [InlineData("0123456789abcdef0123456789ABCDEF0123456789abcdef0123456789ABCDEG", true, "Pre-shared キーに無効な文字が含まれています。")]
        public void PresharedKeysAreChecked(string key, bool isHex, string expected)
        {
            Assert.Equal(expected, Run("Pre-shared キー", (ref string m) => Utility.checkPresharedKey(ref m, key, isHex)));
        }

        /// <summary>
        /// Up to 32 characters pass and 33 is too long. Spaces are allowed, but non-ASCII and a tab
        /// are not.
        /// </summary>
        [Theory]
        [InlineData("office-AP 1", null)]
        [InlineData("ssssssssssssssssssssssssssssssss", null)]
        [InlineData("", "SSIDを入力してください。")]
        [InlineData("123456789012345678901234567890123", "SSIDが長すぎます。")]
        [InlineData("事務所", "SSIDに無効な文字が含まれています。")]
        [InlineData("tab\there", "SSIDに無効な文字が含まれています。")]
        public void SsidsAreChecked(string ssid, string expected)
        {
            Assert.Equal(expected, Run("SSID", (ref string m) => Utility.checkSSID(ref m, ssid)));
        }

        [Fact]
        public void KeyIntervalsAndClientLimitsAreChecked()
        {
            // The label already names the SSID, and every message is that label plus a suffix. The
            // range is 1–1440, and "6O" uses a letter O.
            const string KEY = "SSID:  testのキー更新間隔";
            Assert.Null(Run(KEY, (ref string m) => Utility.checkKeyInterval(ref m, "60")));
            Assert.Null(Run(KEY, (ref string m) => Utility.checkKeyInterval(ref m, "1440")));
            Assert.Equal(KEY + "を入力してください。", Run(KEY, (ref string m) => Utility.checkKeyInterval(ref m, "")));
            Assert.Equal(KEY + "は1～1440の範囲で入力してください。", Run(KEY, (ref string m) => Utility.checkKeyInterval(ref m, "0")));
            Assert.Equal(KEY + "は1～1440の範囲で入力してください。", Run(KEY, (ref string m) => Utility.checkKeyInterval(ref m, "1441")));
            Assert.Equal(KEY + "に無効な文字が含まれています。", Run(KEY, (ref string m) => Utility.checkKeyInterval(ref m, "6O")));

            const string LB = "接続制限台数";
            // The upper bound is the third argument and is printed into the message: 33 against 32
            // reads "1～32", 0 against 64 reads "1～64".
            Assert.Null(Run(LB, (ref string m) => Utility.checkLoadBalancing(ref m, "1", 32)));
            Assert.Null(Run(LB, (ref string m) => Utility.checkLoadBalancing(ref m, "32", 32)));
            Assert.Equal("接続制限台数は1～32の範囲で入力してください。", Run(LB, (ref string m) => Utility.checkLoadBalancing(ref m, "33", 32)));
            Assert.Equal("接続制限台数は1～64の範囲で入力してください。", Run(LB, (ref string m) => Utility.checkLoadBalancing(ref m, "0", 64)));
            Assert.Equal("接続制限台数を入力してください。", Run(LB, (ref string m) => Utility.checkLoadBalancing(ref m, "", 64)));
            // A decimal point counts as an invalid character, not a range error.
            Assert.Equal("接続制限台数に無効な文字が含まれています。", Run(LB, (ref string m) => Utility.checkLoadBalancing(ref m, "1.5", 64)));
        }

        [Fact]
        public void IPv6TunnelSettingsAreChecked()
        {
            // Full, compressed, loopback and trailing-"::" forms are accepted.
            foreach (string good in new[] { "2001:db8::1", "2404:8e00::feed:101", "fe80:0:0:0:0:0:0:1", "::1", "2001:db8::" })
            {
                Assert.True(Utility.checkIpv6Address(good), good);
            }
            // Rejections cover: empty, a bare "::", a triple colon, two "::", nine groups, seven
            // groups with no "::", a five-digit group, a non-hex digit, dotted IPv4, a zone
            // suffix, a prefix length, and eight explicit groups plus "::", which leaves "::"
            // nothing to stand for.
            foreach (string bad in new[] { "", "::", "2001:db8:::1", "2001::db8::1", "1:2:3:4:5:6:7:8:9", "1:2:3:4:5:6:7", "2001:db8::12345",
                "2001:db8::g", "192.168.1.1", "fe80::1%eth0", "2001:db8::/64", "1:2:3:4:5:6:7::8" })
            {
                Assert.False(Utility.checkIpv6Address(bad), bad);
            }

            // An interface ID is the last four groups, written out in full or compressed.
            foreach (string good in new[] { "1111:2222:3333:4444", "0:0:0:1", "::1", "::feed:1" })
            {
                Assert.True(Utility.checkIpv6InterfaceId(good), good);
            }
            // "::" and 0:0:0:0 are refused, as are five groups, three groups, "::" with five
            // explicit groups, and a five-digit group.
            foreach (string bad in new[] { "", "::", "0:0:0:0", "1:2:3:4:5", "1:2:3", "1:2::3:4:5", "::12345" })
            {
                Assert.False(Utility.checkIpv6InterfaceId(bad), bad);
            }

            // The user ID accepts "@" and "." and up to 57 characters; 58 characters, empty and
            // non-ASCII fail.
            Assert.True(Utility.checkIpv6UserId("user@example.jp"));
            Assert.True(Utility.checkIpv6UserId(new string('u', 57)));
            Assert.False(Utility.checkIpv6UserId(""));
            Assert.False(Utility.checkIpv6UserId(new string('u', 58)));
            Assert.False(Utility.checkIpv6UserId("ユーザー"));
            // The password allows a space and "@"; empty, 58 characters and non-ASCII fail.
            Assert.True(Utility.checkIpv6Password("p@ss w0rd"));
            Assert.False(Utility.checkIpv6Password(""));
            Assert.False(Utility.checkIpv6Password(new string('p', 58)));
            Assert.False(Utility.checkIpv6Password("パスワード"));
        }

        /// <summary>
        /// Unlike the pre-shared key, a space is an invalid character here; "#" is allowed, and 65
        /// characters is too long.
        /// </summary>
        [Theory]
        [InlineData("Secret#1", null)]
        [InlineData("", "MacRADIUSパスワードを入力してください。")]
        [InlineData("has space", "MacRADIUSパスワードに無効な文字が含まれています。")]
        [InlineData("全角", "MacRADIUSパスワードに無効な文字が含まれています。")]
        [InlineData("12345678901234567890123456789012345678901234567890123456789012345", "MacRADIUSパスワードが長すぎます。")]
        public void MacRadiusPasswordsAreChecked(string password, string expected)
        {
            Assert.Equal(expected, Run("MacRADIUSパスワード", (ref string m) => Utility.checkMacRadiusPassword(ref m, password)));
        }
    }
}
