/*
 * Receives SNMP traps on a UDP port in a background thread, turns each v1 or v2 trap PDU into a
 * TrapData, queues it under a lock and notifies the ITrapListener, whose owner then drains the
 * queue with GetData. Stop clears the run flag and joins the thread, which notices within the
 * one-second receive timeout. If the port cannot be bound, the thread logs the error and clears
 * the flag itself, so a later Start launches a fresh thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace APManagerApSytemex
{
    /// <summary>
    /// SNMP v1/v2cのトラップ受信
    /// </summary>
    public class TrapListener
    {
        // 受信タイムアウト時間（Stopが待つ時間）
        private const int RECEIVE_TIMEOUT = 1000;

        /// <summary>
        /// The v2 trap varbind whose value is the OID naming the trap.
        /// </summary>
        private const string OID_SNMP_TRAP_OID = "1.3.6.1.6.3.1.1.4.1.0";
        private const string OID_STANDARD_TRAPS = "1.3.6.1.6.3.1.1.5.";
        /// <summary>
        /// The trailing dot limits the match to ifOperStatus instances; the interface index after
        /// it is ignored, so any interface's status is accepted.
        /// </summary>
        private const string OID_IF_OPER_STATUS = "1.3.6.1.2.1.2.2.1.8.";

        private ITrapListener notify;
        private int port;
        /// <summary>
        /// Written by Start and Stop and read by the receiver thread; volatile lets the loop see
        /// Stop's write without a lock.
        /// </summary>
        private volatile bool isRun;
        private Thread receiver;
        /// <summary>
        /// Filled by the receiver thread and drained by GetData; every access goes through bufLock.
        /// </summary>
        private Queue<TrapData> buffer = new Queue<TrapData>();
        private object bufLock = new object();

        public TrapListener(ITrapListener notify)
        {
            this.notify = notify;
        }

        /// <summary>
        /// UDPのportで受信を始める
        /// </summary>
        public void Start(int port)
        {
            // A second Start while running is ignored, even with a different port.
            if (!isRun)
            {
                this.port = port;
                isRun = true;
                receiver = new Thread(new ThreadStart(this.UdpReceiveThread));
                receiver.IsBackground = true;
                receiver.Start();
            }
        }

        /// <summary>
        /// 受信を止める（受信スレッドの終了を待つ）
        /// </summary>
        public void Stop()
        {
            if (isRun)
            {
                isRun = false;
                // The loop checks isRun only between receives, so this can wait up to
                // RECEIVE_TIMEOUT plus the handling of the current datagram.
                receiver.Join();
                receiver = null;
            }
        }

        /// <summary>
        /// キューからトラップを一つ取り出す。空ならfalse
        /// </summary>
        public bool GetData(ref TrapData data)
        {
            // When the queue is empty, data keeps whatever the caller passed in.
            bool isSuccess = false;

            lock (bufLock)
            {
                if (buffer.Count > 0)
                {
                    data = buffer.Dequeue();
                    isSuccess = true;
                }
            }

            return isSuccess;
        }

        private void UdpReceiveThread()
        {
            try
            {
                using (UdpClient udpsv = new UdpClient(AddressFamily.InterNetwork))
                {
                    // Monoは既定でポートの共用を許すので、使用中を検出できるように排他にする
                    udpsv.ExclusiveAddressUse = true;
                    udpsv.Client.Bind(new IPEndPoint(IPAddress.Any, port));
                    // Without this timeout Receive would block until a datagram arrived, and
                    // Stop's Join could hang.
                    udpsv.Client.ReceiveTimeout = RECEIVE_TIMEOUT;

                    while (isRun)
                    {
                        IPEndPoint remoteipep = new IPEndPoint(IPAddress.Any, 0);
                        byte[] bytes;

                        try
                        {
                            bytes = udpsv.Receive(ref remoteipep);
                        }
                        catch (SocketException)
                        {
                            // A receive timeout surfaces as a SocketException; skipping it lets
                            // the loop recheck isRun, and other receive errors are skipped the
                            // same way.
                            continue;
                        }

                        TrapData data;
                        // Undecodable and non-trap datagrams are dropped without notice.
                        if (!ToTrapData(bytes, remoteipep.Address, out data))
                        {
                            continue;
                        }

                        lock (bufLock)
                        {
                            buffer.Enqueue(data);
                        }
                        if (notify != null)
                        {
                            // Runs on the receiver thread, once per queued trap, not on the thread
                            // that called Start.
                            notify.TrapReceiveComplete();
                        }
                    }
                }
            }
            catch (SocketException ex)
            {
                // Reached when the bind fails, for example when another socket already holds the
                // port.
                Trace.WriteLine("SNMP trap port " + port + " cannot be used: " + ex.Message);
                isRun = false;
            }
        }

        /// <summary>
        /// 受信したメッセージをTrapDataにする（トラップでなければfalse）
        /// </summary>
        private static bool ToTrapData(byte[] bytes, IPAddress from, out TrapData data)
        {
            // status stays 0 unless a link trap carries an ifOperStatus varbind.
            data = new TrapData();
            data.ip = from;

            SnmpPdu pdu;
            try
            {
                pdu = SnmpMessage.Decode(bytes).Pdu;
            }
            catch (FormatException)
            {
                return false;
            }

            if (pdu.Type == SnmpPduType.TrapV1)
            {
                // Example: generic-trap 3 becomes LINK_UP, while 5 and any value outside 0 to 5
                // end as ENTERPRISE_SPECIFIC.
                data.trapType = (pdu.GenericTrap >= 0 && pdu.GenericTrap <= 5) ? (TRAP_TYPE)pdu.GenericTrap : TRAP_TYPE.ENTERPRISE_SPECIFIC;
            }
            else if (pdu.Type == SnmpPduType.TrapV2)
            {
                // snmpTrapOID.0 の値 1.3.6.1.6.3.1.1.5.1〜5 が標準トラップ
                data.trapType = TRAP_TYPE.ENTERPRISE_SPECIFIC;
                foreach (SnmpVarbind vb in pdu.Varbinds)
                {
                    if (vb.Oid == OID_SNMP_TRAP_OID && vb.Type == SnmpType.ObjectIdentifier)
                    {
                        string trapOid = (string)vb.Value;
                        int number;
                        if (trapOid.StartsWith(OID_STANDARD_TRAPS)
                            && int.TryParse(trapOid.Substring(OID_STANDARD_TRAPS.Length), out number)
                            && number >= 1 && number <= 5)
                        {
                            // Example: 1.3.6.1.6.3.1.1.5.4 leaves the tail 4, giving LINK_UP at
                            // index 3; a tail of 6 or 4.1 fails the checks and stays
                            // ENTERPRISE_SPECIFIC.
                            data.trapType = (TRAP_TYPE)(number - 1);
                        }
                    }
                }
            }
            else
            {
                // Any other PDU type is rejected, so the datagram is dropped.
                return false;
            }

            foreach (SnmpVarbind vb in pdu.Varbinds)
            {
                // trapType is fixed before this loop, so for link traps the last matching
                // ifOperStatus varbind sets status.
                bool isLink = (data.trapType == TRAP_TYPE.LINK_UP || data.trapType == TRAP_TYPE.LINK_DOWN);
                if (isLink && vb.Oid.StartsWith(OID_IF_OPER_STATUS) && vb.Type == SnmpType.Integer)
                {
                    data.status = (int)vb.Value;
                }
            }
            return true;
        }
    }
}
