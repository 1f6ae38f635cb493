/*
 * Keeps the access point list view and its detail panes in step with device objects. Device
 * updates may arrive from worker threads and are moved to the UI thread. Rows are matched by MAC
 * address, or by IP for placeholder rows of static addresses, then refreshed or created, coloured
 * by status and kept or dropped by the model and name filters. Each device is reported to the
 * alive monitor as enabled or disabled according to its group. The detail panes reuse fixed rows
 * indexed by row enums: AP details, SSID details with a compact layout for the MLO frequency, and
 * station details that overwrite the SSID rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Compression;
using ClosedXML.Excel;
using System.Net.NetworkInformation;
using System.Resources;
using APManagerApSytemex;
using APManagerAuthentication;
using APManagerDatabase;
using System.Security.Policy;
using TFTPServer;

namespace APManagerApplication
{
    public partial class FormMain : Form, IApSearch, ILogger, IApAliveMonitor, ITrapListener, IMailSender
    {

        /// <summary>
        /// Decides whether a row belongs in the list view under the current model and name filters.
        /// It returns false on the first failed check and true otherwise. The callers here remove
        /// the row, or skip adding it, on false, so a filtered-out row reappears only when its
        /// device goes through an update method again.
        /// </summary>
        private bool updateListViewApFilter(ListViewItem item)
        {
            string modelFilter = this.apListFilterModel;
            string productFilter = this.apListFilterProduct;
            // Each single character of the product filter is passed through
            // WildCardMatchEvaluator, and the joined results become the regex pattern for the name
            // check below.
            string filter = Regex.Replace(productFilter, @".", WildCardMatchEvaluator);

            // A model filter exactly one character long turns the model check off. Any other
            // length, including empty, is compared, so an empty filter keeps only rows whose model
            // column is also empty.
            if (modelFilter.Length != 1)
            {
                // For the two model family strings tested here a substring match is used: a filter
                // containing the first family string keeps every row whose model text contains
                // that string, whatever else either holds. Any other filter needs an exact match
                // of the model column.
                if (modelFilter.Contains("WAB-S733IW"))
                {
                    if (!item.SubItems[(int)ColListViewAp.colModel].Text.Contains("WAB-S733IW")) return false;
                }
                else if ((modelFilter.Contains("WAB-S300IW")))
                {
                    if (!item.SubItems[(int)ColListViewAp.colModel].Text.Contains("WAB-S300IW")) return false;
                }
                else if (item.SubItems[(int)ColListViewAp.colModel].Text != this.apListFilterModel) return false;
            }
            // An empty product filter skips the name check. IsMatch succeeds when the pattern
            // matches anywhere in the name column, so any anchoring has to come from the built
            // pattern itself.
            if ((productFilter.Length > 0) && (!Regex.IsMatch(item.SubItems[(int)ColListViewAp.colName].Text, filter))) return false;

            return true;
        }

        /// <summary>
        /// Adds or refreshes the row for one device. A placeholder with the same IP and no MAC is
        /// dropped first. An existing row with the same MAC is rewritten in place; otherwise a new
        /// row is built. Group membership then decides whether the alive monitor enables or
        /// disables timeout tracking for that MAC.
        /// </summary>
        private void updateListviewAp(ApDevice apDevice)
        {
            // BeginInvoke queues the call on the UI thread and returns at once, so the caller does
            // not wait for the row to change.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new updateListviewApDelegate(this.updateListviewAp), new object[] { apDevice });
            }
            else
            {
                // A null device is ignored, but only after the hop to the UI thread.
                if (apDevice == null)
                {
                    return;
                }
                //針表示でIPアドレスが同じ現行データを削除
                foreach (ListViewItem item in listViewAp.Items)
                {
                    //マルチキャスト対応
                    if (item.SubItems[(int)ColListViewAp.colIpAddress].Text == apDevice.IPAddressString && item.SubItems[(int)ColListViewAp.colMacAddress].Text == string.Empty)
                    {
                        // Rows with this IP and an empty MAC column are the placeholders made by
                        // updateListviewStaticAp. Dropping them lets the device row below take
                        // their place instead of showing twice.
                        item.Remove();
                    }
                }


                // The MAC column is the row key: the first row with exactly this MAC text is
                // refreshed and the method returns.
                foreach (ListViewItem item in listViewAp.Items)
                {
                    if (item.SubItems[(int)ColListViewAp.colMacAddress].Text == apDevice.MacAddressString)
                    {
                        //apDeviceの名称を変更された場合はhash登録された名称も更新する
                        if (item.SubItems[(int)ColListViewAp.colName].Text != apDevice.Name)
                        {
                            string removeName = item.SubItems[(int)ColListViewAp.colName].Text;
                            //有効なアクセスポイントであり、変更されたアクセスポイント名がアクセスポイントリストに受け取っている名称である場合は一旦削除
                            if (apDeviceList.Contains(removeName))
                            {
                                // The new name goes in only when the old one was found, so
                                // renaming an unlisted name adds nothing to apDeviceList on this
                                // path.
                                apDeviceList.Remove(removeName);
                                apDeviceList.Add(apDevice.Name);
                            }
                        }

                        // WinForms uses per-subitem colours only when UseItemStyleForSubItems is
                        // false. Without it the status colouring below would not show.
                        item.UseItemStyleForSubItems = false;
                        item.SubItems[(int)ColListViewAp.colName].Text = apDevice.Name;
                        item.SubItems[(int)ColListViewAp.colMode].Text = apDevice.Router.OpeMode.ToString();
                        item.SubItems[(int)ColListViewAp.colStatus].Text = ApStatusExt.ToText(apDevice.Status);
                        item.SubItems[(int)ColListViewAp.colIpAddress].Text = apDevice.IPAddressString;
                        item.SubItems[(int)ColListViewAp.colModel].Text = apDevice.ModelString;
                        item.SubItems[(int)ColListViewAp.colConnectedClientCount].Text = apDevice.GetAssociatedStations().ToString();
                        item.SubItems[(int)ColListViewAp.colFirmwareVersion].Text = apDevice.Version;
                        item.SubItems[(int)ColListViewAp.colSnmpVersion].Text = apDevice.SnmpVersion.VersionString;
                        item.SubItems[(int)ColListViewAp.colLastReceiveDateTime].Text = apDevice.LatestGettingInfoDateTime.ToString();
                        // The group is looked up by MAC on each refresh, so a move to another
                        // group shows on the device's next update.
                        item.SubItems[(int)ColListViewAp.colGroup].Text = this.groupManager.GetGroup(apDevice.MacAddressString);

                        // The colours depend on status plus the initial-state and emergency flags;
                        // updateListViewApStatusColor sets which flag wins.
                        this.updateListViewApStatusColor((ApStatus)apDevice.Status, item, apDevice.IsEmergency(), apDevice.IsInitialState());
                        // Update makes the list view redraw its invalidated areas now rather than
                        // on the next paint cycle.
                        this.listViewAp.Update();

                        // 非表示グループに送られた場合はonMonitoredDeviceStatusChangedを受けられないとタイムアウト通知を反映できないため張り付けた場合のタイムアウト通知は無効化する
                        if (this.groupManager.GetGroup(apDevice.MacAddressString) == "非表示グループ")   // 本来はRemoveですが
                        {
                            // After removal, a later update of this MAC finds no row and takes the
                            // new-row path, which shows the device again once it is outside the
                            // hidden group.
                            item.Remove();
                            apAliveMonitor.NotifyDisableAp(apDevice.MacAddressString);  // 本来はDisabledですが
                        }
                        else
                        {
                            // スレッドからListViewを更新しなければならなくなり、強制Removeからフィルタを適用して表示/非表示のみ変更する実装へ変更
                            if (!this.updateListViewApFilter(item))
                            {
                                // A row that fails the filter is removed, yet the device is still
                                // reported as enabled below. It is rebuilt through the new-row
                                // path on its next update.
                                item.Remove();
                            }
                            apAliveMonitor.NotifyEnableAp(apDevice.MacAddressString);
                        }
                        return;
                    }
                }

                // The subitems are added in the order that the ColListViewAp indexes used
                // elsewhere expect: name, mode, status, IP, MAC, model, client count, firmware,
                // SNMP version, last receive time and group, eleven columns in all.
                ListViewItem newItem = new ListViewItem(apDevice.Name);
                // Image 0 marks a detected device; static placeholders use -1, which shows no
                // image.
                newItem.ImageIndex = 0;
                newItem.UseItemStyleForSubItems = false;
                newItem.SubItems.Add(apDevice.Router.OpeMode.ToString());
                newItem.SubItems.Add(ApStatusExt.ToText(apDevice.Status));
                newItem.SubItems.Add(apDevice.IPAddressString);
                newItem.SubItems.Add(apDevice.MacAddressString);
                newItem.SubItems.Add(apDevice.ModelString);
                newItem.SubItems.Add(apDevice.GetAssociatedStations().ToString());
                newItem.SubItems.Add(apDevice.Version);
                newItem.SubItems.Add(apDevice.SnmpVersion.VersionString);
                newItem.SubItems.Add(apDevice.LatestGettingInfoDateTime.ToString());
                newItem.SubItems.Add(this.groupManager.GetGroup(apDevice.MacAddressString));
                this.updateListViewApStatusColor((ApStatus)apDevice.Status, newItem, apDevice.IsEmergency(), apDevice.IsInitialState());

                // Hidden-group devices get no row at all, though their name still goes into
                // apDeviceList below. A visible device that fails the filter still gets
                // NotifyEnableAp.
                if (this.groupManager.GetGroup(apDevice.MacAddressString) != "非表示グループ")
                {
                    // 本来、デバイス追加の検知だが、新規デバイスは表示/非表示のみのチェックに変更する。
                    if (this.updateListViewApFilter(newItem)) this.listViewAp.Items.Add(newItem);
                    apAliveMonitor.NotifyEnableAp(apDevice.MacAddressString);
                }
                else // 非表示グループに送られた場合はonMonitoredDeviceStatusChangedを受けられないとタイムアウト通知を反映できないため張り付けた場合のタイムアウト通知は無効化する
                {
                    apAliveMonitor.NotifyDisableAp(apDevice.MacAddressString);
                }
                // The Contains check keeps this path from adding a name twice, so two devices that
                // share a name are listed once.
                if (!this.apDeviceList.Contains(apDevice.Name))
                {
                    this.apDeviceList.Add(apDevice.Name);
                }
            }
        }

        /// <summary>
        /// Shows a row for a statically listed IP address, whether or not a device has answered
        /// from it. The address goes into staticApList once. An existing row with that IP only has
        /// the filter re-applied; otherwise a NOT_FOUND placeholder with an empty MAC is added,
        /// which updateListviewAp removes when a device with that IP reports.
        /// </summary>
        private void updateListviewStaticAp(string ipAddress)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new updateListviewStaticApDelegate(this.updateListviewStaticAp), new object[] { ipAddress });
            }
            else
            {
                // IndexOf gives -1 when the address is absent, so repeated calls do not list it
                // twice.
                if (this.staticApList.IndexOf(ipAddress) == -1)
                {
                    this.staticApList.Add(ipAddress);
                }

                foreach (ListViewItem item in listViewAp.Items)
                {
                    // Any row with this IP ends the search, a detected device's row included, so
                    // no placeholder is added beside it.
                    if (item.SubItems[(int)ColListViewAp.colIpAddress].Text == ipAddress)
                    {
                        if (!this.updateListViewApFilter(item))
                        {
                            item.Remove();
                        }
                        return;
                    }
                }

                // Ten subitems follow the empty name, giving the same eleven columns as a device
                // row, with only the status and IP filled in.
                ListViewItem newItem = new ListViewItem("");
                newItem.ImageIndex = -1;
                newItem.UseItemStyleForSubItems = false;
                newItem.SubItems.Add("");
                newItem.SubItems.Add(ApStatusExt.ToText(ApStatus.NOT_FOUND));
                newItem.SubItems.Add(ipAddress);
                newItem.SubItems.Add("");
                newItem.SubItems.Add("");
                newItem.SubItems.Add("");
                newItem.SubItems.Add("");
                newItem.SubItems.Add("");
                newItem.SubItems.Add("");
                newItem.SubItems.Add("");
                // NOT_FOUND colouring gives a grey status cell with white text and a black name.
                this.updateListViewApStatusColor(ApStatus.NOT_FOUND, newItem, false, false);
                // A placeholder that fails the filter is never added, while its IP stays in
                // staticApList.
                if (this.updateListViewApFilter(newItem)) this.listViewAp.Items.Add(newItem);
                listViewAp.Update();
            }
        }
        /// <summary>
        /// Refreshes only the firmware version and last receive time of the row whose MAC matches;
        /// a device with no row is ignored. There is no InvokeRequired check here, so callers have
        /// to be on the UI thread already.
        /// </summary>
        private void updateListviewApFirmwareVersion(ApDevice apDevice)
        {
            foreach (ListViewItem item in listViewAp.Items)
            {
                if (item.SubItems[(int)ColListViewAp.colMacAddress].Text == apDevice.MacAddressString)
                {
                    item.UseItemStyleForSubItems = false;
                    item.SubItems[(int)ColListViewAp.colFirmwareVersion].Text = apDevice.Version;
                    item.SubItems[(int)ColListViewAp.colLastReceiveDateTime].Text = apDevice.LatestGettingInfoDateTime.ToString();
                    listViewAp.Update();
                    return;
                }
            }
        }



        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has run this, unlike the
        /// BeginInvoke in updateListviewAp. Only the status text and colours of the matching row
        /// change.
        /// </summary>
        private void updateListviewApStatus(ApDevice apDevice)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new updateListviewApDelegate(this.updateListviewApStatus), new object[] { apDevice });
            }
            else
            {
                foreach (ListViewItem item in listViewAp.Items)
                {
                    if (item.SubItems[(int)ColListViewAp.colMacAddress].Text == apDevice.MacAddressString)
                    {
                        // Both flags are passed as false, so an ALIVE device shows green with the
                        // plain status text, even in emergency or initial state, until the next
                        // full updateListviewAp.
                        this.updateListViewApStatusColorWithText((ApStatus)apDevice.Status, item);
                        return;
                    }
                }
            }
        }
        private void updateListViewApStatusColorWithText(ApStatus status, ListViewItem item)
        {
            // updateListViewApStatus(ApDevice apDevice)スレッド呼出み用
            item.SubItems[(int)ColListViewAp.colStatus].Text = ApStatusExt.ToText(status);
            // The text is written first; with both flags false, updateListViewApStatusColor never
            // overwrites it, so the ToText value stays.
            this.updateListViewApStatusColor(status, item, false, false);
        }
        /// <summary>
        /// Sets the status cell and name colours for a status. For ALIVE the initial-state flag is
        /// checked before the emergency flag, so a device with both shows pink and the
        /// initial-state label. Those two cases also replace the status text, which the other cases
        /// leave alone. Statuses other than NOT_FOUND, ALIVE and TIMEOUT change nothing and keep
        /// the earlier colours.
        /// </summary>
        private void updateListViewApStatusColor(ApStatus status, ListViewItem item, bool emergFlag, bool initialFlag)
        {
            switch (status)
            {
                case ApStatus.NOT_FOUND:
                    item.SubItems[(int)ColListViewAp.colStatus].BackColor = Color.DarkGray;
                    item.SubItems[(int)ColListViewAp.colStatus].ForeColor = Color.White;
                    item.SubItems[(int)ColListViewAp.colName].ForeColor = Color.Black;
                    break;
                case ApStatus.ALIVE:
                    if (initialFlag)
                    {
                        item.SubItems[(int)ColListViewAp.colStatus].BackColor = Color.LightPink;
                        item.SubItems[(int)ColListViewAp.colStatus].ForeColor = Color.White;
                        item.SubItems[(int)ColListViewAp.colStatus].Text = "初期状態";
                        // A red name marks initial state or disaster mode. The other cases set it
                        // back to black, so a cleared flag does not leave it red.
                        item.SubItems[(int)ColListViewAp.colName].ForeColor = Color.Red;
                    }
                    else if (emergFlag)
                    {
                        item.SubItems[(int)ColListViewAp.colStatus].BackColor = Color.Orange;
                        item.SubItems[(int)ColListViewAp.colStatus].ForeColor = Color.White;
                        item.SubItems[(int)ColListViewAp.colStatus].Text = "災害モード";
                        item.SubItems[(int)ColListViewAp.colName].ForeColor = Color.Red;
                    }
                    else
                    {
                        item.SubItems[(int)ColListViewAp.colStatus].BackColor = Color.Green;
                        item.SubItems[(int)ColListViewAp.colStatus].ForeColor = Color.White;
                        item.SubItems[(int)ColListViewAp.colName].ForeColor = Color.Black;
                    }
                    break;
                case ApStatus.TIMEOUT:
                    item.SubItems[(int)ColListViewAp.colStatus].BackColor = Color.Red;
                    item.SubItems[(int)ColListViewAp.colStatus].ForeColor = Color.White;
                    item.SubItems[(int)ColListViewAp.colName].ForeColor = Color.Black;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Removes the first row whose MAC equals the given text, running synchronously on the UI
        /// thread through Invoke. An unknown MAC removes nothing but still triggers a redraw.
        /// </summary>
        private void removeListviewAp(string macAddr)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new removeListviewApDelegate(this.removeListviewAp), new object[] { macAddr });
            }
            else
            {
                foreach (ListViewItem item in listViewAp.Items)
                {
                    if (macAddr == item.SubItems[(int)ColListViewAp.colMacAddress].Text)
                    {
                        item.Remove();
                        break;
                    }
                }
                listViewAp.Update();
            }
        }
        /// <summary>
        /// Handles each MAC in turn with the same first-match rule and redraws once at the end.
        /// This overload does no thread marshalling, so it has to run on the UI thread.
        /// </summary>
        private void removeListviewAp(string[] removedMacAddrs)
        {
            foreach (string macAddr in removedMacAddrs)
            {
                foreach (ListViewItem item in listViewAp.Items)
                {
                    if (macAddr == item.SubItems[(int)ColListViewAp.colMacAddress].Text)
                    {
                        item.Remove();
                        break;
                    }
                }
            }
            listViewAp.Update();
        }
        /// <summary>
        /// Marks every row NOT_FOUND, overwriting its status text and colours, while the rows
        /// themselves are kept.
        /// </summary>
        private void initializeApStatusListviewAp()
        {
            foreach (ListViewItem item in listViewAp.Items)
            {
                // Without this, rows built with item-wide styling would not show the grey status
                // cell.
                item.UseItemStyleForSubItems = false;
                this.updateListViewApStatusColorWithText(ApStatus.NOT_FOUND, item);
            }
            this.listViewAp.Update();
        }

        /// <summary>
        /// Builds a two-column row: the label text, and an empty value cell that the update methods
        /// fill through SubItems[1].
        /// </summary>
        private static ListViewItem initStatusItem(string itemName)
        {
            ListViewItem item = new ListViewItem(itemName);
            item.SubItems.Add("");
            return item;
        }
        private void initListViewApDetails()
        {
            // Adds one row per RowApDetail value from DateTime to Emergency inclusive.
            // updateListViewApDetails indexes rows by those values, so they have to be contiguous
            // and start at row 0.
            for (int row = (int)RowApDetail.DateTime; row <= (int)RowApDetail.Emergency; row++)
                listViewApDetails.Items.Add(initStatusItem(((RowApDetail)row).ToText()));
        }
        /// <summary>
        /// Adds one labelled row per RowSsidDetail value from Ssid to PacketRxError. Later methods
        /// index rows by these values, so the row order follows the enum.
        /// </summary>
        private void initListViewSsidDetails()
        {
            for (int row = (int)RowSsidDetail.Ssid; row <= (int)RowSsidDetail.PacketRxError; row++)
            {
                listViewSsidDetails.Items.Add(initStatusItem(((RowSsidDetail)row).ToText()));
            }
        }
        /// <summary>
        /// Puts back the left-hand labels that the blanking, compact-frequency and station layouts
        /// overwrite; the values in column 1 are left as they are.
        /// </summary>
        private void reInitListViewSsidDetails()
        {
            for (int row = (int)RowSsidDetail.Ssid; row <= (int)RowSsidDetail.PacketRxError; row++)
            {
                listViewSsidDetails.Items[row].SubItems[0].Text = ((RowSsidDetail)row).ToText();
            }
        }

        /// <summary>
        /// Writes station labels onto the rows of the SSID detail view that station display shares.
        /// Each index in the range is cast to RowStationDetail for its label, with the upper bound
        /// taken from RowSsidDetail.
        /// </summary>
        private void reInitListViewStations()
        {
            for (int row = (int)RowStationDetail.MacAdderss; row <= (int)RowSsidDetail.PacketRxError; row++)
            {
                listViewSsidDetails.Items[row].SubItems[0].Text = ((RowStationDetail)row).ToText();
            }
        }

        /// <summary>
        /// A null device blanks all values and the three header labels; otherwise each row is
        /// filled from the device.
        /// </summary>
        private void updateListViewApDetails(ApDevice apDevice)
        {
            int i;
            if (apDevice == null)
            {
                for (i = 0; i <= (int)RowApDetail.Emergency; i++)
                {
                    listViewApDetails.Items[i].SubItems[1].Text = "";
                }
                labelApDetailName.Text = "";
                labelApDetailIp.Text = "";
                labelApDetailModel.Text = "";
            }
            else
            {
                // The count is read once and used both in the row and in the IP header label, so
                // the two always agree.
                string connectedClientCount = apDevice.GetAssociatedStations().ToString();
                string emergencyStatus;
                if (apDevice.IsEmergency())
                {
                    emergencyStatus = "有効";
                }
                else
                {
                    emergencyStatus = "無効";
                }
                listViewApDetails.Items[(int)RowApDetail.DateTime].SubItems[1].Text = apDevice.LatestGettingInfoDateTime.ToString();
                listViewApDetails.Items[(int)RowApDetail.Name].SubItems[1].Text = apDevice.Name;
                listViewApDetails.Items[(int)RowApDetail.Ip].SubItems[1].Text = apDevice.IPAddressString;
                listViewApDetails.Items[(int)RowApDetail.Mask].SubItems[1].Text = apDevice.SubnetMaskString;
                // In AP mode the gateway and address allocation come from the device itself. In
                // any other operation mode they come from the router WAN settings, the WAN gateway
                // and access type.
                if (apDevice.Router.OpeMode == RouterParameter.OperationMode.AP)
                {
                    listViewApDetails.Items[(int)RowApDetail.Gw].SubItems[1].Text = apDevice.DefaultGatewayString;
                    listViewApDetails.Items[(int)RowApDetail.IpSetting].SubItems[1].Text = ApItem.GetIPAddressAllocationText(apDevice.IPAllocation);
                }
                else
                {
                    listViewApDetails.Items[(int)RowApDetail.Gw].SubItems[1].Text = apDevice.Router.Wan.DefaultGateway;
                    listViewApDetails.Items[(int)RowApDetail.IpSetting].SubItems[1].Text = ApItem.GetRouterIpAddressAllocationText(apDevice.Router.Wan.AccType);
                }
                listViewApDetails.Items[(int)RowApDetail.Mac].SubItems[1].Text = apDevice.MacAddressString;
                listViewApDetails.Items[(int)RowApDetail.Model].SubItems[1].Text = apDevice.ModelString;
                listViewApDetails.Items[(int)RowApDetail.Firm].SubItems[1].Text = apDevice.Version;
                listViewApDetails.Items[(int)RowApDetail.ClientCount].SubItems[1].Text = connectedClientCount;
                listViewApDetails.Items[(int)RowApDetail.Emergency].SubItems[1].Text = emergencyStatus;
                labelApDetailName.Text = apDevice.Name;
                // With 3 stations, for example, the label reads the IP followed by "
                // (接続Client数:3)".
                labelApDetailIp.Text = apDevice.IPAddressString + " (接続Client数:" + connectedClientCount + ")";
                labelApDetailModel.Text = apDevice.ModelString;
            }
        }
        /// <summary>
        /// Fills the SSID detail view for one SSID. A null device or a null SSID blanks labels and
        /// values. The MLO frequency (FW) gets a compact layout that writes its own labels. Other
        /// frequencies write only values and rely on labels set by initListViewSsidDetails or
        /// reInitListViewSsidDetails.
        /// </summary>
        private void updateListViewSsidDetails(ApDevice apDevice, SsidItem ssidItem)
        {
            if (apDevice == null)
            {
                for (int row = (int)RowSsidDetail.Ssid; row <= (int)RowSsidDetail.PacketRxError; row++)
                {
                    // Clearing column 0 also removes the labels, so reInitListViewSsidDetails has
                    // to run before a later non-FW display shows them again.
                    listViewSsidDetails.Items[row].SubItems[0].Text = "";
                    listViewSsidDetails.Items[row].SubItems[1].Text = "";
                }
            }
            else if (ssidItem == null)
            {
                for (int row = (int)RowSsidDetail.Ssid; row <= (int)RowSsidDetail.PacketRxError; row++)
                {
                    listViewSsidDetails.Items[row].SubItems[0].Text = "";
                    listViewSsidDetails.Items[row].SubItems[1].Text = "";
                }
            }
            else
            {
                // The compact layout blanks every row, then writes eleven label and value pairs
                // downward from the Ssid row, so the range has to hold at least eleven rows.
                // Frequency, security and stealth come from the device MLO settings; the SSID name
                // and packet counters come from the SSID item.
                if (ssidItem.freq == SsidItem.Frequency.FW)
                {
                    int row;
                    for (row = (int)RowSsidDetail.Ssid; row <= (int)RowSsidDetail.PacketRxError; row++)
                    {
                        listViewSsidDetails.Items[row].SubItems[0].Text = "";
                        listViewSsidDetails.Items[row].SubItems[1].Text = "";
                    }

                    row = (int)RowSsidDetail.Ssid;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.Ssid.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = ssidItem.Ssid;
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.Frequency.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = MLOParameter.ToString(apDevice.MLO.Interface);
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.Enabled.ToText();
                    // The MLO SSID is shown as enabled without reading any setting.
                    listViewSsidDetails.Items[row].SubItems[1].Text = ApItem.GetEnabledText(ApItem.FunctionEnabled.ON);
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.Separator.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = SsidItem.getSeparetorText(apDevice.MLO.Separator);
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.Auth.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = MLOParameter.ToString(apDevice.MLO.Auth);
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.AddAuth.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = SsidItem.getAdditionalAuthText(apDevice.MLO.AdditionalAuth, apDevice.IsMACFilterAllowDenyMode);
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.Stealth.ToText(); 
                    // The value is inverted: BroadcastSSID ON shows "無効" in the stealth row, and
                    // anything else shows "有効".
                    listViewSsidDetails.Items[row].SubItems[1].Text = (apDevice.MLO.BroadcastSSID == ApItem.FunctionEnabled.ON) ? "無効" : "有効";
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.PacketTx.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = ssidItem.out_packet_count.ToString();
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.PacketRx.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = ssidItem.in_packet_count.ToString();
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.PacketTxError.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = ssidItem.out_error_packet_count.ToString();
                    row++;
                    listViewSsidDetails.Items[row].SubItems[0].Text = RowSsidDetail.PacketRxError.ToText();
                    listViewSsidDetails.Items[row].SubItems[1].Text = ssidItem.in_error_packet_count.ToString();
                }
                else
                {
                    // Starts from the 2.4 GHz properties, so a frequency other than F24, F5 or F6
                    // reads 2.4 GHz settings. For such a frequency the mode and channel rows are
                    // not written and keep their earlier text.
                    ApItem.WirelessProperties wirelessProperties = apDevice.WirelessProps2;
                    if (ssidItem.freq == SsidItem.Frequency.F24)
                    {
                        wirelessProperties = apDevice.WirelessProps2;
                    }
                    else if (ssidItem.freq == SsidItem.Frequency.F5)
                    {
                        wirelessProperties = apDevice.WirelessProps5;
                    }
                    else if (ssidItem.freq == SsidItem.Frequency.F6)
                    {
                        wirelessProperties = apDevice.WirelessProps6;
                    }
                    //Specific部分に対応
                    listViewSsidDetails.Items[(int)RowSsidDetail.Ssid].SubItems[1].Text = ssidItem.Ssid;
                    listViewSsidDetails.Items[(int)RowSsidDetail.Frequency].SubItems[1].Text = SsidItem.getFrequencyText(ssidItem.freq);
                    listViewSsidDetails.Items[(int)RowSsidDetail.Enabled].SubItems[1].Text = ApItem.GetEnabledText(wirelessProperties.WirelessEnabled);
                    if (ssidItem.freq == SsidItem.Frequency.F24)
                    {
                        listViewSsidDetails.Items[(int)RowSsidDetail.Mode].SubItems[1].Text = ApItem.GetWirelessModeText(wirelessProperties.Mode2);
                    }
                    else if (ssidItem.freq == SsidItem.Frequency.F5)
                    {
                        listViewSsidDetails.Items[(int)RowSsidDetail.Mode].SubItems[1].Text = ApItem.GetWirelessModeText(wirelessProperties.Mode5);
                    }
                    else if (ssidItem.freq == SsidItem.Frequency.F6)
                    {
                        listViewSsidDetails.Items[(int)RowSsidDetail.Mode].SubItems[1].Text = ApItem.GetWirelessModeText(wirelessProperties.Mode6);
                    }
                    listViewSsidDetails.Items[(int)RowSsidDetail.Auto].SubItems[1].Text = ApItem.GetEnabledText(wirelessProperties.AutoChannel);
                    // With automatic selection the row shows the band's auto-channel setting;
                    // otherwise it shows the manual channel.
                    if (wirelessProperties.AutoChannel == ApItem.FunctionEnabled.ON)
                    {
                        if (ssidItem.freq == SsidItem.Frequency.F24)
                        {
                            listViewSsidDetails.Items[(int)RowSsidDetail.Channel].SubItems[1].Text = ApItem.WirelessProperties.GetChannelAuto2Text(wirelessProperties.ChannelAuto2);
                        }
                        else if (ssidItem.freq == SsidItem.Frequency.F5)
                        {
                            listViewSsidDetails.Items[(int)RowSsidDetail.Channel].SubItems[1].Text = ApItem.WirelessProperties.GetChannelAuto5Text(wirelessProperties.ChannelAuto5);
                        }
                        else if (ssidItem.freq == SsidItem.Frequency.F6)
                        {
                            listViewSsidDetails.Items[(int)RowSsidDetail.Channel].SubItems[1].Text = ApItem.WirelessProperties.GetChannelAuto6Text(wirelessProperties.ChannelAuto6);
                        }
                    }
                    else
                    {
                        if (ssidItem.freq == SsidItem.Frequency.F24)
                        {
                            listViewSsidDetails.Items[(int)RowSsidDetail.Channel].SubItems[1].Text = ApItem.WirelessProperties.GetChannelManual2Text(wirelessProperties.ChannelManual2);
                        }
                        else if (ssidItem.freq == SsidItem.Frequency.F5)
                        {
                            listViewSsidDetails.Items[(int)RowSsidDetail.Channel].SubItems[1].Text = ApItem.WirelessProperties.GetChannelManual5Text(wirelessProperties.ChannelManual5);
                        }
                        else if (ssidItem.freq == SsidItem.Frequency.F6)
                        {
                            listViewSsidDetails.Items[(int)RowSsidDetail.Channel].SubItems[1].Text = ApItem.WirelessProperties.GetChannelManual6Text(wirelessProperties.ChannelManual6);
                        }
                    }
                    // The bandwidth text depends on the band as well as on the width setting.
                    listViewSsidDetails.Items[(int)RowSsidDetail.Bandwidth].SubItems[1].Text = ApItem.WirelessProperties.GetChannelBandWitdhText(wirelessProperties.BandWidth, ssidItem.freq);
                    listViewSsidDetails.Items[(int)RowSsidDetail.Separator].SubItems[1].Text = SsidItem.getSeparetorText(ssidItem.separater);
                    //WPA3 対応
                    listViewSsidDetails.Items[(int)RowSsidDetail.Auth].SubItems[1].Text = SsidItem.getAuthText(ssidItem.auth, apDevice.IsWPA3Support);
                    listViewSsidDetails.Items[(int)RowSsidDetail.AdditionalAuth].SubItems[1].Text = SsidItem.getAdditionalAuthText(ssidItem.additional, apDevice.IsMACFilterAllowDenyMode);
                    // TxPower is shown as a percentage; for example, 100 becomes "100%".
                    listViewSsidDetails.Items[(int)RowSsidDetail.Power].SubItems[1].Text = wirelessProperties.TxPower + "%";
                    // Inverted like the compact stealth row: broadcast ON shows "無効", and anything
                    // else shows "有効".
                    if (ssidItem.broadcast_ssid != ApItem.FunctionEnabled.ON)
                    {
                        listViewSsidDetails.Items[(int)RowSsidDetail.BroadcastSsid].SubItems[1].Text = "有効";
                    }
                    else
                    {
                        listViewSsidDetails.Items[(int)RowSsidDetail.BroadcastSsid].SubItems[1].Text = "無効";
                    }
                    listViewSsidDetails.Items[(int)RowSsidDetail.PacketTx].SubItems[1].Text = ssidItem.out_packet_count.ToString();
                    listViewSsidDetails.Items[(int)RowSsidDetail.PacketRx].SubItems[1].Text = ssidItem.in_packet_count.ToString();
                    listViewSsidDetails.Items[(int)RowSsidDetail.PacketTxError].SubItems[1].Text = ssidItem.out_error_packet_count.ToString();
                    listViewSsidDetails.Items[(int)RowSsidDetail.PacketRxError].SubItems[1].Text = ssidItem.in_error_packet_count.ToString();
                }
            }
        }
        /// <summary>
        /// Shows one station on the SSID detail view rows. Values from the IpAddress row through
        /// the last SSID row are blanked first, then the four station values are written. A null
        /// station leaves them empty.
        /// </summary>
        private void updateListViewStations(StationItem stItem)
        {
            for (int row = (int)RowStationDetail.IpAddress; row <= (int)RowSsidDetail.PacketRxError; row++)
            {
                listViewSsidDetails.Items[row].SubItems[1].Text = "";
            }

            if (stItem != null)
            {
                listViewSsidDetails.Items[(int)RowStationDetail.MacAdderss].SubItems[1].Text = stItem.MacAddressString;
                // MinValue marks an unknown time and is shown as "-"; the start date below uses
                // the same rule.
                listViewSsidDetails.Items[(int)RowStationDetail.ConnectionTime].SubItems[1].Text = (stItem.ConnectionTime == TimeSpan.MinValue) ? "-" : stItem.ConnectionTime.ToString();
                listViewSsidDetails.Items[(int)RowStationDetail.ConnectionStartDate].SubItems[1].Text = (stItem.ConnectionStartDate == DateTime.MinValue) ? "-" : stItem.ConnectionStartDate.ToString();
                listViewSsidDetails.Items[(int)RowStationDetail.IpAddress].SubItems[1].Text = stItem.ipAddressString;
            }
            else
            {
                listViewSsidDetails.Items[(int)RowStationDetail.MacAdderss].SubItems[1].Text = "";
                listViewSsidDetails.Items[(int)RowStationDetail.ConnectionTime].SubItems[1].Text = "";
                listViewSsidDetails.Items[(int)RowStationDetail.ConnectionStartDate].SubItems[1].Text = "";
                listViewSsidDetails.Items[(int)RowStationDetail.IpAddress].SubItems[1].Text = "";
            }
        }
        /// <summary>
        /// Lays out an MLO station. All labels and values are cleared, then rows are written
        /// downward from the MacAdderss row: the MLO MAC, then MAC, connection time and start date
        /// for each band in the selection, then the IP. F24_F6 gives 1 + 3 + 3 + 1 = 8 rows;
        /// F24_F5_F6 gives 11.
        /// </summary>
        private void updateListViewStations(StationItem stItem, MLOParameter.MLOInterface selection)
        {
            for (int row = (int)RowSsidDetail.Ssid; row <= (int)RowSsidDetail.PacketRxError; row++)
            {
                listViewSsidDetails.Items[row].SubItems[1].Text = "";
                listViewSsidDetails.Items[row].SubItems[0].Text = "";
            }

            // Entire
            int row2 = (int)RowStationDetail.MacAdderss;
            // Labels are written even when stItem is null, so the layout shows with empty values.
            listViewSsidDetails.Items[row2].SubItems[0].Text = "MLO " + RowStationDetail.MacAdderss.ToText();
            if (stItem != null)
            {
                listViewSsidDetails.Items[row2].SubItems[1].Text = stItem.MacAddressString;
            }

            // 2.4GHz
            if ((selection == MLOParameter.MLOInterface.F24_F5) || (selection == MLOParameter.MLOInterface.F24_F6) ||
                (selection == MLOParameter.MLOInterface.F24_F5_F6))
            {
                // The null-conditional yields null when stItem is null. Find returns the first
                // link on this band or null, and a missing link leaves the value cells blank.
                MLOStationItem itemF24 = stItem?.MLOStationList.Find(x => x.Freq == SsidItem.Frequency.F24);
                string strF24 = SsidItem.getFrequencyText(SsidItem.Frequency.F24);
                // The trailing space separates the frequency text from the row label in each band
                // row.
                strF24 += " ";
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF24 + RowStationDetail.MacAdderss.ToText();
                if (itemF24 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = itemF24.MACAddress;
                }
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF24 + RowStationDetail.ConnectionTime.ToText();
                if (itemF24 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = (itemF24.ConnectionTime == TimeSpan.MinValue) ? "-" : itemF24.ConnectionTime.ToString();
                }
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF24 + RowStationDetail.ConnectionStartDate.ToText();
                if (itemF24 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = (itemF24.ConnectionStartDate == DateTime.MinValue) ? "-" : itemF24.ConnectionStartDate.ToString();
                }
            }

            // 5GHz
            if ((selection == MLOParameter.MLOInterface.F24_F5) ||
                (selection == MLOParameter.MLOInterface.F5_F6) || (selection == MLOParameter.MLOInterface.F24_F5_F6))
            {
                // 5 GHz rows appear for F24_F5, F5_F6 and F24_F5_F6. With F5_F6 they start right
                // after the MLO MAC row.
                MLOStationItem itemF5 = stItem?.MLOStationList.Find(x => x.Freq == SsidItem.Frequency.F5);
                string strF5 = SsidItem.getFrequencyText(SsidItem.Frequency.F5);
                strF5 += " ";
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF5 + RowStationDetail.MacAdderss.ToText();
                if (itemF5 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = itemF5.MACAddress;
                }
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF5 + RowStationDetail.ConnectionTime.ToText();
                if (itemF5 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = (itemF5.ConnectionTime == TimeSpan.MinValue) ? "-" : itemF5.ConnectionTime.ToString();
                }
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF5 + RowStationDetail.ConnectionStartDate.ToText();
                if (itemF5 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = (itemF5.ConnectionStartDate == DateTime.MinValue) ? "-" : itemF5.ConnectionStartDate.ToString();
                }
            }

            // 6GHz
            if ((selection == MLOParameter.MLOInterface.F5_F6) ||
                (selection == MLOParameter.MLOInterface.F24_F6) || (selection == MLOParameter.MLOInterface.F24_F5_F6))
            {
                // 6 GHz rows come after whichever band rows were written, so their position
                // depends on the selection.
                MLOStationItem itemF6 = stItem?.MLOStationList.Find(x => x.Freq == SsidItem.Frequency.F6);
                string strF6 = SsidItem.getFrequencyText(SsidItem.Frequency.F6);
                strF6 += " ";
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF6 + RowStationDetail.MacAdderss.ToText();
                if (itemF6 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = itemF6.MACAddress;
                }
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF6 + RowStationDetail.ConnectionTime.ToText();
                if (itemF6 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = (itemF6.ConnectionTime == TimeSpan.MinValue) ? "-" : itemF6.ConnectionTime.ToString();
                }
                row2++;
                listViewSsidDetails.Items[row2].SubItems[0].Text = strF6 + RowStationDetail.ConnectionStartDate.ToText();
                if (itemF6 != null)
                {
                    listViewSsidDetails.Items[row2].SubItems[1].Text = (itemF6.ConnectionStartDate == DateTime.MinValue) ? "-" : itemF6.ConnectionStartDate.ToString();
                }
            }

            // IP
            row2++;
            // The IP row follows the last band row, so its index moves with the selection; stItem
            // null leaves its value blank.
            listViewSsidDetails.Items[row2].SubItems[0].Text = RowStationDetail.IpAddress.ToText();
            if (stItem != null)
            {
                listViewSsidDetails.Items[row2].SubItems[1].Text = stItem.ipAddressString;
            }
        }
    }

}
