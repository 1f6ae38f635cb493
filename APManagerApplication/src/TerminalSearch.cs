/*
 * Finds devices on an IPv4 subnet by sending one ARP request per host address, each on its own
 * thread. Start works out the address range from the network address and prefix length and
 * launches the probe threads, with an optional delay between launches. It then joins them, sorts
 * the collected results numerically by address and returns the hosts that answered and pass the
 * MacFilterManager vendor check, followed by the addresses StaticApManager holds. The threads
 * share the results list under resultLock. Stop sets isStop and interrupts live threads so that a
 * running Start returns early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Net;
using System.Threading;

namespace APManagerApplication
{
    /// <summary>
    /// ネットワーク検索クラス
    /// </summary>
    public class TerminalSearch
    {
        /// <summary>
        /// 範囲エルコム製端末に限定するか
        /// </summary>
        private static bool SYTEMEX_FILTER=true;

        /// <summary>
        /// ARP一覧取得(APIでの取得)
        /// </summary>
        /// <param name="dstIp">IPアドレス</param>
        /// <param name="mac">macアドレス</param>
        /// <param name="macLen">macアドレス長</param>
        /// <returns>int SendARP戻り値</returns>
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        private static extern int SendARP(int dstIp, int srcIp, byte[] mac, ref int macLen);

        /// <summary>
        /// Arp実行(Arpを送信して、機器からの返信で機器の存在チェックする)、macアドレスが取れる
        /// </summary>
        /// <param name="dst">Dstipアドレス</param>
        /// <returns>bool 結果</returns>
        private bool ExecuteARP(IPAddress dst,ref byte[] mac)
        {
            bool result = false;
            mac = new byte[6];
            int macLen=mac.Length;
            // The address bytes are reinterpreted as an int without reordering, so memory still
            // holds network byte order as SendARP expects. A source of 0 leaves the interface
            // choice to the system, and any return value other than 0 counts as failure.
            int dstIp = BitConverter.ToInt32(dst.GetAddressBytes(), 0);
            if (SendARP(dstIp,0,mac,ref macLen) == 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// IPリストをIPアドレス昇順にならべかえ
        /// </summary>
        /// <param name="a">Resultリスト</param>
        /// <param name="b">Resultリスト</param>
        /// <returns>int 結果</returns>
        private static int CompareIP(TerminalSearch.TerminalResults a, TerminalSearch.TerminalResults b)
        {
            byte[] ab = a.IpAddress.GetAddressBytes();
            byte[] bb = b.IpAddress.GetAddressBytes();
            uint ai = (uint)ab[0] << 24 | (uint)ab[1] << 16 | (uint)ab[2] << 8 | ab[3];
            uint bi = (uint)bb[0] << 24 | (uint)bb[1] << 16 | (uint)bb[2] << 8 | bb[3];
            return ai.CompareTo(bi);
        }

        /// <summary>
        ///端末探査スレッド メンバー変数に格納
        /// </summary>
        private List<TerminalSearch.TerminalResults> results=new List<TerminalSearch.TerminalResults>();

        /// <summary>
        /// 結果排他用ロック
        /// </summary>
        private object resultLock = new object();

        /// <summary>
        /// Staticモードのアドレスを記録しておく
        /// </summary>
        StaticApManager sap = StaticApManager.GetInstance();

        /// <summary>
        /// 結果Class 格納用
        /// </summary>
        private class TerminalResults
        {
            /// <summary>
            /// 探査結果
            /// </summary>
            public bool Detected { get; set; }
            /// <summary>
            /// Ipアドレス
            /// </summary>
            public IPAddress IpAddress { get; set; }
            /// <summary>
            /// Mac
            /// </summary>
            public byte[] MacAddress { get; set; }
        }

        /// <summary>
        /// 探査スレッド
        /// </summary>
        private Thread[] searchers;

        /// <summary>
        /// Set by Stop, checked by Start after each thread launch, and cleared again at the start
        /// of each Start.
        /// </summary>
        private bool isStop;

        /// <summary>
        /// スレッド中で実行するARP送受信のメソッド
        /// </summary>
        /// <param name="target">ターゲットIP</param>
        private void SearchTerminalThread(Object target)
        {
            byte[] mac = new byte[6];
            TerminalResults terminal = new TerminalResults();
            // A result is stored even when ARP fails, with Detected false, so the list holds one
            // entry per probed address.
            terminal.Detected = ExecuteARP((IPAddress)target, ref mac);
            terminal.IpAddress = (IPAddress)target;
            terminal.MacAddress = mac;
            // Many probe threads add at the same time, so the lock serialises List.Add.
            lock (this.resultLock)
            {
                results.Add(terminal);
            }
        }

        /// <summary>
        /// Elecomのベンダコードに含まれているかどうかを判定する
        /// </summary>
        private bool CheckSytemexMacAddress(byte[] macAddress) 
        {
            List<byte[]> macList = MacFilterManager.GetInstance().GetVendorList();  
            foreach(byte[] m in macList){
                    // Compares only the first three bytes. An empty vendor list means no MAC
                    // matches.
                    if (m[0]== macAddress[0] &&
                        m[1] == macAddress[1] &&
                        m[2] == macAddress[2]){
                        return true;
                    }
                }
            return false;
        }

        public void Stop()
        {
            if (this.searchers != null)
            {
                // Start sees this flag after its next launch and returns without joining; threads
                // that have already finished are skipped here.
                isStop = true;
                for (int i = 0; i < searchers.Length; i++)
                {
                    if (searchers[i] != null && searchers[i].IsAlive)
                    {
                        searchers[i].Interrupt();
                    }
                }
            }

        }

        /// <summary>
        /// ネットワーク端末検出開始
        /// </summary>
        public List<TerminalItem> Start(string networkAddress,int netmask,int intervalDelay,bool limit)
        {
            List<TerminalItem> resultList = new List<TerminalItem>();
            byte[] address = new byte[4];
            IPAddress networkIp = IPAddress.Parse(networkAddress);
            //結果を初期化
            if (this.searchers != null)
            {
                for (int i = 0; i < this.searchers.Length; i++)
                {
                    if (this.searchers[i] != null)
                    {
                        // Threads left over from a stopped run must end before results is cleared,
                        // or they could add stale entries afterwards.
                        this.searchers[i].Join();
                    }
                }
            }
            lock (this.resultLock)
            {
                this.results.Clear();
            }
            this.isStop = false;

            address = networkIp.GetAddressBytes();
            //サブネットビットから探査数を割り出す (2^(32-subnetmask)-1 )
            if (limit && netmask < 24) {
                // The limit caps the scan at a /24, e.g. a /16 request probes 255 addresses
                // instead of 65535.
                netmask=24;                 
            }

            // Sets all host bits to one: for prefix 24 this is 2^8-1 = 255, which is also the
            // thread count. Inverting it gives the mask 0xFFFFFF00. Prefix 32 gives zero probes.
            uint searchers_v = (uint)(Math.Pow(2, (32 - netmask)) - 1);
            
            //サブネットマスク作成
            uint subnetmask = ~searchers_v;

            //ネットワークアドレス算出
            uint temp = (uint)address[0] << 24 | (uint)address[1] << 16 | (uint)address[2] << 8 | address[3];
            temp = temp & subnetmask;

            //探査スレッド生成
            searchers = new Thread[searchers_v];
            FileLogger.GetInstance().WriteLine("TerminalSearch thread start");
            for (int i = 0; i < searchers_v; i++)
            {
                byte[] t = BitConverter.GetBytes(temp);
                IPAddress ip = new IPAddress(
                        new byte[]{
                            (Convert.ToByte((uint)t[3] | (uint)(i/Math.Pow(2,24)))),
                            (Convert.ToByte((uint)t[2] | ((uint)(i/Math.Pow(2,16)) % 256))),
                            (Convert.ToByte((uint)t[1] | ((uint)(i/Math.Pow(2, 8)) % 256))),
                            (Convert.ToByte((uint)t[0] | (uint)(i % Math.Pow(2, 8))))
                        }
                    );
                searchers[i] = new Thread(SearchTerminalThread);
                searchers[i].Start(ip);
                //Throughを抑えるための遅延処理
                if (intervalDelay > 0)
                {
                    Thread.Sleep(intervalDelay);
                }
                if (isStop)
                {
                    // Returns an empty list and leaves searchers set, so the next Start joins
                    // these threads first.
                    return resultList;
                }
            }
            FileLogger.GetInstance().WriteLine("TerminalSearch thread start done");
            for (int i = 0; i < searchers_v; i++)
            {
                searchers[i].Join();
            }
            FileLogger.GetInstance().WriteLine("TerminalSearch thread join done");

            //IPアドレスの昇順にリストを看板しなおし
            results.Sort(CompareIP);

            //結果を戻り値用変数に格納
            for (int i = 0; i < results.Count; i++)
            {
                // Keeps only the probes whose ARP succeeded; the zero-filled MAC of a failed probe
                // is never checked.
                if (results[i].Detected)
                {
                    if (!SYTEMEX_FILTER || CheckSytemexMacAddress(results[i].MacAddress))
                    {
                        TerminalItem tl = new TerminalItem(results[i].IpAddress, results[i].MacAddress);
                        resultList.Add(tl);
                    }
                }
            }

            //StaticモードのIPアドレスは端末情報を出さないが、Detectionでは表示すべし
            IPAddress[] sapIpAddr = sap.GetIPList();
            // Static-mode addresses are added after sorting and filtering and are not probed. They
            // carry an all-zero MAC, which MacAddressString shows as 00:00:00:00:00:00.
            byte[] nullmac = new byte[6];
            for (int i = 0; i < sapIpAddr.Length; i++)
                {
                    TerminalItem ti = new TerminalItem(sapIpAddr[i], nullmac);
                    resultList.Add(ti);
                }
            // Cleared so that a later Start has no threads to join.
            searchers = null;
            FileLogger.GetInstance().WriteLine("TerminalSearch thread ended");
            return resultList;
        }
    }
}
