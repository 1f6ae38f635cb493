/*
 * Sends SNMP requests to one agent over UDP and returns the varbinds of the response PDU, throwing
 * SnmpException when no reply arrives or the reply carries an error. Get, GetNext and Set build
 * varbinds and pass them to Request: for v1/v2c it wraps them in a community message and matches
 * the reply by request-id, and for v3 it hands them to RequestV3. Exchange sends the packet from
 * one fresh UDP socket and resends it on silence, while Receive reads until a deadline and passes
 * each datagram to an accept callback that returns null to keep waiting. The v3 peer engine data
 * is kept in a static cache keyed by address and port, while the localized key is held per
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace APManagerApSytemex
{
    /// <summary>
    /// SNMP v1/v2c/v3で一台のAPに要求を送るクライアント
    /// </summary>
    public class SnmpClient
    {
        /// <summary>
        /// One shared generator; NewId locks it because Random is not safe for concurrent use.
        /// </summary>
        private static readonly Random random = new Random();

        // v3の相手のエンジン（"ip:port" ごと。クライアントは呼び出しごとに作られるので共有する）
        private static readonly Dictionary<string, Engine> engines = new Dictionary<string, Engine>();

        // 今のエンジンで局所化したv3の鍵
        private UsmUser usmUser;

        /// <summary>
        /// 相手のIPアドレス
        /// </summary>
        public IPAddress Address { get; set; }

        /// <summary>
        /// 相手のポート（既定 161）
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// コミュニティ名
        /// </summary>
        public string Community { get; set; }

        /// <summary>
        /// v1、v2c または v3
        /// </summary>
        public SnmpWireVersion Version { get; set; }

        /// <summary>
        /// v3のユーザー（ユーザー名、認証、パスワード、暗号化、暗号化のパスワード）
        /// </summary>
        public SnmpVersionParameter User { get; set; }

        /// <summary>
        /// 一回の送信で応答を待つ時間（ms）
        /// </summary>
        public int Timeout { get; set; }

        /// <summary>
        /// 応答がないときに送り直す回数
        /// </summary>
        public int Retries { get; set; }

        public SnmpClient(IPAddress address, string community, SnmpWireVersion version, int port = 161)
        {
            Address = address;
            Community = community;
            Version = version;
            Port = port;
            // With these defaults one exchange sends twice and can wait up to 2 × 2000 = 4000 ms
            // before giving up.
            Timeout = 2000;
            Retries = 1;
        }

        /// <summary>
        /// SNMPv3（USM）のクライアント。認証・暗号化はuserのAuthenticationType/EncryptionTypeによる
        /// </summary>
        public SnmpClient(IPAddress address, SnmpVersionParameter user, int port = 161) : this(address, (string)null, SnmpWireVersion.V3, port)
        {
            // Keeps its own SnmpVersionParameter, filled through Copy, rather than holding the
            // caller's instance.
            User = new SnmpVersionParameter();
            User.Copy(user);
        }

        /// <summary>
        /// GET。v2cで無いOIDは型NoSuchObject/NoSuchInstanceのバインディングで返る
        /// </summary>
        public List<SnmpVarbind> Get(params string[] oids)
        {
            List<SnmpVarbind> varbinds = new List<SnmpVarbind>();
            foreach (string oid in oids)
            {
                varbinds.Add(new SnmpVarbind(oid));
            }
            // All OIDs go in a single request, so one error status fails the whole call.
            return Request(SnmpPduType.GetRequest, varbinds).Varbinds;
        }

        /// <summary>
        /// GETNEXT。oidの次のバインディングを返す（v2cで終わりなら型EndOfMibView）
        /// </summary>
        public SnmpVarbind GetNext(string oid)
        {
            return Request(SnmpPduType.GetNextRequest, new SnmpVarbind[] { new SnmpVarbind(oid) }).Varbinds[0];
        }

        /// <summary>
        /// SET。応答のバインディングを返す
        /// </summary>
        public List<SnmpVarbind> Set(IList<SnmpVarbind> varbinds)
        {
            return Request(SnmpPduType.SetRequest, varbinds).Varbinds;
        }

        /// <summary>
        /// prefixの下のバインディングをGETNEXTで順に集める
        /// </summary>
        public List<SnmpVarbind> Walk(string prefix)
        {
            prefix = prefix.Trim('.');
            List<SnmpVarbind> result = new List<SnmpVarbind>();
            string oid = prefix;
            while (true)
            {
                SnmpVarbind vb;
                try
                {
                    vb = GetNext(oid);
                }
                catch (SnmpException ex) when (ex.ErrorStatus == SnmpPdu.NO_SUCH_NAME)
                {
                    // v1ではMIBの終わりがnoSuchNameで返る
                    break;
                }
                // The walk stops at EndOfMibView, when the agent returns the same OID (which would
                // otherwise loop forever), or when it leaves the subtree; the trailing dot in the
                // test makes prefix 1.3.6.1.2.1.1 reject 1.3.6.1.2.1.10.0.
                if (vb.Type == SnmpType.EndOfMibView || vb.Oid == oid || !vb.Oid.StartsWith(prefix + "."))
                {
                    break;
                }
                result.Add(vb);
                // Each step continues from the OID just returned, not from the prefix.
                oid = vb.Oid;
            }
            return result;
        }

        /// <summary>
        /// 要求を送り、同じrequest-idの応答を待つ。応答がないかエラーならSnmpException
        /// </summary>
        private SnmpPdu Request(SnmpPduType type, IEnumerable<SnmpVarbind> varbinds)
        {
            if (Version == SnmpWireVersion.V3)
            {
                return RequestV3(type, varbinds);
            }
            // Retries resend the same encoded packet and so the same id, which means a late reply
            // to an earlier send is also accepted.
            int requestId = NewId();
            SnmpMessage request = new SnmpMessage(Version, Community, new SnmpPdu(type, requestId, varbinds));
            SnmpPdu response = Exchange(request.Encode(), data =>
            {
                SnmpMessage message;
                try
                {
                    message = SnmpMessage.Decode(data);
                }
                catch (FormatException)
                {
                    // A datagram that cannot be decoded is ignored and waiting continues, instead
                    // of failing the call.
                    return null;
                }
                return (message.Pdu.Type == SnmpPduType.Response && message.Pdu.RequestId == requestId) ? message.Pdu : null;
            });
            if (response == null)
            {
                throw NoResponse(type);
            }
            CheckError(type, response);
            return response;
        }

        private static int NewId()
        {
            lock (random)
            {
                // Ids fall in 1 to int.MaxValue − 1, so they are never zero or negative.
                return random.Next(1, int.MaxValue);
            }
        }

        private SnmpException NoResponse(SnmpPduType type)
        {
            // The count shown is the number of sends, e.g. "2000 ms x 2" with the defaults.
            return new SnmpException(string.Format("SNMP {0} to {1}:{2}: no response ({3} ms x {4})",
                type, Address, Port, Timeout, Retries + 1));
        }

        private void CheckError(SnmpPduType type, SnmpPdu response)
        {
            // Any non-zero status becomes an exception carrying the status and the index of the
            // varbind it refers to.
            if (response.ErrorStatus != SnmpPdu.NO_ERROR)
            {
                string message = string.Format("SNMP {0} from {1}: {2} (index {3})",
                    type, Address, SnmpException.ErrorName(response.ErrorStatus), response.ErrorIndex);
                throw new SnmpException(message, response.ErrorStatus, response.ErrorIndex);
            }
        }

        /// <summary>
        /// packetを送り、acceptがnullでない値を返す受信を待つ。応答がなければRetries回送り直し、それでもなければnull
        /// </summary>
        private T Exchange<T>(byte[] packet, Func<byte[], T> accept) where T : class
        {
            IPEndPoint target = new IPEndPoint(Address, Port);
            // Port 0 lets the OS pick a local port; one socket serves all attempts so replies to
            // earlier sends still arrive, and matching the address family lets IPv6 targets work.
            using (UdpClient udp = new UdpClient(0, Address.AddressFamily))
            {
                // Retries + 1 sends in total, each given a fresh deadline of Timeout ms.
                for (int attempt = 0; attempt <= Retries; attempt++)
                {
                    udp.Send(packet, packet.Length, target);
                    T response = Receive(udp, DateTime.UtcNow.AddMilliseconds(Timeout), accept);
                    if (response != null)
                    {
                        return response;
                    }
                }
            }
            return null;
        }

        #region SNMPv3

        /// <summary>
        /// 相手のエンジン（engineID, engineBoots, engineTime とそれを受けた時刻）
        /// </summary>
        private class Engine
        {
            public byte[] Id;
            public int Boots;
            public int Time;
            public DateTime Received;

            /// <summary>
            /// 今の相手のengineTimeの見込み
            /// </summary>
            public int Now
            {
                // Extrapolates from the last report, e.g. Time 1000 received 30.7 s ago gives
                // 1030, because the cast truncates.
                get { return Time + (int)(DateTime.UtcNow - Received).TotalSeconds; }
            }
        }

        /// <summary>
        /// v3で要求を送る。エンジンを知らなければ先に探す。エンジンが変わった・時刻がずれたReportには
        /// 二度まで合わせ直して送り直す。ほかのReport（ユーザー名・認証・復号の誤り）はSnmpException
        /// </summary>
        private SnmpPdu RequestV3(SnmpPduType type, IEnumerable<SnmpVarbind> varbinds)
        {
            // Address and port joined by a colon, so the same host on another port gets its own
            // engine entry.
            string key = Address + ":" + Port;
            Engine engine;
            lock (engines)
            {
                engines.TryGetValue(key, out engine);
            }
            if (engine == null)
            {
                // Discovery only happens on a cache miss; if two clients discover at once, the
                // last one stored wins.
                engine = Discover(type, key);
            }

            // Copied into a list because the same varbinds may be sent in up to three messages.
            List<SnmpVarbind> list = new List<SnmpVarbind>(varbinds);
            for (int attempt = 0; ; attempt++)
            {
                // Built on first use and again after a Report changes the engine ID.
                if (usmUser == null || !SameBytes(usmUser.EngineId, engine.Id))
                {
                    try
                    {
                        usmUser = new UsmUser(User, engine.Id);
                    }
                    catch (ArgumentException ex)
                    {
                        // Turned into SnmpException so callers catch a single exception type.
                        throw new SnmpException(string.Format("SNMP {0} to {1}: {2}", type, Address, ex.Message));
                    }
                }
                // Captured locally so the accept callback checks replies with the key used for
                // this attempt.
                UsmUser user = usmUser;
                // The user's auth/priv flags plus reportable ask the agent to answer problems with
                // a Report; the message id and the PDU request id are drawn separately.
                SnmpV3Message request = new SnmpV3Message(NewId(), (byte)(user.Flags | SnmpV3Message.FLAG_REPORTABLE),
                    engine.Id, engine.Boots, engine.Now, user.Name, new SnmpPdu(type, NewId(), list));
                SnmpV3Message response = Exchange(request.Encode(user), data => Accept(data, request.MessageId, user));
                if (response == null)
                {
                    throw NoResponse(type);
                }
                if (response.Pdu.Type == SnmpPduType.Report)
                {
                    string oid = (response.Pdu.Varbinds.Count > 0) ? response.Pdu.Varbinds[0].Oid : string.Empty;
                    // attempt < 2 allows two re-syncs, so at most three messages are sent; only
                    // unknown-engine and not-in-time-window Reports that carry an engine ID are
                    // retried.
                    if (attempt < 2 && response.EngineId.Length > 0 &&
                        (oid == SnmpV3Message.USM_STATS + SnmpV3Message.UNKNOWN_ENGINE_IDS + ".0" ||
                         oid == SnmpV3Message.USM_STATS + SnmpV3Message.NOT_IN_TIME_WINDOWS + ".0"))
                    {
                        // Replacing the cached engine lets the next attempt, and other clients,
                        // use the new ID, boots and time.
                        engine = Remember(key, response);
                        continue;
                    }
                    // Any other Report, or a third retryable one, is raised with its OID so
                    // callers can tell which counter fired.
                    throw new SnmpException(string.Format("SNMP {0} to {1}: report {2}", type, Address, SnmpV3Message.StatName(oid)), oid);
                }
                CheckError(type, response.Pdu);
                return response.Pdu;
            }
        }

        /// <summary>
        /// エンジンを探す: エンジンIDを空にした認証なしの要求へのReportからengineID, boots, timeを取る
        /// </summary>
        private Engine Discover(SnmpPduType type, string key)
        {
            // The probe has an empty engine ID, zero boots and time, an empty user name, no
            // varbinds and only the reportable flag, so the agent can answer only with a Report.
            SnmpV3Message probe = new SnmpV3Message(NewId(), SnmpV3Message.FLAG_REPORTABLE, new byte[0], 0, 0, string.Empty,
                new SnmpPdu(SnmpPduType.GetRequest, NewId(), new SnmpVarbind[0]));
            // With a null user, Accept drops authenticated messages and every Response, so only a
            // Report can come back.
            SnmpV3Message report = Exchange(probe.Encode(null), data => Accept(data, probe.MessageId, null));
            if (report == null)
            {
                throw NoResponse(type);
            }
            // A reply that is not a Report, or a Report with an empty engine ID, cannot seed the
            // cache.
            if (report.Pdu.Type != SnmpPduType.Report || report.EngineId.Length == 0)
            {
                throw new SnmpException(string.Format("SNMP {0} to {1}: no engine ID in the answer", type, Address));
            }
            return Remember(key, report);
        }

        private static Engine Remember(string key, SnmpV3Message report)
        {
            // Received is stamped now so Engine.Now can extrapolate the peer's time later.
            Engine engine = new Engine
            {
                Id = report.EngineId,
                Boots = report.EngineBoots,
                Time = report.EngineTime,
                Received = DateTime.UtcNow,
            };
            lock (engines)
            {
                engines[key] = engine;
            }
            return engine;
        }

        /// <summary>
        /// 受信したv3のメッセージがmessageIdへの答えなら返す。Responseは要求と同じレベルで認証・復号できたものだけ、
        /// Reportは認証なしでも受ける（相手はユーザーや鍵の誤りを認証なしで知らせる）
        /// </summary>
        private static SnmpV3Message Accept(byte[] data, int messageId, UsmUser user)
        {
            SnmpV3Message message;
            try
            {
                message = SnmpV3Message.Decode(data);
                // Messages for other message ids are dropped before any authentication work is
                // done.
                if (message.MessageId != messageId)
                {
                    return null;
                }
                // A message that claims authentication but cannot be verified with this user is
                // dropped; unauthenticated ones go on to be judged by PDU type below.
                if ((message.Flags & SnmpV3Message.FLAG_AUTH) != 0 && (user == null || !message.Authenticate(user)))
                {
                    return null;
                }
                message.Decrypt(user);
            }
            catch (FormatException)
            {
                // A FormatException from decoding or the steps after it makes the datagram count
                // as not received.
                return null;
            }
            // Reports are taken at any security level because agents send user and key errors
            // without authentication.
            if (message.Pdu.Type == SnmpPduType.Report)
            {
                return message;
            }
            byte level = (byte)(message.Flags & (SnmpV3Message.FLAG_AUTH | SnmpV3Message.FLAG_PRIV));
            // A Response must have exactly the user's security level, so a user with auth and priv
            // rejects an auth-only Response, and a null user rejects every Response.
            if (message.Pdu.Type != SnmpPduType.Response || user == null || level != user.Flags)
            {
                return null;
            }
            return message;
        }

        private static bool SameBytes(byte[] a, byte[] b)
        {
            // Arrays of different length can never match, so the byte loop is skipped.
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 期限まで受信し、acceptがnullでない値を返したものを返す（期限切れはnull）
        /// </summary>
        private static T Receive<T>(UdpClient udp, DateTime deadline, Func<byte[], T> accept) where T : class
        {
            while (true)
            {
                // The remaining time is recomputed on every pass so ignored datagrams do not
                // extend the wait.
                int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0)
                {
                    return null;
                }
                // Setting this only after the left <= 0 check matters because a socket
                // ReceiveTimeout of 0 means wait forever.
                udp.Client.ReceiveTimeout = left;
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = udp.Receive(ref from);
                }
                catch (SocketException ex)
                {
                    if (ex.SocketErrorCode == SocketError.TimedOut)
                    {
                        // A timeout returns null so Exchange can resend.
                        return null;
                    }
                    // Windowsでは相手のポートが閉じているとICMPでConnectionResetになる。期限まで待つ
                    System.Threading.Thread.Sleep(Math.Min(left, 50));
                    continue;
                }

                // Datagrams that accept turns down are dropped and reading continues until the
                // deadline.
                T response = accept(data);
                if (response != null)
                {
                    return response;
                }
            }
        }
    }
}
