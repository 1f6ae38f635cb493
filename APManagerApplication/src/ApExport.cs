/*
 * Writes the settings of one access point (an ApItem) to its own worksheet in an Excel workbook,
 * using ClosedXML. The constructor deletes any file already at the target path. The first Export
 * call on an instance therefore creates a new workbook, and each later call reopens the saved file
 * and adds one more sheet, named after the device's MAC address. exportAP builds a flat list of
 * ExportItem rows section by section. It picks sections and fields from the operation mode, the
 * vendor code, the firmware check value and many Is...Support flags, and the exportItem overloads
 * turn sub-objects into row lists. The list is then written one row per item: titles in bold with
 * a marker, subtitles in brackets, parameters as a name and a value, and blanks as empty rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// APデータをExcel(.xlsx)ファイルに保存するクラス
    /// </summary>
    public class ApExport
    {
        /// <summary>
        /// ファイルが存在しているかどうかを返します
        /// </summary>
        private bool FileExists { get { return File.Exists(filePath); } }

        /// <summary>
        /// 保存するファイルパス
        /// </summary>
        private string filePath = string.Empty;

        /// <summary>
        /// 指定されたファイルパスにAPデータを出力するクラスを生成します
        /// </summary>
        /// <param name="filePath">保存するAPデータのファイルパス</param>
        public ApExport(string filePath)
        {
            // Stored before the deletion below, because FileExists reads this field to build its
            // path.
            this.filePath = filePath;

            // Any older file is removed once, at construction, so sheets written by this instance
            // are never mixed into an earlier workbook. If File.Delete throws, the exception
            // leaves the constructor rather than being turned into a false result by Export.
            if (FileExists) File.Delete(filePath);
        }

        /// <summary>
        /// APデータを出力します
        /// </summary>
        /// <param name="ap">出力するAPデータ</param>
        /// <returns>処理結果</returns>
        public bool Export(ApItem ap)
        {
            // Starts as success. Only the catch below sets it to false, so every exception is
            // reported as false with no detail, whether it comes from loading, adding the sheet,
            // building rows or saving.
            var ret = true;

            try
            {
                // The file exists only after an earlier Export on this instance has saved it,
                // since the constructor deleted any older one. So the first call creates an empty
                // workbook and later calls load the saved one and extend it.
                using (var workBook = FileExists ? new XLWorkbook(filePath) : new XLWorkbook())
                {
                    // Colons are replaced because Excel does not allow ':' in sheet names. For
                    // example, 00:11:22:33:44:55 becomes 00-11-22-33-44-55, and that text names
                    // the new sheet.
                    var name = ap.MacAddressString.Replace(":", "-");

                    var workSheet = workBook.Worksheets.Add(name);

                    // All rows go into the in-memory sheet before anything is saved. If any
                    // section throws, the save is never reached and the file on disk keeps its
                    // state from the last successful Export.
                    exportAP(workSheet, ap);

                    // Save writes back to the path the workbook was loaded from. A workbook
                    // created in memory has no path yet, so the first save must use SaveAs with
                    // filePath.
                    if (FileExists)
                        workBook.Save();
                    else
                        workBook.SaveAs(filePath);
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 1行分のデータの種類を表す列挙型です
        /// </summary>
        public enum ExportType { Blank, Parameter, Title, SubTitle };

        /// <summary>
        /// 1行分のデータを保持するクラスです
        /// </summary>
        public class ExportItem
        {
            /// <summary>
            /// Column indexes are 1-based, as ClosedXML expects: names go in column A and values in
            /// column B. Title and subtitle rows use only the name column.
            /// </summary>
            public const int COL_NAME  = 1;
            public const int COL_VALUE = 2;
            /// <summary>
            /// Applied to both columns once, after all rows are written. It is given in Excel's
            /// character-width units, not pixels.
            /// </summary>
            public const int COL_WIDTH = 36;

            /// <summary>
            /// Shared static instances. The same Blank object is added many times to every list, so
            /// changing its properties would change every blank row in every export. Its Blank type
            /// is skipped by the writer, which leaves an empty row.
            /// </summary>
            public static ExportItem Blank = new ExportItem();
            /// <summary>
            /// A shared Parameter row whose name is the 'none' label and whose value is empty. Like
            /// Blank, it is one instance shared by every caller.
            /// </summary>
            public static ExportItem None  = new ExportItem("なし", "");

            public string Name { get; set; }
            public string Value { get; set; }
            public ExportType Type { get; set; }
        
            /// <summary>
            /// A default-built item is a blank row: empty name, empty value and type Blank. The
            /// writer advances past it without touching any cell.
            /// </summary>
            public ExportItem()
            {
                this.Name  = string.Empty;
                this.Value = string.Empty;
                this.Type  = ExportType.Blank;
            }

            /// <summary>
            /// Two string arguments select this overload and always produce a Parameter row. The
            /// name goes in column A and the value in column B.
            /// </summary>
            public ExportItem(string name, string value)
            {
                this.Name  = name;
                this.Value = value;
                this.Type  = ExportType.Parameter;
            }

            /// <summary>
            /// A name plus an ExportType selects this overload, and leaving the type out makes a
            /// Title. The value stays empty because heading rows write only the name column.
            /// Passing a second string instead of a type would pick the Parameter constructor.
            /// </summary>
            public ExportItem(string name, ExportType type = ExportType.Title)
            {
                this.Name  = name;
                this.Value = string.Empty;
                this.Type  = type;
            }
        }


        /// <summary>
        /// 指定された列挙型のデータをエクスポート用クラスに変換して1行分のデータを出力します
        /// </summary>
        /// <param name="worksheet">出力するワークシート</param>
        /// <param name="ap">出力するAPデータ</param>
        private void exportAP(IXLWorksheet worksheet, ApItem ap)
        {
            // Rows are collected first and written at the end. The order of Add calls here is
            // exactly the row order in the sheet, and blank items give the spacing between
            // sections.
            var list = new List<ExportItem>();

            // Header rows for the device. These six rows and the following blank are written for
            // every device, whatever its operation mode.
            list.Add(new ExportItem("製品名", ap.Name));
            list.Add(new ExportItem("IPアドレス", ap.IPAddressString));
            list.Add(new ExportItem("MACアドレス", ap.MacAddressString));
            list.Add(new ExportItem("モデル", ap.ModelString));
            list.Add(new ExportItem("バージョン", ap.Version));
            list.Add(new ExportItem("動作モード", ap.Router.OpeModeString));
            list.Add(ExportItem.Blank);

            // WAN設定
            if (ap.Router.OpeMode == RouterParameter.OperationMode.Router)
            {
                // The router-only sections run from here to the closing blank row of this block.
                // In any other mode the sheet goes straight from the header to the wireless
                // settings.
                list.Add(new ExportItem("WAN設定", ExportType.Title));
                list.Add(new ExportItem("WANアクセスタイプ", RouterParameter.WANSetting.GetAccessTypeString(ap.Router.Wan.AccType)));

                // Dynamic, Static and PPPoE share the common WAN rows below. Auto and the two IPv6
                // types have their own shorter branches. Any other access type gets only the WAN
                // title and the access type row, then the LAN section.
                if (ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.Dynamic ||
                    ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.Static ||
                    ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.PPPoE)
                {
                    // At most one of these branches applies. Static adds address, mask and
                    // gateway, PPPoE adds user name and password, and Dynamic adds neither, going
                    // straight to the MTU row.
                    if (ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.Static)
                    {
                        list.Add(new ExportItem("IPアドレス", ap.Router.Wan.StaticIpAddress));
                        list.Add(new ExportItem("サブネットマスク", ap.Router.Wan.SubnetMask));
                        list.Add(new ExportItem("デフォルトゲートウェイ", ap.Router.Wan.DefaultGateway));
                    }
                    else if (ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.PPPoE)
                    {
                        list.Add(new ExportItem("ユーザー名",  ap.Router.Wan.PPPoEUserName));
                        list.Add(new ExportItem("パスワード", ap.Router.Wan.PPPoEPassword));
                    }

                    list.Add(new ExportItem("MTUサイズ", ap.Router.Wan.MTUSize.ToString()));
                    list.Add(new ExportItem("DNSサーバーアドレス", ap.Router.Wan.DnsServerGetString));

                    // DNS1 and DNS2 are listed only when the DNS servers are set manually. With
                    // any other retrieval mode, only the mode row above appears.
                    if (ap.Router.Wan.DnsServerGet == RouterParameter.WANSetting.DNSServerAddressGet.Manual)
                    {
                        list.Add(new ExportItem("DNS1", ap.Router.Wan.DNSServer1));
                        list.Add(new ExportItem("DNS2", ap.Router.Wan.DNSServer2));
                    }

                    // The MAC address copy row is skipped for PPPoE, and even then it appears only
                    // for the single vendor code checked here.
                    if (ap.Router.Wan.AccType != RouterParameter.WANSetting.AccessType.PPPoE &&
                        ap.VendorCode == ApItem.Vendor.Sytemex)
                    {
                        list.Add(new ExportItem("MACアドレスコピー", ap.Router.Wan.MacAddressCopy));
                    }

                    list.Add(new ExportItem("UPnP",          ApItem.GetEnabledText(ap.Router.Wan.UPNPEnable)));
                    list.Add(new ExportItem("IPv6パススルー",      ApItem.GetEnabledText(ap.Router.Wan.IPv6PassEnable)));
                    list.Add(new ExportItem("WAN側からのpingに対する応答", ApItem.GetEnabledText(ap.Router.Wan.PingResponseFromWanEnable)));

                    // HW NAT is listed only for these two vendor codes. The same pair of codes
                    // also decides the LAN MAC filter row and the wired MAC filter section further
                    // down.
                    if (ap.VendorCode == ApItem.Vendor.Buffalo ||
                        ap.VendorCode == ApItem.Vendor.NEC)
                    {
                        list.Add(new ExportItem("HW NAT", ApItem.GetEnabledText(ap.Router.Wan.HWNATEnable)));
                    }

                    // The DNS rebinding row is repeated in the Auto and IPv6 branches. Whichever
                    // branch runs, the row appears whenever the device supports the feature.
                    if (ap.IsDNSRebindingProtectionSupport)
                    {
                        list.Add(new ExportItem("DNSリバインディングプロテクション",   ApItem.GetEnabledText(ap.Router.Wan.DNSRebindingProtection)));
                    }
                }
                else if (ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.Auto)
                {
                    list.Add(new ExportItem("現在の接続タイプ",     ap.Router.Wan.CurrentWANType));

                    if (ap.IsDNSRebindingProtectionSupport)
                    {
                        list.Add(new ExportItem("DNSリバインディングプロテクション",   ApItem.GetEnabledText(ap.Router.Wan.DNSRebindingProtection)));
                    }
                }
                else if (ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.IPv6DsLitePPPoE ||
                         ap.Router.Wan.AccType == RouterParameter.WANSetting.AccessType.IPv6PPPoE)
                {
                    // Each row label for the IPv6 types comes from GetIPv6ParamString, called with
                    // both the current access type and the field, not from a fixed string. param
                    // is reused for each of the five rows.
                    var param = RouterParameter.WANSetting.GetIPv6ParamString(ap.Router.Wan.AccType, RouterParameter.WANSetting.IPv6Param.TunnelBrAddress);
                    list.Add(new ExportItem(param, ap.Router.Wan.IPv6TunnelBRAddress));

                    param = RouterParameter.WANSetting.GetIPv6ParamString(ap.Router.Wan.AccType, RouterParameter.WANSetting.IPv6Param.InterfaceID);
                    list.Add(new ExportItem(param, ap.Router.Wan.InterfaceID));

                    param = RouterParameter.WANSetting.GetIPv6ParamString(ap.Router.Wan.AccType, RouterParameter.WANSetting.IPv6Param.AssignedIPv4);
                    list.Add(new ExportItem(param, ap.Router.Wan.AssignedIPv4Address));

                    param = RouterParameter.WANSetting.GetIPv6ParamString(ap.Router.Wan.AccType, RouterParameter.WANSetting.IPv6Param.UpdateUserID);
                    list.Add(new ExportItem(param, ap.Router.Wan.UpdateUserID));

                    param = RouterParameter.WANSetting.GetIPv6ParamString(ap.Router.Wan.AccType, RouterParameter.WANSetting.IPv6Param.UpdatePassword);
                    list.Add(new ExportItem(param, ap.Router.Wan.UpdatePassword));

                    list.Add(new ExportItem("UPnP",          ApItem.GetEnabledText(ap.Router.Wan.UPNPEnable)));
                    list.Add(new ExportItem("WAN側からのpingに対する応答", ApItem.GetEnabledText(ap.Router.Wan.PingResponseFromWanEnable)));

                    if (ap.IsDNSRebindingProtectionSupport)
                    {
                        list.Add(new ExportItem("DNSリバインディングプロテクション",   ApItem.GetEnabledText(ap.Router.Wan.DNSRebindingProtection)));
                    }
                }

                // The LAN section follows every WAN branch, including access types that added no
                // WAN detail rows.
                list.Add(ExportItem.Blank);
                list.Add(new ExportItem("LAN設定", ExportType.Title));
                list.Add(new ExportItem("IPアドレス", ap.Router.Lan.IPAddress));
                list.Add(new ExportItem("サブネットマスク", ap.Router.Lan.SubnetMask));
                list.Add(new ExportItem("DHCP開始IPアドレス", ap.Router.Lan.DHCPStartAddress));
                list.Add(new ExportItem("DHCP終了IPアドレス", ap.Router.Lan.DHCPEndAddress));
                list.Add(new ExportItem("DHCPリース時間", ap.Router.Lan.DHCPLeaseTime.ToString()));
                if (ap.VendorCode == ApItem.Vendor.Buffalo ||
                    ap.VendorCode == ApItem.Vendor.NEC)
                {
                    // The wired MAC filter summary row appears only for the two vendor codes that
                    // also get the wired MAC filter section below.
                    list.Add(new ExportItem("MACアドレスフィルタ（有線）", ap.Router.Lan.MacFilterString));
                }
                // Connected stations are added as numbered subtitle groups by the STAIPInformation
                // overload. Null entries are skipped without using up a number.
                list.AddRange(exportItem(ap.Router.Lan.StaIpList));
                list.Add(ExportItem.Blank);

                if (ap.VendorCode == ApItem.Vendor.Buffalo ||
                    ap.VendorCode == ApItem.Vendor.NEC)
                {
                    list.Add(new ExportItem("有線LAN MACフィルタ設定", ExportType.Title));
                    // Black mode lists one MAC list. Allow_Deny lists an allow list and a deny
                    // list under subtitles. Any other mode leaves only the title, with no blank
                    // row after it, so the fixed DHCP title follows directly.
                    if (ap.WiredLanMacFiliterMode == ApItem.MACFilterModeType.Black)
                    {
                        list.AddRange(exportItem(ap.Router.WiredLanMacFilter));
                        list.Add(ExportItem.Blank);
                    }
                    else if (ap.WiredLanMacFiliterMode == ApItem.MACFilterModeType.Allow_Deny)
                    {
                        list.Add(new ExportItem("許可リスト", ExportType.SubTitle));
                        list.AddRange(exportItem(ap.Router.WiredLanMacFilter));
                        list.Add(new ExportItem("拒否リスト", ExportType.SubTitle));
                        list.AddRange(exportItem(ap.Router.WiredLanMacFilterEx));
                        list.Add(ExportItem.Blank);
                    }
                }

                list.Add(new ExportItem("固定DHCP設定", ExportType.Title));
                list.Add(new ExportItem("固定DHCP", ApItem.GetEnabledText(ap.Router.FixedDhcp.Enabled)));
                // count numbers the fixed DHCP entries from 1. The same variable is reset to 0
                // before the QoS and port forwarding loops reuse it, so each section starts at 1.
                int count = 0;
                foreach (RouterParameter.FixedDhcpSetting.IPInformation info in ap.Router.FixedDhcp.IpInformationList)
                {
                    count++;
                    list.Add(new ExportItem("固定DHCP設定" + count.ToString(), ExportType.SubTitle));
                    list.Add(new ExportItem("IPアドレス", info.IPAddress));
                    list.Add(new ExportItem("MACアドレス", info.MacAddress));
                    list.Add(new ExportItem("コメント", info.Comment));
                }
                list.Add(ExportItem.Blank);
                // This overload writes its own Title row built from the name passed in, so the
                // HTTP and SNMP access sections each start with a heading, and the blank rows are
                // added here between them.
                list.AddRange(exportItem("HTTP", ap.Router.HttpAccess));
                list.Add(ExportItem.Blank);
                list.AddRange(exportItem("SNMP", ap.Router.SnmpAccess));
                list.Add(ExportItem.Blank);
                list.Add(new ExportItem("DDNS設定", ExportType.Title));
                list.Add(new ExportItem("DDNS", ApItem.GetEnabledText(ap.Router.DDNS.Enabled)));
                list.Add(new ExportItem("サービスプロバイダ", ap.Router.DDNS.ProviderNameString));
                // The domain name row appears only for this one provider value. The user name and
                // password rows follow for every provider.
                if (ap.Router.DDNS.ProviderName == RouterParameter.DDNSSetting.Provider.Dlink)
                {
                    list.Add(new ExportItem("ドメイン名", ap.Router.DDNS.DomainName));
                }
                list.Add(new ExportItem("ユーザー名", ap.Router.DDNS.UserName));
                list.Add(new ExportItem("パスワード", ap.Router.DDNS.Password));
                list.Add(ExportItem.Blank);
                list.Add(new ExportItem("QoS設定", ExportType.Title));
                list.Add(new ExportItem("QoS", ApItem.GetEnabledText(ap.Router.QoS.Enabled)));
                // Bandwidths are written as text with a fixed Mbps suffix. For example, a download
                // bandwidth of 100 becomes "100Mbps".
                list.Add(new ExportItem("ダウンロード帯域幅",   ap.Router.QoS.DownBandWidth.ToString() + "Mbps"));
                list.Add(new ExportItem("アップロード帯域幅",   ap.Router.QoS.UpBandWidth.ToString() + "Mbps"));

                // Per-rule QoS entries are listed only for this vendor code. Other vendors show
                // just the QoS switch and the two bandwidth totals.
                if (ap.VendorCode == ApItem.Vendor.Sytemex)
                {
                    count = 0;
                    foreach (RouterParameter.QoSSetting.QoSItem item in ap.Router.QoS.QoSList)
                    {
                        count++;
                        list.Add(new ExportItem("QoS設定" + count.ToString(), ExportType.SubTitle));
                        list.Add(new ExportItem("通信方向", item.DirectionTypeString));
                        list.Add(new ExportItem("上限/下限", item.LimitationTypeString));
                        list.Add(new ExportItem("帯域幅", item.BandWidth.ToString() + "Mbps"));
                        list.Add(new ExportItem("ローカルIPアドレス",   item.IPAddress));
                    }
                }

                list.Add(ExportItem.Blank);
                list.Add(new ExportItem("DMZ設定", ExportType.Title));
                list.Add(new ExportItem("DMZ", ApItem.GetEnabledText(ap.Router.DMZ.Enabled)));
                list.Add(new ExportItem("DMZ IPアドレス", ap.Router.DMZ.IPAddress));
                list.Add(ExportItem.Blank);
                list.Add(new ExportItem("ポートフォワーディング設定", ExportType.Title));
                list.Add(new ExportItem("ポートフォワーディング", ApItem.GetEnabledText(ap.Router.PortFoward.Enabled)));
                count = 0;
                // Each forwarding rule becomes a numbered subtitle followed by four rows.
                // Numbering starts again at 1 because count was reset just above.
                foreach (RouterParameter.PortFowardSetting.PortFowardingItem item in ap.Router.PortFoward.RuleList)
                {
                    count++;
                    list.Add(new ExportItem("ポートフォワーディング設定" + count.ToString(), ExportType.SubTitle));
                    list.Add(new ExportItem("ローカルIPアドレス",  item.IPAddress));
                    list.Add(new ExportItem("コメント",        item.Comment));
                    list.Add(new ExportItem("タイプ",          item.ProtcolTypeString));
                    list.Add(new ExportItem("ポート",          item.PortNumber.ToString()));
                }
                list.Add(ExportItem.Blank);
            }

            // Wireless sections are written in every operation mode. The 2.4 GHz block is always
            // present, and the 5 GHz and 6 GHz blocks follow in that fixed order only when the
            // device reports support.
            list.Add(new ExportItem("無線設定", ExportType.Title));
            list.AddRange(exportItem(SsidItem.Frequency.frq24G, ap.WirelessProps2, ap));
            if (ap.IsWireless5GHzSupport) {
                list.AddRange(exportItem(SsidItem.Frequency.frq5G, ap.WirelessProps5, ap));
            }
            if (ap.IsWireless6GHzSupport) {
                list.AddRange(exportItem(SsidItem.Frequency.frq6G, ap.WirelessProps6, ap));
            }
            list.Add(ExportItem.Blank);
            list.Add(new ExportItem("無線詳細設定", ExportType.Title));
            // Same band order and support checks as the block above, but these calls resolve to
            // the WirelessDetailParameter overload, which lists detail settings instead.
            list.AddRange(exportItem(SsidItem.Frequency.frq24G, ap.WirelessDetail2, ap));
            if (ap.IsWireless5GHzSupport) {
                list.AddRange(exportItem(SsidItem.Frequency.frq5G, ap.WirelessDetail5, ap));
            }
            if (ap.IsWireless6GHzSupport) {
                list.AddRange(exportItem(SsidItem.Frequency.frq6G, ap.WirelessDetail6, ap));
            }
            list.Add(ExportItem.Blank);
            // When MLO is supported but disabled, only the title and the on/off row are written,
            // followed by a blank row.
            if (ap.IsMLOSupport)
            {
                list.Add(new ExportItem("MLO設定", ExportType.Title));
                list.Add(new ExportItem("MLO設定", ApItem.GetEnabledText(ap.MLO.Enabled)));
                if (ap.MLO.Enabled == ApItem.FunctionEnabled.Enabled)
                {
                    list.Add(new ExportItem("SSID", ap.MLO.SSID));
                    list.Add(new ExportItem("MACアドレス", ap.MLO.MACAddress));
                    list.Add(new ExportItem("インターフェース選択", MLOParameter.ToString(ap.MLO.Interface)));
                    list.Add(new ExportItem("VLAN ID", ap.MLO.VLAN.ToString()));
                    list.Add(new ExportItem("ブロードキャストSSID", ApItem.GetEnabledText(ap.MLO.BroadcastSSID)));
                    list.Add(new ExportItem("セパレーター機能", SsidItem.getSeparetorText(ap.MLO.Separator)));
                    if (ap.IsSSIDLoadBalancingSupport)
                    {
                        list.Add(new ExportItem("接続制限台数", ap.MLO.LoadBalancing.ToString()));
                    }
                    list.Add(new ExportItem("認証方式", MLOParameter.ToString(ap.MLO.Auth)));
                    list.Add(new ExportItem("暗号化", MLOParameter.ToString(ap.MLO.Enc)));
                    if (ap.IsWPAKeyRenewIntervalSupport)
                    {
                        list.Add(new ExportItem("キー更新間隔", ap.MLO.KeyInterval.ToString()));
                    }
                    // The pre-shared key row is shown only for the mixed WPA3-SAE/WPA2-PSK auth
                    // type. MLO entries with other auth types get no key row.
                    if (ap.MLO.Auth == MLOParameter.AuthType.WPA3_SAE_WPA2_PSK)
                    {
                        list.Add(new ExportItem("Pre-sharedキー", ap.MLO.PresharedKey));
                    }
                    // The second argument is fixed at true for MLO. The multi-SSID rows below pass
                    // IsMACFilterAllowDenyMode instead.
                    list.Add(new ExportItem("追加認証", SsidItem.getAdditionalAuthText(ap.MLO.AdditionalAuth, true)));
                    if (ap.MLO.AdditionalAuth == SsidItem.AdditionalAuth.MacAddressFilter ||
                        ap.MLO.AdditionalAuth == SsidItem.AdditionalAuth.MacRadius_MacAddressFilter ||
                        ap.MLO.AdditionalAuth == SsidItem.AdditionalAuth.ConnectionTimeRestriction_MacAddressFilter)
                    {
                        // Filter numbers are padded to two digits, so filter 3 is written as
                        // Filter03. This matches the subtitle each filter gets in the MAC filter
                        // section.
                        list.Add(new ExportItem("MACアドレスフィルター", "Filter" + string.Format("{0:00}", ap.MLO.MacAddressFilter)));
                    }
                    // For MLO, only these two additional-auth values lead to the MacRADIUS rows.
                    // Multi-SSID entries also accept RadiusServerLinkage.
                    if (ap.MLO.AdditionalAuth == SsidItem.AdditionalAuth.MacRadius ||
                        ap.MLO.AdditionalAuth == SsidItem.AdditionalAuth.MacRadius_MacAddressFilter)
                    {
                        list.Add(new ExportItem("MacRADIUSパスワードタイプ", SsidItem.getMacRadiusTypeText(ap.MLO.MacRadiusType)));
                        if (ap.MLO.MacRadiusType == SsidItem.MacRadiusType.Other)
                        {
                            list.Add(new ExportItem("MacRADIUSパスワード", ap.MLO.MacRadiusPassword));
                        }
                    }
                }
                list.Add(ExportItem.Blank);
            }

            // マルチSSID設定
            if (ap.SsidList.Count > 0)
            {
                // Entries on the MLO frequency are skipped because the MLO section above covers
                // them. A list holding only MLO entries therefore produces just this title and a
                // blank row.
                list.Add(new ExportItem("マルチSSID設定", ExportType.Title));
                
                foreach (var ssid in ap.SsidList)
                {
                    if (ssid.freq != SsidItem.Frequency.MLO)
                    {
                        // The SSID text itself becomes the subtitle, so it is written in brackets
                        // in column A.
                        list.Add(new ExportItem(ssid.Ssid, ExportType.SubTitle));
                        list.Add(new ExportItem("周波数", SsidItem.getFrequencyText(ssid.freq)));
                        list.Add(new ExportItem("ブロードキャストSSID", ApItem.GetEnabledText(ssid.broadcast_ssid)));
                        list.Add(new ExportItem("セパレータ", SsidItem.getSeparetorText(ssid.separater)));
                        if (ap.IsSSIDLoadBalancingSupport)
                        {
                            // Written as used/maximum. For example, an SSID limit of 10 on a
                            // device whose maximum is 32 is written as "10/32".
                            list.Add(new ExportItem("接続制限台数", ssid.loadBalancing.ToString() + "/" + ap.MaxSSIDLoadBalancing.ToString()));
                        }
                        list.Add(new ExportItem("認証方式", SsidItem.getAuthText(ssid.auth, ap.IsWPA3Support)));
                        // 認証方式、暗号化タイプに応じた処理
                        switch (ssid.auth)
                        {
                            // WEP adds key type and key. 802.1X adds only the key length type. The
                            // PSK types add encryption, the optional renew interval, the PSK type
                            // and the PSK. The RADIUS and EAP types add encryption and the
                            // optional interval. The mixed WPA3/WPA2 type adds the PSK but no PSK
                            // type. OWE adds only the interval. Other auth values add nothing.
                            case SsidItem.Auth.WEP:
                                list.Add(new ExportItem("WEPキータイプ", ssid.getWepDetailText()));
                                list.Add(new ExportItem("WEP暗号化キー", ssid.wep_key));
                                break;
                            case SsidItem.Auth.IEEE8021x:
                                list.Add(new ExportItem("WEPキータイプ", SsidItem.getKeyLenTypeText(ssid.key_length)));
                                break;
                            case SsidItem.Auth.WPA_PSK:
                            case SsidItem.Auth.WPA2_PSK:
                            case SsidItem.Auth.WPA_PSK_WPA2_PSK:
                            case SsidItem.Auth.WPA3_SAE:
                                list.Add(new ExportItem("暗号化", ssid.GetWpaEncText()));
                                if (ap.IsWPAKeyRenewIntervalSupport)
                                {
                                    list.Add(new ExportItem("キー更新間隔", ssid.keyRenewInterval.ToString()));
                                }
                                list.Add(new ExportItem("PSKタイプ", SsidItem.getPskTypeText(ssid.psk_type)));
                                list.Add(new ExportItem("PSK", ssid.wpa_psk));
                                break;
                            case SsidItem.Auth.WPA_RADIUS:
                            case SsidItem.Auth.WPA2_RADIUS:
                            case SsidItem.Auth.WPA_RADIUS_WPA2_RADIUS:
                            case SsidItem.Auth.WPA3_EAP:
                            case SsidItem.Auth.WPA3_192BIT_EAP:
                                list.Add(new ExportItem("暗号化", ssid.GetWpaEncText()));
                                if (ap.IsWPAKeyRenewIntervalSupport)
                                {
                                    list.Add(new ExportItem("キー更新間隔", ssid.keyRenewInterval.ToString()));
                                }
                                break;
                            case SsidItem.Auth.WPA3_SAE_WPA2_PSK:
                                list.Add(new ExportItem("暗号化", ssid.GetWpaEncText()));
                                if (ap.IsWPAKeyRenewIntervalSupport)
                                {
                                    list.Add(new ExportItem("キー更新間隔", ssid.keyRenewInterval.ToString()));
                                }
                                list.Add(new ExportItem("PSK", ssid.wpa_psk));
                                break;
                            case SsidItem.Auth.OWE:
                                if (ap.IsWPAKeyRenewIntervalSupport)
                                {
                                    list.Add(new ExportItem("キー更新間隔", ssid.keyRenewInterval.ToString()));
                                }
                                break;
                        }
                        // The text for the additional auth value depends on whether the device is
                        // in allow/deny MAC filter mode.
                        list.Add(new ExportItem("追加認証", SsidItem.getAdditionalAuthText(ssid.additional, ap.IsMACFilterAllowDenyMode)));
                        // The filter number is shown only when the device's MAC filter mode is
                        // Filter, the only mode in which the MAC filter section lists numbered
                        // filters.
                        if (ap.MacFiliterMode == ApItem.MACFilterModeType.Filter) {
                            if (ssid.additional == SsidItem.AdditionalAuth.MacAddressFilter ||
                                ssid.additional == SsidItem.AdditionalAuth.MacRadius_MacAddressFilter ||
                                ssid.additional == SsidItem.AdditionalAuth.ConnectionTimeRestriction_MacAddressFilter)
                            {
                                list.Add(new ExportItem("MACアドレスフィルター", "Filter" + string.Format("{0:00}", ssid.macAddressFilter)));
                            }
                        }
                        if (ssid.additional == SsidItem.AdditionalAuth.MacRadius ||
                            ssid.additional == SsidItem.AdditionalAuth.MacRadius_MacAddressFilter ||
                            ssid.additional == SsidItem.AdditionalAuth.RadiusServerLinkage)
                        {
                            list.Add(new ExportItem("MacRADIUSパスワードタイプ", SsidItem.getMacRadiusTypeText(ssid.macRadiusType)));
                            // The password is listed only for the Other password type. For the
                            // other types, only the type row appears.
                            if (ssid.macRadiusType == SsidItem.MacRadiusType.Other)
                            {
                                list.Add(new ExportItem("MacRADIUSパスワード", ssid.macRadiusPassword));
                            }
                        }
                    }
                }
                list.Add(ExportItem.Blank);
            }

            // WDS設定
            if (ap.IsWDSSupport)
            {
                // WDS blocks follow the order 2.4 GHz, 5 GHz, 6 GHz, then MLO. Every block except
                // 2.4 GHz needs its support flag, and all of them use the WDSParameter overload.
                list.Add(new ExportItem("WDS設定", ExportType.Title));
                list.AddRange(exportItem(SsidItem.Frequency.frq24G, ap.WDS2, ap));
                if (ap.IsWireless5GHzSupport)
                {
                    list.AddRange(exportItem(SsidItem.Frequency.frq5G, ap.WDS5, ap));
                }
                if (ap.IsWireless6GHzSupport)
                {
                    list.AddRange(exportItem(SsidItem.Frequency.frq6G, ap.WDS6, ap));
                }
                if (ap.IsMLOSupport)
                {
                    list.AddRange(exportItem(SsidItem.Frequency.MLO, ap.WDSMLO, ap));
                }
                list.Add(ExportItem.Blank);
            }

            list.Add(new ExportItem("Syslogサーバー設定", ExportType.Title));
            list.Add(new ExportItem("Syslogサーバーアドレス", ap.SyslogServerAddressString));
            list.Add(ExportItem.Blank);

            // RADIUSサーバー設定
            if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2 && ap.IsRadiusServerSupport)
            {
                // This section needs both the firmware check and the support flag. NTP below needs
                // only the firmware check.
                list.Add(new ExportItem("RADIUSサーバー設定", ExportType.Title));
                // count indexes both the server list and RadiusServerPropertyNames. Positions 2–3
                // need 5 GHz support, 4–5 need 6 GHz and 6–7 need MLO, and any other position is
                // always written. A skipped entry still advances count: without 5 GHz support,
                // entries 2 and 3 are skipped and entry 4 still gets name 4.
                int count = 0;
                foreach (var radiusSet in ap.RadiusServer) {
                    if ((2 == count || 3 == count) && !ap.IsWireless5GHzSupport) {
                        count++;
                        continue;
                    }
                    if ((4 == count || 5 == count) && !ap.IsWireless6GHzSupport) {
                        count++;
                        continue;
                    }
                    if ((6 == count || 7 == count) && !ap.IsMLOSupport) {
                        count++;
                        continue;
                    }
                    list.Add(new ExportItem(ApItem.RadiusServerPropertyNames[count], ExportType.SubTitle));
                    list.Add(new ExportItem("RADIUSサーバー", radiusSet.Url));
                    list.Add(new ExportItem("認証ポート", radiusSet.AuthPort.ToString()));
                    list.Add(new ExportItem("共有シークレット", radiusSet.SharedSecret));
                    list.Add(new ExportItem("セッションタイムアウト（秒）", radiusSet.SessionTimeout.ToString()));
                    if (ap.IsRadiusManagementPortSupport) {
                        // Management is a bool here, so it is turned into the enabled/disabled
                        // text by the private toString, not by GetEnabledText.
                        list.Add(new ExportItem("管理", toString(radiusSet.Management)));
                        list.Add(new ExportItem("管理ポート", radiusSet.ManagementPort.ToString()));
                    }
                    count++;
                }
                list.Add(ExportItem.Blank);
            }

            // NTPサーバー設定
            if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2)
            {
                list.Add(new ExportItem("NTPサーバー設定", ExportType.Title));
                list.Add(new ExportItem("NTPを使用する", ApItem.GetEnabledText(ap.ntpServerEnabled)));
                // The server name row appears only when NTP is enabled. Otherwise the section has
                // just the on/off row.
                if (ap.ntpServerEnabled == ApItem.FunctionEnabled.Enabled)
                {
                    list.Add(new ExportItem("NTPサーバー名", ap.ntpServerAddressString));
                }
                list.Add(ExportItem.Blank);
            }

            // MACアドレスフィルタ設定
            list.Add(new ExportItem("MACアドレスフィルタ設定", ExportType.Title));
            // Black writes one list. Black_2G5G writes two lists under 2.4GHz and 5GHz subtitles.
            // Allow_Deny writes them under allow and deny subtitles. Filter writes every numbered
            // filter. Any other mode leaves only the title, with no blank row after it.
            if (ap.MacFiliterMode == ApItem.MACFilterModeType.Black)
            {
                // Wrapping mac_filter in a new List<string> makes this call resolve to the MAC
                // list overload. That overload writes numbered rows, or a single 'none' row when
                // the list is empty.
                list.AddRange(exportItem(new List<string>(ap.mac_filter)));
                list.Add(ExportItem.Blank);
            }
            else if (ap.MacFiliterMode == ApItem.MACFilterModeType.Black_2G5G)
            {
                list.Add(new ExportItem("2.4GHz", ExportType.SubTitle));
                list.AddRange(exportItem(new List<string>(ap.mac_filter)));
                list.Add(new ExportItem("5GHz", ExportType.SubTitle));
                list.AddRange(exportItem(new List<string>(ap.mac_filterEx)));
                list.Add(ExportItem.Blank);
            }
            else if (ap.MacFiliterMode == ApItem.MACFilterModeType.Allow_Deny)
            {
                list.Add(new ExportItem("許可リスト", ExportType.SubTitle));
                list.AddRange(exportItem(new List<string>(ap.mac_filter)));
                list.Add(new ExportItem("拒否リスト", ExportType.SubTitle));
                list.AddRange(exportItem(new List<string>(ap.mac_filterEx)));
                list.Add(ExportItem.Blank);
            }
            else if (ap.MacFiliterMode == ApItem.MACFilterModeType.Filter)
            {
                // Each filter gets a subtitle such as Filter01, a name row, and then its address
                // rows from the matching exportItem overload. The blank row comes only once, after
                // the last filter.
                foreach (var filter in ap.MACFilters)
                {
                    list.Add(new ExportItem("Filter" + string.Format("{0:00}", filter.Number), ExportType.SubTitle));
                    list.Add(new ExportItem("フィルター名", filter.Name));
                    list.AddRange(exportItem(filter.FilterList));
                }
                list.Add(ExportItem.Blank);
            }

            // ゲストネットワーク設定
            if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2 && ap.IsGuestNetworkSupport) {
                // With the guest network off, only the on/off row is written. Every detail row
                // below depends on Enable being true.
                list.Add(new ExportItem("ゲストネットワーク設定", ExportType.Title));
                list.Add(new ExportItem("ゲストネットワーク", toString(ap.GuestNetworkProps.Enable)));
                if (ap.GuestNetworkProps.Enable) {
                    list.Add(new ExportItem("無線", SsidItem.getFrequencyText(ap.GuestNetworkProps.Frequency)));
                    list.Add(new ExportItem("SSIDインデックス", ap.GuestNetworkProps.SsidIndex.ToString()));
                    list.Add(new ExportItem("SSID", ap.GuestNetworkProps.Ssid));
                    list.Add(new ExportItem("DHCP IPアドレス", ap.GuestNetworkProps.DhcpIpAddress));
                    list.Add(new ExportItem("DHCP サブネットマスク", ap.GuestNetworkProps.DhcpSubnetMask));
                    list.Add(new ExportItem("DHCP リース時間", ApItem.GetDhcpLeaseTimeText(ap.GuestNetworkProps.DhcpLeaseTime)));
                    list.Add(new ExportItem("DHCP 開始IPアドレス", ap.GuestNetworkProps.DhcpStartAddress));
                    list.Add(new ExportItem("DHCP 終了IPアドレス", ap.GuestNetworkProps.DhcpEndAddress));
                    list.Add(new ExportItem("ゲスト接続可能時間", ap.GuestNetworkProps.ConnectableTime.ToString() + "時間"));
                    list.Add(new ExportItem("接続制限時間", ap.GuestNetworkProps.RestrictionTime.ToString() + "時間"));
                    if (ap.IsGNWConnectableTimesSupport) {
                        list.Add(new ExportItem("接続可能回数", ap.GuestNetworkProps.ConnectableTimes.ToString()));
                    }
                    if (ap.IsGNWLoadBalancingSupport) {
                        list.Add(new ExportItem("接続制限台数", ap.GuestNetworkProps.LoadBalancing.ToString()));
                    }
                    list.Add(new ExportItem("認証タイプ", ap.GuestNetworkProps.AuthTypeString));
                    // AuthType is compared with plain numbers. 2 adds the optional public AP name
                    // plus the sender address and SMTP rows, and 1 adds only the public AP name
                    // when supported. Any other value adds nothing here.
                    if (ap.GuestNetworkProps.AuthType == 2) {
                        if (ap.IsGNWApNameSupport) {
                            list.Add(new ExportItem("公開用AP名称", ap.GuestNetworkProps.GuestApName));
                        }
                        list.Add(new ExportItem("送信元電子メールアドレス", ap.GuestNetworkProps.EmailAddress));
                        list.Add(new ExportItem("SMTPサーバーアドレス", ap.GuestNetworkProps.SmtpServerAddress));
                        list.Add(new ExportItem("SMTPサーバーポート", ap.GuestNetworkProps.SmtpServerPort.ToString()));
                        if (ap.IsGNWDomainNameSupport) {
                            list.Add(new ExportItem("ドメイン名", ap.GuestNetworkProps.SmtpServerDomain));
                        }
                        list.Add(new ExportItem("有効認証", ap.GuestNetworkProps.SmtpAuthTypeString));
                        // Account and password rows are listed only for the SSL and TLS SMTP auth
                        // types, not for other auth types.
                        if (ap.GuestNetworkProps.SmtpAuthType == ApItem.GuestNetworkSmtpAuthType.SSL || 
                            ap.GuestNetworkProps.SmtpAuthType == ApItem.GuestNetworkSmtpAuthType.TLS) {
                            list.Add(new ExportItem("アカウント", ap.GuestNetworkProps.SslAccount));
                            list.Add(new ExportItem("パスワード", ap.GuestNetworkProps.SslPassword));
                        }
                    }
                    else if (ap.GuestNetworkProps.AuthType == 1 && ap.IsGNWApNameSupport) {
                        list.Add(new ExportItem("公開用AP名称", ap.GuestNetworkProps.GuestApName));
                    }
                    if (ap.IsPortsRestrictionSupport) {
                        // Port rows come from the AvailablePortProperty overload. It always writes
                        // the port type row, and adds per-port rows only for Customize.
                        list.AddRange(exportItem(ap.GuestNetworkProps.availablePort));
                    }
                    list.Add(new ExportItem("トラフィックシェーピング", toString(ap.GuestNetworkProps.TrafficShapingEnable)));
                    // The rate limit row, in kbps, appears only while traffic shaping is on.
                    if (ap.GuestNetworkProps.TrafficShapingEnable) {
                        list.Add(new ExportItem("レート制限（kbps）", ap.GuestNetworkProps.LimitedRate.ToString()));
                    }
                    list.Add(new ExportItem("管理用デバイスのMACアドレス", ap.GuestNetworkProps.AdminMac));
                }
                list.Add(ExportItem.Blank);
            }

            // アドミリンク設定
            if (ap.IsAdminLinkSupport) {
                list.Add(new ExportItem("アドミリンク設定", ExportType.Title));
                // Proxy address, port, user and password appear only when a proxy is used. The
                // three upload permissions appear only when remote control is permitted, and the
                // upload interval appears only when client file upload is enabled.
                list.Add(new ExportItem("アドミリンク", ApItem.GetEnabledText(ap.AdminLink.Enabled)));
                list.Add(new ExportItem("プロキシサーバー", ap.AdminLink.ProxyServerUsedString));
                if (ap.AdminLink.ProxyServerUsed == ApItem.FunctionEnabled.Enabled) {
                    list.Add(new ExportItem("アドレス", ap.AdminLink.ProxyServerAddress));
                    list.Add(new ExportItem("ポート", ap.AdminLink.ProxyServerPort.ToString()));
                    list.Add(new ExportItem("ユーザー名", ap.AdminLink.ProxyServerUser));
                    list.Add(new ExportItem("パスワード", ap.AdminLink.ProxyServerPassword));
                }
                list.Add(new ExportItem("遠隔操作許可", ApItem.GetEnabledText(ap.AdminLink.RemoteControlPermission)));
                if (ap.AdminLink.RemoteControlPermission == ApItem.FunctionEnabled.Enabled) {
                    list.Add(new ExportItem("設定ファイルアップロード許可", ApItem.GetEnabledText(ap.AdminLink.ConfigFileUploadPermission)));
                    list.Add(new ExportItem("ログファイルアップロード許可", ApItem.GetEnabledText(ap.AdminLink.LogFileUploadPermission)));
                    list.Add(new ExportItem("接続クライアントファイルアップロード許可", ApItem.GetEnabledText(ap.AdminLink.ClientFileUploadPermission)));
                    if (ap.AdminLink.ClientFileUploadPermission == ApItem.FunctionEnabled.Enabled) {
                        list.Add(new ExportItem("接続クライアントファイル自動アップロード間隔", ap.AdminLink.IntervalString));
                    }
                }
                list.Add(ExportItem.Blank);
            }

            // 災害モード設定
            if (ap.VersionCheckValue >= FirmwareVersion.AFTER_PHASE2 && ap.IsEmergencyModeSupport) {
                list.Add(new ExportItem("災害モード設定", ExportType.Title));
                // Both emergency values are bools, written as enabled/disabled text. Port rows are
                // added only when IsEmergency() reports true and port restriction is supported.
                list.Add(new ExportItem("災害モード設定", toString(ap.EmergencyMode)));
                list.Add(new ExportItem("災害モード実行", toString(ap.EmergencyExec)));
                if (ap.IsEmergency() && ap.IsPortsRestrictionSupport) {
                    list.AddRange(exportItem(ap.EmergencyAvailablePort));
                }
                list.Add(ExportItem.Blank);
            }

            // 再起動スケジュール設定
            if (ap.IsRebootScheduleSupport) {
                list.Add(new ExportItem("再起動スケジュール設定", ExportType.Title));
                list.Add(new ExportItem("再起動", ApItem.GetEnabledText(ap.RebootSchedule.Enabled)));
                // Each scheduled item becomes a numbered subtitle plus a day row and a time row.
                // The time text comes from ToRebootTimeString.
                int count = 0;
                foreach (RebootScheduleParameter.SucheduledItem item in ap.RebootSchedule.SucheduledItemList) {
                    count++;
                    list.Add(new ExportItem("スケジュール" + count.ToString(), ExportType.SubTitle));
                    list.Add(new ExportItem("曜日", item.DayOfWeekString));
                    list.Add(new ExportItem("時間", RebootScheduleParameter.SucheduledItem.ToRebootTimeString(item.RebootTime)));
                }
                list.Add(ExportItem.Blank);
            }

            // LAN側IPアドレス設定
            if (ap.Router.OpeMode == RouterParameter.OperationMode.AP) {
                // Written in AP mode only. With Auto allocation, the gateway and each DNS server
                // show the DHCP client text when their own allocation is Auto, and the stored
                // value otherwise. Any other allocation lists the full fixed address set.
                list.Add(new ExportItem("LAN側IPアドレス設定", ExportType.Title));
                list.Add(new ExportItem("IPアドレス割り当て", ApItem.GetIPAddressAllocationText(ap.IPAllocation)));
                if (ap.IPAllocation == ApItem.IPAddressAllocation.Auto) {
                    string client = "DHCPクライアント";
                    list.Add(new ExportItem("デフォルトゲートウェイ", ap.DefaultGatewayAllocation == ApItem.DefaultGWDnsServerIP.Auto ? client : ap.DefaultGatewayString));
                    list.Add(new ExportItem("DNSプライマリサーバー", ap.PrimaryDnsAllocation == ApItem.DefaultGWDnsServerIP.Auto ? client : ap.PrimaryDnsServer));
                    list.Add(new ExportItem("DNSセカンダリサーバー", ap.SecondaryDnsAllocation == ApItem.DefaultGWDnsServerIP.Auto ? client : ap.SecondaryDnsServer));
                }
                else {
                    list.Add(new ExportItem("IPアドレス", ap.IPAddressString));
                    list.Add(new ExportItem("サブネットマスク", ap.SubnetMaskString));
                    list.Add(new ExportItem("デフォルトゲートウェイ", ap.DefaultGatewayString));
                    list.Add(new ExportItem("DNSプライマリサーバー", ap.PrimaryDnsServer));
                    list.Add(new ExportItem("DNSセカンダリサーバー", ap.SecondaryDnsServer));
                }
                list.Add(ExportItem.Blank);
                // The DHCP detail rows and the station list appear only when the DHCP server is
                // enabled. The title and on/off row are written whenever the device supports the
                // feature.
                if (ap.IsAPModeDHCPServerSupport) {
                    list.Add(new ExportItem("LAN側IPアドレス DHCPサーバー設定", ExportType.Title));
                    list.Add(new ExportItem("DHCPサーバー", ApItem.GetEnabledText(ap.LanDhcp.Enabled)));
                    if (ap.LanDhcp.Enabled == ApItem.FunctionEnabled.Enabled) {
                        list.Add(new ExportItem("DHCP開始IPアドレス", ap.LanDhcp.DHCPStartAddress));
                        list.Add(new ExportItem("DHCP終了IPアドレス", ap.LanDhcp.DHCPEndAddress));
                        list.Add(new ExportItem("DHCPリース時間", ap.LanDhcp.DHCPLeaseTime.ToString()));
                        list.AddRange(exportItem(ap.LanDhcp.StaIpList));
                    }
                    list.Add(ExportItem.Blank);
                }
            }

            // SNMP設定
            list.Add(new ExportItem("SNMP設定", ExportType.Title));
            list.Add(new ExportItem("SNMPバージョン", ap.SnmpVersion.VersionString));
            // User, auth and encryption rows are written only for V3. The password and encryption
            // type need an auth type other than None, and the key also needs an encryption type
            // other than None.
            if (ap.SnmpVersion.VersionCode == SnmpVersionParameter.Version.V3) {
                list.Add(new ExportItem("SNMPユーザー名", ap.SnmpVersion.UserName));
                list.Add(new ExportItem("SNMP認証方式", ap.SnmpVersion.AuthenticationTypeString));
                if (ap.SnmpVersion.AuthenticationType != SnmpVersionParameter.Authentication.None) {
                    list.Add(new ExportItem("SNMP認証パスワード", ap.SnmpVersion.Password));
                    list.Add(new ExportItem("SNMP暗号化方式", ap.SnmpVersion.EncryptionTypeString));
                    if (ap.SnmpVersion.EncryptionType != SnmpVersionParameter.Encryption.None) {
                        list.Add(new ExportItem("Pre-sharedキー", ap.SnmpVersion.PreSharedKey));
                    }
                }
            }
            list.Add(ExportItem.Blank);

            // SNMPコミュニティ設定
            list.Add(new ExportItem("SNMPコミュニティ設定", ExportType.Title));
            // The community names are written for every device and every SNMP version.
            list.Add(new ExportItem("SNMP取得コミュニティ", ap.GetCommunityName));
            list.Add(new ExportItem("SNMP設定コミュニティ", ap.SetCommunityName));
            list.Add(ExportItem.Blank);

            // 管理者情報設定
            list.Add(new ExportItem("管理者情報設定", ExportType.Title));
            
            // The administrator rows are written for every device, after the SNMP sections.
            list.Add(new ExportItem("管理者名",      ap.LoginUsername));
            list.Add(new ExportItem("管理者パスワード", ap.LoginPassword));
            list.Add(new ExportItem("システムロケーション", ap.SysLocation));
            list.Add(ExportItem.Blank);

            // VLAN設定
            if (ap.Router.OpeMode == RouterParameter.OperationMode.AP) {
                // Written in AP mode only. Interfaces 1 and 2 are labelled as the two wired ports.
                // Other interface numbers are matched to an SSID by ifNumber, and an interface
                // with no matching SSID is skipped with no rows at all.
                list.Add(new ExportItem("VLAN設定", ExportType.Title));
                foreach (ApItem.VLanProperty.InterfaceData data in ap.VLanProps.IfList) {
                    if (data.Number == 1) {
                        list.Add(new ExportItem("有線ポート(PD)", ExportType.SubTitle));
                    }
                    else if (data.Number == 2) {
                        list.Add(new ExportItem("有線ポート(PSE)", ExportType.SubTitle));
                    }
                    else {
                        SsidItem curSsid = ap.SsidList.Find(x => x.ifNumber == data.Number);
                        if (curSsid == null) continue;
                        list.Add(new ExportItem(curSsid.Ssid, ExportType.SubTitle));
                    }
                    list.Add(new ExportItem("VLANモード", ApItem.GetVLanModeText((ApItem.VLanMode)data.Mode)));
                    // The VLAN ID row appears only for mode value 0. Other modes show just the
                    // mode text.
                    if (data.Mode == 0) list.Add(new ExportItem("VLAN ID", data.Id.ToString()));
                }
                // The management VLAN subtitle and ID are written once, after every interface.
                list.Add(new ExportItem("管理用VLAN", ExportType.SubTitle));
                list.Add(new ExportItem("VLAN ID", ap.VLanProps.ManagementId.ToString()));
                list.Add(ExportItem.Blank);
            }

            // i is the worksheet row number. It advances for every item, including blanks, so list
            // item n lands in row n and Blank items become empty rows.
            var i = 0;

            foreach (var item in list)
            {
                i++;

                if (item.Type == ExportType.Title)
                {
                    // Titles are prefixed with a square marker and set in bold. For example, the
                    // LAN title becomes ■LAN設定 in column A.
                    var value = "■" + item.Name;
                    worksheet.Cell(i, ExportItem.COL_NAME).SetValue(value).Style.Font.SetBold(true);
                }
                else if (item.Type == ExportType.SubTitle)
                {
                    // Subtitles are wrapped in brackets and have no value cell. For example, an
                    // SSID subtitle "abc" is written as [abc].
                    var value = "[" + item.Name + "]";
                    worksheet.Cell(i, ExportItem.COL_NAME).SetValue(value);
                }
                else if (item.Type == ExportType.Parameter)
                {
                    // Only Parameter rows fill column B. Blank items match no branch and leave the
                    // whole row empty.
                    worksheet.Cell(i, ExportItem.COL_NAME).SetValue(item.Name);
                    worksheet.Cell(i, ExportItem.COL_VALUE).SetValue(item.Value);
                }
            }
            // Widths are set after all rows are written and apply to the two used columns only.
            worksheet.Column(ExportItem.COL_NAME).Width  = ExportItem.COL_WIDTH;
            worksheet.Column(ExportItem.COL_VALUE).Width = ExportItem.COL_WIDTH;
        }

        /// <summary>
        /// 接続端末情報をエクスポート用クラスに変換します
        /// </summary>
        /// <param name="list">変換したい接続端末情報のリスト</param>
        /// <returns>エクスポート用クラスに変換したリスト</returns>
        private List<ExportItem> exportItem(List<STAIPInformation> list)
        {
            // Numbers count only non-null entries, so a null does not leave a gap. For example,
            // [a, null, b] gives 接続端末1 and 接続端末2. An empty list returns no rows, unlike the MAC
            // list overload.
            var ret = new List<ExportItem>();

            var i = 0;

            foreach (var ip in list)
            {
                if (ip != null)
                {
                    i++;
                    ret.Add(new ExportItem("接続端末" + i.ToString(), ExportType.SubTitle));
                    ret.Add(new ExportItem("IPアドレス", ip.IPAddress));
                    ret.Add(new ExportItem("MACアドレス", ip.MACAddress));
                    ret.Add(new ExportItem("リース残り時間（秒）", ip.RemainingTime.ToString()));
                }
            }

            return ret;
        }

        /// <summary>
        /// MACアドレスのリストをエクスポート用クラスに変換します
        /// </summary>
        /// <param name="list">変換したいMACアドレスのリスト</param>
        /// <returns>エクスポート用クラスに変換したリスト</returns>
        private List<ExportItem> exportItem(List<string> list)
        {
            var ret = new List<ExportItem>();

            // An empty list still yields one MACアドレス row reading 'none', so the section never
            // appears empty. Otherwise rows are numbered from 1, for example MACアドレス1 and
            // MACアドレス2.
            if (list.Count > 0)
            {
                var i = 0;

                foreach (var text in list)
                {
                    i++;
                    ret.Add(new ExportItem("MACアドレス" + i.ToString(), text));
                }
            }
            else
            {
                ret.Add(new ExportItem("MACアドレス", "なし"));
            }

            return ret;
        }

        /// <summary>
        /// 無線情報1をエクスポート用クラスに変換します
        /// </summary>
        /// <param name="setting">変換したい無線情報1</param>
        /// <returns>エクスポート用クラスに変換したリスト</returns> 
        private List<ExportItem> exportItem(SsidItem.Frequency freq, ApItem.WirelessProperties setting, ApItem ap)
        {
            // One settings object holds mode and channel fields for each band, and freq selects
            // which of them to read. For the MLO frequency or any other value, the mode and
            // channel rows are written with empty text.
            var ret = new List<ExportItem>();
            ret.Add(new ExportItem(SsidItem.getFrequencyText(freq), ExportType.SubTitle));
            ret.Add(new ExportItem("無線", ApItem.GetEnabledText(setting.WirelessEnabled)));
            var modeText = string.Empty;     
            if (freq == SsidItem.Frequency.frq24G) {
                modeText = ApItem.GetWirelessModeText(setting.Mode2);
            } 
            else if(freq == SsidItem.Frequency.frq5G) {
                modeText = ApItem.GetWirelessModeText(setting.Mode5);
            }
            else if (freq == SsidItem.Frequency.frq6G) {
                modeText = ApItem.GetWirelessModeText(setting.Mode6);
            }
            ret.Add(new ExportItem("無線通信モード", modeText));
            ret.Add(new ExportItem("オートチャンネル", ApItem.GetEnabledText(setting.AutoChannel)));
            var channelText = string.Empty;
            // With auto channel enabled, the band's auto channel setting is shown. Otherwise, the
            // band's manual channel is shown.
            if (setting.AutoChannel == ApItem.FunctionEnabled.Enabled)
            {
                if (freq == SsidItem.Frequency.frq24G)
                {
                    channelText = ApItem.WirelessProperties.GetChannelAuto2Text(setting.ChannelAuto2);
                }
                else if (freq == SsidItem.Frequency.frq5G)
                {
                    channelText = ApItem.WirelessProperties.GetChannelAuto5Text(setting.ChannelAuto5);
                }
                else if (freq == SsidItem.Frequency.frq6G)
                {
                    channelText = ApItem.WirelessProperties.GetChannelAuto6Text(setting.ChannelAuto6);
                }
            }
            else
            {
                if (freq == SsidItem.Frequency.frq24G)
                {
                    channelText = ApItem.WirelessProperties.GetChannelManual2Text(setting.ChannelManual2);
                }
                else if (freq == SsidItem.Frequency.frq5G)
                {
                    channelText = ApItem.WirelessProperties.GetChannelManual5Text(setting.ChannelManual5);
                }
                else if (freq == SsidItem.Frequency.frq6G)
                {
                    channelText = ApItem.WirelessProperties.GetChannelManual6Text(setting.ChannelManual6);
                }
            }
            ret.Add(new ExportItem("チャンネル", channelText));
            // GetChannelBandWitdhText is given freq as well as the stored bandwidth, so the text
            // is looked up per band.
            var bandwidthText = ApItem.WirelessProperties.GetChannelBandWitdhText(setting.BandWidth, freq);
            ret.Add(new ExportItem("チャンネル帯域幅", bandwidthText));
            ret.Add(new ExportItem("BSS BasicRateSet", ApItem.WirelessProperties.GetBssText(setting.Bss)));
            ret.Add(new ExportItem("有効SSID数", setting.MaxSSID.ToString()));

            return ret;
        }

        /// <summary>
        /// 無線情報2をエクスポート用クラスに変換します
        /// </summary>
        /// <param name="setting">変換したい無線詳細情報2</param>
        /// <returns>エクスポート用クラスに変換したリスト</returns> 
        private List<ExportItem> exportItem(SsidItem.Frequency freq, WirelessDetailParameter setting, ApItem ap)
        {
            var ret = new List<ExportItem>();
            var ssidList = ap.SsidList;
            ret.Add(new ExportItem(SsidItem.getFrequencyText(freq), ExportType.SubTitle));
            ret.Add(new ExportItem("送信出力", WirelessDetailParameter.ToString(setting.TxPowerLevel)));
            if (ap.IsAirtimeFairnessSupport)
            {
                // IsAirtimeFarnessFixedAuto decides which stored field supplies the text for this
                // row, but the Share check below always reads AirtimeFairnessType.
                if (ap.IsAirtimeFarnessFixedAuto)
                {
                    ret.Add(new ExportItem("平等通信機能", WirelessDetailParameter.ToString(setting.AirtimeFairnesFixedAutoType)));
                }
                else
                {
                    ret.Add(new ExportItem("平等通信機能", WirelessDetailParameter.ToString(setting.AirtimeFairnessType)));
                }

                if (setting.AirtimeFairnessType == WirelessDetailParameter.AirtimeFairness.Share)
                {
                    // Only SSIDs on this band are listed, each indented by two spaces with its
                    // share percentage from GetSharedRate, keyed by ifNumber. For example, a share
                    // of 30 is written as "30%". With no SSIDs on the band, even the header row is
                    // skipped.
                    var listSsidTmp = ssidList.FindAll(x => x.freq == freq);
                    if (listSsidTmp.Count > 0)
                    {
                        ret.Add(new ExportItem("SSID占有率", ""));
                        foreach (var ssidTemp in listSsidTmp)
                        {
                            var sharedRate = setting.GetSharedRate(ssidTemp.ifNumber);
                            ret.Add(new ExportItem("  " + ssidTemp.Ssid, sharedRate.ToString() + "%"));
                        }
                    }
                }
            }
            if (ap.IsMultiUnicastConversionSupport)
            {
                ret.Add(new ExportItem("ワイヤレスマルチキャストスヌーピング", WirelessDetailParameter.ToString(setting.MultiUnicastConversion)));
            }
            if (ap.IsAnthennaSupport)
            {
                ret.Add(new ExportItem("スイッチアンテナ", WirelessDetailParameter.ToString(setting.SwitchAnthennaType)));
            }
            if (ap.IsFastRoamingSupport)
            {
                ret.Add(new ExportItem("高速ローミング", WirelessDetailParameter.ToString(setting.FastRoaming)));
                // The 802.11k, v and r rows each need fast roaming to be enabled and their own
                // support flag.
                if (setting.FastRoaming == ApItem.FunctionEnabled.Enabled)
                {
                    if (ap.Is80211kSupport)
                    {
                        ret.Add(new ExportItem("802.11k",      WirelessDetailParameter.ToString(setting.Enable80211k)));
                    }
                    if (ap.Is80211vSupport)
                    {
                        ret.Add(new ExportItem("802.11v",      WirelessDetailParameter.ToString(setting.Enable80211v)));
                    }
                    if (ap.Is80211rSupport)
                    {
                        ret.Add(new ExportItem("802.11r",      WirelessDetailParameter.ToString(setting.Enable80211r)));
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// WDS情報をエクスポート用クラスに変換します
        /// </summary>
        /// <param name="setting">変換したいWDS情報</param>
        /// <returns>エクスポート用クラスに変換したリスト</returns> 
        private List<ExportItem> exportItem(SsidItem.Frequency freq, WDSParameter setting, ApItem ap)
        {
            var ret = new List<ExportItem>();

            ret.Add(new ExportItem(SsidItem.getFrequencyText(freq), ExportType.SubTitle));
            ret.Add(new ExportItem("WDS機能", WDSParameter.ToString(setting.Functionality)));
            // With MLO support, the layout has a mode row, an interface row for the MLO block
            // only, and rows chosen by the bits of Mode. Without MLO support, the local MAC and
            // numbered peer MAC rows are listed.
            if (ap.IsMLOSupport)
            {
                ret.Add(new ExportItem("動作モード", setting.ModeString));
                if (freq == SsidItem.Frequency.MLO)
                {
                    ret.Add(new ExportItem("インターフェース選択", WDSParameter.ToString(setting.Interface)));
                }
                // Mode is read as bit flags. Bit value 2 adds the local MAC, the channel and the
                // allowed AP MACs, and bit value 1 adds the station target MACs. For example, Mode
                // 3 adds both groups and Mode 0 adds neither.
                if ((setting.Mode & 2) == 2)
                {
                    ret.Add(new ExportItem("ローカルMACアドレス", setting.LocalMACAddress));
                    ret.Add(new ExportItem("チャンネル", setting.Channel));
                    foreach (var info in setting.MACAddressMap)
                    {
                        if (freq == SsidItem.Frequency.MLO)
                        {
                            // In the MLO block, the map key is looked up in MLOFreqMap to get a
                            // label, instead of writing the key number.
                            var mlofreq = WDSParameter.MLOFreqMap[info.Key];
                            ret.Add(new ExportItem("AP 接続許可MACアドレス " + mlofreq, info.Value));
                        }
                        else
                        {
                            ret.Add(new ExportItem("AP 接続許可MACアドレス #" + info.Key.ToString(), info.Value));
                        }
                    }
                }
                if ((setting.Mode & 1) == 1)
                {
                    foreach (var info in setting.StaMACAddressMap)
                    {
                        if (freq == SsidItem.Frequency.MLO)
                        {
                            var mlofreq = WDSParameter.MLOFreqMap[info.Key];
                            ret.Add(new ExportItem("STA 接続先MACアドレス " + mlofreq, info.Value));
                        }
                        else
                        {
                            // Outside MLO, the station rows do not include the key, so several
                            // entries share the same label.
                            ret.Add(new ExportItem("STA 接続先MACアドレス", info.Value));
                        }
                    }
                }
            }
            else
            {
                ret.Add(new ExportItem("ローカルMACアドレス", setting.LocalMACAddress));
                foreach (var info in setting.MACAddressMap)
                {
                    ret.Add(new ExportItem("WDS #" + info.Key.ToString() + " MACアドレス", info.Value));
                }
            }  
            // The VLAN mode is always written. The VLAN ID row appears only when the mode is VLAN.
            ret.Add(new ExportItem("VLANモード", WDSParameter.ToString(setting.VLAN)));
            if (setting.VLAN == WDSParameter.VLANMode.VLAN)
            {
                ret.Add(new ExportItem("VLAN ID", setting.VLANID.ToString()));
            }
            if (ap.IsMLOSupport)
            {
                // The auth row is written only when the device supports MLO. The encryption row
                // that follows is written for every device.
                ret.Add(new ExportItem("認証方式", WDSParameter.ToString(setting.Auth)));
            }
            ret.Add(new ExportItem("暗号化", WDSParameter.ToString(setting.Enc)));
            // The pre-shared key row appears only for WPA_PSK and WPA2_PSK encryption.
            if (setting.Enc == WDSParameter.WDSEncryption.WPA_PSK ||
                setting.Enc == WDSParameter.WDSEncryption.WPA2_PSK)
            {
                ret.Add(new ExportItem("Pre-sharedキー", setting.PresharedKey));
            }

            return ret;
        }

        /// <summary>
        /// HTTP情報をエクスポート用クラスに変換します
        /// </summary>
        /// <param name="name">HTTP情報名</param>
        /// <param name="setting">変換したいHTTP情報</param>
        /// <returns>エクスポート用クラスに変換したHTTP情報</returns> 
        private List<ExportItem> exportItem(string name, RouterParameter.AccessSetting setting)
        {
            var ret = new List<ExportItem>();

            // Labels are built from the name, so passing SNMP gives the title SNMPアクセス設定 and the
            // row label SNMPアクセス.
            ret.Add(new ExportItem(name + "アクセス設定", ExportType.Title));
            ret.Add(new ExportItem(name + "アクセス", setting.EnabledString));

            if (setting.Enabled == ApItem.FunctionEnabled.Enabled)
            {
                ret.Add(new ExportItem(name + "アクセスを許可するホスト", setting.AllowHostString));

                if (setting.AllowHost == RouterParameter.AccessSetting.AllowedHost.Restrict)
                {
                    // The exact name also selects the layout. HTTP gives three host address/mask
                    // pairs, and any other name gives only the first pair with unnumbered labels.
                    if (name == "HTTP")
                    {
                        ret.Add(new ExportItem("ホスト1 IPアドレス",   setting.IPAddress1));
                        ret.Add(new ExportItem("ホスト1 サブネットマスク", setting.SubnetMask1));
                        ret.Add(new ExportItem("ホスト2 IPアドレス",   setting.IPAddress2));
                        ret.Add(new ExportItem("ホスト2 サブネットマスク", setting.SubnetMask2));
                        ret.Add(new ExportItem("ホスト3 IPアドレス",   setting.IPAddress3));
                        ret.Add(new ExportItem("ホスト3 サブネットマスク", setting.SubnetMask3));
                    }
                    else
                    {
                        ret.Add(new ExportItem("ホストIPアドレス",   setting.IPAddress1));
                        ret.Add(new ExportItem("ホストサブネットマスク", setting.SubnetMask1));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 利用可能ポート情報をエクスポート用クラスに変換します
        /// </summary>
        /// <param name="setting">変換したい利用可能ポート情報</param>
        /// <returns>エクスポート用クラスに変換した利用可能ポート情報</returns> 
        private List<ExportItem> exportItem(ApItem.AvailablePortProperty setting)
        {
            var ret = new List<ExportItem>();

            ret.Add(new ExportItem("利用可能ポート", setting.PortTypeString));
            // Per-port rows appear only for Customize. Ports follow the order of
            // available_port_array and are listed only when PortMap has that port, labelled like "
            // name(port)" with the on/off text as the value.
            if (setting.PortType == ApItem.AvailablePortType.Customize) {
                foreach (var port in ApItem.available_port_array) {
                    if (setting.PortMap.ContainsKey(port.port)) {
                        string selectPort = string.Format($"  {port.name}({port.port})");
                        bool enable = setting.PortMap[port.port];
                        ret.Add(new ExportItem(selectPort, toString(enable)));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 有効可否を有効/無効で文字列化する
        /// </summary>
        /// <param name="enable">有効可否</param>
        /// <returns>有効/無効</returns> 
        private string toString(bool enable) {
            // Converts a plain bool. Values of type FunctionEnabled go through
            // ApItem.GetEnabledText instead.
            if (!enable) {
                return "無効";
            }
            return "有効";
        }

    }
}
