// StandInAp: a stand-in for an access point (a device, not software of this project, and not rebuilt here),
// for trying and testing APManager without the hardware.
// It answers SNMP v1/v2c from an OID table in a text file, stores SETs in that file, sends a syslog line
// for each SET, and acts on the AP's operation OIDs (TFTP config download/upload, firmware update, reboot traps).
// It answers SNMPv3 (USM) for the one user of the AP's own SnmpVersion OIDs in its table (ENTERPRISE.2.10.2 user
// name, .3 authentication 0 none/1 MD5/2 SHA, .4 password, .5 encryption 0 none/1 DES/2 AES, .6 privacy password);
// when .2.10.1 (VersionCode) is 1 it answers v3 only. Its engine ID is made from its MAC address.
//
//   mono StandInAp.exe <ip-address> <port> <table-file>      e.g. 127.0.0.2 161 ap1.txt
//
// Table lines: "<oid> <type> <value>", type letters as in net-snmp: i INTEGER, u Gauge32, c Counter32,
// t TimeTicks, a IpAddress, s OCTET STRING (rest of the line), o OBJECT IDENTIFIER, x hex octets, n NULL.
// Lines starting with # and blank lines are kept as they are.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using APManagerApSytemex;

namespace StandInAp
{
    /// <summary>
    /// APの代役（SNMPエージェント）
    /// </summary>
    class Program
    {
        /// <summary>
        /// トラップの送り先（この代役だけのOID）
        /// </summary>
        const string OID_TRAP_RECEIVER = SytemexOid.ENTERPRISE + ".8.1";

        const string OID_SYS_UPTIME = "1.3.6.1.2.1.1.3.0";
        const string OID_SNMP_TRAP_OID = "1.3.6.1.6.3.1.1.4.1.0";
        const string OID_LINK_DOWN = "1.3.6.1.6.3.1.1.5.3";
        const string OID_LINK_UP = "1.3.6.1.6.3.1.1.5.4";
        const string OID_IF_INDEX_1 = "1.3.6.1.2.1.2.2.1.1.1";
        const string OID_IF_OPER_STATUS_1 = "1.3.6.1.2.1.2.2.1.8.1";

        // APのSNMPv3設定（SnmpVersionParameter）
        const string OID_SNMP_VERSION = SytemexOid.ENTERPRISE + ".2.10.1";
        const string OID_V3_USER_NAME = SytemexOid.ENTERPRISE + ".2.10.2";
        const string OID_V3_AUTHENTICATION = SytemexOid.ENTERPRISE + ".2.10.3";
        const string OID_V3_PASSWORD = SytemexOid.ENTERPRISE + ".2.10.4";
        const string OID_V3_ENCRYPTION = SytemexOid.ENTERPRISE + ".2.10.5";
        const string OID_V3_PRE_SHARED_KEY = SytemexOid.ENTERPRISE + ".2.10.6";

        // engineTimeの許容差（秒、RFC 3414）
        const int TIME_WINDOW = 150;

        // 表の型の文字（x は OCTET STRING の16進）
        static readonly string[] LETTERS = { "i", "u", "c", "t", "a", "s", "o", "n" };
        static readonly SnmpType[] TYPES =
        {
            SnmpType.Integer, SnmpType.Gauge32, SnmpType.Counter32, SnmpType.TimeTicks,
            SnmpType.IpAddress, SnmpType.OctetString, SnmpType.ObjectIdentifier, SnmpType.Null,
        };
        static readonly Regex LINE = new Regex(@"^\s*(\S+)\s+(\S)(?:[ \t](.*))?$");

        static IPAddress address;
        static string tableFile;
        static List<string> lines;
        static Dictionary<string, SnmpVarbind> table = new Dictionary<string, SnmpVarbind>();
        static object tableLock = new object();
        static int startTick = Environment.TickCount;

        // SNMPv3のエンジンとユーザー
        static byte[] engineId;
        static int engineBoots = 1;
        static string userKey;
        static UsmUser user;
        static uint[] usmStats = new uint[7];

        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: StandInAp.exe <ip-address> <port> <table-file>");
                return 2;
            }
            address = IPAddress.Parse(args[0]);
            tableFile = args[2];
            lines = new List<string>(File.ReadAllLines(tableFile));
            foreach (string line in lines)
            {
                SnmpVarbind vb = Parse(line);
                if (vb != null)
                {
                    table[vb.Oid] = vb;
                }
            }

            engineId = EngineId();

            using (UdpClient udp = new UdpClient(address.AddressFamily))
            {
                // 同じアドレス・ポートの二台目は起動しない（Monoは既定で共用を許す）
                udp.ExclusiveAddressUse = true;
                udp.Client.Bind(new IPEndPoint(address, int.Parse(args[1])));
                Console.WriteLine("StandInAp {0} on {1}:{2}, {3} OIDs", Text(SytemexOid.OID_MAC_ADDRESS), address, args[1], table.Count);
                while (true)
                {
                    try
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] packet = udp.Receive(ref from);
                        List<SnmpVarbind> stored = new List<SnmpVarbind>();
                        byte[] bytes;
                        if (SnmpV3Message.IsV3(packet))
                        {
                            bytes = AnswerV3(SnmpV3Message.Decode(packet), stored);
                        }
                        else
                        {
                            SnmpMessage response = Answer(SnmpMessage.Decode(packet), stored);
                            bytes = (response == null) ? null : response.Encode();
                        }
                        if (bytes == null)
                        {
                            continue;
                        }
                        // 転送の操作は終えてから応答する（管理側は応答を受けてからTFTPの送信ファイルを外す）
                        RunActions(stored);
                        udp.Send(bytes, bytes.Length, from);
                        foreach (SnmpVarbind vb in stored)
                        {
                            SendSyslog(vb);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("dropped: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// v1/v2cの要求への応答を作る。コミュニティが違うか、v3だけのAPならnull（応答しない）。SETした値はstoredに入れる
        /// </summary>
        static SnmpMessage Answer(SnmpMessage request, List<SnmpVarbind> stored)
        {
            SnmpPdu answer;
            lock (tableLock)
            {
                if (Text(OID_SNMP_VERSION) == "1")
                {
                    return null;
                }
                bool canSet = request.Community == Text(SytemexOid.OID_SET_COMMUNITY);
                bool canGet = canSet || request.Community == Text(SytemexOid.OID_GET_COMMUNITY);
                answer = AnswerPdu(request.Pdu, request.Version == SnmpWireVersion.V1, canGet, canSet, stored);
            }
            return (answer == null) ? null : new SnmpMessage(request.Version, request.Community, answer);
        }

        /// <summary>
        /// v3の要求への応答（またはReport）のバイト列を作る。USMの確かめはRFC 3414の順:
        /// エンジンID、ユーザー名、セキュリティレベル、認証、時刻、復号
        /// </summary>
        static byte[] AnswerV3(SnmpV3Message request, List<SnmpVarbind> stored)
        {
            lock (tableLock)
            {
                UsmUser u = TableUser();
                if (!SameBytes(request.EngineId, engineId))
                {
                    return Report(request, SnmpV3Message.UNKNOWN_ENGINE_IDS, null);
                }
                if (u == null || request.UserName != u.Name)
                {
                    return Report(request, SnmpV3Message.UNKNOWN_USER_NAMES, null);
                }
                if ((request.Flags & (SnmpV3Message.FLAG_AUTH | SnmpV3Message.FLAG_PRIV)) != u.Flags)
                {
                    return Report(request, SnmpV3Message.UNSUPPORTED_SEC_LEVELS, null);
                }
                if (u.HasAuth && !request.Authenticate(u))
                {
                    return Report(request, SnmpV3Message.WRONG_DIGESTS, null);
                }
                if (u.HasAuth && (request.EngineBoots != engineBoots || Math.Abs(request.EngineTime - EngineTime()) > TIME_WINDOW))
                {
                    // 時刻のずれは認証つきで知らせる
                    return Report(request, SnmpV3Message.NOT_IN_TIME_WINDOWS, u);
                }
                try
                {
                    request.Decrypt(u);
                }
                catch (FormatException)
                {
                    return Report(request, SnmpV3Message.DECRYPTION_ERRORS, null);
                }
                SnmpPdu answer = AnswerPdu(request.Pdu, false, true, true, stored);
                if (answer == null)
                {
                    return null;
                }
                return new SnmpV3Message(request.MessageId, u.Flags, engineId, engineBoots, EngineTime(), u.Name, answer).Encode(u);
            }
        }

        /// <summary>
        /// usmStatsのReport（reportableでない要求にはnull）。userがあれば認証つき
        /// </summary>
        static byte[] Report(SnmpV3Message request, int stat, UsmUser u)
        {
            if ((request.Flags & SnmpV3Message.FLAG_REPORTABLE) == 0)
            {
                return null;
            }
            usmStats[stat]++;
            SnmpVarbind vb = new SnmpVarbind(SnmpV3Message.USM_STATS + stat + ".0", SnmpType.Counter32, usmStats[stat]);
            SnmpPdu pdu = new SnmpPdu(SnmpPduType.Report, (request.Pdu == null) ? 0 : request.Pdu.RequestId, new[] { vb });
            byte flags = (u == null) ? (byte)0 : SnmpV3Message.FLAG_AUTH;
            return new SnmpV3Message(request.MessageId, flags, engineId, engineBoots, EngineTime(), request.UserName, pdu).Encode(u);
        }

        /// <summary>
        /// 表のv3ユーザー（ユーザー名が空ならnull）。鍵は表の値が変わったときだけ作り直す
        /// </summary>
        static UsmUser TableUser()
        {
            SnmpVersionParameter sp = new SnmpVersionParameter
            {
                VersionCode = SnmpVersionParameter.Version.V3,
                UserName = Text(OID_V3_USER_NAME) ?? "",
                AuthenticationType = (SnmpVersionParameter.Authentication)Number(OID_V3_AUTHENTICATION),
                Password = Text(OID_V3_PASSWORD) ?? "",
                EncryptionType = (SnmpVersionParameter.Encryption)Number(OID_V3_ENCRYPTION),
                PreSharedKey = Text(OID_V3_PRE_SHARED_KEY) ?? "",
            };
            if (sp.UserName.Length == 0)
            {
                return null;
            }
            string key = string.Join("\n", sp.UserName, sp.AuthenticationType, sp.Password, sp.EncryptionType, sp.PreSharedKey);
            if (key != userKey)
            {
                user = new UsmUser(sp, engineId);
                userKey = key;
            }
            return user;
        }

        /// <summary>
        /// エンジンID（RFC 3411: 企業番号99999に最上位ビット、形式3 = MACアドレス。MACが読めなければ形式1 = IPv4）
        /// </summary>
        static byte[] EngineId()
        {
            List<byte> id = new List<byte> { 0x80, 0x01, 0x86, 0x9F };
            string hex = Regex.Replace(Text(SytemexOid.OID_MAC_ADDRESS) ?? "", "[^0-9A-Fa-f]", "");
            if (hex.Length == 12)
            {
                id.Add(3);
                for (int i = 0; i < 12; i += 2)
                {
                    id.Add(Convert.ToByte(hex.Substring(i, 2), 16));
                }
            }
            else
            {
                id.Add(1);
                id.AddRange(address.GetAddressBytes());
            }
            return id.ToArray();
        }

        /// <summary>
        /// 起動（再起動）からの秒数
        /// </summary>
        static int EngineTime()
        {
            return (Environment.TickCount - startTick) / 1000;
        }

        static bool SameBytes(byte[] a, byte[] b)
        {
            return a.Length == b.Length && Convert.ToBase64String(a) == Convert.ToBase64String(b);
        }

        /// <summary>
        /// 表の整数（無ければ0）
        /// </summary>
        static int Number(string oid)
        {
            SnmpVarbind vb = Find(oid);
            return (vb == null) ? 0 : vb.ToInt();
        }

        /// <summary>
        /// PDUへの応答のPDUを作る（呼ぶ側がtableLockを持つ）。答えないときはnull
        /// </summary>
        static SnmpPdu AnswerPdu(SnmpPdu pdu, bool v1, bool canGet, bool canSet, List<SnmpVarbind> stored)
        {
            SnmpPdu answer = new SnmpPdu(SnmpPduType.Response, pdu.RequestId, pdu.Varbinds);
            bool isGet = pdu.Type == SnmpPduType.GetRequest;

            if ((isGet || pdu.Type == SnmpPduType.GetNextRequest) && canGet)
            {
                for (int i = 0; i < pdu.Varbinds.Count; i++)
                {
                    string oid = pdu.Varbinds[i].Oid;
                    SnmpVarbind vb = isGet ? Find(oid) : Next(oid);
                    if (vb == null)
                    {
                        if (v1)
                        {
                            return Error(pdu, SnmpPdu.NO_SUCH_NAME, i + 1);
                        }
                        vb = new SnmpVarbind(oid, isGet ? SnmpType.NoSuchObject : SnmpType.EndOfMibView, null);
                    }
                    answer.Varbinds[i] = vb;
                }
            }
            else if (pdu.Type == SnmpPduType.SetRequest && canSet)
            {
                for (int i = 0; i < pdu.Varbinds.Count; i++)
                {
                    SnmpVarbind vb = pdu.Varbinds[i];
                    if (!table.ContainsKey(vb.Oid) && !vb.Oid.StartsWith(SytemexOid.ENTERPRISE + "."))
                    {
                        return Error(pdu, v1 ? SnmpPdu.NO_SUCH_NAME : SnmpPdu.NOT_WRITABLE, i + 1);
                    }
                    if (Format(vb) == null)
                    {
                        return Error(pdu, v1 ? SnmpPdu.BAD_VALUE : SnmpPdu.WRONG_TYPE, i + 1);
                    }
                }
                foreach (SnmpVarbind vb in pdu.Varbinds)
                {
                    table[vb.Oid] = vb;
                    stored.Add(vb);
                }
                Save();
            }
            else
            {
                return null;
            }
            return answer;
        }

        static SnmpPdu Error(SnmpPdu request, int status, int index)
        {
            SnmpPdu answer = new SnmpPdu(SnmpPduType.Response, request.RequestId, request.Varbinds);
            answer.ErrorStatus = status;
            answer.ErrorIndex = index;
            return answer;
        }

        static SnmpVarbind Find(string oid)
        {
            SnmpVarbind vb;
            return table.TryGetValue(oid, out vb) ? vb : null;
        }

        /// <summary>
        /// 表の値の文字列（無ければnull）
        /// </summary>
        static string Text(string oid)
        {
            SnmpVarbind vb = Find(oid);
            return (vb == null) ? null : vb.ToText();
        }

        /// <summary>
        /// OID順でoidの次のバインディング（無ければnull）
        /// </summary>
        static SnmpVarbind Next(string oid)
        {
            string next = null;
            foreach (string key in table.Keys)
            {
                if (CompareOid(key, oid) > 0 && (next == null || CompareOid(key, next) < 0))
                {
                    next = key;
                }
            }
            return (next == null) ? null : table[next];
        }

        /// <summary>
        /// OIDを枝ごとに数で比べる
        /// </summary>
        static int CompareOid(string a, string b)
        {
            string[] x = a.Split('.');
            string[] y = b.Split('.');
            for (int i = 0; i < x.Length && i < y.Length; i++)
            {
                int c = uint.Parse(x[i]).CompareTo(uint.Parse(y[i]));
                if (c != 0)
                {
                    return c;
                }
            }
            return x.Length.CompareTo(y.Length);
        }

        /// <summary>
        /// 表の一行を読む（コメント・空行はnull）
        /// </summary>
        static SnmpVarbind Parse(string line)
        {
            if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
            {
                return null;
            }
            Match m = LINE.Match(line);
            if (!m.Success)
            {
                throw new FormatException("bad table line: " + line);
            }
            string oid = m.Groups[1].Value;
            string letter = m.Groups[2].Value;
            string value = m.Groups[3].Value;
            if (letter == "x")
            {
                string hex = Regex.Replace(value, "[^0-9A-Fa-f]", "");
                byte[] bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                }
                return new SnmpVarbind(oid, SnmpType.OctetString, bytes);
            }
            int k = Array.IndexOf(LETTERS, letter);
            if (k < 0)
            {
                throw new FormatException("unknown type letter: " + line);
            }
            return new SnmpVarbind(oid, TYPES[k], (letter == "s") ? value : value.Trim());
        }

        /// <summary>
        /// バインディングを表の一行にする（表に書けない型はnull）
        /// </summary>
        static string Format(SnmpVarbind vb)
        {
            int k = Array.IndexOf(TYPES, vb.Type);
            if (k < 0)
            {
                return null;
            }
            if (vb.Type == SnmpType.OctetString && !SnmpVarbind.IsPrintable((byte[])vb.Value))
            {
                return vb.Oid + " x " + vb.ToText();
            }
            return vb.Oid + " " + LETTERS[k] + " " + vb.ToText();
        }

        /// <summary>
        /// 表をファイルに書き戻す（コメントと行の順はそのまま、新しいOIDは最後に）
        /// </summary>
        static void Save()
        {
            List<string> result = new List<string>();
            HashSet<string> written = new HashSet<string>();
            foreach (string line in lines)
            {
                SnmpVarbind old = Parse(line);
                if (old != null && table.ContainsKey(old.Oid))
                {
                    result.Add(Format(table[old.Oid]));
                    written.Add(old.Oid);
                }
                else
                {
                    result.Add(line);
                }
            }
            List<string> added = new List<string>();
            foreach (string oid in table.Keys)
            {
                if (!written.Contains(oid))
                {
                    added.Add(oid);
                }
            }
            added.Sort(CompareOid);
            foreach (string oid in added)
            {
                result.Add(Format(table[oid]));
            }
            lines = result;
            File.WriteAllLines(tableFile, lines);
        }

        /// <summary>
        /// この代役のアドレスから送るUDPソケット
        /// </summary>
        static UdpClient NewUdp()
        {
            return new UdpClient(new IPEndPoint(address, 0));
        }

        static void Send(IPAddress ip, int port, byte[] bytes)
        {
            using (UdpClient udp = NewUdp())
            {
                udp.Send(bytes, bytes.Length, new IPEndPoint(ip, port));
            }
        }

        /// <summary>
        /// SETを一行のsyslogでOID_SYSLOG_SERVERの514番へ送る
        /// </summary>
        static void SendSyslog(SnmpVarbind vb)
        {
            string server;
            string mac;
            lock (tableLock)
            {
                server = Text(SytemexOid.OID_SYSLOG_SERVER);
                mac = Text(SytemexOid.OID_MAC_ADDRESS);
            }
            IPAddress ip;
            if (!IPAddress.TryParse(server ?? "", out ip) || ip.Equals(IPAddress.Any))
            {
                return;
            }
            string line = string.Format("<134>StandInAp: [{0} SET] {1}={2}", mac, vb.Oid, vb.ToText());
            Send(ip, 514, Encoding.UTF8.GetBytes(line));
        }

        /// <summary>
        /// 操作のOIDへのSETを実行する（SETの応答の前に。再起動だけは応答の後に別スレッドで）
        /// </summary>
        static void RunActions(List<SnmpVarbind> stored)
        {
            foreach (SnmpVarbind vb in stored)
            {
                try
                {
                    // "ip" または "ip:password"
                    string text = vb.ToText();
                    string ipText = text.Split(':')[0];
                    switch (vb.Oid)
                    {
                        case SytemexOid.OID_CONFIG_DOWNLOAD:
                        case SytemexOid.OID_CONFIG_DOWNLOAD_IP_PASSWORD:
                            File.WriteAllBytes(tableFile + ".cfg", Tftp(IPAddress.Parse(ipText), "config.cfg", null));
                            break;
                        case SytemexOid.OID_CONFIG_UPLOAD:
                        case SytemexOid.OID_CONFIG_UPLOAD_IP_PASSWORD:
                            byte[] config;
                            lock (tableLock)
                            {
                                config = File.ReadAllBytes(File.Exists(tableFile + ".cfg") ? tableFile + ".cfg" : tableFile);
                            }
                            Tftp(IPAddress.Parse(ipText), "config.cfg", config);
                            break;
                        case SytemexOid.OID_FW_UPDATE:
                            File.WriteAllBytes(tableFile + ".fw", Tftp(IPAddress.Parse(ipText), "firmware.bin", null));
                            break;
                        case SytemexOid.OID_FW_UPDATE_URL:
                            using (WebClient web = new WebClient())
                            {
                                File.WriteAllBytes(tableFile + ".fw", web.DownloadData(text));
                            }
                            break;
                        case SytemexOid.OID_REBOOT:
                            new Thread(Reboot) { IsBackground = true }.Start();
                            break;
                        default:
                            continue;
                    }
                    Console.WriteLine("done: " + vb);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("failed: " + vb + ": " + ex.Message);
                }
            }
        }

        /// <summary>
        /// 再起動: linkDown、約1秒後にlinkUpのv2cトラップをOID_TRAP_RECEIVERの162番へ送る
        /// </summary>
        static void Reboot()
        {
            string receiver;
            string community;
            lock (tableLock)
            {
                receiver = Text(OID_TRAP_RECEIVER);
                community = Text(SytemexOid.OID_GET_COMMUNITY);
            }
            IPAddress ip;
            if (!IPAddress.TryParse(receiver ?? "", out ip))
            {
                return;
            }
            SendLinkTrap(ip, community, false);
            Thread.Sleep(1000);
            startTick = Environment.TickCount;
            engineBoots++;
            SendLinkTrap(ip, community, true);
        }

        static void SendLinkTrap(IPAddress ip, string community, bool up)
        {
            SnmpVarbind[] varbinds =
            {
                new SnmpVarbind(OID_SYS_UPTIME, SnmpType.TimeTicks, (uint)(Environment.TickCount - startTick) / 10),
                new SnmpVarbind(OID_SNMP_TRAP_OID, SnmpType.ObjectIdentifier, up ? OID_LINK_UP : OID_LINK_DOWN),
                new SnmpVarbind(OID_IF_INDEX_1, SnmpType.Integer, 1),
                new SnmpVarbind(OID_IF_OPER_STATUS_1, SnmpType.Integer, up ? 1 : 2),
            };
            SnmpPdu pdu = new SnmpPdu(SnmpPduType.TrapV2, new Random().Next(1, int.MaxValue), varbinds);
            Send(ip, 162, new SnmpMessage(SnmpWireVersion.V2c, community, pdu).Encode());
        }

        /// <summary>
        /// TFTP（RFC 1350、octet、512バイトのブロック）。uploadがnullなら読み出して返し、あれば書き込む
        /// </summary>
        static byte[] Tftp(IPAddress server, string name, byte[] upload)
        {
            using (UdpClient udp = NewUdp())
            {
                udp.Client.ReceiveTimeout = 2000;
                bool write = upload != null;
                List<byte> first = new List<byte> { 0, (byte)(write ? 2 : 1) };
                first.AddRange(Encoding.ASCII.GetBytes(name + "\0octet\0"));
                byte[] last = first.ToArray();
                IPEndPoint peer = new IPEndPoint(server, 69);
                MemoryStream got = new MemoryStream();
                int block = 0;
                bool done = false;
                int tries = 0;
                udp.Send(last, last.Length, peer);
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] p;
                    try
                    {
                        p = udp.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        if (++tries > 5)
                        {
                            throw new IOException("TFTP: no answer from " + server);
                        }
                        udp.Send(last, last.Length, peer);
                        continue;
                    }
                    // 最初の応答の送信元ポートがサーバー側のTID
                    if (peer.Port == 69 && from.Address.Equals(server))
                    {
                        peer = from;
                    }
                    if (!from.Equals(peer) || p.Length < 4)
                    {
                        continue;
                    }
                    int n = (p[2] << 8) | p[3];
                    if (p[1] == 5)
                    {
                        throw new IOException("TFTP error: " + Encoding.ASCII.GetString(p, 4, p.Length - 4).TrimEnd('\0'));
                    }
                    if (!write && p[1] == 3 && n == ((block + 1) & 0xFFFF))
                    {
                        got.Write(p, 4, p.Length - 4);
                        block++;
                        last = new byte[] { 0, 4, p[2], p[3] };
                        udp.Send(last, last.Length, peer);
                        if (p.Length - 4 < 512)
                        {
                            return got.ToArray();
                        }
                    }
                    else if (write && p[1] == 4 && n == (block & 0xFFFF))
                    {
                        if (done)
                        {
                            return null;
                        }
                        int offset = block * 512;
                        int length = Math.Min(512, upload.Length - offset);
                        block++;
                        done = length < 512;
                        last = new byte[4 + length];
                        last[0] = 0;
                        last[1] = 3;
                        last[2] = (byte)(block >> 8);
                        last[3] = (byte)block;
                        Array.Copy(upload, offset, last, 4, length);
                        udp.Send(last, last.Length, peer);
                    }
                    tries = 0;
                }
            }
        }
    }
}
