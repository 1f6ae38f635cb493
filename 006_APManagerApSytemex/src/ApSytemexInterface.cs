using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;

namespace APManagerApSytemex
{
    /// <summary>
    /// APとのSNMP通信（APの設定の読み出しと書き込み）
    /// </summary>
    public class ApSytemexInterface
    {
        private static ApSytemexInterface instance = new ApSytemexInterface();

        /// <summary>
        /// SNMP v1/v2c で読み出しに使うコミュニティ名
        /// </summary>
        public string GetCommunityName = "public";

        /// <summary>
        /// SNMP v1/v2c で書き込みに使うコミュニティ名
        /// </summary>
        public string SetCommunityName = "private";

        /// <summary>
        /// オプションのSNMPv3設定
        /// </summary>
        public SnmpVersionParameter V3Sp = new SnmpVersionParameter();

        // 一回の要求に入れるOIDの数
        private const int OIDS_PER_REQUEST = 20;

        // 応答待ち時間の既定値（ms）
        private const int DEFAULT_TIMEOUT = 2000;

        /// <summary>
        /// OIDの表: { SytemexOid.ENTERPRISE からのOID, ApItem のフィールド }。UpdateApItem はすべてを読み、
        /// set… はそれぞれの範囲を書く。"A.B" は入れ子のフィールド、"L[]" はリスト（OID.0 が行数）、
        /// "L[].F" はその列（OID.行 がセル）。文字列のリストと辞書はカンマ区切りの文字列一つで持つ
        /// </summary>
        private static readonly string[,] OID_TABLE =
        {
            // 本体
            { "1.1", "MacAddressString" },
            { "1.2", "ModelString" },
            { "1.3", "Version" },
            { "1.4", "Name" },

            // 管理
            { "2.1", "GetCommunityName" },
            { "2.2", "SetCommunityName" },
            { "2.3", "SyslogServerAddressString" },
        };

        public static ApSytemexInterface GetInstance()
        {
            return instance;
        }

        #region 読み出し

        /// <summary>
        /// APのMACアドレスを読む（応答がなければ例外）
        /// </summary>
        public string GetMacAddress(string ip, int retry, SnmpVersionParameter sp)
        {
            SnmpClient client = this.NewClient(IPAddress.Parse(ip), sp, false, DEFAULT_TIMEOUT);
            client.Retries = retry;
            try
            {
                return ToText(client.Get(SytemexOid.OID_MAC_ADDRESS)[0]);
            }
            catch (SnmpException ex)
            {
                throw new ApSytemexInterfaceException("Request failed: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// APの設定をすべて読んでitemに入れる（spがnullならitemのSNMP設定で）
        /// </summary>
        public void UpdateApItem(string ip, ApItem item, SnmpVersionParameter sp)
        {
            this.ReadFields(ip, item, sp, "");
            item.LatestGettingInfoDateTime = DateTime.Now;
        }

        /// <summary>
        /// 表のうちpathsで始まるフィールドを読んでitemに入れる（応答がなければ例外）
        /// </summary>
        protected void ReadFields(string ip, ApItem item, SnmpVersionParameter sp, params string[] paths)
        {
            SnmpClient client = this.NewClient(IPAddress.Parse(ip), sp ?? item.SnmpVersion, false, DEFAULT_TIMEOUT);
            try
            {
                foreach (string path in paths)
                {
                    Read(client, item, path);
                }
            }
            catch (SnmpException ex)
            {
                throw new ApSytemexInterfaceException("Request failed: " + ex.Message, ex);
            }
        }

        #endregion

        #region 書き込み

        /// <summary>
        /// 文字列を一つ書く。失敗したらnull
        /// </summary>
        public string setSnmpString(IPAddress ip, string oid, string value, SnmpVersionParameter sp, int timeout)
        {
            return this.SetOne(ip, sp, new SnmpVarbind(oid, SnmpType.OctetString, value), timeout * 1000) ? value : null;
        }

        public string setSnmpString(IPAddress ip, string oid, string value, SnmpVersionParameter sp)
        {
            return this.SetOne(ip, sp, new SnmpVarbind(oid, SnmpType.OctetString, value), DEFAULT_TIMEOUT) ? value : null;
        }

        /// <summary>
        /// IPアドレスを一つ書く。失敗したらnull
        /// </summary>
        public IPAddress setSnmpIPAddress(IPAddress ip, string oid, IPAddress value, SnmpVersionParameter sp, int timeout)
        {
            return this.SetOne(ip, sp, new SnmpVarbind(oid, SnmpType.IpAddress, value), timeout * 1000) ? value : null;
        }

        public SNMP_RESULT setSyslogServer(IPAddress ip, string address, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, "SyslogServerAddressString", address);
        }

        public SNMP_RESULT setApReboot(IPAddress ip, SnmpVersionParameter sp)
        {
            return this.SetOne(ip, sp, new SnmpVarbind(SytemexOid.OID_REBOOT, SnmpType.Integer, 1), DEFAULT_TIMEOUT) ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
        }

        public SNMP_RESULT setApCommunityName(IPAddress ip, string set, string get, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, new Dictionary<string, object> { { "SetCommunityName", set }, { "GetCommunityName", get } });
        }

        public SNMP_RESULT setWirelessProperties(IPAddress ip, ApItem ap, SsidItem.Frequency freq, SnmpVersionParameter sp, bool isStandardChannelBandWitdh)
        {
            string path = BandField("WirelessProps", freq);
            return this.Write(ip, sp, path, GetPath(ap, path));
        }

        public SNMP_RESULT setSsidItem(IPAddress ip, SsidItem ssid, ApItem ap, SnmpVersionParameter sp)
        {
            return this.setMultiSsid(ip, new List<SsidItem> { ssid }, ap, sp);
        }

        /// <summary>
        /// SSIDを書く（APのSSIDのうちifNumberが同じものを置き換え、ないものは加える）
        /// </summary>
        public SNMP_RESULT setMultiSsid(IPAddress ip, List<SsidItem> ssids, ApItem ap, SnmpVersionParameter sp)
        {
            List<SsidItem> list = new List<SsidItem>(ap.SsidList);
            foreach (SsidItem ssid in ssids)
            {
                int index = list.FindIndex(x => x.ifNumber == ssid.ifNumber);
                if (index < 0)
                {
                    list.Add(ssid);
                }
                else
                {
                    list[index] = ssid;
                }
            }
            return this.Write(ip, sp, "SsidList", list);
        }

        public SNMP_RESULT setNumberOfSsid(IPAddress ip, int number, SsidItem.Frequency freq, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, BandField("WirelessProps", freq) + ".MaxSSID", number);
        }

        public SNMP_RESULT setWirelessDetail(IPAddress ip, SsidItem.Frequency freq, WirelessDetailParameter detail, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, BandField("WirelessDetail", freq), detail);
        }

        public SNMP_RESULT setWDSSetting(IPAddress ip, SsidItem.Frequency freq, WDSParameter wds, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, (freq == SsidItem.Frequency.MLO) ? "WDSMLO" : BandField("WDS", freq), wds);
        }

        public SNMP_RESULT setMLOSetting(IPAddress ip, MLOParameter mlo, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "MLO", mlo);
        }

        public SNMP_RESULT setGuestNetwork(IPAddress ip, ApItem.GuestNetworkProperty guest, ApItem ap, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, "GuestNetworkProps", guest);
        }

        /// <summary>
        /// MACアドレスフィルタに加える（numberが0以上なら偶数は mac_filter、奇数は mac_filterEx、負なら番号 -number のフィルタ）
        /// </summary>
        public SNMP_RESULT addMacFilter(IPAddress ip, string[] add, string[] current, int number, SnmpVersionParameter sp)
        {
            return this.WriteFilter(ip, sp, MacFilterField(number), current.Union(add, StringComparer.OrdinalIgnoreCase).ToList());
        }

        public SNMP_RESULT delMacFilterAll(IPAddress ip, int number, SnmpVersionParameter sp)
        {
            return this.WriteFilter(ip, sp, MacFilterField(number), new List<string>());
        }

        public SNMP_RESULT delSelectedMacFilter(IPAddress ip, string[] delete, int number, SnmpVersionParameter sp)
        {
            return this.DeleteFromFilter(ip, sp, MacFilterField(number), delete);
        }

        public SNMP_RESULT setMacFilterName(IPAddress ip, string name, int number, SnmpVersionParameter sp)
        {
            return this.WriteFilter(ip, sp, MacFilterField(number).Replace("FilterList", "Name"), name);
        }

        public SNMP_RESULT addWiredMacFilter(IPAddress ip, string[] add, string[] current, int number, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, WiredMacFilterField(number), current.Union(add, StringComparer.OrdinalIgnoreCase).ToList());
        }

        public SNMP_RESULT delWiredMacFilterAll(IPAddress ip, int number, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, WiredMacFilterField(number), new List<string>());
        }

        public SNMP_RESULT delSelectedWiredMacFilter(IPAddress ip, string[] delete, int number, SnmpVersionParameter sp)
        {
            return this.DeleteFromFilter(ip, sp, WiredMacFilterField(number), delete);
        }

        public SNMP_RESULT setNtpServer(IPAddress ip, bool enable, string address, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, new Dictionary<string, object> { { "ntpServerEnabled", enable ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled }, { "ntpServerAddressString", address } });
        }

        public SNMP_RESULT setRadiusServer(IPAddress ip, ApItem.RadiusServerProperties[] radius, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "RadiusServer", radius);
        }

        public SNMP_RESULT setEmergencyMode(IPAddress ip, bool emergencyMode, bool emergencyExec, ApItem.AvailablePortProperty availablePort, ApItem ap, SnmpVersionParameter sp)
        {
            SNMP_RESULT result = this.Write(ip, sp, new Dictionary<string, object> { { "EmergencyMode", emergencyMode }, { "EmergencyExec", emergencyExec } });
            return (result == SNMP_RESULT.SUCCESS && availablePort != null) ? this.Write(ip, sp, "EmergencyAvailablePort", availablePort) : result;
        }

        /// <summary>
        /// LAN側のIPアドレス、マスク、ゲートウェイ、DNS（APのIPアドレスが変わる）
        /// </summary>
        public SNMP_RESULT setLanSetting(IPAddress ip, ApItem ap, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, new Dictionary<string, object>
            {
                { "IPAllocation", ap.IPAllocation },
                { "SubnetMaskString", ap.SubnetMaskString },
                { "DefaultGatewayString", ap.DefaultGatewayString },
                { "PrimaryDnsServer", ap.PrimaryDnsServer },
                { "SecondaryDnsServer", ap.SecondaryDnsServer },
                { "IPAddressString", ap.IPAddressString },
            });
        }

        public SNMP_RESULT setLanDhcpSetting(IPAddress ip, ApItem.LanDhcpProperty lanDhcp, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, "LanDhcp", lanDhcp);
        }

        public SNMP_RESULT setManagement(IPAddress ip, ApItem ap, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, new Dictionary<string, object> { { "LoginUsername", ap.LoginUsername }, { "LoginPassword", ap.LoginPassword }, { "SysLocation", ap.SysLocation } });
        }

        public SNMP_RESULT setVLan(IPAddress ip, ApItem.VLanProperty vlan, SnmpVersionParameter sp)
        {
            return this.Write(ip, sp, "VLanProps", vlan);
        }

        /// <summary>
        /// 初期状態のAPに管理者とコミュニティを設定する（APは初期状態でなくなる）
        /// </summary>
        public SNMP_RESULT setInitialSetting(IPAddress ip, ApItem ap, string set, string get, ApItem current)
        {
            return this.Write(ip, current.SnmpVersion, new Dictionary<string, object>
            {
                { "LoginUsername", ap.LoginUsername },
                { "LoginPassword", ap.LoginPassword },
                { "SetCommunityName", set },
                { "GetCommunityName", get },
                { "InitialState", false },
            });
        }

        /// <summary>
        /// APのSNMPのバージョン（v3のユーザー）を書く。成功したら以後この設定でAPと通信する
        /// </summary>
        public SNMP_RESULT setSnmpVersion(IPAddress ip, ApItem ap, ApItem current)
        {
            SNMP_RESULT result = this.Write(ip, current.SnmpVersion, "SnmpVersion", ap.SnmpVersion);
            if (result == SNMP_RESULT.SUCCESS)
            {
                current.SnmpVersion.Copy(ap.SnmpVersion);
            }
            return result;
        }

        public SNMP_RESULT setOperationMode(IPAddress ip, ApItem ap, ApItem current)
        {
            return this.Write(ip, current.SnmpVersion, "Router.OpeMode", ap.Router.OpeMode);
        }

        public SNMP_RESULT setWanConfig(IPAddress ip, RouterParameter.WANSetting wan, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.Wan", wan);
        }

        public SNMP_RESULT setLanConfig(IPAddress ip, RouterParameter.LanSetting lan, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.Lan", lan);
        }

        public SNMP_RESULT setFixedDHCPSetting(IPAddress ip, RouterParameter.FixedDhcpSetting fixedDhcp, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.FixedDhcp", fixedDhcp);
        }

        public SNMP_RESULT deleteAllFixedDHCPClient(IPAddress ip, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.FixedDhcp.IpInformationList", new List<RouterParameter.FixedDhcpSetting.IPInformation>());
        }

        public SNMP_RESULT setHttpAccess(IPAddress ip, RouterParameter.AccessSetting access, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.HttpAccess", access);
        }

        public SNMP_RESULT setSnmpAccess(IPAddress ip, RouterParameter.AccessSetting access, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.SnmpAccess", access);
        }

        public SNMP_RESULT setDDNSSetting(IPAddress ip, RouterParameter.DDNSSetting ddns, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.DDNS", ddns);
        }

        public SNMP_RESULT setQoSSetting(IPAddress ip, RouterParameter.QoSSetting qos, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.QoS", qos);
        }

        public SNMP_RESULT deleteAllQosRules(IPAddress ip, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.QoS.QoSList", new RouterParameter.QoSSetting.QoSItem[0]);
        }

        public SNMP_RESULT setDMZSetting(IPAddress ip, RouterParameter.DMZSetting dmz, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.DMZ", dmz);
        }

        public SNMP_RESULT setPortFowardSetting(IPAddress ip, RouterParameter.PortFowardSetting portFoward, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.PortFoward", portFoward);
        }

        public SNMP_RESULT deleteAllPortFoward(IPAddress ip, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "Router.PortFoward.RuleList", new RouterParameter.PortFowardSetting.PortFowardingItem[0]);
        }

        public SNMP_RESULT setRebootScheduleSetting(IPAddress ip, RebootScheduleParameter schedule, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "RebootSchedule", schedule);
        }

        public SNMP_RESULT deleteAllRebootSchedules(IPAddress ip, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "RebootSchedule.SucheduledItemList", new List<RebootScheduleParameter.SucheduledItem>());
        }

        public SNMP_RESULT setAdminLinkSetting(IPAddress ip, AdminLinkParameter adminLink, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "AdminLink", adminLink);
        }

        public SNMP_RESULT setFwAutoUpdateSetting(IPAddress ip, ApItem.FunctionEnabled autoUpdate, ApItem ap)
        {
            return this.Write(ip, ap.SnmpVersion, "FwAutoUpdate", autoUpdate);
        }

        public SNMP_RESULT fwCheckLatestVersion(IPAddress ip, ApItem ap)
        {
            return this.SetOne(ip, ap.SnmpVersion, new SnmpVarbind(SytemexOid.OID_FW_CHECK_LATEST_VERSION, SnmpType.Integer, 1), DEFAULT_TIMEOUT) ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
        }

        public SNMP_RESULT fwUpdateNow(IPAddress ip, ApItem ap)
        {
            return this.SetOne(ip, ap.SnmpVersion, new SnmpVarbind(SytemexOid.OID_FW_UPDATE_NOW, SnmpType.Integer, 1), DEFAULT_TIMEOUT) ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
        }

        public SNMP_RESULT setFirmwareInitialize(IPAddress ip, ApItem.InitializationMethod method, ApItem ap)
        {
            return this.SetOne(ip, ap.SnmpVersion, new SnmpVarbind(SytemexOid.OID_FW_INITIALIZE, SnmpType.Integer, (int)method), DEFAULT_TIMEOUT) ? SNMP_RESULT.SUCCESS : SNMP_RESULT.FAILURE;
        }

        /// <summary>
        /// 周波数の帯のフィールド名（"WirelessProps" と F5 なら "WirelessProps5"）
        /// </summary>
        private static string BandField(string name, SsidItem.Frequency freq)
        {
            switch (freq)
            {
                case SsidItem.Frequency.F5:
                    return name + "5";
                case SsidItem.Frequency.F6:
                    return name + "6";
                default:
                    return name + "2";
            }
        }

        /// <summary>
        /// フィルタ番号のリスト（0以上: 偶数 mac_filter、奇数 mac_filterEx。負: 番号 -number のフィルタ）
        /// </summary>
        private static string MacFilterField(int number)
        {
            if (number < 0)
            {
                return "MACFilters[" + (-number) + "].FilterList";
            }
            return (number % 2 == 0) ? "mac_filter" : "mac_filterEx";
        }

        private static string WiredMacFilterField(int number)
        {
            return (number % 2 == 0) ? "Router.WiredLanMacFilter" : "Router.WiredLanMacFilterEx";
        }

        /// <summary>
        /// フィルタのリスト（または番号つきフィルタのセル "MACFilters[n].F"）に値を書く
        /// </summary>
        private SNMP_RESULT WriteFilter(IPAddress ip, SnmpVersionParameter sp, string field, object value)
        {
            return this.SetAll(ip, sp, new List<SnmpVarbind> { ToVarbind(FieldOid(field), value) });
        }

        /// <summary>
        /// フィルタのリストから指定したMACアドレスを消す（今のリストはAPから読む）
        /// </summary>
        private SNMP_RESULT DeleteFromFilter(IPAddress ip, SnmpVersionParameter sp, string field, string[] delete)
        {
            SnmpClient client = this.NewClient(ip, sp, false, DEFAULT_TIMEOUT);
            List<string> list;
            try
            {
                list = ((List<string>)FromVarbind(client.Get(FieldOid(field))[0], typeof(List<string>)));
            }
            catch (SnmpException)
            {
                return SNMP_RESULT.FAILURE;
            }
            list.RemoveAll(x => delete.Contains(x, StringComparer.OrdinalIgnoreCase));
            return this.WriteFilter(ip, sp, field, list);
        }

        #endregion

        #region 表による読み書き

        /// <summary>
        /// SNMPの相手を作る（書き込みなら書き込み用のコミュニティ）
        /// </summary>
        private SnmpClient NewClient(IPAddress ip, SnmpVersionParameter sp, bool forSet, int timeout)
        {
            SnmpClient client = new SnmpClient(ip, forSet ? this.SetCommunityName : this.GetCommunityName, SnmpWireVersion.V2c);
            client.Timeout = timeout;
            return client;
        }

        /// <summary>
        /// 一つのOIDを書く（応答を待つ時間はtimeout ms、送り直さない）
        /// </summary>
        private bool SetOne(IPAddress ip, SnmpVersionParameter sp, SnmpVarbind varbind, int timeout)
        {
            SnmpClient client = this.NewClient(ip, sp, true, timeout);
            client.Retries = 0;
            try
            {
                client.Set(new[] { varbind });
                return true;
            }
            catch (SnmpException)
            {
                return false;
            }
        }

        /// <summary>
        /// 表のうちpathで始まるフィールドを、pathにあたるオブジェクトsourceから書く
        /// </summary>
        private SNMP_RESULT Write(IPAddress ip, SnmpVersionParameter sp, string path, object source)
        {
            List<SnmpVarbind> varbinds = new List<SnmpVarbind>();
            if (Entries(path + "[]").Any(i => OID_TABLE[i, 1] == path + "[]"))
            {
                // リストそのものを書く
                AddRows(varbinds, Entries(path + "[]").First(), (IList)source, 1);
                return this.SetAll(ip, sp, varbinds);
            }
            foreach (int i in Entries(path))
            {
                string field = OID_TABLE[i, 1];
                string relative = field.Substring(path.Length).TrimStart('.');
                if (field.Contains("[]"))
                {
                    // リストは見出しの行で行数とすべてのセルを書く
                    if (field.EndsWith("[]"))
                    {
                        AddRows(varbinds, i, (IList)GetPath(source, relative.TrimEnd('[', ']')), 1);
                    }
                    continue;
                }
                varbinds.Add(ToVarbind(Oid(OID_TABLE[i, 0]), GetPath(source, relative)));
            }
            return this.SetAll(ip, sp, varbinds);
        }

        /// <summary>
        /// フィールドと値の組を書く
        /// </summary>
        private SNMP_RESULT Write(IPAddress ip, SnmpVersionParameter sp, Dictionary<string, object> values)
        {
            return this.SetAll(ip, sp, values.Select(pair => ToVarbind(Oid(OID_TABLE[Entries(pair.Key).First(), 0]), pair.Value)).ToList());
        }

        /// <summary>
        /// リストpath（"L[]"）の行を書く。行は1から
        /// </summary>
        private SNMP_RESULT WriteRows(IPAddress ip, SnmpVersionParameter sp, string path, IList rows, int firstRow, int count)
        {
            List<SnmpVarbind> varbinds = new List<SnmpVarbind>();
            int header = Entries(path).First();
            AddRows(varbinds, header, rows, firstRow);
            varbinds[0] = new SnmpVarbind(varbinds[0].Oid, SnmpType.Integer, count);
            return this.SetAll(ip, sp, varbinds);
        }

        private SNMP_RESULT SetAll(IPAddress ip, SnmpVersionParameter sp, List<SnmpVarbind> varbinds)
        {
            SnmpClient client = this.NewClient(ip, sp, true, DEFAULT_TIMEOUT);
            try
            {
                for (int i = 0; i < varbinds.Count; i += OIDS_PER_REQUEST)
                {
                    client.Set(varbinds.Skip(i).Take(OIDS_PER_REQUEST).ToList());
                }
                return SNMP_RESULT.SUCCESS;
            }
            catch (SnmpException)
            {
                return SNMP_RESULT.FAILURE;
            }
        }

        /// <summary>
        /// 表の見出しiのリストの行数と、firstRow行目からのセルを加える
        /// </summary>
        private static void AddRows(List<SnmpVarbind> varbinds, int header, IList rows, int firstRow)
        {
            string field = OID_TABLE[header, 1];
            varbinds.Add(new SnmpVarbind(Oid(OID_TABLE[header, 0]) + ".0", SnmpType.Integer, rows.Count + firstRow - 1));
            foreach (int column in Entries(field + "."))
            {
                string name = OID_TABLE[column, 1].Substring(field.Length + 1);
                for (int row = 0; row < rows.Count; row++)
                {
                    varbinds.Add(ToVarbind(Oid(OID_TABLE[column, 0]) + "." + (row + firstRow), GetPath(rows[row], name)));
                }
            }
        }

        /// <summary>
        /// 表のうちpathで始まるフィールドをすべて読んでrootに入れる。APにないOIDは読み飛ばす
        /// </summary>
        private static void Read(SnmpClient client, object root, string path)
        {
            List<int> scalars = new List<int>();
            List<int> lists = new List<int>();
            foreach (int i in Entries(path))
            {
                if (!OID_TABLE[i, 1].Contains("[]"))
                {
                    scalars.Add(i);
                }
                else if (OID_TABLE[i, 1].EndsWith("[]"))
                {
                    lists.Add(i);
                }
            }

            List<SnmpVarbind> values = Get(client, scalars.Select(i => Oid(OID_TABLE[i, 0])).Concat(lists.Select(i => Oid(OID_TABLE[i, 0]) + ".0")).ToList());
            for (int n = 0; n < scalars.Count; n++)
            {
                SetPath(root, OID_TABLE[scalars[n], 1], values[n]);
            }
            for (int n = 0; n < lists.Count; n++)
            {
                SnmpVarbind count = values[scalars.Count + n];
                if (IsMissing(count))
                {
                    continue;
                }
                ReadRows(client, root, lists[n], count.ToInt());
            }
        }

        /// <summary>
        /// 表の見出しheaderのリストをcount行読んでrootのリストを置き換える
        /// </summary>
        private static void ReadRows(SnmpClient client, object root, int header, int count)
        {
            string field = OID_TABLE[header, 1];
            string listPath = field.Substring(0, field.Length - 2);
            Type listType = PathType(root, listPath);
            Type elementType = listType.IsArray ? listType.GetElementType() : listType.GetGenericArguments()[0];

            object[] elements = new object[count];
            for (int row = 0; row < count; row++)
            {
                elements[row] = Activator.CreateInstance(elementType);
            }
            foreach (int column in Entries(field + "."))
            {
                List<SnmpVarbind> cells = Get(client, Enumerable.Range(1, count).Select(row => Oid(OID_TABLE[column, 0]) + "." + row).ToList());
                string name = OID_TABLE[column, 1].Substring(field.Length + 1);
                for (int row = 0; row < count; row++)
                {
                    SetPath(elements[row], name, cells[row]);
                }
            }

            IList list;
            if (listType.IsArray)
            {
                list = Array.CreateInstance(elementType, count);
            }
            else
            {
                list = (IList)Activator.CreateInstance(listType);
            }
            for (int row = 0; row < count; row++)
            {
                if (listType.IsArray)
                {
                    list[row] = elements[row];
                }
                else
                {
                    list.Add(elements[row]);
                }
            }
            SetPath(root, listPath, list);
        }

        private static List<SnmpVarbind> Get(SnmpClient client, List<string> oids)
        {
            List<SnmpVarbind> values = new List<SnmpVarbind>();
            for (int i = 0; i < oids.Count; i += OIDS_PER_REQUEST)
            {
                values.AddRange(client.Get(oids.Skip(i).Take(OIDS_PER_REQUEST).ToArray()));
            }
            return values;
        }

        /// <summary>
        /// 表でpathそのもの、またはpathで始まる行の番号
        /// </summary>
        private static IEnumerable<int> Entries(string path)
        {
            for (int i = 0; i < OID_TABLE.GetLength(0); i++)
            {
                string field = OID_TABLE[i, 1];
                if (field == path || path.Length == 0 || (field.StartsWith(path) && (path.EndsWith(".") || field[path.Length] == '.' || field[path.Length] == '[')))
                {
                    yield return i;
                }
            }
        }

        /// <summary>
        /// フィールドのOID（"L[n].F" はリストLの列Fのn行目）
        /// </summary>
        private static string FieldOid(string field)
        {
            int open = field.IndexOf('[');
            if (open < 0)
            {
                return Oid(OID_TABLE[Entries(field).First(), 0]);
            }
            int close = field.IndexOf(']');
            string column = field.Substring(0, open) + "[]" + field.Substring(close + 1);
            return Oid(OID_TABLE[Entries(column).First(), 0]) + "." + field.Substring(open + 1, close - open - 1);
        }

        private static string Oid(string relative)
        {
            return SytemexOid.ENTERPRISE + "." + relative;
        }

        private static bool IsMissing(SnmpVarbind varbind)
        {
            return varbind.Type == SnmpType.NoSuchObject || varbind.Type == SnmpType.NoSuchInstance || varbind.Type == SnmpType.EndOfMibView || varbind.Type == SnmpType.Null;
        }

        private static string ToText(SnmpVarbind varbind)
        {
            return (varbind.Value is byte[]) ? Encoding.UTF8.GetString((byte[])varbind.Value) : varbind.ToText();
        }

        #endregion

        #region フィールドと値の変換

        private static MemberInfo Member(Type type, string name)
        {
            return (MemberInfo)type.GetField(name) ?? type.GetProperty(name);
        }

        private static object GetValue(object target, string name)
        {
            MemberInfo member = Member(target.GetType(), name);
            return (member is FieldInfo) ? ((FieldInfo)member).GetValue(target) : ((PropertyInfo)member).GetValue(target, null);
        }

        private static Type MemberType(Type type, string name)
        {
            MemberInfo member = Member(type, name);
            return (member is FieldInfo) ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
        }

        private static object GetPath(object root, string path)
        {
            object target = root;
            foreach (string name in path.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                target = GetValue(target, name);
            }
            return target;
        }

        private static Type PathType(object root, string path)
        {
            int dot = path.LastIndexOf('.');
            object parent = (dot < 0) ? root : GetPath(root, path.Substring(0, dot));
            return MemberType(parent.GetType(), path.Substring(dot + 1));
        }

        /// <summary>
        /// pathのフィールドに値を入れる（SNMPの値ならフィールドの型に変換する。APにない値は入れない）
        /// </summary>
        private static void SetPath(object root, string path, object value)
        {
            int dot = path.LastIndexOf('.');
            object parent = (dot < 0) ? root : GetPath(root, path.Substring(0, dot));
            string name = path.Substring(dot + 1);
            MemberInfo member = Member(parent.GetType(), name);
            Type type = MemberType(parent.GetType(), name);
            if (value is SnmpVarbind)
            {
                if (IsMissing((SnmpVarbind)value))
                {
                    return;
                }
                value = FromVarbind((SnmpVarbind)value, type);
            }
            if (member is FieldInfo)
            {
                ((FieldInfo)member).SetValue(parent, value);
            }
            else
            {
                ((PropertyInfo)member).SetValue(parent, value, null);
            }
        }

        /// <summary>
        /// フィールドの値をSNMPの値にする
        /// </summary>
        private static SnmpVarbind ToVarbind(string oid, object value)
        {
            if (value is bool)
            {
                return new SnmpVarbind(oid, SnmpType.Integer, (bool)value ? 1 : 0);
            }
            if (value is int || value is Enum)
            {
                return new SnmpVarbind(oid, SnmpType.Integer, Convert.ToInt32(value));
            }
            if (value is long)
            {
                return new SnmpVarbind(oid, SnmpType.Counter32, (uint)(long)value);
            }
            if (value is TimeSpan)
            {
                return new SnmpVarbind(oid, SnmpType.Integer, (int)((TimeSpan)value).TotalSeconds);
            }
            if (value is DateTime)
            {
                return new SnmpVarbind(oid, SnmpType.OctetString, ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            if (value is IDictionary)
            {
                List<string> pairs = new List<string>();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    pairs.Add(entry.Key + "=" + ((entry.Value is bool) ? ((bool)entry.Value ? "1" : "0") : entry.Value));
                }
                return new SnmpVarbind(oid, SnmpType.OctetString, string.Join(",", pairs));
            }
            if (value is IEnumerable<string>)
            {
                return new SnmpVarbind(oid, SnmpType.OctetString, string.Join(",", (IEnumerable<string>)value));
            }
            return new SnmpVarbind(oid, SnmpType.OctetString, (value ?? string.Empty).ToString());
        }

        /// <summary>
        /// SNMPの値をフィールドの型にする
        /// </summary>
        private static object FromVarbind(SnmpVarbind varbind, Type type)
        {
            if (type == typeof(string))
            {
                return ToText(varbind);
            }
            if (type == typeof(bool))
            {
                return varbind.ToInt() != 0;
            }
            if (type == typeof(int))
            {
                return varbind.ToInt();
            }
            if (type.IsEnum)
            {
                return Enum.ToObject(type, varbind.ToInt());
            }
            if (type == typeof(long))
            {
                return Convert.ToInt64(varbind.Value);
            }
            if (type == typeof(TimeSpan))
            {
                return TimeSpan.FromSeconds(varbind.ToInt());
            }
            if (type == typeof(DateTime))
            {
                return DateTime.Parse(ToText(varbind));
            }

            string[] items = ToText(varbind).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (type == typeof(string[]))
            {
                return items;
            }
            object collection = Activator.CreateInstance(type);
            if (collection is IDictionary)
            {
                Type[] types = type.GetGenericArguments().Length == 2 ? type.GetGenericArguments() : type.BaseType.GetGenericArguments();
                foreach (string item in items)
                {
                    string[] pair = item.Split(new[] { '=' }, 2);
                    object value = (types[1] == typeof(bool)) ? (object)(pair[1] == "1") : Convert.ChangeType(pair[1], types[1]);
                    ((IDictionary)collection)[Convert.ChangeType(pair[0], types[0])] = value;
                }
            }
            else
            {
                foreach (string item in items)
                {
                    ((IList)collection).Add(item);
                }
            }
            return collection;
        }

        #endregion
    }
}
