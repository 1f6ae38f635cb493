using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace APManagerApSytemex
{
    /// <summary>
    /// SNMP v1/v2cで一台のAPに要求を送るクライアント
    /// </summary>
    public class SnmpClient
    {
        private static readonly Random random = new Random();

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
        /// v1 または v2c
        /// </summary>
        public SnmpWireVersion Version { get; set; }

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
            Timeout = 2000;
            Retries = 1;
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
                if (vb.Type == SnmpType.EndOfMibView || vb.Oid == oid || !vb.Oid.StartsWith(prefix + "."))
                {
                    break;
                }
                result.Add(vb);
                oid = vb.Oid;
            }
            return result;
        }

        /// <summary>
        /// 要求を送り、同じrequest-idの応答を待つ。応答がないかエラーならSnmpException
        /// </summary>
        private SnmpPdu Request(SnmpPduType type, IEnumerable<SnmpVarbind> varbinds)
        {
            int requestId;
            lock (random)
            {
                requestId = random.Next(1, int.MaxValue);
            }
            SnmpMessage request = new SnmpMessage(Version, Community, new SnmpPdu(type, requestId, varbinds));
            byte[] packet = request.Encode();
            IPEndPoint target = new IPEndPoint(Address, Port);

            using (UdpClient udp = new UdpClient(0, Address.AddressFamily))
            {
                for (int attempt = 0; attempt <= Retries; attempt++)
                {
                    udp.Send(packet, packet.Length, target);
                    SnmpPdu response = Receive(udp, requestId, DateTime.UtcNow.AddMilliseconds(Timeout));
                    if (response == null)
                    {
                        continue;
                    }
                    if (response.ErrorStatus != SnmpPdu.NO_ERROR)
                    {
                        string message = string.Format("SNMP {0} from {1}: {2} (index {3})",
                            type, Address, SnmpException.ErrorName(response.ErrorStatus), response.ErrorIndex);
                        throw new SnmpException(message, response.ErrorStatus, response.ErrorIndex);
                    }
                    return response;
                }
            }
            throw new SnmpException(string.Format("SNMP {0} to {1}:{2}: no response ({3} ms x {4})",
                type, Address, Port, Timeout, Retries + 1));
        }

        /// <summary>
        /// 期限まで受信し、requestIdの応答を返す（期限切れはnull）
        /// </summary>
        private static SnmpPdu Receive(UdpClient udp, int requestId, DateTime deadline)
        {
            while (true)
            {
                int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0)
                {
                    return null;
                }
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
                        return null;
                    }
                    // Windowsでは相手のポートが閉じているとICMPでConnectionResetになる。期限まで待つ
                    System.Threading.Thread.Sleep(Math.Min(left, 50));
                    continue;
                }

                SnmpMessage message;
                try
                {
                    message = SnmpMessage.Decode(data);
                }
                catch (FormatException)
                {
                    continue;
                }
                if (message.Pdu.Type == SnmpPduType.Response && message.Pdu.RequestId == requestId)
                {
                    return message.Pdu;
                }
            }
        }
    }
}
