/*
 * Handles the main form's toolbar buttons, AP list view events and AP context menu items, which
 * together drive network selection, AP search, alive monitoring, list filtering and the per-AP
 * settings dialogs. Most AP menu handlers take the same path: getSelectedApDevices reads the MACs
 * of the selected rows, IsInitialSettingRequired may divert to initial setting, stopWatcher pauses
 * search and monitoring, a modal dialog edits the devices, and restartWatcher saves the AP list,
 * re-enables monitoring, redraws the rows and restarts search. The handlers share apSearch,
 * apAliveMonitor, apListManager, apNetwork and the settings in option.FileList[0]. Column 4 of
 * listViewAp holds the MAC that links a row to its ApDevice, and rows with an empty MAC are static
 * APs. Before each periodic restart, the search mask and address part are copied again from
 * apNetwork.
 */
using APManagerApSytemex;
using APManagerAuthentication;
using APManagerDatabase;
using ClosedXML.Excel;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace APManagerApplication
{
    public partial class FormMain : Form, IApSearch, ILogger, IApAliveMonitor, ITrapListener, IMailSender
    {
        /// <summary>
        /// Confirms a network change, then restarts monitoring and search for the chosen network.
        /// beforeNetworkSelectedIndex holds the last accepted index. Example: with index 1
        /// accepted, the user picks 2 and answers No. networkChangeCancel is set, SelectedIndex
        /// goes back to 1, and the nested call this raises returns at the networkChangeCancel
        /// check.
        /// </summary>
        private void toolStripCmbNwSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the form is loading, the index is only recorded as the one to restore to. No
            // confirmation is asked and no search or monitoring starts.
            if (formLoading)
            {
                beforeNetworkSelectedIndex = toolStripCmbNwSelect.SelectedIndex;
                return;
            }
            // This flag is set only just before the index is put back after the user declines. It
            // is cleared here so that the next real change is confirmed as usual.
            if (networkChangeCancel)
            {
                networkChangeCancel = false;
                return;
            }
            if (MessageBox.Show("対象のネットワークを変更します。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                networkChangeCancel = true;
                // Assigning SelectedIndex raises this handler again, so networkChangeCancel is set
                // first to make that nested call return without asking a second time.
                toolStripCmbNwSelect.SelectedIndex = beforeNetworkSelectedIndex;
                return;
            }
            // The new index becomes the one to return to, so a later declined change reverts to
            // this network and not to an earlier one.
            beforeNetworkSelectedIndex = toolStripCmbNwSelect.SelectedIndex;

            // Search and alive monitoring are stopped before the network address changes, so
            // neither keeps running against the previous network. Both are started again below for
            // the new one.
            apSearch.Stop(false);
            apAliveMonitor.Stop();

            // The network address is the text of the chosen combo entry. The mask and address part
            // passed to search further down are read from apNetwork after this assignment.
            apNetwork.NetworkAddress = toolStripCmbNwSelect.SelectedItem.ToString();
            // The status of every device is reset and the list view rebuilt before monitoring
            // restarts for the new network.
            apListManager.InitializeDeviceStatus();

            initializeApStatusListviewAp();

            // Alive monitoring restarts whether or not periodic search is enabled.
            apAliveMonitor.Start();
            // Periodic search restarts only when it is enabled in the first option entry. Mask and
            // address part must be set before Start, because Start scans with them.
            if (option.FileList[0].TerminalSearchEnable)
            {
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }
        }
        /// <summary>
        /// A one-shot search replaces the periodic one. The periodic search is stopped first, and
        /// controls are locked while the one-shot runs.
        /// </summary>
        private void toolStripButtonApSearchOneShotStart_Click(object sender, EventArgs e)
        {
            // Any exception from stopping, locking the controls or starting the one-shot search
            // lands in the catch below and is shown to the user.
            try
            {
                apSearch.Stop(false);
                setControlEnabledForApSearchOneShot(true);

                // Mask and address part are copied from apNetwork on each start, so the one-shot
                // run covers the network currently selected in the combo.
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                // The first argument is true for the one-shot run and false for the periodic
                // restarts elsewhere. The form itself is passed as the second argument.
                apSearch.Start(true, this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AP検出開始エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // If Start fails, the controls are put back and the AP context menu is re-enabled,
                // because setControlEnabledForApSearchOneShot(true) above has already disabled it.
                setControlEnabledForApSearchOneShot(false);
                contextMenuStripAp.Enabled = true;
            }
        }
        /// <summary>
        /// After the one-shot search stops, periodic search resumes only if it is enabled in the
        /// options.
        /// </summary>
        private void toolStripButtonApSearchOneShotStop_Click(object sender, EventArgs e)
        {
            try
            {
                // Stop(true) is the one-shot counterpart of the Stop(false) calls made for
                // periodic search.
                apSearch.Stop(true);
                setControlEnabledForApSearchOneShot(false);
                // The option is read now, not when the one-shot run began, so the current setting
                // decides whether periodic search resumes.
                if (option.FileList[0].TerminalSearchEnable)
                {
                    apSearch.NetworkAddressMask = apNetwork.NetMask;
                    apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                    apSearch.Start(false, this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AP検出停止エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // After a failed stop the controls are unlocked, and periodic search is not
                // restarted from here.
                setControlEnabledForApSearchOneShot(false);
            }
        }

        /// <summary>
        /// Options may change in the dialog, so every search and SNMP setting is copied again from
        /// the first option entry once the dialog closes.
        /// </summary>
        private void toolStripButtonOption_Click(object sender, EventArgs e)
        {
            // The copy below runs once the modal dialog has closed, whichever button closed it,
            // and reads every value from option.FileList[0].
            FormOption formOption = new FormOption();
            formOption.ShowDialog();
            formOption.Dispose();

            // These values are assigned whether or not a search is currently running.
            apSearch.TerminalSearchEnable = option.FileList[0].TerminalSearchEnable;
            apSearch.TerminalSearchInterval = option.FileList[0].TerminalSearchInterval;
            apSearch.SubnetMaskLimitEnable = option.FileList[0].SubnetMaskLimit;
            apSearch.SetCommunityName = option.FileList[0].WriteCommunityName;
            // The write community becomes the set name and the read community the get name, here
            // and for apSytemexIf below.
            apSearch.GetCommunityName = option.FileList[0].ReadCommunityName;
            apSearch.SnmpVersion = option.FileList[0].SnmpVersion;
            apSearch.UseAutoSNMPv3 = option.FileList[0].UseAutoSNMPv3;

            // Search starts here only if it is not already running. A running search keeps its old
            // network values and is not restarted.
            if (!apSearch.isRunning() && option.FileList[0].TerminalSearchEnable)
            {
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }

            // apSytemexIf receives the community names and the SNMP version, which goes into V3Sp.
            // UseAutoSNMPv3 is applied to apSearch only.
            apSytemexIf.SetCommunityName = option.FileList[0].WriteCommunityName;
            apSytemexIf.GetCommunityName = option.FileList[0].ReadCommunityName;
            apSytemexIf.V3Sp = option.FileList[0].SnmpVersion;
        }

        /// <summary>
        /// Group names may have changed, so every device row is redrawn and the group combo is
        /// rebuilt.
        /// </summary>
        private void toolStripButtonGroup_Click(object sender, EventArgs e)
        {
            // The dialog gets the same groupManager that initGroupList reads below, so the combo
            // shows the names as edited.
            FormGroupEdit formGroupEdit = new FormGroupEdit(groupManager);
            formGroupEdit.ShowDialog();
            formGroupEdit.Dispose();

            // Rows are redrawn for each key from GetDeviceList through GetDevice. Static AP rows
            // are not redrawn here.
            List<string> apIdList = apListManager.GetDeviceList();
            for (int i = 0; i < apIdList.Count; i++)
            {
                updateListviewAp(apListManager.GetDevice(apIdList[i]));
            }
            // Rebuilding the combo resets its choice to "全選択".
            initGroupList();
        }

        private void toolStripButtonRestore_Click(object sender, EventArgs e)
        {
            // Nothing is reloaded or redrawn after this dialog closes.
            FormOptionManager formOptionManager = new FormOptionManager();
            formOptionManager.ShowDialog();
            formOptionManager.Dispose();
        }

        /// <summary>
        /// This may be called from the search thread, so the call is moved to the UI thread with
        /// Invoke before any control is touched.
        /// </summary>
        private void setControlEnabledForApSearchOneShot(bool searchRunning)
        {
            // Invoke blocks this thread until the UI thread has run the nested call with the same
            // argument. The return keeps this thread from touching the controls itself.
            if (this.InvokeRequired)
            {
                Invoke(new setControlEnabledForApSearchOneShotDelegate(setControlEnabledForApSearchOneShot), searchRunning);
                return;
            }
            // The start and stop buttons are set to opposite states, so only one of them can be
            // pressed.
            toolStripButtonApSearchOneShotStart.Enabled = !searchRunning;
            toolStripButtonApSearchOneShotStop.Enabled = searchRunning;
            toolStripCmbNwSelect.Enabled = !searchRunning;
            // The progress bar is shown only while searchRunning is true.
            toolStripProgressBar.Visible = searchRunning;

            contextMenuStripAp.Enabled = !searchRunning;
            toolStripCmbNwSelect.Enabled = !searchRunning;
            if (searchRunning)
            {
                // With false the status text is emptied, not restored to an earlier message.
                toolStripStatusLabelMessage.Text = "AP検出処理実行中";
            }
            else
            {
                toolStripStatusLabelMessage.Text = "";
            }
        }

        /// <summary>
        /// Rows with an empty MAC column are static APs. Any such row whose address is no longer in
        /// the static list is removed from the view and from staticApList.
        /// </summary>
        private void toolStripButtonStaticAP_Click(object sender, EventArgs e)
        {
            // FormStaticAP takes no arguments. The current list is read afterwards from the
            // StaticApManager instance.
            FormStaticAP formStaticAP = new FormStaticAP();
            formStaticAP.ShowDialog();
            formStaticAP.Dispose();

            string[] staticList = StaticApManager.GetInstance().GetList();
            foreach (ListViewItem item in listViewAp.Items)
            {
                // Only rows with an empty MAC in column 4 are checked, so managed AP rows are
                // never removed here.
                if (item.SubItems[4].Text == string.Empty)
                {
                    // Column 3 holds the address that is looked up in the static list. A result of
                    // -1 means the address is no longer listed.
                    if (Array.IndexOf(staticList, item.SubItems[3].Text) == -1)
                    {
                        item.Remove();
                        // The address is still read from the removed item object, so the same
                        // entry is dropped from staticApList.
                        staticApList.Remove(item.SubItems[3].Text);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the AP list. An InvalidOperationException is logged to both the application log
        /// and the file log with its inner message. Access and IO errors are swallowed, so a failed
        /// save never stops the caller.
        /// </summary>
        private void WriteAPDict()
        {
            try
            {
                apListManager.SaveApList();
            }
            catch (InvalidOperationException ex)
            {
                // Both parts fall back to an empty string, so the messages are built even without
                // an inner exception. Example: with no inner exception the log reads "Detail2="
                // with nothing after it.
                string s1 = ex.Message ?? string.Empty;
                string s2 = ex.InnerException != null ? ex.InnerException.Message : string.Empty;
                logger.WriteApplicationLog(SyslogPriority.LOG_ERR,
                    "APリストファイルの書き込みに失敗しました。 Detail1=" + s1 + " Detail2=" + s2
                );
                // The file log gets the same two details under a fixed "XML Error" prefix.
                FileLogger.GetInstance().WriteLine(
                    string.Format(
                        "XML Error: Detail1={0} Detail2={1}",
                        s1,
                        s2
                    )
                );
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (System.IO.IOException)
            {
            }
        }

        /// <summary>
        /// The model and name filters are captured and then every managed and static AP row is
        /// redrawn. The selection is cleared first so it cannot point at rows the filter hides.
        /// </summary>
        private void buttonApListFilter_Click(object sender, EventArgs e)
        {
            // With the selection cleared, getSelectedApDevices returns null until the user selects
            // again.
            listViewAp.SelectedItems.Clear();
            // The cast gives null when no model is selected.
            apListFilterModel = (string)comboModelListFileter.SelectedItem;
            apListFilterProduct = textAPNameFilter.Text;
            // The filter fields are set before these loops, so each redraw runs with the new model
            // and name values.
            foreach (string deviceKey in apListManager.GetDeviceList())
            {
                ApDevice device = apListManager.GetDevice(deviceKey);
                updateListviewAp(device);
            }
            // staticApList holds the addresses of the static AP rows.
            foreach (string staticApKey in staticApList)
            {
                updateListviewStaticAp(staticApKey);
            }
        }

        private void comboModelListFileter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the model only clears the selection. The filter itself changes when the
            // filter button is pressed.
            listViewAp.SelectedItems.Clear();
        }

        private void initListListViewAp()
        {
            // Each call adds one more subscription. With two, one click would run
            // listViewAp_ColumnClick twice and flip the direction back.
            listViewAp.ColumnClick += listViewAp_ColumnClick;
        }

        /// <summary>
        /// Each click flips the ascending flag for that column before sorting, so repeated clicks
        /// alternate the direction.
        /// </summary>
        private void listViewAp_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // ListViewApAscending is a static array indexed by column, so each column's direction
            // survives the new sorter created below. Example: column 2 holds false, the click sets
            // it to true, and the sorter then sorts by column 2 with that flag.
            if (ListViewItemSorter.ListViewApAscending[e.Column])
            {
                ListViewItemSorter.ListViewApAscending[e.Column] = false;
            }
            else
            {
                ListViewItemSorter.ListViewApAscending[e.Column] = true;
            }

            // Assigning ListViewItemSorter sorts the items at once, so the loop below reads the
            // rows in their new order.
            listViewAp.ListViewItemSorter = new ListViewItemSorter(e.Column);

            // The MAC of each row is read in the new display order and passed to apListManager, so
            // its device order follows the view. Static rows pass an empty string.
            string[] macAddresses = new string[listViewAp.Items.Count];
            // Example: rows now ordered as AP B, a static AP, AP A give {"macB", "", "macA"}, with
            // one entry per row, static rows included.
            for (int i = 0; i < macAddresses.Length; i++)
            {
                macAddresses[i] = listViewAp.Items[i].SubItems[4].Text;
            }
            apListManager.Sort(macAddresses);
        }

        /// <summary>
        /// Returns null, not an empty array, when nothing is selected. Every caller checks for
        /// null. Devices are looked up by the MAC in column 4.
        /// </summary>
        private ApDevice[] getSelectedApDevices()
        {
            // The count is read once and sizes the result array.
            int count = listViewAp.SelectedItems.Count;
            if (count == 0)
            {
                return null;
            }
            ApDevice[] apDevices = new ApDevice[count];
            for (int i = 0; i < count; i++)
            {
                // The row index is taken from the selected item, and column 4 is read from Items
                // at that index.
                int index = listViewAp.SelectedItems[i].Index;
                string macAddress = listViewAp.Items[index].SubItems[4].Text;
                apDevices[i] = apListManager.GetDevice(macAddress);
            }
            return apDevices;
        }

        /// <summary>
        /// If any selected AP is still in its initial state, only those APs go through initial
        /// setting. The requested action is then dropped, and the user has to open it again.
        /// </summary>
        private bool IsInitialSettingRequired(ApDevice[] apDevices)
        {
            // Example: of three selected APs, one reports IsInitialState. Only that AP gets
            // initial setting, and the method returns true.
            ApDevice[] initialStateApDevices = apDevices.Where(dev => dev.IsInitialState()).ToArray();
            if (initialStateApDevices.Length == 0)
            {
                return false;
            }

            // The message box offers only OK, so the user cannot skip initial setting.
            MessageBox.Show(
                "初期状態のAPが含まれています。初期設定を行います。",
                "初期設定",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
                );
            // Only the initial-state APs have alive monitoring paused and later re-enabled. The
            // other selected APs keep theirs.
            stopWatcher(initialStateApDevices);
            FormInitialSetting formInitialSetting = new FormInitialSetting(initialStateApDevices);
            formInitialSetting.ShowDialog(this);
            formInitialSetting.Dispose();
            // restartWatcher saves the AP list and redraws just these APs.
            restartWatcher(initialStateApDevices);
            return true;
        }
        /// <summary>
        /// Must be paired with restartWatcher. Search is stopped and alive monitoring is disabled
        /// for just these APs, so polling does not overlap with the settings dialog.
        /// </summary>
        private void stopWatcher(ApDevice[] apDevices)
        {
            // Search is stopped as a whole, while alive monitoring is disabled per MAC for the
            // given APs only.
            apSearch.Stop(false);
            foreach (ApDevice apDevice in apDevices)
            {
                apAliveMonitor.NotifyDisableAp(apDevice.MacAddressString);
            }
        }
        /// <summary>
        /// The AP list is saved before monitoring is re-enabled, so the file already holds the
        /// changes made in the dialog. Search restarts only if it is enabled in the options.
        /// </summary>
        private void restartWatcher(ApDevice[] apDevices)
        {
            // WriteAPDict swallows its errors, so monitoring is re-enabled and search restarted
            // even when the save failed.
            WriteAPDict();
            foreach (ApDevice apDevice in apDevices)
            {
                apAliveMonitor.NotifyEnableAp(apDevice.MacAddressString);
                // Each AP row is redrawn right after its monitoring is re-enabled.
                updateListviewAp(apDevice);
            }
            // The option is read after the dialog has closed, so a change made meanwhile decides
            // whether search restarts.
            if (option.FileList[0].TerminalSearchEnable)
            {
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }
        }
        /// <summary>
        /// This handler shows the order most AP settings handlers below share. With no selection it
        /// returns at once, and an initial-state AP diverts to initial setting. Otherwise search
        /// and monitoring are paused around a modal dialog owned by the form, which is disposed
        /// before restartWatcher.
        /// </summary>
        private void toolStripMenuItemApSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormWiFiSettings formWifiSetting = new FormWiFiSettings(apDevices);
            formWifiSetting.ShowDialog(this);
            formWifiSetting.Dispose();
            restartWatcher(apDevices);

            // The detail panes show selectedApDevice, the last clicked AP, not necessarily every
            // AP that was just changed.
            updateListViewApDetails(selectedApDevice);
            updateTreeViewSsidDetails(selectedApDevice);
        }

        private void ToolStripMenuItemMultiSsid_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormMultiSsidSelect formMultiSsidSelect = new FormMultiSsidSelect(apDevices);
            formMultiSsidSelect.ShowDialog(this);
            formMultiSsidSelect.Dispose();
            restartWatcher(apDevices);

            // Only this handler and the Wi-Fi settings handler refresh the detail panes after
            // restartWatcher.
            updateListViewApDetails(selectedApDevice);
            updateTreeViewSsidDetails(selectedApDevice);
        }
        private void toolStripMenuItemMacFilterSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            // No detail pane refresh follows this dialog. Only the list rows are redrawn, by
            // restartWatcher.
            FormMACFilter formMacFilter = new FormMACFilter(apDevices);
            formMacFilter.ShowDialog(this);
            formMacFilter.Dispose();
            restartWatcher(apDevices);
        }
        private void toolStripMenuItemSyslogSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            // The selected array itself is passed to the dialog, and restartWatcher then saves and
            // redraws those same devices.
            FormSyslog formSyslog = new FormSyslog(apDevices);
            formSyslog.ShowDialog(this);
            formSyslog.Dispose();
            restartWatcher(apDevices);
        }
        private void toolStripMenuItemNtpSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormNtpServer formNtpServer = new FormNtpServer(apDevices);
            formNtpServer.ShowDialog(this);
            formNtpServer.Dispose();
            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemRadiusServerSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormRadiusServer formRadiusServer = new FormRadiusServer(apDevices);
            formRadiusServer.ShowDialog(this);
            formRadiusServer.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemConfigFileSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            // Besides the devices, this dialog gets the form's tftpServer. The firmware update and
            // wireless detail dialogs receive the same instance.
            FormConfig formConfig = new FormConfig(apDevices, tftpServer);
            formConfig.ShowDialog(this);
            formConfig.Dispose();
            restartWatcher(apDevices);
        }
        private void toolStripMenuItemFirmwareUpdateSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            // This gets the same tftpServer instance as the config file dialog.
            FormFWUpdate formFWUpdate = new FormFWUpdate(apDevices, tftpServer);
            formFWUpdate.ShowDialog(this);
            formFWUpdate.Dispose();
            restartWatcher(apDevices);
        }

        /// <summary>
        /// The alive monitoring dialog does not stop the watchers. The list is saved and the
        /// monitor is told to reload these APs instead.
        /// </summary>
        private void toolStripMenuItemAliveMonitorSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            // There is no stopWatcher call here, so search and alive monitoring keep running while
            // this dialog is open.
            FormAliveMonitoring formAliveMonitoring = new FormAliveMonitoring(apDevices);
            formAliveMonitoring.ShowDialog(this);
            formAliveMonitoring.Dispose();
            // WriteAPDict swallows save errors, so NotifyUpdateAp runs even when the file was not
            // written.
            WriteAPDict();
            apAliveMonitor.NotifyUpdateAp(apDevices);
        }
        /// <summary>
        /// Removal skips the initial-setting check. Only the MACs the dialog adds to
        /// removeCompletedMacList are dropped from the list, the monitor and the view. APs that
        /// failed stay managed.
        /// </summary>
        private void toolStripMenuItemApRemove_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            // Only search is paused. Alive monitoring for these APs continues until NotifyRemoveAp
            // below.
            apSearch.Stop(false);

            // The dialog fills this list with the MACs it removed. Example: of three selected APs
            // two succeed, so the list holds two MACs and the third row stays.
            List<string> removeCompletedMacList = new List<string>();
            FormApRemove formApRemove = new FormApRemove(apDevices, removeCompletedMacList);
            formApRemove.ShowDialog(this);
            formApRemove.Dispose();

            if (removeCompletedMacList.Count > 0)
            {
                string[] macs = removeCompletedMacList.ToArray();
                // The MACs are dropped from the list manager, then from the monitor, then from the
                // view.
                apListManager.RemoveDevices(macs);
                apAliveMonitor.NotifyRemoveAp(macs);
                removeListviewAp(macs);

                foreach (string mac in macs)
                {
                    // One info log entry is written per removed MAC, with the MAC passed alongside
                    // the message.
                    logger.WriteApplicationLog(SyslogPriority.LOG_INFO, "APを内部管理データから削除しました", mac);
                }
            }

            // Search restarts whether or not anything was removed.
            if (option.FileList[0].TerminalSearchEnable)
            {
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }
        }

        //LAN設定
        private void toolStripMenuItemLanSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            //LAN情報設定
            FormLanSetting formLanSetting = new FormLanSetting(apDevices);
            formLanSetting.ShowDialog(this);
            formLanSetting.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemLanDhcpSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormLanDhcpSetting formLanDhcpSetting = new FormLanDhcpSetting(apDevices);
            formLanDhcpSetting.ShowDialog(this);
            formLanDhcpSetting.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemCommunity_Clic(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormCommunity formCommunity = new FormCommunity(apDevices);
            formCommunity.ShowDialog(this);
            formCommunity.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemLocation_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            //アクセスポイント設置場所情報設定
            FormLocation formLocation = new FormLocation(apDevices);
            formLocation.ShowDialog(this);
            formLocation.Dispose();
            restartWatcher(apDevices);
        }

        //VLAN Setting
        private void toolStripMenuItemVLan_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            //VLAN情報設定
            FormVLan formVLan = new FormVLan(apDevices);
            formVLan.ShowDialog(this);
            formVLan.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemGuestWifiSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormGuestNetwork formGuestNetwork = new FormGuestNetwork(apDevices);
            formGuestNetwork.ShowDialog(this);
            formGuestNetwork.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemRebootSchedule_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormRebootSchedule formRebootSchedule = new FormRebootSchedule(apDevices);
            formRebootSchedule.ShowDialog(this);
            formRebootSchedule.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemApReboot_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            // Alive monitoring for the APs being rebooted stays disabled while this dialog is
            // open. restartWatcher re-enables it after the dialog closes.
            FormApReboot formApReboot = new FormApReboot(apDevices);
            formApReboot.ShowDialog(this);
            formApReboot.Dispose();

            restartWatcher(apDevices);
        }
        private void toolStripMenuItemEmergency_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormEmergecyMode formEmergecyMode = new FormEmergecyMode(apDevices);
            // Unlike the other dialogs here, this one is shown without the form as owner.
            formEmergecyMode.ShowDialog();
            formEmergecyMode.Dispose();

            restartWatcher(apDevices);
        }

        /// <summary>
        /// Viewing the station log pauses only the search. Alive monitoring keeps running, and
        /// nothing is saved afterwards.
        /// </summary>
        private void toolStripMenuItemStationLog_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            // Stop(false) pauses search only. No NotifyDisableAp is sent for these APs.
            apSearch.Stop(false);
            FormStationLog formStationLog = new FormStationLog(apDevices);
            formStationLog.ShowDialog(this);
            formStationLog.Dispose();
            // The AP list is not saved and no row is redrawn after this dialog.
            if (option.FileList[0].TerminalSearchEnable)
            {
                apSearch.NetworkAddressMask = apNetwork.NetMask;
                apSearch.NetworkAddressPart = apNetwork.NetworkAddressPart;
                apSearch.Start(false, this);
            }
        }

        private void ToolStripMenuItemWANConfiguration_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormWAN formWANSetting = new FormWAN(apDevices);
            formWANSetting.ShowDialog(this);
            formWANSetting.Dispose();
            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemLANConfiguration_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormLANConfiguration formLANConfiguration = new FormLANConfiguration(apDevices);
            formLANConfiguration.ShowDialog(this);
            formLANConfiguration.Dispose();
            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemWiredMACFilter_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormWiredMACFilter formWiredMACFilter = new FormWiredMACFilter(apDevices);
            formWiredMACFilter.ShowDialog(this);
            formWiredMACFilter.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemFixedDHCP_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormFixedDHCP formFixedDHCP = new FormFixedDHCP(apDevices);
            formFixedDHCP.ShowDialog(this);
            formFixedDHCP.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemHTTPAccess_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormHTTPAccess formHTTPAccess = new FormHTTPAccess(apDevices);
            formHTTPAccess.ShowDialog(this);
            formHTTPAccess.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemSNMPAccess_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormSNMPAccess formSNMPAccess = new FormSNMPAccess(apDevices);
            formSNMPAccess.ShowDialog(this);
            formSNMPAccess.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemDDNS_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormDDNS formDDNS = new FormDDNS(apDevices);
            formDDNS.ShowDialog(this);
            formDDNS.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemQoS_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormQoS formQoS = new FormQoS(apDevices);
            formQoS.ShowDialog(this);
            formQoS.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemDMZ_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormDMZ formDMZ = new FormDMZ(apDevices);
            formDMZ.ShowDialog(this);
            formDMZ.Dispose();

            restartWatcher(apDevices);

        }

        private void ToolStripMenuItemPortForwarding_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormPortForwarding formPortForwarding = new FormPortForwarding(apDevices);
            formPortForwarding.ShowDialog(this);
            formPortForwarding.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemOperationMode_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormOperationMode formOperationMode = new FormOperationMode(apDevices);
            formOperationMode.ShowDialog(this);
            formOperationMode.Dispose();

            restartWatcher(apDevices);
        }


        private void ToolStripMenuItemSNMPDetails_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            FormSNMP formSNMP = new FormSNMP(apDevices);
            formSNMP.ShowDialog(this);
            formSNMP.Dispose();

            restartWatcher(apDevices);
        }

        private void ToolStripMenuItemWirelessDetail_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);

            // This dialog also gets the shared tftpServer.
            FormWirelessDetailSettings formWirelessDetailSettings = new FormWirelessDetailSettings(apDevices, tftpServer);
            formWirelessDetailSettings.ShowDialog(this);
            formWirelessDetailSettings.Dispose();

            restartWatcher(apDevices);
        }

        private void toolStripMenuItemApConfigExport_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            // Export also goes through restartWatcher, so the AP list is saved and the rows
            // redrawn after an export as well.
            FormApExport formExport = new FormApExport(apDevices);
            formExport.ShowDialog(this);
            formExport.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemFirmwareInitialize_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormFWInitialize formFWInitialize = new FormFWInitialize(apDevices);
            formFWInitialize.ShowDialog(this);
            formFWInitialize.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemFirmwareAutoUpdateSetting_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }

            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormFWAutoUpdate formFWAutoUpdate = new FormFWAutoUpdate(apDevices);
            formFWAutoUpdate.ShowDialog(this);
            formFWAutoUpdate.Dispose();
            restartWatcher(apDevices);
        }
        private void toolStripMenuItemAdminLink_Click(object sender, EventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormAdminLink formAdminLink = new FormAdminLink(apDevices);
            formAdminLink.ShowDialog(this);
            formAdminLink.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemMLO_Click(object sender, EventArgs e)
        {
            // var infers ApDevice[] from getSelectedApDevices.
            var apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormMLO formMLO = new FormMLO(apDevices);
            formMLO.ShowDialog(this);
            formMLO.Dispose();
            restartWatcher(apDevices);
        }

        private void toolStripMenuItemWDS_Click(object sender, EventArgs e)
        {
            var apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                return;
            }
            if (IsInitialSettingRequired(apDevices))
            {
                return;
            }

            stopWatcher(apDevices);
            FormWDS formWDS = new FormWDS(apDevices);
            formWDS.ShowDialog(this);
            formWDS.Dispose();
            restartWatcher(apDevices);
        }

        /// <summary>
        /// The router menu is shown only when no selected AP has operation mode none. Array.Find
        /// returns null when no element matches. With nothing selected, the visibility is left as
        /// it was.
        /// </summary>
        private void contextMenuStripAp_Opening(object sender, CancelEventArgs e)
        {
            ApDevice[] apDevices = getSelectedApDevices();
            if (apDevices == null)
            {
                // Returning leaves e.Cancel unset, so the menu still opens, with the router item
                // as it was last set.
                return;
            }

            // Example: AP A has operation mode none and AP B has another mode. Find returns AP A,
            // so the router item is hidden.
            if (Array.Find(apDevices, x => x.Router.OpeMode == RouterParameter.OperationMode.none) == null)
            {
                ToolStripMenuItemRouterSetting.Visible = true;
            }
            else
            {
                ToolStripMenuItemRouterSetting.Visible = false;
            }
        }

        /// <summary>
        /// "全選択" is always item 0 and the default. "非表示グループ" is never offered.
        /// </summary>
        private void initGroupList()
        {
            // Clearing the items also drops the current choice before the fixed first entry is
            // added.
            comboGroup.Items.Clear();
            comboGroup.Items.Add("全選択");
            // Groups follow "全選択" in the order GetGroupList returns them.
            foreach (string group in groupManager.GetGroupList())
            {
                if (group != "非表示グループ")
                {
                    comboGroup.Items.Add(group);
                }
            }
            comboGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// The filter is applied again first so the selection matches the current filter. Rows with
        /// an empty first column are skipped. Column 10 holds the group name.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            // The filter handler clears SelectedItems first, so the selection below starts from
            // nothing.
            buttonApListFilter_Click(this, new EventArgs());
            foreach (ListViewItem item in listViewAp.Items)
            {
                if (item.SubItems[0].Text.Length != 0)
                {
                    // The combo text is compared, not its index. With "全選択" every row with text in
                    // column 0 is selected. Example: with group "A" chosen, rows whose column 10
                    // reads "A" are selected and the other such rows are deselected.
                    if (comboGroup.Text == "全選択")
                    {
                        item.Selected = true;
                    }
                    else if (comboGroup.Text == item.SubItems[10].Text)
                    {
                        item.Selected = true;
                    }
                    else
                    {
                        item.Selected = false;
                    }
                }
            }
            listViewAp.Focus();
        }

        /// <summary>
        /// A group change clears the selection. Rows with an empty first column are left as they
        /// are.
        /// </summary>
        private void comboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewAp.Items)
            {
                if (item.SubItems[0].Text.Length != 0)
                {
                    item.Selected = false;
                }
            }
        }

        /// <summary>
        /// Only the first selected row drives selectedApDevice and the detail panes.
        /// </summary>
        private void listViewAp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection becomes empty nothing runs, so selectedApDevice and the web
            // button keep their previous state.
            if (this.listViewAp.SelectedItems.Count > 0)
            {
                buttonWebStartup.Enabled = true;

                int index = this.listViewAp.SelectedItems[0].Index;
                string macAddress = this.listViewAp.Items[index].SubItems[4].Text;
                // The device is found by the MAC in column 4 of the first selected row.
                selectedApDevice = apListManager.GetDevice(macAddress);
                // The selected row is redrawn before the detail panes are filled from the same
                // device.
                updateListviewAp(selectedApDevice);
                updateListViewApDetails(selectedApDevice);
                updateTreeViewSsidDetails(selectedApDevice);
            }
        }

        /// <summary>
        /// Static AP rows have no MAC, so they are deselected as soon as they are selected. This
        /// keeps getSelectedApDevices from looking up an empty MAC.
        /// </summary>
        private void listViewAp_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Setting Selected to false raises this event again with IsSelected false, which this
            // check lets through.
            if (e.IsSelected && e.Item.SubItems[4].Text == string.Empty)
            {
                e.Item.Selected = false;
            }
        }
    }
}
