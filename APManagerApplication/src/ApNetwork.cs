/*
 * Keeps the IPv4 address used to manage APs, held as "address/prefix" text, in step with the first
 * entry of the option file list. The constructor loads it, and both the property setter and
 * InitializeNetworkAddress write it back and save. InitializeNetworkAddress builds candidates from
 * every active interface that is neither loopback nor tunnel, and moves the stored value to the
 * front when it is among them. The static helpers read the saved option or scan the interfaces
 * again to return a local IP, a MAC address or a MAC list. Compare checks two string arrays
 * regardless of order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using APManagerApSytemex;
using APManagerAuthentication;
using APManagerDatabase;

namespace APManagerApplication
{
    /// <summary>
    /// ネットワークアドレスに関連する処理のラッパー
    /// </summary>
    public class ApNetwork
    {
        private string networkAddress;
        /// <summary>
        /// APを管理するネットワークのアドレス
        /// </summary>
        public string NetworkAddress
        {
            get
            {
                return networkAddress;
            }
            set
            {
                // Each assignment is saved at once to the first file entry, so the static helpers,
                // which read the option rather than this field, see the new value.
                networkAddress = value;
                Option option = Option.GetInstance();
                option.FileList[0].ApNetworkAddress = networkAddress;
                option.Save(option.FileList[0]);
            }
        }

        /// <summary>
        /// APを管理するネットワークのアドレスの部分
        /// </summary>
        public string NetworkAddressPart
        {
            get
            {
                return networkAddress.Split('/')[0];
            }
        }

        /// <summary>
        /// A missing slash, non-numeric or negative text, a value above 65535 or a null address all
        /// land in the catch and yield 24.
        /// </summary>
        public int NetMask
        {
            get
            {
                try
                {
                    return Convert.ToUInt16(networkAddress.Split('/')[1]);
                }
                catch
                {
                    return 24;
                }
            }
        }

        public ApNetwork()
        {
            // The first file entry must exist; the stored value is not checked against the current
            // interfaces until InitializeNetworkAddress runs.
            networkAddress = Option.GetInstance().FileList[0].ApNetworkAddress;
        }

        /// <summary>
        /// ネットワークアドレスの初期化を行う。
        /// 設定ファイルに保存されたネットワークアドレスが存在する場合、それを第一要素として解決する。
        /// </summary>
        /// <returns>ネットワークアドレスの解決結果</returns>
        public string[] InitializeNetworkAddress()
        {
            List<string> temps = new List<string>();

            // 有効なネットワークアドレスのリストを取得する
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up &&
                    networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    networkInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            // One candidate per IPv4 address, so an interface with several IPv4
                            // addresses adds several entries.
                            string[] ipAddress = address.Address.ToString().Split('.');
                            string[] subnetMask = address.IPv4Mask.ToString().Split('.');
                            string[] networkAddr = new string[4];

                            int maskLength = 0;
                            bool mask = false;
                            for (int i = 0; i < subnetMask.Length; i++)
                            {
                                int netMask = int.Parse(subnetMask[i]);
                                int ipAddr = int.Parse(ipAddress[i]);

                                if (!mask) // 0ビットが見つかるまで先頭から順に1を数える
                                {
                                    for (int t = 0x80; t > 0; t >>= 1)
                                    {
                                        if ((netMask & t) == 0)
                                        {
                                            mask = true;
                                            break;
                                        }
                                        maskLength++;
                                    }
                                }

                                int n = netMask & ipAddr;
                                networkAddr[i] = n.ToString();
                            }
                            string addr = string.Join(".", ipAddress) + "/" + maskLength;
                            temps.Add(addr);
                        }
                    }
                }
            }

            // ネットワークインターフェイスがひとつも見つからない場合は例外スローして終了
            int size = temps.Count;
            if (size == 0)
            {
                throw new ApNetworkNotFoundException("有効なネットワークがありません");
            }

            // ネットワークインターフェイスが見つかった場合
            // 設定ファイルにあるネットワークアドレスを優先的に使用するように取得したリストをソートし、
            // 取得リストの先頭にあるネットワークアドレスを設定ファイルに上書きして終了する
            string[] result = new string[size];
            int count = 0;
            for (int i = 0; i < size; i++)
            {
                if (networkAddress == temps[i])
                {
                    result[count] = temps[i];
                    count++;
                    temps.RemoveAt(i);
                    break;
                }
            }
            for (int i = 0; i < temps.Count; i++)
            {
                result[count++] = temps[i];
            }
            // With no match, the first enumerated candidate replaces the stored address; it is
            // saved even when unchanged.
            networkAddress = result[0];

            Option option = Option.GetInstance();
            option.FileList[0].ApNetworkAddress = networkAddress;
            option.Save(option.FileList[0]);
            return result;
        }

        /// <summary>
        /// 有効なIPアドレスを返す
        /// </summary>
        /// <returns>有効なIPアドレス</returns>
        public static IPAddress GetIPAddress()
        {
            // Reads the saved option, so no ApNetwork instance is needed; exactly one slash is
            // required, and an invalid host part makes IPAddress.Parse throw.
            string[] ipMask = Option.GetInstance().FileList[0].ApNetworkAddress.Split('/');
            if (ipMask.Length != 2)
            {
                throw new System.Exception("有効なIPアドレスが見つかりません");
            }
            return IPAddress.Parse(ipMask[0]);
        }

        /// <summary>
        /// 指定したAPと同じネットワークにあるこのPCのIPアドレスを返す。ないときはnullを返す
        /// </summary>
        public static IPAddress GetIPAddress(IPAddress apIp)
        {
            // Unlike the other scans, loopback and tunnel interfaces are not skipped here.
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus != OperationalStatus.Up)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation unicast in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    // Both addresses go through Utility.IPtoNetAddress with the local address's
                    // own mask, and the first local address whose result equals the AP's is
                    // returned.
                    if (unicast.Address.AddressFamily == AddressFamily.InterNetwork &&
                        Utility.IPtoNetAddress(unicast.Address.ToString(), unicast.IPv4Mask.ToString()) == Utility.IPtoNetAddress(apIp.ToString(), unicast.IPv4Mask.ToString()))
                    {
                        return unicast.Address;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 有効なMACアドレス(16進数表記、区切り文字:っコロン(:)のもの)を返す。
        /// 該当するIPアドレスが存在しない場合は長さ0の文字列を返す
        /// </summary>
        /// <returns>有効なMACアドレス</returns>
        public static string GetMacAddress()
        {
            // Only the host part is used; an interface must currently hold exactly that IPv4
            // address.
            string[] ipMask = Option.GetInstance().FileList[0].ApNetworkAddress.Split('/');
            if (ipMask.Length != 2)
            {
                return "";
            }
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up &&
                    networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    networkInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork && 
                            address.Address.ToString() == ipMask[0])
                        {
                            // Each byte becomes two uppercase hex digits joined by colons, e.g.
                            // bytes 00 1A 2B give "00:1A:2B"; an empty physical address gives an
                            // empty string.
                            byte[] addRaw = networkInterface.GetPhysicalAddress().GetAddressBytes();
                            StringBuilder macAddr = new StringBuilder();
                            for (int i = 0; i < addRaw.Length; i++)
                            {
                                macAddr.Append(String.Format("{0:X2}", addRaw[i]));
                                if (i != addRaw.Length - 1)
                                {
                                    macAddr.Append(":");
                                }
                            }
                            return macAddr.ToString();
                        }
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 有効なMACアドレス(16進数表記、区切り文字:っコロン(:)のもの)をリストで返す。
        /// </summary>
        /// <returns>有効なMACアドレスリスト</returns>
        public static List<string> GetMacAddressList()
        {
            // A MAC is added once per IPv4 address, so an interface with two IPv4 addresses
            // appears twice, in enumeration order.
            List<string> list = new List<string>();
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus == OperationalStatus.Up &&
                    networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                    networkInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            byte[] addRaw = networkInterface.GetPhysicalAddress().GetAddressBytes();
                            StringBuilder macAddr = new StringBuilder();
                            for (int i = 0; i < addRaw.Length; i++)
                            {
                                macAddr.Append(String.Format("{0:X2}", addRaw[i]));
                                if (i != addRaw.Length - 1)
                                {
                                    macAddr.Append(":");
                                }
                            }
                            list.Add(macAddr.ToString());
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 二つの配列を比較し、等しい順序かつ等しい個数の同一要素が含まれているかを比較する。
        /// 与えられた配列はソートされる。
        /// </summary>
        /// <param name="l1">比較元リスト</param>
        /// <param name="l2">比較先リスト</param>
        /// <returns>比較結果</returns>
        public static bool Compare(string[] l1, string[] l2)
        {
            // Sorting in place changes the caller's arrays. Afterwards equal multisets compare
            // equal: {"b","a"} and {"a","b"} give true, {"a","a"} and {"a"} give false.
            Array.Sort(l1);
            Array.Sort(l2);

            if (l1.SequenceEqual(l2))
            {
                return true;
            }
            return false;
        }
    }
}
