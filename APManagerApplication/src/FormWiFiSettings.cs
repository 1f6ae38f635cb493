/*
 * Edits the wireless settings of a group of access points. The user checks one row of listViewAP
 * as the base AP, and the 2.4, 5 and 6 GHz tabs show that device's stored values. Each change
 * re-filters the dependent channel, bandwidth and BSS lists through ApItem.WirelessProperties. A
 * send button reads one band's combos, checks the choice against every device in apDeviceList, and
 * passes a template ApDevice to FormWiFiSettingConfirm; the SSID-count tabs use
 * FormNumberOfSsidConfirm. Rows keep the array's order, so a row index is an array index, and one
 * flag, m_APCompileFlag, drives edit mode for all bands.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using APManagerApSytemex;

namespace APManagerApplication {
    /// <summary>
    /// Keeps no settings of its own beyond the default fields below; stored values are read from
    /// the ApDevice objects passed in, and InitializeComboBoxes also writes one BSS value back into
    /// them.
    /// </summary>
    public class FormWiFiSettings : Form {
        /// <summary>
        /// 2.4 GHz values applied when the wireless flag goes from a stored DISABLED to ENABLED.
        /// The channel defaults also stand in for NONE or EMPTY stored channels when the bandwidth
        /// list is filtered.
        /// </summary>
        private ApItem.FunctionEnabled AutoChannelEnabledDefault2 = ApItem.FunctionEnabled.ENABLED;
        private ApItem.WirelessChannelAuto2 AutoChannelRangeDefault2 = ApItem.WirelessChannelAuto2.CH_36;
        private ApItem.WirelessChannelManual2 ManualChannelDefault2 = ApItem.WirelessChannelManual2.Channel11;
        private ApItem.WirelessMode2 WirelessModeDefault2 = ApItem.WirelessMode2.B_G_MIX;
        private ApItem.WirelessBandWidth WirelessBandWidthDefault2 = ApItem.WirelessBandWidth.Auto_40__20;
        private ApItem.WirelessBSS WirelessBssDefault2 = ApItem.WirelessBSS.Mbps_0_5_1_2_5_5;
        /// <summary>
        /// 5 GHz counterparts. WirelessModeDefault5 and WirelessBandWidthDefault5 are overwritten
        /// by setInitialParameters according to the selected device's 802.11ac support, so they are
        /// not fixed values.
        /// </summary>
        private ApItem.FunctionEnabled AutoChannelEnabledDefault5 = ApItem.FunctionEnabled.ENABLED;
        private ApItem.WirelessChannelAuto5 AutoChannelRangeDefault5 = ApItem.WirelessChannelAuto5.W53_52_Low;
        private ApItem.WirelessChannelManual5 ManualChannelDefault5 = ApItem.WirelessChannelManual5.Channel36;
        private ApItem.WirelessMode5 WirelessModeDefault5 = ApItem.WirelessMode5.N_AC_MIX;
        private ApItem.WirelessBandWidth WirelessBandWidthDefault5 = ApItem.WirelessBandWidth.CH_80M_Only;
        private ApItem.WirelessBSS WirelessBssDefault5 = ApItem.WirelessBSS.Mbps_6_12_24;
        /// <summary>
        /// 6 GHz counterparts, used the same way by the 6 GHz handlers.
        /// </summary>
        private ApItem.FunctionEnabled AutoChannelEnabledDefault6 = ApItem.FunctionEnabled.ENABLED;
        private ApItem.WirelessChannelAuto6 AutoChannelRangeDefault6 = ApItem.WirelessChannelAuto6.W_All;
        private ApItem.WirelessChannelManual6 ManualChannelDefault6 = ApItem.WirelessChannelManual6.Channel1;
        private ApItem.WirelessMode6 WirelessModeDefault6 = ApItem.WirelessMode6.A6_AC6_AX6_MIX;
        private ApItem.WirelessBandWidth WirelessBandWidthDefault6 = ApItem.WirelessBandWidth.CH_80M_Only;
        private ApItem.WirelessBSS WirelessBssDefault6 = ApItem.WirelessBSS.Mbps_6_12_24;

        /// <summary>
        /// The caller's array itself. Rows of listViewAP are built in this order, so
        /// ListViewItem.Index indexes it directly, and InitializeComboBoxes can change a BSS value
        /// inside it.
        /// </summary>
        private ApDevice[] apDeviceList;
        /// <summary>
        /// Edit-mode flag shared by all three bands. setCompile2/5/6 set it together with the
        /// enabled state of their band's combos, and the selection handlers recompute it from the
        /// base-row check.
        /// </summary>
        private bool m_APCompileFlag;

        /// <summary>
        /// True only when every device reports Is11BeSupport. Find returns the first device without
        /// it, and a null result means there is none, so an empty array also yields true. It is
        /// recomputed on each read; it decides whether the 6 GHz tabs stay and is passed to the 5
        /// GHz bandwidth filter.
        /// </summary>
        private  bool Is11BeSupport
        {
            get
            {
                var list = new List<ApDevice>(apDeviceList);
                ApDevice ap = list.Find(x => x.Is11BeSupport == false);

                return (ap == null);
            }
        }

        /// <summary>
        /// Order matters here. Controls must exist before InitializeListViewAP and
        /// InitializeComboBoxes touch them, and the list rows must exist before
        /// InitializeComboBoxes looks for a checked row.
        /// </summary>
        public FormWiFiSettings(ApDevice[] apDeviceList) {
            this.apDeviceList = apDeviceList;
            InitializeComponent();
            InitializeListViewAP();
            InitializeComboBoxes();
            this.buttonAPComp2.Click += new EventHandler(buttonAPComp2_Click);
            this.buttonAPSend2.Click += new EventHandler(buttonAPSend2_Click);
            this.buttonAPComp5.Click += new EventHandler(buttonAPComp5_Click);
            this.buttonAPSend5.Click += new EventHandler(buttonAPSend5_Click);
            // The 6 GHz edit and send buttons get handlers only when every device supports
            // 802.11be. Otherwise both 6 GHz tab pages are removed.
            if(this.Is11BeSupport == true) {
                this.buttonAPComp6.Click += new EventHandler(buttonAPComp6_Click);
                this.buttonAPSend6.Click += new EventHandler(buttonAPSend6_Click);
            } else {
                // Removing the pages only hides them; the 6 GHz combos still exist and
                // setComboBoxes keeps filling them.
                tabControl1.TabPages.Remove(this.tabPageWiFi6G);
                tabControl1.TabPages.Remove(this.tabPageMaxSSID6G);
            }
        }

        /// <summary>
        /// Sets up the AP list as a single-select, checkable detail view and adds one row per
        /// device, in array order, showing name and IP address.
        /// </summary>
        private void InitializeListViewAP() {
            listViewAP.FullRowSelect = true;
            listViewAP.GridLines = true;
            listViewAP.View = View.Details;
            listViewAP.CheckBoxes = true;
            listViewAP.MultiSelect = false;
            // ItemCheck keeps a single row checked, while ItemChecked and SelectedIndexChanged
            // reload the combos.
            listViewAP.ItemCheck += new ItemCheckEventHandler(listViewAP_ItemCheck);
            listViewAP.ItemChecked += new ItemCheckedEventHandler(listViewAP_ItemChecked);
            listViewAP.SelectedIndexChanged += new EventHandler(listViewAP_SelectedIndexChanged);
            int i = 0;
            // The array is sized to the device count so all rows go in with one AddRange call.
            ListViewItem[] lvis = new ListViewItem[apDeviceList.Length];
            // The loop variable is typed ApItem, so each element is explicitly converted to ApItem
            // before its Name and IPAddressString are read.
            foreach (ApItem ap in apDeviceList) {
                ListViewItem lvi = new ListViewItem(ap.Name, 0);
                // Rows are created already checked, so a checked base row can exist before the
                // user clicks anything.
                lvi.Checked = true;
                lvi.SubItems.Add(ap.IPAddressString);
                lvis[i] = lvi;
                ++i;
            }
            // A width of -2 sizes each column to its header text.
            listViewAP.Columns.Add("ベースAP選択", -2, HorizontalAlignment.Left);
            listViewAP.Columns.Add("IPアドレス", -2, HorizontalAlignment.Left);
            listViewAP.Items.AddRange(lvis);
        }

        /// <summary>
        /// Runs on every selection change, including the intermediate one where the old row is
        /// deselected and nothing is selected yet; that case returns at once.
        /// </summary>
        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e) {
            if (listViewAP.SelectedItems.Count == 0) {
                return;
            }

            // Turns edit mode on only when the selected row is the checked base row. When another
            // row is selected the flag is left as it was, and setComboBoxes recomputes it in full
            // anyway.
            if (listViewAP.CheckedItems.Count != 0) {
                if (listViewAP.CheckedItems[0].Index == listViewAP.SelectedItems[0].Index) {
                    m_APCompileFlag = true;
                }
            } else {
                m_APCompileFlag = false;
            }
            // Reloads all three bands from the selected device, whether or not it is the base row;
            // only edit mode depends on the check.
            setComboBoxes();
        }

        /// <summary>
        /// Rebinds comboChannel2 to either the auto-channel range list or the manual channel list,
        /// depending on autoEnabled, leaving out the NONE or EMPTY entry. The "id" column holds the
        /// enum values themselves. So SelectedValue later comes back typed as WirelessChannelAuto2
        /// or WirelessChannelManual2, which is how the handlers tell the two lists apart. The
        /// caller picks the selected entry afterwards.
        /// </summary>
        private void setComboBoxChannel2(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled) {
            // Clears the shown text before the new list is bound.
            comboChannel2.ResetText();
            if (ApItem.FunctionEnabled.ENABLED == autoEnabled) {
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("id", typeof(Enum));
                dtbl.Columns.Add("text", typeof(string));
                foreach (var p in ApItem.WirelessChannelAuto2ItemTable) {
                    // NONE is left out so it cannot be chosen; when a device stores it,
                    // setComboBoxes shows AutoChannelRangeDefault2 instead.
                    if (p.channel != ApItem.WirelessChannelAuto2.NONE) {
                        DataRow dr = dtbl.NewRow();
                        dr["id"] = p.channel;
                        dr["text"] = p.text;
                        dtbl.Rows.Add(dr);
                    }
                }
                // AcceptChanges marks the rows unchanged; the table is used only as a binding
                // source.
                dtbl.AcceptChanges();
                // Binding a new table can raise SelectedValueChanged, which re-enters
                // comboBoxChannel2_SelectedValueChanged. Until ValueMember is set just after,
                // SelectedValue can be the bound row object rather than an enum, which that
                // handler's type checks ignore.
                comboChannel2.DataSource = dtbl;
                comboChannel2.DisplayMember = "text";
                comboChannel2.ValueMember = "id";
            } else {
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("id", typeof(Enum));
                dtbl.Columns.Add("text", typeof(string));
                foreach (var p in ApItem.WirelessChannelManual2ItemTable) {
                    if (p.channel != ApItem.WirelessChannelManual2.EMPTY) {
                        DataRow dr = dtbl.NewRow();
                        dr["id"] = p.channel;
                        dr["text"] = p.text;
                        dtbl.Rows.Add(dr);
                    }
                }

                dtbl.AcceptChanges();
                comboChannel2.DataSource = dtbl;
                comboChannel2.DisplayMember = "text";
                comboChannel2.ValueMember = "id";
            }
        }

        /// <summary>
        /// Same as setComboBoxChannel2, for comboChannel5 with the 5 GHz auto and manual tables.
        /// </summary>
        private void setComboBoxChannel5(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled) {
            comboChannel5.ResetText();
            if (ApItem.FunctionEnabled.ENABLED == autoEnabled) {
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("id", typeof(Enum));
                dtbl.Columns.Add("text", typeof(string));
                foreach (var p in ApItem.WirelessChannelAuto5ItemTable) {
                    if (p.channel != ApItem.WirelessChannelAuto5.NONE) {
                        DataRow dr = dtbl.NewRow();
                        dr["id"] = p.channel;
                        dr["text"] = p.text;
                        dtbl.Rows.Add(dr);
                    }
                }
                dtbl.AcceptChanges();
                comboChannel5.DataSource = dtbl;
                comboChannel5.DisplayMember = "text";
                comboChannel5.ValueMember = "id";
            } else {
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("id", typeof(Enum));
                dtbl.Columns.Add("text", typeof(string));
                foreach (var p in ApItem.WirelessChannelManual5ItemTable) {
                    if (p.channel != ApItem.WirelessChannelManual5.EMPTY) {
                        DataRow dr = dtbl.NewRow();
                        dr["id"] = p.channel;
                        dr["text"] = p.text;
                        dtbl.Rows.Add(dr);
                    }
                }

                dtbl.AcceptChanges();
                comboChannel5.DataSource = dtbl;
                comboChannel5.DisplayMember = "text";
                comboChannel5.ValueMember = "id";
            }
        }

        /// <summary>
        /// Same as setComboBoxChannel2, for comboChannel6 with the 6 GHz tables.
        /// </summary>
        private void setComboBoxChannel6(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled) {
            comboChannel6.ResetText();
            if (ApItem.FunctionEnabled.ENABLED == autoEnabled) {
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("id", typeof(Enum));
                dtbl.Columns.Add("text", typeof(string));
                foreach (var p in ApItem.WirelessChannelAuto6ItemTable) {
                    if (p.channel != ApItem.WirelessChannelAuto6.NONE) {
                        DataRow dr = dtbl.NewRow();
                        dr["id"] = p.channel;
                        dr["text"] = p.text;
                        dtbl.Rows.Add(dr);
                    }
                }
                dtbl.AcceptChanges();
                comboChannel6.DataSource = dtbl;
                comboChannel6.DisplayMember = "text";
                comboChannel6.ValueMember = "id";
            } else {
                DataTable dtbl = new DataTable();
                dtbl.Columns.Add("id", typeof(Enum));
                dtbl.Columns.Add("text", typeof(string));
                foreach (var p in ApItem.WirelessChannelManual6ItemTable) {
                    if (p.channel != ApItem.WirelessChannelManual6.EMPTY) {
                        DataRow dr = dtbl.NewRow();
                        dr["id"] = p.channel;
                        dr["text"] = p.text;
                        dtbl.Rows.Add(dr);
                    }
                }

                dtbl.AcceptChanges();
                comboChannel6.DataSource = dtbl;
                comboChannel6.DisplayMember = "text";
                comboChannel6.ValueMember = "id";
            }
        }

        /// <summary>
        /// Refills the 2.4 GHz bandwidth and BSS combos with only the entries
        /// ApItem.WirelessProperties allows for the given flag, auto setting, mode, channels and
        /// bandwidth parameter type. Bandwidth text comes from GetChannelBandWitdhText for the 2.4
        /// GHz band, not from the table's own text. The method does not choose among the entries;
        /// callers set SelectedValue or SelectedIndex right after.
        /// </summary>
        private void setComboBoxBandBss2(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled, ApItem.WirelessMode2 mode,
                                                                        ApItem.WirelessChannelAuto2 channelAuto, ApItem.WirelessChannelManual2 channelManual,
                                                                        ApItem.BandwidthParameterTypes wpType) {
            comboBandWidth2.ResetText();
            comboBSS2.ResetText();
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("id", typeof(Enum));
            dtbl.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessBandWidthItemTable) {
                // isEnableBandSetting is asked once per table entry, so the list keeps
                // WirelessBandWidthItemTable order. Callers that fall back to Items.Count - 1
                // therefore get the last allowed entry in that order.
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, p.band, wpType) == true) {
                    DataRow dr = dtbl.NewRow();
                    dr["id"] = p.band;
                    dr["text"] = ApItem.WirelessProperties.GetChannelBandWitdhText(p.band, SsidItem.Frequency.band2_4GHz);
                    dtbl.Rows.Add(dr);
                }
            }
            dtbl.AcceptChanges();
            comboBandWidth2.DataSource = dtbl;
            comboBandWidth2.DisplayMember = "text";
            comboBandWidth2.ValueMember = "id";

            // A second, separate table feeds the BSS combo; its entries depend only on the mode.
            dtbl = new DataTable();
            dtbl.Columns.Add("id", typeof(Enum));
            dtbl.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessBSSItemTable) {
                if (ApItem.WirelessProperties.isEnableBssSetting(mode, p.bss)) {
                    DataRow dr = dtbl.NewRow();
                    dr["id"] = p.bss;
                    dr["text"] = p.text;
                    dtbl.Rows.Add(dr);
                }
            }
            dtbl.AcceptChanges();
            comboBSS2.DataSource = dtbl;
            comboBSS2.DisplayMember = "text";
            comboBSS2.ValueMember = "id";
        }

        /// <summary>
        /// 5 GHz variant. The bandwidth filter also receives Is11BeSupport, so the allowed widths
        /// can also depend on whether every device supports 802.11be.
        /// </summary>
        private void setComboBoxBandBss5(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled, ApItem.WirelessMode5 mode,
                                                                        ApItem.WirelessChannelAuto5 channelAuto, ApItem.WirelessChannelManual5 channelManual,
                                                                        ApItem.BandwidthParameterTypes wpType) {
            comboBandWidth5.ResetText();
            comboBSS5.ResetText();
            int i = listViewAP.SelectedItems[0].Index;
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("id", typeof(Enum));
            dtbl.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessBandWidthItemTable) {
                // Is11BeSupport is re-evaluated over all devices on each pass of this loop.
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, p.band, this.Is11BeSupport, wpType) == true) {
                    DataRow dr = dtbl.NewRow();
                    dr["id"] = p.band;
                    dr["text"] = ApItem.WirelessProperties.GetChannelBandWitdhText(p.band, SsidItem.Frequency.band5GHz);
                    dtbl.Rows.Add(dr);
                }
            }
            dtbl.AcceptChanges();
            comboBandWidth5.DataSource = dtbl;
            comboBandWidth5.DisplayMember = "text";
            comboBandWidth5.ValueMember = "id";

            dtbl = new DataTable();
            dtbl.Columns.Add("id", typeof(Enum));
            dtbl.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessBSSItemTable) {
                if (ApItem.WirelessProperties.isEnableBssSetting(mode, p.bss)) {
                    DataRow dr = dtbl.NewRow();
                    dr["id"] = p.bss;
                    dr["text"] = p.text;
                    dtbl.Rows.Add(dr);
                }
            }
            dtbl.AcceptChanges();
            comboBSS5.DataSource = dtbl;
            comboBSS5.DisplayMember = "text";
            comboBSS5.ValueMember = "id";
        }

        /// <summary>
        /// 6 GHz variant; its bandwidth filter takes no bandwidth parameter type, unlike the 2.4
        /// and 5 GHz ones.
        /// </summary>
        private void setComboBoxBandBss6(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled, ApItem.WirelessMode6 mode,
                                                                        ApItem.WirelessChannelAuto6 channelAuto, ApItem.WirelessChannelManual6 channelManual) {
            comboBandWidth6.ResetText();
            comboBSS6.ResetText();
            DataTable dtbl = new DataTable();
            dtbl.Columns.Add("id", typeof(Enum));
            dtbl.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessBandWidthItemTable) {
                // Labels come from GetChannelBandWitdhText for band6GHz.
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, p.band) == true) {
                    DataRow dr = dtbl.NewRow();
                    dr["id"] = p.band;
                    dr["text"] = ApItem.WirelessProperties.GetChannelBandWitdhText(p.band, SsidItem.Frequency.band6GHz);
                    dtbl.Rows.Add(dr);
                }
            }
            dtbl.AcceptChanges();
            comboBandWidth6.DataSource = dtbl;
            comboBandWidth6.DisplayMember = "text";
            comboBandWidth6.ValueMember = "id";

            dtbl = new DataTable();
            dtbl.Columns.Add("id", typeof(Enum));
            dtbl.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessBSSItemTable) {
                if (ApItem.WirelessProperties.isEnableBssSetting(mode, p.bss)) {
                    DataRow dr = dtbl.NewRow();
                    dr["id"] = p.bss;
                    dr["text"] = p.text;
                    dtbl.Rows.Add(dr);
                }
            }
            dtbl.AcceptChanges();
            comboBSS6.DataSource = dtbl;
            comboBSS6.DisplayMember = "text";
            comboBSS6.ValueMember = "id";
        }

        /// <summary>
        /// Loads the selected row's stored settings into all three bands, then recomputes edit mode
        /// and the buttons. For each band the order is fixed. Flag, mode and auto-channel are set
        /// first, then the channel list is rebuilt for the stored auto setting before a channel is
        /// chosen. Last, the bandwidth and BSS lists are rebuilt from stored values before those
        /// are chosen; choosing first would look the value up in the old list.
        /// </summary>
        private void setComboBoxes() {
            if (listViewAP.SelectedItems.Count == 0) {
                return;
            }
            int index = listViewAP.SelectedItems[0].Index;
            // A selected item's Index is never negative, so this block always runs once a row is
            // selected.
            if (0 <= index) {
                // Assigning SelectedValue can raise the combos' change handlers, which rebuild
                // dependent lists and may call back into this method. The nested pass assigns the
                // same values, which raises no further change events, so the nesting ends. The
                // explicit rebuilds below settle the final contents.
                comboWirelessFlag2.SelectedValue = this.apDeviceList[index].WirelessProps2.WirelessEnabled;
                comboWirelessMode2.SelectedValue = this.apDeviceList[index].WirelessProps2.Mode2;
                comboAutoChannel2.SelectedValue = this.apDeviceList[index].WirelessProps2.AutoChannel;
                setComboBoxChannel2(this.apDeviceList[index].WirelessProps2.WirelessEnabled, this.apDeviceList[index].WirelessProps2.AutoChannel);
                // The stored AutoChannel decides which stored channel field is shown, matching the
                // list just built.
                if (this.apDeviceList[index].WirelessProps2.AutoChannel == ApItem.FunctionEnabled.ENABLED) {
                    comboChannel2.SelectedValue = this.apDeviceList[index].WirelessProps2.ChannelAuto2;
                } else {
                    comboChannel2.SelectedValue = this.apDeviceList[index].WirelessProps2.ChannelManual2;
                }
                // Stored values are passed as they are, placeholders included. The change
                // handlers, by contrast, swap NONE and EMPTY for defaults first.
                setComboBoxBandBss2(this.apDeviceList[index].WirelessProps2.WirelessEnabled, this.apDeviceList[index].WirelessProps2.AutoChannel,
                                              this.apDeviceList[index].WirelessProps2.Mode2, this.apDeviceList[index].WirelessProps2.ChannelAuto2,
                                              this.apDeviceList[index].WirelessProps2.ChannelManual2, this.apDeviceList[index].BandwidthParameterType);
                // Selecting after the rebuild lets the stored width be found in the new list.
                comboBandWidth2.SelectedValue = this.apDeviceList[index].WirelessProps2.BandWidth;
                comboBSS2.SelectedValue = this.apDeviceList[index].WirelessProps2.Bss;

                // The SSID-count combos are plain string lists, rebuilt from scratch each time.
                comboNumOfSSID2.Items.Clear();
                comboNumOfSSID5.Items.Clear();
                comboNumOfSSID6.Items.Clear();

                // Offered counts run from 1 to the larger of the model's MaxSSIDNum and the band's
                // current MaxSSID. For example, MaxSSIDNum 4 with a band value of 6 gives items 1
                // to 6, so the current value always has an entry.
                int MaxSSIDNum = apDeviceList[index].MaxSSIDNum;

                if (MaxSSIDNum < apDeviceList[index].WirelessProps2.MaxSSID)
                    MaxSSIDNum = apDeviceList[index].WirelessProps2.MaxSSID;

                for (int i = 0; i < MaxSSIDNum; i++) {
                    comboNumOfSSID2.Items.Add((i + 1).ToString());
                }

                MaxSSIDNum = apDeviceList[index].MaxSSIDNum;
                if (MaxSSIDNum < apDeviceList[index].WirelessProps5.MaxSSID)
                    MaxSSIDNum = apDeviceList[index].WirelessProps5.MaxSSID;

                for (int i = 0; i < MaxSSIDNum; i++) {
                    comboNumOfSSID5.Items.Add((i + 1).ToString());
                }
                MaxSSIDNum = apDeviceList[index].MaxSSIDNum;
                if (MaxSSIDNum < apDeviceList[index].WirelessProps6.MaxSSID)
                    MaxSSIDNum = apDeviceList[index].WirelessProps6.MaxSSID;

                for (int i = 0; i < MaxSSIDNum; i++) {
                    comboNumOfSSID6.Items.Add((i + 1).ToString());
                }

                // Item k holds k + 1, so a MaxSSID of 3 selects index 2. A MaxSSID of 0 gives
                // index -1, which leaves the combo without a selection.
                comboNumOfSSID2.SelectedIndex = apDeviceList[index].WirelessProps2.MaxSSID - 1;
                comboNumOfSSID5.SelectedIndex = apDeviceList[index].WirelessProps5.MaxSSID - 1;
                comboNumOfSSID6.SelectedIndex = apDeviceList[index].WirelessProps6.MaxSSID - 1;

                // 5 GHz follows the same sequence as 2.4 GHz above.
                comboWirelessFlag5.SelectedValue = this.apDeviceList[index].WirelessProps5.WirelessEnabled;
                comboWirelessMode5.SelectedValue = this.apDeviceList[index].WirelessProps5.Mode5;
                comboAutoChannel5.SelectedValue = this.apDeviceList[index].WirelessProps5.AutoChannel;
                setComboBoxChannel5(this.apDeviceList[index].WirelessProps5.WirelessEnabled, this.apDeviceList[index].WirelessProps5.AutoChannel);
                if (this.apDeviceList[index].WirelessProps5.AutoChannel == ApItem.FunctionEnabled.ENABLED) {
                    comboChannel5.SelectedValue = this.apDeviceList[index].WirelessProps5.ChannelAuto5;
                } else {
                    comboChannel5.SelectedValue = this.apDeviceList[index].WirelessProps5.ChannelManual5;
                }
                setComboBoxBandBss5(this.apDeviceList[index].WirelessProps5.WirelessEnabled, this.apDeviceList[index].WirelessProps5.AutoChannel,
                                              this.apDeviceList[index].WirelessProps5.Mode5, this.apDeviceList[index].WirelessProps5.ChannelAuto5,
                                              this.apDeviceList[index].WirelessProps5.ChannelManual5, this.apDeviceList[index].BandwidthParameterType);
                comboBandWidth5.SelectedValue = this.apDeviceList[index].WirelessProps5.BandWidth;
                comboBSS5.SelectedValue = this.apDeviceList[index].WirelessProps5.Bss;

                // 6 GHz follows it too, even when its tab pages were removed in the constructor.
                comboWirelessFlag6.SelectedValue = this.apDeviceList[index].WirelessProps6.WirelessEnabled;
                comboWirelessMode6.SelectedValue = this.apDeviceList[index].WirelessProps6.Mode6;
                comboAutoChannel6.SelectedValue = this.apDeviceList[index].WirelessProps6.AutoChannel;
                setComboBoxChannel6(this.apDeviceList[index].WirelessProps6.WirelessEnabled, this.apDeviceList[index].WirelessProps6.AutoChannel);
                if (this.apDeviceList[index].WirelessProps6.AutoChannel == ApItem.FunctionEnabled.ENABLED) {
                    comboChannel6.SelectedValue = this.apDeviceList[index].WirelessProps6.ChannelAuto6;
                } else {
                    comboChannel6.SelectedValue = this.apDeviceList[index].WirelessProps6.ChannelManual6;
                }
                setComboBoxBandBss6(this.apDeviceList[index].WirelessProps6.WirelessEnabled, this.apDeviceList[index].WirelessProps6.AutoChannel,
                                              this.apDeviceList[index].WirelessProps6.Mode6, this.apDeviceList[index].WirelessProps6.ChannelAuto6,
                                              this.apDeviceList[index].WirelessProps6.ChannelManual6);
                comboBandWidth6.SelectedValue = this.apDeviceList[index].WirelessProps6.BandWidth;
                comboBSS6.SelectedValue = this.apDeviceList[index].WirelessProps6.Bss;
            }

            // Edit mode is on only when the selected row is also the first checked row, and off
            // when nothing is checked. Applying it to all three bands keeps their enabled state
            // identical.
            if (listViewAP.SelectedItems.Count > 0 && listViewAP.CheckedItems.Count > 0) {
                if (listViewAP.CheckedItems[0].Index == listViewAP.SelectedItems[0].Index) {
                    m_APCompileFlag = true;
                } else {
                    m_APCompileFlag = false;
                }
            } else {
                m_APCompileFlag = false;
            }
            setCompile2(m_APCompileFlag);
            setCompile5(m_APCompileFlag);
            setCompile6(m_APCompileFlag);

            // Edit and send buttons of all bands are enabled only while the base row is selected.
            // With no row checked they keep whatever state they had.
            if (listViewAP.CheckedItems.Count > 0) {
                if (index == listViewAP.CheckedIndices[0]) {
                    buttonAPComp2.Enabled = true;
                    buttonAPSend2.Enabled = true;
                    buttonAPComp5.Enabled = true;
                    buttonAPSend5.Enabled = true;
                    buttonAPComp6.Enabled = true;
                    buttonAPSend6.Enabled = true;
                } else {
                    buttonAPComp2.Enabled = false;
                    buttonAPSend2.Enabled = false;
                    buttonAPComp5.Enabled = false;
                    buttonAPSend5.Enabled = false;
                    buttonAPComp6.Enabled = false;
                    buttonAPSend6.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs when the 2.4 GHz auto-channel or mode combo changes. It rebuilds the channel list
        /// for the new auto setting and selects the stored channel, or the default when the stored
        /// one is the NONE or EMPTY entry. It then refilters bandwidth and BSS for the new mode. A
        /// stored bandwidth is kept when still allowed, otherwise the last allowed entry is chosen;
        /// a stored BSS is kept when allowed, otherwise the first entry.
        /// </summary>
        private void setComboBoxes(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled, ApItem.WirelessMode2 mode2) {
            if (listViewAP.SelectedItems.Count == 0) {
                return;
            }
            int index = listViewAP.SelectedItems[0].Index;
            setComboBoxChannel2(wifiEnabled, autoEnabled);
            // For an autoEnabled value that is neither ENABLED nor DISABLED, no channel is
            // selected.
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (this.apDeviceList[index].WirelessProps2.ChannelAuto2 != ApItem.WirelessChannelAuto2.NONE) {
                    comboChannel2.SelectedValue = this.apDeviceList[index].WirelessProps2.ChannelAuto2;
                } else {
                    comboChannel2.SelectedValue = AutoChannelRangeDefault2;
                }
            } else if (autoEnabled == ApItem.FunctionEnabled.DISABLED) {
                if (this.apDeviceList[index].WirelessProps2.ChannelManual2 != ApItem.WirelessChannelManual2.EMPTY) {
                    comboChannel2.SelectedValue = this.apDeviceList[index].WirelessProps2.ChannelManual2;
                } else {
                    comboChannel2.SelectedValue = ManualChannelDefault2;
                }
            }
            // Placeholders are swapped for defaults only for filtering; the device's stored values
            // stay unchanged. For example, a stored ChannelManual2 of EMPTY is filtered as
            // ManualChannelDefault2.
            ApItem.WirelessChannelManual2 channelManual = this.apDeviceList[index].WirelessProps2.ChannelManual2;
            ApItem.WirelessChannelAuto2 channelAuto = this.apDeviceList[index].WirelessProps2.ChannelAuto2;
            if (channelManual == ApItem.WirelessChannelManual2.EMPTY) {
                channelManual = ManualChannelDefault2;
            }
            if (channelAuto == ApItem.WirelessChannelAuto2.NONE) {
                channelAuto = AutoChannelRangeDefault2;
            }
            setComboBoxBandBss2(wifiEnabled, autoEnabled, mode2, channelAuto, channelManual, this.apDeviceList[index].BandwidthParameterType);
            // The allowance test uses the stored channels as they are, not the substituted copies
            // above, and applies the same rule for either auto setting. With three allowed widths
            // and a disallowed stored one, Items.Count - 1 = 2 selects the third; an empty list
            // gives -1, meaning no selection.
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode2, this.apDeviceList[index].WirelessProps2.ChannelAuto2,
                                                                                        this.apDeviceList[index].WirelessProps2.ChannelManual2, this.apDeviceList[index].WirelessProps2.BandWidth, this.apDeviceList[index].BandwidthParameterType)) {
                    comboBandWidth2.SelectedValue = this.apDeviceList[index].WirelessProps2.BandWidth;
                } else {
                    comboBandWidth2.SelectedIndex = comboBandWidth2.Items.Count - 1;
                }
            } else {
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode2, this.apDeviceList[index].WirelessProps2.ChannelAuto2,
                                                                                        this.apDeviceList[index].WirelessProps2.ChannelManual2, this.apDeviceList[index].WirelessProps2.BandWidth, this.apDeviceList[index].BandwidthParameterType)) {
                    comboBandWidth2.SelectedValue = this.apDeviceList[index].WirelessProps2.BandWidth;
                } else {
                    comboBandWidth2.SelectedIndex = comboBandWidth2.Items.Count - 1;
                }
            }
            // Index 0 is the first BSS entry allowed for the mode, in WirelessBSSItemTable order.
            if (ApItem.WirelessProperties.isEnableBssSetting(mode2, this.apDeviceList[index].WirelessProps2.Bss)) {
                comboBSS2.SelectedValue = this.apDeviceList[index].WirelessProps2.Bss;
            } else {
                comboBSS2.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 5 GHz version of the overload above; the bandwidth test also takes Is11BeSupport.
        /// </summary>
        private void setComboBoxes(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled, ApItem.WirelessMode5 mode5) {
            if (listViewAP.SelectedItems.Count == 0) {
                return;
            }
            int index = listViewAP.SelectedItems[0].Index;
            setComboBoxChannel5(wifiEnabled, autoEnabled);
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (this.apDeviceList[index].WirelessProps5.ChannelAuto5 != ApItem.WirelessChannelAuto5.NONE) {
                    comboChannel5.SelectedValue = this.apDeviceList[index].WirelessProps5.ChannelAuto5;
                } else {
                    comboChannel5.SelectedValue = AutoChannelRangeDefault5;
                }
            } else if (autoEnabled == ApItem.FunctionEnabled.DISABLED) {
                if (this.apDeviceList[index].WirelessProps5.ChannelManual5 != ApItem.WirelessChannelManual5.EMPTY) {
                    comboChannel5.SelectedValue = this.apDeviceList[index].WirelessProps5.ChannelManual5;
                } else {
                    comboChannel5.SelectedValue = ManualChannelDefault5;
                }
            }
            ApItem.WirelessChannelManual5 channelManual = this.apDeviceList[index].WirelessProps5.ChannelManual5;
            ApItem.WirelessChannelAuto5 channelAuto = this.apDeviceList[index].WirelessProps5.ChannelAuto5;
            if (channelManual == ApItem.WirelessChannelManual5.EMPTY) {
                channelManual = ManualChannelDefault5;
            }
            if (channelAuto == ApItem.WirelessChannelAuto5.NONE) {
                channelAuto = AutoChannelRangeDefault5;
            }
            // Filtering uses the substituted channels and the device's bandwidth parameter type.
            setComboBoxBandBss5(wifiEnabled, autoEnabled, mode5, channelAuto, channelManual, this.apDeviceList[index].BandwidthParameterType);
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode5, this.apDeviceList[index].WirelessProps5.ChannelAuto5,
                                                                                        this.apDeviceList[index].WirelessProps5.ChannelManual5, this.apDeviceList[index].WirelessProps5.BandWidth, this.Is11BeSupport, this.apDeviceList[index].BandwidthParameterType)) {
                    comboBandWidth5.SelectedValue = this.apDeviceList[index].WirelessProps5.BandWidth;
                } else {
                    comboBandWidth5.SelectedIndex = comboBandWidth5.Items.Count - 1;
                }
            } else {
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode5, this.apDeviceList[index].WirelessProps5.ChannelAuto5,
                                                                                        this.apDeviceList[index].WirelessProps5.ChannelManual5, this.apDeviceList[index].WirelessProps5.BandWidth, this.Is11BeSupport, this.apDeviceList[index].BandwidthParameterType)) {
                    comboBandWidth5.SelectedValue = this.apDeviceList[index].WirelessProps5.BandWidth;
                } else {
                    comboBandWidth5.SelectedIndex = comboBandWidth5.Items.Count - 1;
                }
            }
            if (ApItem.WirelessProperties.isEnableBssSetting(mode5, this.apDeviceList[index].WirelessProps5.Bss)) {
                comboBSS5.SelectedValue = this.apDeviceList[index].WirelessProps5.Bss;
            } else {
                comboBSS5.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 6 GHz version; its bandwidth test takes neither a parameter type nor the 802.11be flag.
        /// </summary>
        private void setComboBoxes(ApItem.FunctionEnabled wifiEnabled, ApItem.FunctionEnabled autoEnabled, ApItem.WirelessMode6 mode6) {
            if (listViewAP.SelectedItems.Count == 0) {
                return;
            }
            int index = listViewAP.SelectedItems[0].Index;
            setComboBoxChannel6(wifiEnabled, autoEnabled);
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (this.apDeviceList[index].WirelessProps6.ChannelAuto6 != ApItem.WirelessChannelAuto6.NONE) {
                    comboChannel6.SelectedValue = this.apDeviceList[index].WirelessProps6.ChannelAuto6;
                } else {
                    comboChannel6.SelectedValue = AutoChannelRangeDefault6;
                }
            } else if (autoEnabled == ApItem.FunctionEnabled.DISABLED) {
                if (this.apDeviceList[index].WirelessProps6.ChannelManual6 != ApItem.WirelessChannelManual6.EMPTY) {
                    comboChannel6.SelectedValue = this.apDeviceList[index].WirelessProps6.ChannelManual6;
                } else {
                    comboChannel6.SelectedValue = ManualChannelDefault6;
                }
            }
            ApItem.WirelessChannelManual6 channelManual = this.apDeviceList[index].WirelessProps6.ChannelManual6;
            ApItem.WirelessChannelAuto6 channelAuto = this.apDeviceList[index].WirelessProps6.ChannelAuto6;
            if (channelManual == ApItem.WirelessChannelManual6.EMPTY) {
                channelManual = ManualChannelDefault6;
            }
            if (channelAuto == ApItem.WirelessChannelAuto6.NONE) {
                channelAuto = AutoChannelRangeDefault6;
            }
            // Refilters 6 GHz widths and BSS with the substituted channels.
            setComboBoxBandBss6(wifiEnabled, autoEnabled, mode6, channelAuto, channelManual);
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode6, this.apDeviceList[index].WirelessProps6.ChannelAuto6,
                                                                                        this.apDeviceList[index].WirelessProps6.ChannelManual6, this.apDeviceList[index].WirelessProps6.BandWidth)) {
                    comboBandWidth6.SelectedValue = this.apDeviceList[index].WirelessProps6.BandWidth;
                } else {
                    comboBandWidth6.SelectedIndex = comboBandWidth6.Items.Count - 1;
                }
            } else {
                if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode6, this.apDeviceList[index].WirelessProps6.ChannelAuto6,
                                                                                        this.apDeviceList[index].WirelessProps6.ChannelManual6, this.apDeviceList[index].WirelessProps6.BandWidth)) {
                    comboBandWidth6.SelectedValue = this.apDeviceList[index].WirelessProps6.BandWidth;
                } else {
                    comboBandWidth6.SelectedIndex = comboBandWidth6.Items.Count - 1;
                }
            }
            if (ApItem.WirelessProperties.isEnableBssSetting(mode6, this.apDeviceList[index].WirelessProps6.Bss)) {
                comboBSS6.SelectedValue = this.apDeviceList[index].WirelessProps6.Bss;
            } else {
                comboBSS6.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keeps at most one base AP checked. ItemCheck fires before the new state is applied, so
        /// CheckedItems still holds the old checked row, which is unchecked here. That uncheck
        /// raises ItemCheck again with NewValue Unchecked, which this handler ignores.
        /// </summary>
        private void listViewAP_ItemCheck(object sender, ItemCheckEventArgs e) {
            if (e.NewValue == CheckState.Checked && listViewAP.CheckedItems.Count > 0) {
                // Uncheck previous checked items
                listViewAP.CheckedItems[0].Checked = false;
            }
        }

        /// <summary>
        /// A check change on the selected row reloads the combos directly. For an unselected row,
        /// selecting it raises SelectedIndexChanged, which does the reload; with MultiSelect off
        /// the earlier selection is dropped.
        /// </summary>
        private void listViewAP_ItemChecked(object sender, ItemCheckedEventArgs e) {
            if (e.Item.Selected) {
                listViewAP_SelectedIndexChanged(sender, e);
            } else {
                e.Item.Selected = true;
            }
        }

        /// <summary>
        /// Wires the change handlers first, then binds each flag, mode and auto-channel combo to
        /// its own DataTable, then shows the first checked device's values. A separate table per
        /// combo is needed because combos bound to one shared source on the same form share a
        /// currency manager and would change selection together.
        /// </summary>
        private void InitializeComboBoxes() {
            // A band's auto-channel and mode combos share one handler, since both feed the same
            // setComboBoxes overload.
            comboAutoChannel2.SelectedValueChanged += new EventHandler(comboBoxChannelMode2_SelectedValueChanged);
            comboAutoChannel5.SelectedValueChanged += new EventHandler(comboBoxChannelMode5_SelectedValueChanged);
            comboAutoChannel6.SelectedValueChanged += new EventHandler(comboBoxChannelMode6_SelectedValueChanged);
            comboWirelessMode2.SelectedValueChanged += new EventHandler(comboBoxChannelMode2_SelectedValueChanged);
            comboWirelessMode5.SelectedValueChanged += new EventHandler(comboBoxChannelMode5_SelectedValueChanged);
            comboWirelessMode6.SelectedValueChanged += new EventHandler(comboBoxChannelMode6_SelectedValueChanged);
            comboWirelessFlag2.SelectedValueChanged += new EventHandler(comboWirelessFlag2_SelectedValueChanged);
            comboWirelessFlag5.SelectedValueChanged += new EventHandler(comboWirelessFlag5_SelectedValueChanged);
            comboWirelessFlag6.SelectedValueChanged += new EventHandler(comboWirelessFlag6_SelectedValueChanged);
            comboChannel2.SelectedValueChanged += new EventHandler(comboBoxChannel2_SelectedValueChanged);
            comboChannel5.SelectedValueChanged += new EventHandler(comboBoxChannel5_SelectedValueChanged);
            comboChannel6.SelectedValueChanged += new EventHandler(comboBoxChannel6_SelectedValueChanged);

            // The same FunctionEnabled table is built again for every combo, for the reason above.
            DataTable dtblFunctionEnabled = new DataTable();
            dtblFunctionEnabled.Columns.Add("id", typeof(Enum));
            dtblFunctionEnabled.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.FunctionEnabledItemTable) {
                DataRow dr = dtblFunctionEnabled.NewRow();
                dr["id"] = p.enabled;
                dr["text"] = p.text;
                dtblFunctionEnabled.Rows.Add(dr);
            }
            dtblFunctionEnabled.AcceptChanges();
            comboWirelessFlag2.DataSource = dtblFunctionEnabled;
            comboWirelessFlag2.DisplayMember = "text";
            comboWirelessFlag2.ValueMember = "id";

            dtblFunctionEnabled = new DataTable();
            dtblFunctionEnabled.Columns.Add("id", typeof(Enum));
            dtblFunctionEnabled.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.FunctionEnabledItemTable) {
                DataRow dr = dtblFunctionEnabled.NewRow();
                dr["id"] = p.enabled;
                dr["text"] = p.text;
                dtblFunctionEnabled.Rows.Add(dr);
            }
            dtblFunctionEnabled.AcceptChanges();
            comboWirelessFlag5.DataSource = dtblFunctionEnabled;
            comboWirelessFlag5.DisplayMember = "text";
            comboWirelessFlag5.ValueMember = "id";

            dtblFunctionEnabled = new DataTable();
            dtblFunctionEnabled.Columns.Add("id", typeof(Enum));
            dtblFunctionEnabled.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.FunctionEnabledItemTable) {
                DataRow dr = dtblFunctionEnabled.NewRow();
                dr["id"] = p.enabled;
                dr["text"] = p.text;
                dtblFunctionEnabled.Rows.Add(dr);
            }
            dtblFunctionEnabled.AcceptChanges();
            comboWirelessFlag6.DataSource = dtblFunctionEnabled;
            comboWirelessFlag6.DisplayMember = "text";
            comboWirelessFlag6.ValueMember = "id";

            // Mode lists leave out the NONE entry, so a stored NONE mode has no entry to show.
            DataTable dtblWirelessMode2 = new DataTable();
            dtblWirelessMode2.Columns.Add("id", typeof(Enum));
            dtblWirelessMode2.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessMode2ItemTable) {
                if (p.mode != ApItem.WirelessMode2.NONE) {
                    DataRow dr = dtblWirelessMode2.NewRow();
                    dr["id"] = p.mode;
                    dr["text"] = p.text;
                    dtblWirelessMode2.Rows.Add(dr);
                }
            }
            dtblWirelessMode2.AcceptChanges();
            comboWirelessMode2.DataSource = dtblWirelessMode2;
            comboWirelessMode2.DisplayMember = "text";
            comboWirelessMode2.ValueMember = "id";

            DataTable dtblWirelessMode5 = new DataTable();
            dtblWirelessMode5.Columns.Add("id", typeof(Enum));
            dtblWirelessMode5.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessMode5ItemTable) {
                if (p.mode != ApItem.WirelessMode5.NONE) {
                    DataRow dr = dtblWirelessMode5.NewRow();
                    dr["id"] = p.mode;
                    dr["text"] = p.text;
                    dtblWirelessMode5.Rows.Add(dr);
                }
            }
            dtblWirelessMode5.AcceptChanges();
            comboWirelessMode5.DataSource = dtblWirelessMode5;
            comboWirelessMode5.DisplayMember = "text";
            comboWirelessMode5.ValueMember = "id";

            DataTable dtblWirelessMode6 = new DataTable();
            dtblWirelessMode6.Columns.Add("id", typeof(Enum));
            dtblWirelessMode6.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.WirelessMode6ItemTable) {
                if (p.mode != ApItem.WirelessMode6.NONE) {
                    DataRow dr = dtblWirelessMode6.NewRow();
                    dr["id"] = p.mode;
                    dr["text"] = p.text;
                    dtblWirelessMode6.Rows.Add(dr);
                }
            }
            dtblWirelessMode6.AcceptChanges();
            comboWirelessMode6.DataSource = dtblWirelessMode6;
            comboWirelessMode6.DisplayMember = "text";
            comboWirelessMode6.ValueMember = "id";

            dtblFunctionEnabled = new DataTable();
            dtblFunctionEnabled.Columns.Add("id", typeof(Enum));
            dtblFunctionEnabled.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.FunctionEnabledItemTable) {
                DataRow dr = dtblFunctionEnabled.NewRow();
                dr["id"] = p.enabled;
                dr["text"] = p.text;
                dtblFunctionEnabled.Rows.Add(dr);
            }
            dtblFunctionEnabled.AcceptChanges();
            comboAutoChannel2.DataSource = dtblFunctionEnabled;
            comboAutoChannel2.DisplayMember = "text";
            comboAutoChannel2.ValueMember = "id";

            dtblFunctionEnabled = new DataTable();
            dtblFunctionEnabled.Columns.Add("id", typeof(Enum));
            dtblFunctionEnabled.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.FunctionEnabledItemTable) {
                DataRow dr = dtblFunctionEnabled.NewRow();
                dr["id"] = p.enabled;
                dr["text"] = p.text;
                dtblFunctionEnabled.Rows.Add(dr);
            }
            dtblFunctionEnabled.AcceptChanges();
            comboAutoChannel5.DataSource = dtblFunctionEnabled;
            comboAutoChannel5.DisplayMember = "text";
            comboAutoChannel5.ValueMember = "id";

            dtblFunctionEnabled = new DataTable();
            dtblFunctionEnabled.Columns.Add("id", typeof(Enum));
            dtblFunctionEnabled.Columns.Add("text", typeof(string));
            foreach (var p in ApItem.FunctionEnabledItemTable) {
                DataRow dr = dtblFunctionEnabled.NewRow();
                dr["id"] = p.enabled;
                dr["text"] = p.text;
                dtblFunctionEnabled.Rows.Add(dr);
            }
            dtblFunctionEnabled.AcceptChanges();
            comboAutoChannel6.DataSource = dtblFunctionEnabled;
            comboAutoChannel6.DisplayMember = "text";
            comboAutoChannel6.ValueMember = "id";

            // Runs only when a row is checked, and uses the first checked row as the base AP.
            if (listViewAP.CheckedItems.Count > 0) {
                int index = listViewAP.CheckedItems[0].Index;
                comboWirelessFlag2.SelectedValue = this.apDeviceList[index].WirelessProps2.WirelessEnabled;
                comboWirelessFlag5.SelectedValue = this.apDeviceList[index].WirelessProps5.WirelessEnabled;
                comboWirelessFlag6.SelectedValue = this.apDeviceList[index].WirelessProps6.WirelessEnabled;

                comboWirelessMode2.SelectedValue = this.apDeviceList[index].WirelessProps2.Mode2;
                comboWirelessMode5.SelectedValue = this.apDeviceList[index].WirelessProps5.Mode5;
                comboWirelessMode6.SelectedValue = this.apDeviceList[index].WirelessProps6.Mode6;

                comboAutoChannel2.SelectedValue = this.apDeviceList[index].WirelessProps2.AutoChannel;
                comboAutoChannel5.SelectedValue = this.apDeviceList[index].WirelessProps5.AutoChannel;
                comboAutoChannel6.SelectedValue = this.apDeviceList[index].WirelessProps6.AutoChannel;

                if (this.apDeviceList[index].WirelessProps2.WirelessEnabled == ApItem.FunctionEnabled.ENABLED) {
                    comboChannel2.SelectedValue = this.apDeviceList[index].WirelessProps2.ChannelAuto2;
                } else {
                    comboChannel2.SelectedValue = this.apDeviceList[index].WirelessProps2.ChannelManual2;
                }
                if (this.apDeviceList[index].WirelessProps5.WirelessEnabled == ApItem.FunctionEnabled.ENABLED) {
                    comboChannel5.SelectedValue = this.apDeviceList[index].WirelessProps5.ChannelAuto5;
                } else {
                    comboChannel5.SelectedValue = this.apDeviceList[index].WirelessProps5.ChannelManual5;
                }
                if(this.apDeviceList[index].WirelessProps6.WirelessEnabled == ApItem.FunctionEnabled.ENABLED) {
                    comboChannel6.SelectedValue = this.apDeviceList[index].WirelessProps6.ChannelAuto6;
                } else {
                    comboChannel6.SelectedValue = this.apDeviceList[index].WirelessProps6.ChannelManual6;
                }

                // Changes the caller's device objects themselves. For every device, not just the
                // base, a 2.4 GHz N_ONLY setting with BSS Mbps_0_5_1_2_5_5 becomes
                // Mbps_6_9_12_18_24_36_48_54. The BSS combo below then shows the rewritten value.
                int ApListCount = apDeviceList.Length;
                for (int i = 0; i < ApListCount; i++) {
                    if (this.apDeviceList[i].WirelessProps2.Mode2 == ApItem.WirelessMode2.N_ONLY &&
                        this.apDeviceList[i].WirelessProps2.Bss == ApItem.WirelessBSS.Mbps_0_5_1_2_5_5) {
                        this.apDeviceList[i].WirelessProps2.Bss = ApItem.WirelessBSS.Mbps_6_9_12_18_24_36_48_54;
                    }
                }
                // Widths and BSS are selected in the lists as the preceding assignments and their
                // handlers left them.
                comboBandWidth2.SelectedValue = this.apDeviceList[index].WirelessProps2.BandWidth;
                comboBandWidth5.SelectedValue = this.apDeviceList[index].WirelessProps5.BandWidth;
                comboBandWidth6.SelectedValue = this.apDeviceList[index].WirelessProps6.BandWidth;
                comboBSS2.SelectedValue = this.apDeviceList[index].WirelessProps2.Bss;
                comboBSS5.SelectedValue = this.apDeviceList[index].WirelessProps5.Bss;
                comboBSS6.SelectedValue = this.apDeviceList[index].WirelessProps6.Bss;
            }

            // Applies the current m_APCompileFlag to all bands; while it is false, every band's
            // combos start disabled until an edit button is pressed.
            setCompile2(m_APCompileFlag);
            setCompile5(m_APCompileFlag);
            setCompile6(m_APCompileFlag);
        }

        /// <summary>
        /// Reacts to a 2.4 GHz channel choice by refiltering bandwidth and BSS. The null and type
        /// checks skip the passing states while a combo is being rebound, when SelectedValue can be
        /// null or the bound row object instead of an enum. Only a value from the auto or manual
        /// channel list gets through.
        /// </summary>
        private void comboBoxChannel2_SelectedValueChanged(object sender, EventArgs e) {
            if (comboAutoChannel2.SelectedValue == null || comboWirelessMode2.SelectedValue == null || comboChannel2.SelectedValue == null) {
                return;
            }
            // The flag combo must also hold its enum type, since its value is cast below.
            if (comboAutoChannel2.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessFlag2.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessMode2.SelectedValue.GetType() != typeof(ApItem.WirelessMode2)) {
                return;
            } else {
                if (comboChannel2.SelectedValue.GetType() == typeof(ApItem.WirelessChannelAuto2)
                    || comboChannel2.SelectedValue.GetType() == typeof(ApItem.WirelessChannelManual2)) {

                    ApItem.FunctionEnabled wifiEnabled = (ApItem.FunctionEnabled)comboWirelessFlag2.SelectedValue;
                    ApItem.FunctionEnabled autoEnabled = (ApItem.FunctionEnabled)comboAutoChannel2.SelectedValue;
                    ApItem.WirelessMode2 mode = (ApItem.WirelessMode2)comboWirelessMode2.SelectedValue;
                    ApItem.WirelessChannelAuto2 channelAuto = (ApItem.WirelessChannelAuto2)comboChannel2.SelectedValue;
                    ApItem.WirelessChannelManual2 channelManual = (ApItem.WirelessChannelManual2)comboChannel2.SelectedValue;
                    // A selected row supplies the stored bandwidth, BSS and parameter type;
                    // without one nothing is refreshed.
                    if (listViewAP.SelectedItems.Count > 0) {

                        int index = listViewAP.SelectedItems[0].Index;
                        // Refilters with the values on screen, then keeps the stored bandwidth if
                        // it is still allowed, else the last allowed entry.
                        setComboBoxBandBss2(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, this.apDeviceList[index].BandwidthParameterType);
                        if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                            if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, this.apDeviceList[index].WirelessProps2.BandWidth, this.apDeviceList[index].BandwidthParameterType)) {
                                comboBandWidth2.SelectedValue = this.apDeviceList[index].WirelessProps2.BandWidth;
                            } else {
                                comboBandWidth2.SelectedIndex = comboBandWidth2.Items.Count - 1;
                            }
                        } else {
                            if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, this.apDeviceList[index].WirelessProps2.BandWidth, this.apDeviceList[index].BandwidthParameterType)) {
                                comboBandWidth2.SelectedValue = this.apDeviceList[index].WirelessProps2.BandWidth;
                            } else {
                                comboBandWidth2.SelectedIndex = comboBandWidth2.Items.Count - 1;
                            }
                        }
                        // BSS falls back to index 0, the first entry allowed for the mode.
                        if (ApItem.WirelessProperties.isEnableBssSetting(mode, this.apDeviceList[index].WirelessProps2.Bss)) {
                            comboBSS2.SelectedValue = this.apDeviceList[index].WirelessProps2.Bss;
                        } else {
                            comboBSS2.SelectedIndex = 0;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// 5 GHz counterpart; the bandwidth test also gets Is11BeSupport.
        /// </summary>
        private void comboBoxChannel5_SelectedValueChanged(object sender, EventArgs e) {
            if (comboAutoChannel5.SelectedValue == null || comboWirelessMode5.SelectedValue == null || comboChannel5.SelectedValue == null) {
                return;
            }
            if (comboAutoChannel5.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessFlag5.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessMode5.SelectedValue.GetType() != typeof(ApItem.WirelessMode5)) {
                return;
            } else {
                if (comboChannel5.SelectedValue.GetType() == typeof(ApItem.WirelessChannelAuto5)
                    || comboChannel5.SelectedValue.GetType() == typeof(ApItem.WirelessChannelManual5)) {

                    ApItem.FunctionEnabled wifiEnabled = (ApItem.FunctionEnabled)comboWirelessFlag5.SelectedValue;
                    ApItem.FunctionEnabled autoEnabled = (ApItem.FunctionEnabled)comboAutoChannel5.SelectedValue;
                    ApItem.WirelessMode5 mode = (ApItem.WirelessMode5)comboWirelessMode5.SelectedValue;
                    ApItem.WirelessChannelAuto5 channelAuto = (ApItem.WirelessChannelAuto5)comboChannel5.SelectedValue;
                    ApItem.WirelessChannelManual5 channelManual = (ApItem.WirelessChannelManual5)comboChannel5.SelectedValue;
                    if (listViewAP.SelectedItems.Count > 0) {

                        int index = listViewAP.SelectedItems[0].Index;
                        setComboBoxBandBss5(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, this.apDeviceList[index].BandwidthParameterType);
                        if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                            if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, this.apDeviceList[index].WirelessProps5.BandWidth, this.Is11BeSupport, this.apDeviceList[index].BandwidthParameterType)) {
                                comboBandWidth5.SelectedValue = this.apDeviceList[index].WirelessProps5.BandWidth;
                            } else {
                                comboBandWidth5.SelectedIndex = comboBandWidth5.Items.Count - 1;
                            }
                        } else {
                            if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, this.apDeviceList[index].WirelessProps5.BandWidth, this.Is11BeSupport, this.apDeviceList[index].BandwidthParameterType)) {
                                comboBandWidth5.SelectedValue = this.apDeviceList[index].WirelessProps5.BandWidth;
                            } else {
                                comboBandWidth5.SelectedIndex = comboBandWidth5.Items.Count - 1;
                            }
                        }
                        if (ApItem.WirelessProperties.isEnableBssSetting(mode, this.apDeviceList[index].WirelessProps5.Bss)) {
                            comboBSS5.SelectedValue = this.apDeviceList[index].WirelessProps5.Bss;
                        } else {
                            comboBSS5.SelectedIndex = 0;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// 6 GHz counterpart, with no parameter type or 802.11be flag in the bandwidth test.
        /// </summary>
        private void comboBoxChannel6_SelectedValueChanged(object sender, EventArgs e) {
            if (comboAutoChannel6.SelectedValue == null || comboWirelessMode6.SelectedValue == null || comboChannel6.SelectedValue == null) {
                return;
            }
            if (comboAutoChannel6.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessFlag6.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessMode6.SelectedValue.GetType() != typeof(ApItem.WirelessMode6)) {
                return;
            } else {
                if (comboChannel6.SelectedValue.GetType() == typeof(ApItem.WirelessChannelAuto6)
                    || comboChannel6.SelectedValue.GetType() == typeof(ApItem.WirelessChannelManual6)) {

                    ApItem.FunctionEnabled wifiEnabled = (ApItem.FunctionEnabled)comboWirelessFlag6.SelectedValue;
                    ApItem.FunctionEnabled autoEnabled = (ApItem.FunctionEnabled)comboAutoChannel6.SelectedValue;
                    ApItem.WirelessMode6 mode = (ApItem.WirelessMode6)comboWirelessMode6.SelectedValue;
                    ApItem.WirelessChannelAuto6 channelAuto = (ApItem.WirelessChannelAuto6)comboChannel6.SelectedValue;
                    ApItem.WirelessChannelManual6 channelManual = (ApItem.WirelessChannelManual6)comboChannel6.SelectedValue;
                    if (listViewAP.SelectedItems.Count > 0) {

                        int index = listViewAP.SelectedItems[0].Index;
                        setComboBoxBandBss6(wifiEnabled, autoEnabled, mode, channelAuto, channelManual);
                        if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                            if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, this.apDeviceList[index].WirelessProps6.BandWidth)) {
                                comboBandWidth6.SelectedValue = this.apDeviceList[index].WirelessProps6.BandWidth;
                            } else {
                                comboBandWidth6.SelectedIndex = comboBandWidth6.Items.Count - 1;
                            }
                        } else {
                            if (ApItem.WirelessProperties.isEnableBandSetting(wifiEnabled, autoEnabled, mode, channelAuto, channelManual, this.apDeviceList[index].WirelessProps6.BandWidth)) {
                                comboBandWidth6.SelectedValue = this.apDeviceList[index].WirelessProps6.BandWidth;
                            } else {
                                comboBandWidth6.SelectedIndex = comboBandWidth6.Items.Count - 1;
                            }
                        }
                        if (ApItem.WirelessProperties.isEnableBssSetting(mode, this.apDeviceList[index].WirelessProps6.Bss)) {
                            comboBSS6.SelectedValue = this.apDeviceList[index].WirelessProps6.Bss;
                        } else {
                            comboBSS6.SelectedIndex = 0;
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Chooses the 5 GHz defaults from the selected device: N_MIX and CH_40M_Only without
        /// 802.11ac support, otherwise N_AC_MIX and CH_80M_Only. Only these two fields change, and
        /// a row must be selected. Every band's flag handler calls it, though only the 5 GHz
        /// defaults are affected.
        /// </summary>
        private void setInitialParameters() {
            int index = listViewAP.SelectedItems[0].Index;
            if (false == this.apDeviceList[index].Is11AcSupport) {
                WirelessModeDefault5 = ApItem.WirelessMode5.N_MIX;
                WirelessBandWidthDefault5 = ApItem.WirelessBandWidth.CH_40M_Only;
            } else {
                WirelessModeDefault5 = ApItem.WirelessMode5.N_AC_MIX;
                WirelessBandWidthDefault5 = ApItem.WirelessBandWidth.CH_80M_Only;
            }
        }

        /// <summary>
        /// Handles the 2.4 GHz wireless flag. Switching to ENABLED is compared with the stored
        /// flag, not the previous combo value. If the device already has wireless on, its stored
        /// settings are reloaded; if it is off, the band is filled with the defaults. Switching to
        /// DISABLED leaves the other combos as they are.
        /// </summary>
        private void comboWirelessFlag2_SelectedValueChanged(object sender, EventArgs e) {
            if (listViewAP.SelectedItems.Count == 0) {
                return;
            }
            if (comboWirelessFlag2.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            int index = listViewAP.SelectedItems[0].Index;
            if ((ApItem.FunctionEnabled)comboWirelessFlag2.SelectedValue == ApItem.FunctionEnabled.ENABLED) {
                if (this.apDeviceList[index].WirelessProps2.WirelessEnabled == ApItem.FunctionEnabled.ENABLED) {
                    setComboBoxes();
                } else {
                    // Change wireless functionality from DISABLED to ENABLED
                    setInitialParameters();
                    // Mode and auto-channel are set first, and their handlers may rebuild lists.
                    // The explicit rebuild below then fixes the channel list for the default auto
                    // setting before the default channel is selected.
                    comboWirelessMode2.SelectedValue = WirelessModeDefault2;
                    comboAutoChannel2.SelectedValue = AutoChannelEnabledDefault2;
                    setComboBoxChannel2(ApItem.FunctionEnabled.ENABLED, AutoChannelEnabledDefault2);
                    if (AutoChannelEnabledDefault2 == ApItem.FunctionEnabled.ENABLED) {
                        comboChannel2.SelectedValue = AutoChannelRangeDefault2;
                    } else {
                        comboChannel2.SelectedValue = ManualChannelDefault2;
                    }
                    // Bandwidth and BSS lists are filtered with the defaults before the default
                    // values are selected, so each default is looked up in a matching list.
                    setComboBoxBandBss2(ApItem.FunctionEnabled.ENABLED, AutoChannelEnabledDefault2, WirelessModeDefault2,
                                                 AutoChannelRangeDefault2, ManualChannelDefault2, this.apDeviceList[index].BandwidthParameterType);
                    comboBandWidth2.SelectedValue = WirelessBandWidthDefault2;
                    comboBSS2.SelectedValue = WirelessBssDefault2;
                }
            }
        }

        /// <summary>
        /// 5 GHz counterpart, where setInitialParameters matters because WirelessModeDefault5 and
        /// WirelessBandWidthDefault5 follow the selected device. Example: a device without 802.11ac
        /// support gets N_MIX and CH_40M_Only instead of N_AC_MIX and CH_80M_Only.
        /// </summary>
        private void comboWirelessFlag5_SelectedValueChanged(object sender, EventArgs e) {
            if (listViewAP.SelectedItems.Count == 0) {
                return;
            }
            if (comboWirelessFlag5.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            int index = listViewAP.SelectedItems[0].Index;
            if ((ApItem.FunctionEnabled)comboWirelessFlag5.SelectedValue == ApItem.FunctionEnabled.ENABLED) {
                if (this.apDeviceList[index].WirelessProps5.WirelessEnabled == ApItem.FunctionEnabled.ENABLED) {
                    setComboBoxes();
                } else {
                    // Change wireless functionality from DISABLED to ENABLED
                    setInitialParameters();
                    comboWirelessMode5.SelectedValue = WirelessModeDefault5;
                    comboAutoChannel5.SelectedValue = AutoChannelEnabledDefault5;
                    setComboBoxChannel5(ApItem.FunctionEnabled.ENABLED, AutoChannelEnabledDefault5);
                    if (AutoChannelEnabledDefault5 == ApItem.FunctionEnabled.ENABLED) {
                        comboChannel5.SelectedValue = AutoChannelRangeDefault5;
                    } else {
                        comboChannel5.SelectedValue = ManualChannelDefault5;
                    }
                    setComboBoxBandBss5(ApItem.FunctionEnabled.ENABLED, AutoChannelEnabledDefault5, WirelessModeDefault5,
                                                 AutoChannelRangeDefault5, ManualChannelDefault5, this.apDeviceList[index].BandwidthParameterType);
                    comboBandWidth5.SelectedValue = WirelessBandWidthDefault5;
                    comboBSS5.SelectedValue = WirelessBssDefault5;
                }
            }
        }

        /// <summary>
        /// 6 GHz counterpart using the 6 GHz defaults.
        /// </summary>
        private void comboWirelessFlag6_SelectedValueChanged(object sender, EventArgs e) {
            if (listViewAP.SelectedItems.Count == 0) {
                return;
            }
            if (comboWirelessFlag6.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            int index = listViewAP.SelectedItems[0].Index;
            if ((ApItem.FunctionEnabled)comboWirelessFlag6.SelectedValue == ApItem.FunctionEnabled.ENABLED) {
                if (this.apDeviceList[index].WirelessProps6.WirelessEnabled == ApItem.FunctionEnabled.ENABLED) {
                    setComboBoxes();
                } else {
                    // Change wireless functionality from DISABLED to ENABLED
                    setInitialParameters();
                    comboWirelessMode6.SelectedValue = WirelessModeDefault6;
                    comboAutoChannel6.SelectedValue = AutoChannelEnabledDefault6;
                    setComboBoxChannel6(ApItem.FunctionEnabled.ENABLED, AutoChannelEnabledDefault6);
                    if (AutoChannelEnabledDefault6 == ApItem.FunctionEnabled.ENABLED) {
                        comboChannel6.SelectedValue = AutoChannelRangeDefault6;
                    } else {
                        comboChannel6.SelectedValue = ManualChannelDefault6;
                    }
                    setComboBoxBandBss6(ApItem.FunctionEnabled.ENABLED, AutoChannelEnabledDefault6, WirelessModeDefault6,
                                                 AutoChannelRangeDefault6, ManualChannelDefault6);
                    comboBandWidth6.SelectedValue = WirelessBandWidthDefault6;
                    comboBSS6.SelectedValue = WirelessBssDefault6;
                }
            }
        }

        /// <summary>
        /// Shared by the 2.4 GHz auto-channel and mode combos. It proceeds only when the auto, flag
        /// and mode combos all hold their enum types, which excludes the moments while they are
        /// being bound. It then refilters the band through the setComboBoxes overload for
        /// WirelessMode2.
        /// </summary>
        private void comboBoxChannelMode2_SelectedValueChanged(object sender, EventArgs e) {
            if (comboAutoChannel2.SelectedValue == null || comboWirelessMode2.SelectedValue == null) {
                return;
            }
            if (comboAutoChannel2.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessFlag2.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessMode2.SelectedValue.GetType() != typeof(ApItem.WirelessMode2)) {
                return;
            }else {
                setComboBoxes((ApItem.FunctionEnabled)comboWirelessFlag2.SelectedValue, (ApItem.FunctionEnabled)comboAutoChannel2.SelectedValue, (ApItem.WirelessMode2)comboWirelessMode2.SelectedValue);
            }
        }

        /// <summary>
        /// 5 GHz counterpart; the WirelessMode5 cast selects the 5 GHz overload.
        /// </summary>
        private void comboBoxChannelMode5_SelectedValueChanged(object sender, EventArgs e) {
            if (comboAutoChannel5.SelectedValue == null || comboWirelessMode5.SelectedValue == null) {
                return;
            }
            if (comboAutoChannel5.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessFlag5.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessMode5.SelectedValue.GetType() != typeof(ApItem.WirelessMode5)) {
                return;
            } else {
                setComboBoxes((ApItem.FunctionEnabled)comboWirelessFlag5.SelectedValue, (ApItem.FunctionEnabled)comboAutoChannel5.SelectedValue, (ApItem.WirelessMode5)comboWirelessMode5.SelectedValue);
            }
        }

        /// <summary>
        /// 6 GHz counterpart; the WirelessMode6 cast selects the 6 GHz overload.
        /// </summary>
        private void comboBoxChannelMode6_SelectedValueChanged(object sender, EventArgs e) {
            if (comboAutoChannel6.SelectedValue == null || comboWirelessMode6.SelectedValue == null) {
                return;
            }
            if (comboAutoChannel6.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessFlag6.SelectedValue.GetType() != typeof(ApItem.FunctionEnabled)) {
                return;
            }
            if (comboWirelessMode6.SelectedValue.GetType() != typeof(ApItem.WirelessMode6)) {
                return;
            } else {
                setComboBoxes((ApItem.FunctionEnabled)comboWirelessFlag6.SelectedValue, (ApItem.FunctionEnabled)comboAutoChannel6.SelectedValue, (ApItem.WirelessMode6)comboWirelessMode6.SelectedValue);
            }
        }

        /// <summary>
        /// Toggles edit mode for 2.4 GHz. The flag is shared by all bands, so the direction depends
        /// on the last setCompile call for any band, not only this one.
        /// </summary>
        private void buttonAPComp2_Click(object sender, EventArgs e) {
            if (m_APCompileFlag == false) {
                setCompile2(true);
            } else {
                setCompile2(false);
            }
        }

        /// <summary>
        /// Enables or disables the six 2.4 GHz combos together and records the state in
        /// m_APCompileFlag. The button caption switches between its two labels to match.
        /// </summary>
        private void setCompile2(bool state) {
            comboWirelessFlag2.Enabled = state;
            comboWirelessMode2.Enabled = state;
            comboAutoChannel2.Enabled = state;
            comboChannel2.Enabled = state;
            comboBandWidth2.Enabled = state;
            comboBSS2.Enabled = state;
            // The flag mirrors the band switched last; the other bands keep their own enabled
            // state until their setCompile runs.
            if (state == true) {
                m_APCompileFlag = true;
                buttonAPComp2.Text = "入力完了";
            } else {
                m_APCompileFlag = false;
                buttonAPComp2.Text = "編集";
            }
        }

        /// <summary>
        /// 5 GHz edit toggle, reading the same shared flag.
        /// </summary>
        private void buttonAPComp5_Click(object sender, EventArgs e) {
            if (m_APCompileFlag == false) {
                setCompile5(true);
            } else {
                setCompile5(false);
            }
        }

        /// <summary>
        /// 5 GHz counterpart of setCompile2.
        /// </summary>
        private void setCompile5(bool state) {
            comboWirelessFlag5.Enabled = state;
            comboWirelessMode5.Enabled = state;
            comboAutoChannel5.Enabled = state;
            comboChannel5.Enabled = state;
            comboBandWidth5.Enabled = state;
            comboBSS5.Enabled = state;
            if (state == true) {
                m_APCompileFlag = true;
                buttonAPComp5.Text = "入力完了";
            } else {
                m_APCompileFlag = false;
                buttonAPComp5.Text = "編集";
            }
        }

        /// <summary>
        /// 6 GHz edit toggle, wired only when the 6 GHz tabs are kept.
        /// </summary>
        private void buttonAPComp6_Click(object sender, EventArgs e) {
            if (m_APCompileFlag == false) {
                setCompile6(true);
            } else {
                setCompile6(false);
            }
        }

        /// <summary>
        /// 6 GHz counterpart of setCompile2, also called when the 6 GHz tabs were removed.
        /// </summary>
        private void setCompile6(bool state) {
            comboWirelessFlag6.Enabled = state;
            comboWirelessMode6.Enabled = state;
            comboAutoChannel6.Enabled = state;
            comboChannel6.Enabled = state;
            comboBandWidth6.Enabled = state;
            comboBSS6.Enabled = state;
            if (state == true) {
                m_APCompileFlag = true;
                buttonAPComp6.Text = "入力完了";
            } else {
                m_APCompileFlag = false;
                buttonAPComp6.Text = "編集";
            }
        }

        /// <summary>
        /// Validates the 2.4 GHz combos and sends them as a template. Every combo must have a value
        /// and a base row must be checked; flag, mode and auto must have their enum types. Channel,
        /// bandwidth and BSS are taken from their item tables, and the mode is checked against
        /// every device. OLD and NEW parameter types must not be mixed. Only then is the confirm
        /// dialog shown; each failure shows a message box and returns.
        /// </summary>
        private void buttonAPSend2_Click(object sender, EventArgs e) {
            bool errorFlag = false;
            if (comboWirelessFlag2.SelectedValue == null || comboWirelessMode2.SelectedValue == null ||
                   comboAutoChannel2.SelectedValue == null || comboChannel2.SelectedValue == null ||
                   comboBandWidth2.SelectedValue == null || comboBSS2.SelectedValue == null) {
                // Any empty combo stops the send before any type is checked.
                MessageBox.Show("値の入力されていないフィールドがあります。", "無線設定入力エラー");
                return;
            }
            // A checked row is required even though the template is built from the combos alone.
            if (listViewAP.CheckedItems.Count == 0) {
                MessageBox.Show("ベースAPにチェックを入れてから実行してください。", "対象AP選択エラー");
                return;
            }
            string baseAP = listViewAP.CheckedItems[0].Text;

            // Type errors are gathered in errorFlag so one message covers all three fields.
            ApItem.FunctionEnabled wifiEnabled = ApItem.FunctionEnabled.DISABLED;
            if (comboWirelessFlag2.SelectedValue.GetType() == typeof(ApItem.FunctionEnabled)) {
                wifiEnabled = (ApItem.FunctionEnabled)comboWirelessFlag2.SelectedValue;
            } else {
                errorFlag = true;
            }
            ApItem.WirelessMode2 mode = ApItem.WirelessMode2.NONE;
            if (comboWirelessMode2.SelectedValue.GetType() == typeof(ApItem.WirelessMode2)) {
                mode = (ApItem.WirelessMode2)comboWirelessMode2.SelectedValue;
            } else {
                errorFlag = true;
            }
            ApItem.FunctionEnabled autoEnabled = ApItem.FunctionEnabled.DISABLED;
            if (comboAutoChannel2.SelectedValue.GetType() == typeof(ApItem.FunctionEnabled)) {
                autoEnabled = (ApItem.FunctionEnabled)comboAutoChannel2.SelectedValue;
            } else {
                errorFlag = true;
            }
            // Stops here on flag, mode or auto type errors, because the channel lookup below
            // depends on the auto value.
            if (errorFlag == true) {
                MessageBox.Show("不正な入力があります。", "無線設定入力エラー");
                return;
            }

            // Only the channel list that matches the auto setting is read; the other field keeps
            // its placeholder. A value missing from the item table also leaves the placeholder,
            // since the loop assigns only on a match.
            ApItem.WirelessChannelAuto2 channelAuto = ApItem.WirelessChannelAuto2.NONE;
            ApItem.WirelessChannelManual2 channelManual = ApItem.WirelessChannelManual2.EMPTY;
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (comboChannel2.SelectedValue.GetType() == typeof(ApItem.WirelessChannelAuto2)) {
                    ApItem.WirelessChannelAuto2 combo = (ApItem.WirelessChannelAuto2)comboChannel2.SelectedValue;
                    foreach (var p in ApItem.WirelessChannelAuto2ItemTable) {
                        if (p.channel == combo) {
                            channelAuto = p.channel;
                        }
                    }
                } else {
                    errorFlag = true;
                }
            } else if (autoEnabled == ApItem.FunctionEnabled.DISABLED) {
                if (comboChannel2.SelectedValue.GetType() == typeof(ApItem.WirelessChannelManual2)) {
                    ApItem.WirelessChannelManual2 combo = (ApItem.WirelessChannelManual2)comboChannel2.SelectedValue;
                    foreach (var p in ApItem.WirelessChannelManual2ItemTable) {
                        if (p.channel == combo) {
                            channelManual = p.channel;
                        }
                    }
                } else {
                    errorFlag = true;
                }
            }

            // Bandwidth and BSS are confirmed against their tables the same way; a missing match
            // leaves NONE.
            ApItem.WirelessBandWidth bandwidth = ApItem.WirelessBandWidth.NONE;
            if (comboBandWidth2.SelectedValue.GetType() == typeof(ApItem.WirelessBandWidth)) {
                foreach (var p in ApItem.WirelessBandWidthItemTable) {
                    if (p.band == (ApItem.WirelessBandWidth)comboBandWidth2.SelectedValue) {
                        bandwidth = p.band;
                    }
                }
            } else {
                errorFlag = true;
            }

            ApItem.WirelessBSS bss = ApItem.WirelessBSS.NONE;
            if (comboBSS2.SelectedValue.GetType() == typeof(ApItem.WirelessBSS)) {
                foreach (var p in ApItem.WirelessBSSItemTable) {
                    if (p.bss == (ApItem.WirelessBSS)comboBSS2.SelectedValue) {
                        bss = p.bss;
                    }
                }
            } else {
                errorFlag = true;
            }
            // This second check covers type errors in channel, bandwidth and BSS.
            if (errorFlag == true) {
                MessageBox.Show("不正な入力があります。", "無線設定入力エラー");
                return;
            }

            // Capability checks run over every device in apDeviceList, checked or not. N6_ONLY
            // needs 802.11ax on all, BE6_ONLY needs 802.11be on all, and the first device that
            // fails is named in the message.
            if (mode == ApItem.WirelessMode2.N6_ONLY) {
                foreach (var ap in apDeviceList) {
                    if (ap.Is11AxSupport == false) {
                        MessageBox.Show("IEEE802.11axに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                        return;
                    }
                }
            } else if (mode == ApItem.WirelessMode2.BE6_ONLY)
            {
                foreach (var ap in apDeviceList)
                {
                    if (ap.Is11BeSupport == false)
                    {
                        MessageBox.Show("IEEE802.11beに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                        return;
                    }
                }
            }

            // Rejects a mix of bandwidth parameter types. One OLD and one NEW device fail; all OLD
            // or all NEW pass, and devices of any other type never trigger it.
            var list = new List<ApDevice>(apDeviceList);
            ApDevice ap1 = list.Find(x => x.BandwidthParameterType == ApItem.BandwidthParameterTypes.OLD);
            if (ap1 != null) {
                ApDevice ap2 = list.Find(x => x.BandwidthParameterType == ApItem.BandwidthParameterTypes.NEW);
                if (ap2 != null) {
                    MessageBox.Show("チャンネル帯域場のパラメータ構成が異なるAPが選択されています。", "対象AP選択エラー");
                    return;
                }
            }

            {
            // A fresh ApDevice carries only this band's values. Only the channel field for the
            // chosen auto setting is set; the other keeps whatever a new ApDevice starts with.
            ApDevice ap = new ApDevice();
            ap.WirelessProps2.WirelessEnabled = wifiEnabled;
            ap.WirelessProps2.Mode2 = mode;
            ap.WirelessProps2.AutoChannel = autoEnabled;
            if (ap.WirelessProps2.AutoChannel == ApItem.FunctionEnabled.ENABLED) {
                ap.WirelessProps2.ChannelAuto2 = channelAuto;
            } else {
                ap.WirelessProps2.ChannelManual2 = channelManual;
            }
            ap.WirelessProps2.BandWidth = bandwidth;
            ap.WirelessProps2.Bss = bss;
            // The confirm dialog gets all devices, the template and the band.
            FormWiFiSettingConfirm formWiFiSettingConfirm = new FormWiFiSettingConfirm(apDeviceList, ap, SsidItem.Frequency.band2_4GHz);
            DialogResult result = formWiFiSettingConfirm.ShowDialog();
            // Disposed right after the modal dialog returns, because closing a form shown with
            // ShowDialog does not dispose it; this form closes only on OK.
            formWiFiSettingConfirm.Dispose();
            if (result == DialogResult.OK) {
                Close();
            }
            }
        }

        /// <summary>
        /// 5 GHz send, in the same order as 2.4 GHz plus band checks. Every device must support 5
        /// GHz, and the mode decides whether 802.11ac, 802.11ax or 802.11be is required of all
        /// devices. Manual channel 144 needs Ch144 support, and the Auto 160/80/40/20 width needs
        /// its own support. Some channel and width pairs also need Ch144 support.
        /// </summary>
        private void buttonAPSend5_Click(object sender, EventArgs e) {
            bool errorFlag = false;
            if (comboWirelessFlag5.SelectedValue == null || comboWirelessMode5.SelectedValue == null ||
                   comboAutoChannel5.SelectedValue == null || comboChannel5.SelectedValue == null ||
                   comboBandWidth5.SelectedValue == null || comboBSS5.SelectedValue == null) {
                MessageBox.Show("値の入力されていないフィールドがあります。", "無線設定入力エラー");
                return;
            }
            if (listViewAP.CheckedItems.Count == 0) {
                MessageBox.Show("ベースAPにチェックを入れてから実行してください。", "対象AP選択エラー");
                return;
            }
            // Checked before any value is read, so one device without 5 GHz support blocks the
            // whole 5 GHz send.
            foreach (var ap in this.apDeviceList) {
                if (ap.IsWireless5GHzSupport == false) {
                    MessageBox.Show("無線 5GHzに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                    return;
                }
            }
            string baseAP = listViewAP.CheckedItems[0].Text;

            ApItem.FunctionEnabled wifiEnabled = ApItem.FunctionEnabled.DISABLED;
            if (comboWirelessFlag5.SelectedValue.GetType() == typeof(ApItem.FunctionEnabled)) {
                wifiEnabled = (ApItem.FunctionEnabled)comboWirelessFlag5.SelectedValue;
            } else {
                errorFlag = true;
            }
            ApItem.WirelessMode5 mode = ApItem.WirelessMode5.NONE;
            if (comboWirelessMode5.SelectedValue.GetType() == typeof(ApItem.WirelessMode5)) {
                mode = (ApItem.WirelessMode5)comboWirelessMode5.SelectedValue;
            } else {
                errorFlag = true;
            }
            // The mode capability check runs before the auto-channel type check, so a capability
            // message can appear before an invalid-input one.
            if (mode == ApItem.WirelessMode5.N_AC_MIX) {
                foreach (var ap in apDeviceList) {
                    if (ap.Is11AcSupport == false) {
                        MessageBox.Show("IEEE802.11acに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                        return;
                    }
                }
            } else if (mode == ApItem.WirelessMode5.N_AC_AX_MIX) {
                foreach (var ap in apDeviceList) {
                    if (ap.Is11AxSupport == false) {
                        MessageBox.Show("IEEE802.11axに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                        return;
                    }
                }
            } else if (mode == ApItem.WirelessMode5.N_AC_AX_BE_MIX)
            {
                foreach (var ap in apDeviceList)
                {
                    if (ap.Is11BeSupport == false)
                    {
                        MessageBox.Show("IEEE802.11beに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                        return;
                    }
                }
            }
            ApItem.FunctionEnabled autoEnabled = ApItem.FunctionEnabled.DISABLED;
            if (comboAutoChannel5.SelectedValue.GetType() == typeof(ApItem.FunctionEnabled)) {
                autoEnabled = (ApItem.FunctionEnabled)comboAutoChannel5.SelectedValue;
            } else {
                errorFlag = true;
            }
            if (errorFlag == true) {
                MessageBox.Show("不正な入力があります。", "無線設定入力エラー");
                return;
            }

            ApItem.WirelessChannelAuto5 channelAuto = ApItem.WirelessChannelAuto5.NONE;
            ApItem.WirelessChannelManual5 channelManual = ApItem.WirelessChannelManual5.EMPTY;
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (comboChannel5.SelectedValue.GetType() == typeof(ApItem.WirelessChannelAuto5)) {
                    ApItem.WirelessChannelAuto5 combo = (ApItem.WirelessChannelAuto5)comboChannel5.SelectedValue;
                    foreach (var p in ApItem.WirelessChannelAuto5ItemTable) {
                        if (p.channel == combo) {
                            channelAuto = p.channel;
                        }
                    }
                } else {
                    errorFlag = true;
                }
            } else if (autoEnabled == ApItem.FunctionEnabled.DISABLED) {
                if (comboChannel5.SelectedValue.GetType() == typeof(ApItem.WirelessChannelManual5)) {
                    ApItem.WirelessChannelManual5 combo = (ApItem.WirelessChannelManual5)comboChannel5.SelectedValue;
                    foreach (var p in ApItem.WirelessChannelManual5ItemTable) {
                        if (p.channel == combo) {
                            channelManual = p.channel;
                        }
                    }

                    // Manual channel 144 is refused unless every device reports IsCh144Support.
                    if (channelManual == ApItem.WirelessChannelManual5.Channel144) {
                        foreach (var ap in apDeviceList) {
                            if (ap.IsCh144Support == false) {
                                MessageBox.Show("Ch144に対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                                return;
                            }
                        }
                    }
                } else {
                    errorFlag = true;
                }
            }

            ApItem.WirelessBandWidth bandwidth = ApItem.WirelessBandWidth.NONE;
            if (comboBandWidth5.SelectedValue.GetType() == typeof(ApItem.WirelessBandWidth)) {
                // Auto_160__80_40_20 is refused unless every device reports
                // IsBandWidthAuto160Support.
                if ((ApItem.WirelessBandWidth)comboBandWidth5.SelectedValue == ApItem.WirelessBandWidth.Auto_160__80_40_20)
                {
                    foreach (var ap in apDeviceList)
                    {
                        if (ap.IsBandWidthAuto160Support == false)
                        {
                            MessageBox.Show("Auto 160/80/40/20 MHzに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                            return;
                        }
                    }
                }
                foreach (var p in ApItem.WirelessBandWidthItemTable) {
                    if (p.band == (ApItem.WirelessBandWidth)comboBandWidth5.SelectedValue) {
                        bandwidth = p.band;
                    }
                }
            } else {
                errorFlag = true;
            }

            // Decides whether the channel and width need Ch144 support. That holds for N_MIX on
            // channel 140 at CH_40M_Only, and for N_AC_MIX or N_AC_AX_MIX on 132 or 136 at
            // CH_80M_Only or Auto_160__80_40_20, or on 140 at any width but CH_20M_Only. Example:
            // N_AC_MIX, manual 136, CH_80M_Only sets it. With auto channel, channelManual stays
            // EMPTY and no case matches; other modes skip the check.
            bool isCheckCh144 = false;
            if (mode == ApItem.WirelessMode5.N_MIX) {
                if (channelManual == ApItem.WirelessChannelManual5.Channel140) {
                    if (bandwidth == ApItem.WirelessBandWidth.CH_40M_Only) {
                        isCheckCh144 = true;
                    }
                }
            } else if (mode == ApItem.WirelessMode5.N_AC_MIX || mode == ApItem.WirelessMode5.N_AC_AX_MIX) {
                switch (channelManual) {
                    case ApItem.WirelessChannelManual5.Channel132:
                    case ApItem.WirelessChannelManual5.Channel136:
                        if (bandwidth == ApItem.WirelessBandWidth.CH_80M_Only ||
                            bandwidth == ApItem.WirelessBandWidth.Auto_160__80_40_20) {
                            isCheckCh144 = true;
                        }
                        break;
                    case ApItem.WirelessChannelManual5.Channel140:
                        if (bandwidth != ApItem.WirelessBandWidth.CH_20M_Only) {
                            isCheckCh144 = true;
                        }
                        break;
                }
            }
            // One device without Ch144 support rejects the combination.
            if (isCheckCh144 == true) {
                foreach (var ap in apDeviceList) {
                    if (ap.IsCh144Support == false) {
                        MessageBox.Show(string.Format("チャンネルとチャンネル帯域幅の組み合わせに対応していないモデル[{0}]が対象に含まれています。", ap.ModelString), "対象AP選択エラー");
                        return;
                    }
                }
            }

            ApItem.WirelessBSS bss = ApItem.WirelessBSS.NONE;
            if (comboBSS5.SelectedValue.GetType() == typeof(ApItem.WirelessBSS)) {
                foreach (var p in ApItem.WirelessBSSItemTable) {
                    if (p.bss == (ApItem.WirelessBSS)comboBSS5.SelectedValue) {
                        bss = p.bss;
                    }
                }
            } else {
                errorFlag = true;
            }
            if (errorFlag == true) {
                MessageBox.Show("不正な入力があります。", "無線設定入力エラー");
                return;
            }

            // Same mixed parameter type rule as for 2.4 GHz.
            var list = new List<ApDevice>(apDeviceList);
            ApDevice ap1 = list.Find(x => x.BandwidthParameterType == ApItem.BandwidthParameterTypes.OLD);
            if (ap1 != null) {
                ApDevice ap2 = list.Find(x => x.BandwidthParameterType == ApItem.BandwidthParameterTypes.NEW);
                if (ap2 != null) {
                    MessageBox.Show("チャンネル帯域場のパラメータ構成が異なるAPが選択されています。", "対象AP選択エラー");
                    return;
                }
            }

            {
            // Template for 5 GHz only, confirmed with band5GHz.
            ApDevice ap = new ApDevice();
            ap.WirelessProps5.WirelessEnabled = wifiEnabled;
            ap.WirelessProps5.Mode5 = mode;
            ap.WirelessProps5.AutoChannel = autoEnabled;
            if (ap.WirelessProps5.AutoChannel == ApItem.FunctionEnabled.ENABLED) {
                ap.WirelessProps5.ChannelAuto5 = channelAuto;
            } else {
                ap.WirelessProps5.ChannelManual5 = channelManual;
            }
            ap.WirelessProps5.BandWidth = bandwidth;
            ap.WirelessProps5.Bss = bss;
            FormWiFiSettingConfirm formWiFiSettingConfirm = new FormWiFiSettingConfirm(apDeviceList, ap, SsidItem.Frequency.band5GHz);
            DialogResult result = formWiFiSettingConfirm.ShowDialog();
            formWiFiSettingConfirm.Dispose();
            if (result == DialogResult.OK) {
                Close();
            }
            }
        }

        /// <summary>
        /// 6 GHz send. Every device must support 6 GHz, and A6_AC6_AX6_MIX requires 802.11ax while
        /// G6_N6_AC6_AX6_MIX requires 802.11be on all devices. There are no Ch144 or Auto 160
        /// checks here.
        /// </summary>
        private void buttonAPSend6_Click(object sender, EventArgs e) {
            bool errorFlag = false;
            if (comboWirelessFlag6.SelectedValue == null || comboWirelessMode6.SelectedValue == null ||
                    comboAutoChannel6.SelectedValue == null || comboChannel6.SelectedValue == null ||
                    comboBandWidth6.SelectedValue == null || comboBSS6.SelectedValue == null) {
                MessageBox.Show("値の入力されていないフィールドがあります。", "無線設定入力エラー");
                return;
            }
            if (listViewAP.CheckedItems.Count == 0) {
                MessageBox.Show("ベースAPにチェックを入れてから実行してください。", "対象AP選択エラー");
                return;
            }
            // A device without 6 GHz support blocks the send before any value is read.
            foreach (var ap in this.apDeviceList) {
                if (ap.IsWireless6GHzSupport == false) {
                    MessageBox.Show("無線 6GHzに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                    return;
                }
            }
            string baseAP = listViewAP.CheckedItems[0].Text;

            ApItem.FunctionEnabled wifiEnabled = ApItem.FunctionEnabled.DISABLED;
            if (comboWirelessFlag6.SelectedValue.GetType() == typeof(ApItem.FunctionEnabled)) {
                wifiEnabled = (ApItem.FunctionEnabled)comboWirelessFlag6.SelectedValue;
            } else {
                errorFlag = true;
            }
            ApItem.WirelessMode6 mode = ApItem.WirelessMode6.NONE;
            if (comboWirelessMode6.SelectedValue.GetType() == typeof(ApItem.WirelessMode6)) {
                mode = (ApItem.WirelessMode6)comboWirelessMode6.SelectedValue;
            } else {
                errorFlag = true;
            }
            if (mode == ApItem.WirelessMode6.A6_AC6_AX6_MIX) {
                foreach (var ap in apDeviceList) {
                    if (ap.Is11AxSupport == false) {
                        MessageBox.Show("IEEE802.11axに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                        return;
                    }
                }
            }
            else if (mode == ApItem.WirelessMode6.G6_N6_AC6_AX6_MIX)
            {
                foreach (var ap in apDeviceList)
                {
                    if (ap.Is11BeSupport == false)
                    {
                        MessageBox.Show("IEEE802.11beに対応していないモデル[" + ap.ModelString + "]が対象APに含まれています。", "対象AP選択エラー");
                        return;
                    }
                }
            }
            ApItem.FunctionEnabled autoEnabled = ApItem.FunctionEnabled.DISABLED;
            if (comboAutoChannel6.SelectedValue.GetType() == typeof(ApItem.FunctionEnabled)) {
                autoEnabled = (ApItem.FunctionEnabled)comboAutoChannel6.SelectedValue;
            } else {
                errorFlag = true;
            }
            if (errorFlag == true) {
                MessageBox.Show("不正な入力があります。", "無線設定入力エラー");
                return;
            }

            // Channel, bandwidth and BSS are resolved from their tables as in the other bands.
            ApItem.WirelessChannelAuto6 channelAuto = ApItem.WirelessChannelAuto6.NONE;
            ApItem.WirelessChannelManual6 channelManual = ApItem.WirelessChannelManual6.EMPTY;
            if (autoEnabled == ApItem.FunctionEnabled.ENABLED) {
                if (comboChannel6.SelectedValue.GetType() == typeof(ApItem.WirelessChannelAuto6)) {
                    ApItem.WirelessChannelAuto6 combo = (ApItem.WirelessChannelAuto6)comboChannel6.SelectedValue;
                    foreach (var p in ApItem.WirelessChannelAuto6ItemTable) {
                        if (p.channel == combo) {
                            channelAuto = p.channel;
                        }
                    }
                } else {
                    errorFlag = true;
                }
            } else if (autoEnabled == ApItem.FunctionEnabled.DISABLED) {
                if (comboChannel6.SelectedValue.GetType() == typeof(ApItem.WirelessChannelManual6)) {
                    ApItem.WirelessChannelManual6 combo = (ApItem.WirelessChannelManual6)comboChannel6.SelectedValue;
                    foreach (var p in ApItem.WirelessChannelManual6ItemTable) {
                        if (p.channel == combo) {
                            channelManual = p.channel;
                        }
                    }
                } else {
                    errorFlag = true;
                }
            }

            ApItem.WirelessBandWidth bandwidth = ApItem.WirelessBandWidth.NONE;
            if (comboBandWidth6.SelectedValue.GetType() == typeof(ApItem.WirelessBandWidth)) {
                foreach (var p in ApItem.WirelessBandWidthItemTable) {
                    if (p.band == (ApItem.WirelessBandWidth)comboBandWidth6.SelectedValue) {
                        bandwidth = p.band;
                    }
                }
            } else {
                errorFlag = true;
            }

            ApItem.WirelessBSS bss = ApItem.WirelessBSS.NONE;
            if (comboBSS6.SelectedValue.GetType() == typeof(ApItem.WirelessBSS)) {
                foreach (var p in ApItem.WirelessBSSItemTable) {
                    if (p.bss == (ApItem.WirelessBSS)comboBSS6.SelectedValue) {
                        bss = p.bss;
                    }
                }
            } else {
                errorFlag = true;
            }
            if (errorFlag == true) {
                MessageBox.Show("不正な入力があります。", "無線設定入力エラー");
                return;
            }

            // Same mixed parameter type rule.
            var list = new List<ApDevice>(apDeviceList);
            ApDevice ap1 = list.Find(x => x.BandwidthParameterType == ApItem.BandwidthParameterTypes.OLD);
            if (ap1 != null) {
                ApDevice ap2 = list.Find(x => x.BandwidthParameterType == ApItem.BandwidthParameterTypes.NEW);
                if (ap2 != null) {
                    MessageBox.Show("チャンネル帯域場のパラメータ構成が異なるAPが選択されています。", "対象AP選択エラー");
                    return;
                }
            }

            {
            // Template for 6 GHz only, confirmed with band6GHz.
            ApDevice ap = new ApDevice();
            ap.WirelessProps6.WirelessEnabled = wifiEnabled;
            ap.WirelessProps6.Mode6 = mode;
            ap.WirelessProps6.AutoChannel = autoEnabled;
            if (ap.WirelessProps6.AutoChannel == ApItem.FunctionEnabled.ENABLED) {
                ap.WirelessProps6.ChannelAuto6 = channelAuto;
            } else {
                ap.WirelessProps6.ChannelManual6 = channelManual;
            }
            ap.WirelessProps6.BandWidth = bandwidth;
            ap.WirelessProps6.Bss = bss;
            FormWiFiSettingConfirm formWiFiSettingConfirm = new FormWiFiSettingConfirm(apDeviceList, ap, SsidItem.Frequency.band6GHz);
            DialogResult result = formWiFiSettingConfirm.ShowDialog();
            formWiFiSettingConfirm.Dispose();
            if (result == DialogResult.OK) {
                Close();
            }
            }
        }

        /// <summary>
        /// The 2.4 GHz SSID count has no band support check; all other checks are in
        /// SetNumberOfSsid.
        /// </summary>
        private void buttonNumOfSsidSend2_Click(object sender, EventArgs e) {
            SetNumberOfSsid(SsidItem.Frequency.band2_4GHz);
        }

        /// <summary>
        /// Every device must support 5 GHz before the shared SSID-count checks run.
        /// </summary>
        private void buttonNumOfSsidSend5_Click(object sender, EventArgs e) {
            foreach (var ap in this.apDeviceList) {
                if (ap.IsWireless5GHzSupport == false) {
                    MessageBox.Show("無線 5GHzに対応していないモデル[" + ap.ModelString + "]です。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            SetNumberOfSsid(SsidItem.Frequency.band5GHz);
        }

        /// <summary>
        /// Every device must support 6 GHz; this button sits on a tab that is removed unless every
        /// device supports 802.11be.
        /// </summary>
        private void buttonNumOfSsidSend6_Click(object sender, EventArgs e) {
            foreach (var ap in this.apDeviceList) {
                if (ap.IsWireless6GHzSupport == false) {
                    MessageBox.Show("無線 6GHzに対応していないモデル[" + ap.ModelString + "]です。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            SetNumberOfSsid(SsidItem.Frequency.band6GHz);
        }

        /// <summary>
        /// Sends one SSID count to all devices. Every device must share the first one's Model and
        /// have a VersionCheckValue of at least FirmwareVersion.AFTER_PHASE2. The count is the
        /// combo index plus one, so index 3 sends 4; with no selection the index is -1 and the
        /// count becomes 0. An empty device list passes both checks. The form closes only on OK.
        /// </summary>
        private void SetNumberOfSsid(SsidItem.Frequency freq) {
            // Starts at 1 because each device is compared with the first.
            for (int i = 1; i < this.apDeviceList.Length; i++) {
                if (this.apDeviceList[i].Model != this.apDeviceList[0].Model) {
                    MessageBox.Show("選択されたAPには複数のモデルが混在しています。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Every device, the first included, must reach AFTER_PHASE2.
            for (int i = 0; i < this.apDeviceList.Length; i++) {
                if (this.apDeviceList[i].VersionCheckValue < FirmwareVersion.AFTER_PHASE2) {
                    MessageBox.Show("有効SSID数設定に対応していないバージョンのAPが存在します。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Stays 1 for a freq other than the three bands handled below.
            int num = 1;

            if (freq == SsidItem.Frequency.band2_4GHz) {
                num = comboNumOfSSID2.SelectedIndex + 1;
            } else if (freq == SsidItem.Frequency.band5GHz) {
                num = comboNumOfSSID5.SelectedIndex + 1;
            } else if (freq == SsidItem.Frequency.band6GHz) {
                num = comboNumOfSSID6.SelectedIndex + 1;
            }

            // Disposed once the modal dialog returns, as with the settings confirm dialog.
            var formNumberOfSsidConfirm = new FormNumberOfSsidConfirm(this.apDeviceList, num, freq);
            DialogResult result = formNumberOfSsidConfirm.ShowDialog();
            formNumberOfSsidConfirm.Dispose();
            if (result == DialogResult.OK) {
                Close();
            }
        }

        /// <summary>
        /// Releases the components container when disposing, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out every control: the AP list, and a tab control whose six pages hold
        /// a settings group and an SSID-count group for each band. Only the SSID-count send buttons
        /// get Click handlers here. The settings edit and send buttons are wired in the
        /// constructor, list events in InitializeListViewAP and combo events in
        /// InitializeComboBoxes. Layout is suspended while controls are added and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWiFiSettings));
            this.listViewAP = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageWiFi2G = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAPSend2 = new System.Windows.Forms.Button();
            this.comboWirelessFlag2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboWirelessMode2 = new System.Windows.Forms.ComboBox();
            this.comboAutoChannel2 = new System.Windows.Forms.ComboBox();
            this.buttonAPComp2 = new System.Windows.Forms.Button();
            this.comboChannel2 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBandWidth2 = new System.Windows.Forms.ComboBox();
            this.comboBSS2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPageMaxSSID2G = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonNumOfSsidSend2 = new System.Windows.Forms.Button();
            this.comboNumOfSSID2 = new System.Windows.Forms.ComboBox();
            this.labelNumOfSSID2 = new System.Windows.Forms.Label();
            this.tabPageWiFi5G = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonAPSend5 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonAPComp5 = new System.Windows.Forms.Button();
            this.comboWirelessFlag5 = new System.Windows.Forms.ComboBox();
            this.comboBSS5 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.comboBandWidth5 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.comboChannel5 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboAutoChannel5 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboWirelessMode5 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPageMaxSSID5G = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.buttonNumOfSsidSend5 = new System.Windows.Forms.Button();
            this.comboNumOfSSID5 = new System.Windows.Forms.ComboBox();
            this.labelNumOfSSID5 = new System.Windows.Forms.Label();
            this.tabPageWiFi6G = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonAPSend6 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonAPComp6 = new System.Windows.Forms.Button();
            this.comboWirelessFlag6 = new System.Windows.Forms.ComboBox();
            this.comboBSS6 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBandWidth6 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.comboChannel6 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboAutoChannel6 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboWirelessMode6 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPageMaxSSID6G = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonNumOfSsidSend6 = new System.Windows.Forms.Button();
            this.comboNumOfSSID6 = new System.Windows.Forms.ComboBox();
            this.labelNumOfSSID6 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPageWiFi2G.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageMaxSSID2G.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPageWiFi5G.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPageMaxSSID5G.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPageWiFi6G.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPageMaxSSID6G.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewAP
            // 
            this.listViewAP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new System.Drawing.Point(12, 34);
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(540, 126);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "対象APリスト";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageWiFi2G);
            this.tabControl1.Controls.Add(this.tabPageMaxSSID2G);
            this.tabControl1.Controls.Add(this.tabPageWiFi5G);
            this.tabControl1.Controls.Add(this.tabPageMaxSSID5G);
            this.tabControl1.Controls.Add(this.tabPageWiFi6G);
            this.tabControl1.Controls.Add(this.tabPageMaxSSID6G);
            this.tabControl1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl1.Location = new System.Drawing.Point(12, 175);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(544, 268);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPageWiFi2G
            // 
            this.tabPageWiFi2G.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageWiFi2G.Controls.Add(this.groupBox1);
            this.tabPageWiFi2G.Location = new System.Drawing.Point(4, 27);
            this.tabPageWiFi2G.Name = "tabPageWiFi2G";
            this.tabPageWiFi2G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWiFi2G.Size = new System.Drawing.Size(536, 237);
            this.tabPageWiFi2G.TabIndex = 0;
            this.tabPageWiFi2G.Text = "無線 2.4GHz";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonAPSend2);
            this.groupBox1.Controls.Add(this.comboWirelessFlag2);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.comboWirelessMode2);
            this.groupBox1.Controls.Add(this.comboAutoChannel2);
            this.groupBox1.Controls.Add(this.buttonAPComp2);
            this.groupBox1.Controls.Add(this.comboChannel2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBandWidth2);
            this.groupBox1.Controls.Add(this.comboBSS2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(6, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(518, 216);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "AP個別設定(2.4GHz)";
            // 
            // buttonAPSend2
            // 
            this.buttonAPSend2.Location = new System.Drawing.Point(431, 176);
            this.buttonAPSend2.Name = "buttonAPSend2";
            this.buttonAPSend2.Size = new System.Drawing.Size(75, 29);
            this.buttonAPSend2.TabIndex = 13;
            this.buttonAPSend2.Text = "設定";
            this.buttonAPSend2.UseVisualStyleBackColor = true;
            // 
            // comboWirelessFlag2
            // 
            this.comboWirelessFlag2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWirelessFlag2.FormattingEnabled = true;
            this.comboWirelessFlag2.Location = new System.Drawing.Point(132, 28);
            this.comboWirelessFlag2.Name = "comboWirelessFlag2";
            this.comboWirelessFlag2.Size = new System.Drawing.Size(279, 26);
            this.comboWirelessFlag2.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "無線";
            // 
            // comboWirelessMode2
            // 
            this.comboWirelessMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWirelessMode2.FormattingEnabled = true;
            this.comboWirelessMode2.Location = new System.Drawing.Point(132, 57);
            this.comboWirelessMode2.Name = "comboWirelessMode2";
            this.comboWirelessMode2.Size = new System.Drawing.Size(279, 26);
            this.comboWirelessMode2.TabIndex = 3;
            // 
            // comboAutoChannel2
            // 
            this.comboAutoChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoChannel2.FormattingEnabled = true;
            this.comboAutoChannel2.Location = new System.Drawing.Point(132, 87);
            this.comboAutoChannel2.Name = "comboAutoChannel2";
            this.comboAutoChannel2.Size = new System.Drawing.Size(279, 26);
            this.comboAutoChannel2.TabIndex = 5;
            // 
            // buttonAPComp2
            // 
            this.buttonAPComp2.Location = new System.Drawing.Point(431, 87);
            this.buttonAPComp2.Name = "buttonAPComp2";
            this.buttonAPComp2.Size = new System.Drawing.Size(75, 29);
            this.buttonAPComp2.TabIndex = 12;
            this.buttonAPComp2.Text = "編集";
            this.buttonAPComp2.UseVisualStyleBackColor = true;
            // 
            // comboChannel2
            // 
            this.comboChannel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChannel2.FormattingEnabled = true;
            this.comboChannel2.Location = new System.Drawing.Point(132, 117);
            this.comboChannel2.Name = "comboChannel2";
            this.comboChannel2.Size = new System.Drawing.Size(279, 26);
            this.comboChannel2.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 182);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 18);
            this.label7.TabIndex = 10;
            this.label7.Text = "BSS BasicRateSet";
            // 
            // comboBandWidth2
            // 
            this.comboBandWidth2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBandWidth2.FormattingEnabled = true;
            this.comboBandWidth2.Location = new System.Drawing.Point(132, 147);
            this.comboBandWidth2.Name = "comboBandWidth2";
            this.comboBandWidth2.Size = new System.Drawing.Size(279, 26);
            this.comboBandWidth2.TabIndex = 9;
            // 
            // comboBSS2
            // 
            this.comboBSS2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBSS2.FormattingEnabled = true;
            this.comboBSS2.Location = new System.Drawing.Point(132, 177);
            this.comboBSS2.Name = "comboBSS2";
            this.comboBSS2.Size = new System.Drawing.Size(279, 26);
            this.comboBSS2.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "無線通信モード";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 18);
            this.label6.TabIndex = 8;
            this.label6.Text = "チャンネル帯域幅";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 18);
            this.label4.TabIndex = 4;
            this.label4.Text = "オートチャンネル";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 18);
            this.label5.TabIndex = 6;
            this.label5.Text = "チャンネル";
            // 
            // tabPageMaxSSID2G
            // 
            this.tabPageMaxSSID2G.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMaxSSID2G.Controls.Add(this.groupBox5);
            this.tabPageMaxSSID2G.Location = new System.Drawing.Point(4, 27);
            this.tabPageMaxSSID2G.Name = "tabPageMaxSSID2G";
            this.tabPageMaxSSID2G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMaxSSID2G.Size = new System.Drawing.Size(536, 237);
            this.tabPageMaxSSID2G.TabIndex = 2;
            this.tabPageMaxSSID2G.Text = "有効SSID数 2.4GHz";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.buttonNumOfSsidSend2);
            this.groupBox5.Controls.Add(this.comboNumOfSSID2);
            this.groupBox5.Controls.Add(this.labelNumOfSSID2);
            this.groupBox5.Location = new System.Drawing.Point(6, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(518, 68);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "有効SSID数設定(2.4GHz)";
            // 
            // buttonNumOfSsidSend2
            // 
            this.buttonNumOfSsidSend2.Location = new System.Drawing.Point(431, 23);
            this.buttonNumOfSsidSend2.Name = "buttonNumOfSsidSend2";
            this.buttonNumOfSsidSend2.Size = new System.Drawing.Size(75, 29);
            this.buttonNumOfSsidSend2.TabIndex = 2;
            this.buttonNumOfSsidSend2.Text = "設定";
            this.buttonNumOfSsidSend2.UseVisualStyleBackColor = true;
            this.buttonNumOfSsidSend2.Click += new System.EventHandler(this.buttonNumOfSsidSend2_Click);
            // 
            // comboNumOfSSID2
            // 
            this.comboNumOfSSID2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNumOfSSID2.FormattingEnabled = true;
            this.comboNumOfSSID2.Location = new System.Drawing.Point(132, 25);
            this.comboNumOfSSID2.Name = "comboNumOfSSID2";
            this.comboNumOfSSID2.Size = new System.Drawing.Size(279, 26);
            this.comboNumOfSSID2.TabIndex = 1;
            // 
            // labelNumOfSSID2
            // 
            this.labelNumOfSSID2.AutoSize = true;
            this.labelNumOfSSID2.Location = new System.Drawing.Point(14, 28);
            this.labelNumOfSSID2.Name = "labelNumOfSSID2";
            this.labelNumOfSSID2.Size = new System.Drawing.Size(74, 18);
            this.labelNumOfSSID2.TabIndex = 0;
            this.labelNumOfSSID2.Text = "有効SSID数";
            // 
            // tabPageWiFi5G
            // 
            this.tabPageWiFi5G.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageWiFi5G.Controls.Add(this.groupBox3);
            this.tabPageWiFi5G.Location = new System.Drawing.Point(4, 27);
            this.tabPageWiFi5G.Name = "tabPageWiFi5G";
            this.tabPageWiFi5G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWiFi5G.Size = new System.Drawing.Size(536, 237);
            this.tabPageWiFi5G.TabIndex = 1;
            this.tabPageWiFi5G.Text = "無線 5GHz";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonAPSend5);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.buttonAPComp5);
            this.groupBox3.Controls.Add(this.comboWirelessFlag5);
            this.groupBox3.Controls.Add(this.comboBSS5);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.comboBandWidth5);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.comboChannel5);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.comboAutoChannel5);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.comboWirelessMode5);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Location = new System.Drawing.Point(6, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(518, 216);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "AP個別設定(5GHz)";
            // 
            // buttonAPSend5
            // 
            this.buttonAPSend5.Location = new System.Drawing.Point(431, 176);
            this.buttonAPSend5.Name = "buttonAPSend5";
            this.buttonAPSend5.Size = new System.Drawing.Size(75, 29);
            this.buttonAPSend5.TabIndex = 13;
            this.buttonAPSend5.Text = "設定";
            this.buttonAPSend5.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 18);
            this.label15.TabIndex = 0;
            this.label15.Text = "無線";
            // 
            // buttonAPComp5
            // 
            this.buttonAPComp5.Location = new System.Drawing.Point(431, 87);
            this.buttonAPComp5.Name = "buttonAPComp5";
            this.buttonAPComp5.Size = new System.Drawing.Size(75, 29);
            this.buttonAPComp5.TabIndex = 12;
            this.buttonAPComp5.Text = "編集";
            this.buttonAPComp5.UseVisualStyleBackColor = true;
            // 
            // comboWirelessFlag5
            // 
            this.comboWirelessFlag5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWirelessFlag5.FormattingEnabled = true;
            this.comboWirelessFlag5.Location = new System.Drawing.Point(132, 28);
            this.comboWirelessFlag5.Name = "comboWirelessFlag5";
            this.comboWirelessFlag5.Size = new System.Drawing.Size(280, 26);
            this.comboWirelessFlag5.TabIndex = 1;
            // 
            // comboBSS5
            // 
            this.comboBSS5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBSS5.FormattingEnabled = true;
            this.comboBSS5.Location = new System.Drawing.Point(132, 177);
            this.comboBSS5.Name = "comboBSS5";
            this.comboBSS5.Size = new System.Drawing.Size(279, 26);
            this.comboBSS5.TabIndex = 11;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(14, 62);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(92, 18);
            this.label21.TabIndex = 2;
            this.label21.Text = "無線通信モード";
            // 
            // comboBandWidth5
            // 
            this.comboBandWidth5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBandWidth5.FormattingEnabled = true;
            this.comboBandWidth5.Location = new System.Drawing.Point(132, 147);
            this.comboBandWidth5.Name = "comboBandWidth5";
            this.comboBandWidth5.Size = new System.Drawing.Size(279, 26);
            this.comboBandWidth5.TabIndex = 9;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(14, 92);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(104, 18);
            this.label20.TabIndex = 4;
            this.label20.Text = "オートチャンネル";
            // 
            // comboChannel5
            // 
            this.comboChannel5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChannel5.FormattingEnabled = true;
            this.comboChannel5.Location = new System.Drawing.Point(132, 117);
            this.comboChannel5.Name = "comboChannel5";
            this.comboChannel5.Size = new System.Drawing.Size(279, 26);
            this.comboChannel5.TabIndex = 7;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(14, 182);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(113, 18);
            this.label17.TabIndex = 10;
            this.label17.Text = "BSS BasicRateSet";
            // 
            // comboAutoChannel5
            // 
            this.comboAutoChannel5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoChannel5.FormattingEnabled = true;
            this.comboAutoChannel5.Location = new System.Drawing.Point(132, 87);
            this.comboAutoChannel5.Name = "comboAutoChannel5";
            this.comboAutoChannel5.Size = new System.Drawing.Size(279, 26);
            this.comboAutoChannel5.TabIndex = 5;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(14, 120);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 18);
            this.label19.TabIndex = 6;
            this.label19.Text = "チャンネル";
            // 
            // comboWirelessMode5
            // 
            this.comboWirelessMode5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWirelessMode5.FormattingEnabled = true;
            this.comboWirelessMode5.Location = new System.Drawing.Point(132, 57);
            this.comboWirelessMode5.Name = "comboWirelessMode5";
            this.comboWirelessMode5.Size = new System.Drawing.Size(279, 26);
            this.comboWirelessMode5.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(14, 151);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(104, 18);
            this.label18.TabIndex = 8;
            this.label18.Text = "チャンネル帯域幅";
            // 
            // tabPageMaxSSID5G
            // 
            this.tabPageMaxSSID5G.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMaxSSID5G.Controls.Add(this.groupBox6);
            this.tabPageMaxSSID5G.Location = new System.Drawing.Point(4, 27);
            this.tabPageMaxSSID5G.Name = "tabPageMaxSSID5G";
            this.tabPageMaxSSID5G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMaxSSID5G.Size = new System.Drawing.Size(536, 237);
            this.tabPageMaxSSID5G.TabIndex = 3;
            this.tabPageMaxSSID5G.Text = "有効SSID数 5GHz";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.buttonNumOfSsidSend5);
            this.groupBox6.Controls.Add(this.comboNumOfSSID5);
            this.groupBox6.Controls.Add(this.labelNumOfSSID5);
            this.groupBox6.Location = new System.Drawing.Point(6, 7);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(518, 68);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "有効SSID数設定(5GHz)";
            // 
            // buttonNumOfSsidSend5
            // 
            this.buttonNumOfSsidSend5.Location = new System.Drawing.Point(431, 23);
            this.buttonNumOfSsidSend5.Name = "buttonNumOfSsidSend5";
            this.buttonNumOfSsidSend5.Size = new System.Drawing.Size(75, 29);
            this.buttonNumOfSsidSend5.TabIndex = 2;
            this.buttonNumOfSsidSend5.Text = "設定";
            this.buttonNumOfSsidSend5.UseVisualStyleBackColor = true;
            this.buttonNumOfSsidSend5.Click += new System.EventHandler(this.buttonNumOfSsidSend5_Click);
            // 
            // comboNumOfSSID5
            // 
            this.comboNumOfSSID5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNumOfSSID5.FormattingEnabled = true;
            this.comboNumOfSSID5.Location = new System.Drawing.Point(132, 25);
            this.comboNumOfSSID5.Name = "comboNumOfSSID5";
            this.comboNumOfSSID5.Size = new System.Drawing.Size(279, 26);
            this.comboNumOfSSID5.TabIndex = 1;
            // 
            // labelNumOfSSID5
            // 
            this.labelNumOfSSID5.AutoSize = true;
            this.labelNumOfSSID5.Location = new System.Drawing.Point(14, 28);
            this.labelNumOfSSID5.Name = "labelNumOfSSID5";
            this.labelNumOfSSID5.Size = new System.Drawing.Size(74, 18);
            this.labelNumOfSSID5.TabIndex = 0;
            this.labelNumOfSSID5.Text = "有効SSID数";
            // 
            // tabPageWiFi6G
            // 
            this.tabPageWiFi6G.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageWiFi6G.Controls.Add(this.groupBox2);
            this.tabPageWiFi6G.Location = new System.Drawing.Point(4, 27);
            this.tabPageWiFi6G.Name = "tabPageWiFi6G";
            this.tabPageWiFi6G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWiFi6G.Size = new System.Drawing.Size(536, 237);
            this.tabPageWiFi6G.TabIndex = 4;
            this.tabPageWiFi6G.Text = "無線 6GHz";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonAPSend6);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.buttonAPComp6);
            this.groupBox2.Controls.Add(this.comboWirelessFlag6);
            this.groupBox2.Controls.Add(this.comboBSS6);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.comboBandWidth6);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.comboChannel6);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboAutoChannel6);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.comboWirelessMode6);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(6, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(518, 216);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "AP個別設定(6GHz)";
            // 
            // buttonAPSend6
            // 
            this.buttonAPSend6.Location = new System.Drawing.Point(431, 176);
            this.buttonAPSend6.Name = "buttonAPSend6";
            this.buttonAPSend6.Size = new System.Drawing.Size(75, 29);
            this.buttonAPSend6.TabIndex = 13;
            this.buttonAPSend6.Text = "設定";
            this.buttonAPSend6.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "無線";
            // 
            // buttonAPComp6
            // 
            this.buttonAPComp6.Location = new System.Drawing.Point(431, 87);
            this.buttonAPComp6.Name = "buttonAPComp6";
            this.buttonAPComp6.Size = new System.Drawing.Size(75, 29);
            this.buttonAPComp6.TabIndex = 12;
            this.buttonAPComp6.Text = "編集";
            this.buttonAPComp6.UseVisualStyleBackColor = true;
            // 
            // comboWirelessFlag6
            // 
            this.comboWirelessFlag6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWirelessFlag6.FormattingEnabled = true;
            this.comboWirelessFlag6.Location = new System.Drawing.Point(132, 28);
            this.comboWirelessFlag6.Name = "comboWirelessFlag6";
            this.comboWirelessFlag6.Size = new System.Drawing.Size(280, 26);
            this.comboWirelessFlag6.TabIndex = 1;
            // 
            // comboBSS6
            // 
            this.comboBSS6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBSS6.FormattingEnabled = true;
            this.comboBSS6.Location = new System.Drawing.Point(132, 177);
            this.comboBSS6.Name = "comboBSS6";
            this.comboBSS6.Size = new System.Drawing.Size(279, 26);
            this.comboBSS6.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(92, 18);
            this.label8.TabIndex = 2;
            this.label8.Text = "無線通信モード";
            // 
            // comboBandWidth6
            // 
            this.comboBandWidth6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBandWidth6.FormattingEnabled = true;
            this.comboBandWidth6.Location = new System.Drawing.Point(132, 147);
            this.comboBandWidth6.Name = "comboBandWidth6";
            this.comboBandWidth6.Size = new System.Drawing.Size(279, 26);
            this.comboBandWidth6.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(104, 18);
            this.label9.TabIndex = 4;
            this.label9.Text = "オートチャンネル";
            // 
            // comboChannel6
            // 
            this.comboChannel6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboChannel6.FormattingEnabled = true;
            this.comboChannel6.Location = new System.Drawing.Point(132, 117);
            this.comboChannel6.Name = "comboChannel6";
            this.comboChannel6.Size = new System.Drawing.Size(279, 26);
            this.comboChannel6.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 182);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(113, 18);
            this.label11.TabIndex = 10;
            this.label11.Text = "BSS BasicRateSet";
            // 
            // comboAutoChannel6
            // 
            this.comboAutoChannel6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAutoChannel6.FormattingEnabled = true;
            this.comboAutoChannel6.Location = new System.Drawing.Point(132, 87);
            this.comboAutoChannel6.Name = "comboAutoChannel6";
            this.comboAutoChannel6.Size = new System.Drawing.Size(279, 26);
            this.comboAutoChannel6.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 120);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 18);
            this.label12.TabIndex = 6;
            this.label12.Text = "チャンネル";
            // 
            // comboWirelessMode6
            // 
            this.comboWirelessMode6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWirelessMode6.FormattingEnabled = true;
            this.comboWirelessMode6.Location = new System.Drawing.Point(132, 57);
            this.comboWirelessMode6.Name = "comboWirelessMode6";
            this.comboWirelessMode6.Size = new System.Drawing.Size(279, 26);
            this.comboWirelessMode6.TabIndex = 3;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 151);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 18);
            this.label13.TabIndex = 8;
            this.label13.Text = "チャンネル帯域幅";
            // 
            // tabPageMaxSSID6G
            // 
            this.tabPageMaxSSID6G.BackColor = System.Drawing.SystemColors.Control;
            this.tabPageMaxSSID6G.Controls.Add(this.groupBox4);
            this.tabPageMaxSSID6G.Location = new System.Drawing.Point(4, 27);
            this.tabPageMaxSSID6G.Name = "tabPageMaxSSID6G";
            this.tabPageMaxSSID6G.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMaxSSID6G.Size = new System.Drawing.Size(536, 237);
            this.tabPageMaxSSID6G.TabIndex = 5;
            this.tabPageMaxSSID6G.Text = "有効SSID数 6GHz";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.buttonNumOfSsidSend6);
            this.groupBox4.Controls.Add(this.comboNumOfSSID6);
            this.groupBox4.Controls.Add(this.labelNumOfSSID6);
            this.groupBox4.Location = new System.Drawing.Point(6, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(518, 68);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "有効SSID数設定(6GHz)";
            // 
            // buttonNumOfSsidSend6
            // 
            this.buttonNumOfSsidSend6.Location = new System.Drawing.Point(431, 23);
            this.buttonNumOfSsidSend6.Name = "buttonNumOfSsidSend6";
            this.buttonNumOfSsidSend6.Size = new System.Drawing.Size(75, 29);
            this.buttonNumOfSsidSend6.TabIndex = 2;
            this.buttonNumOfSsidSend6.Text = "設定";
            this.buttonNumOfSsidSend6.UseVisualStyleBackColor = true;
            this.buttonNumOfSsidSend6.Click += new System.EventHandler(this.buttonNumOfSsidSend6_Click);
            // 
            // comboNumOfSSID6
            // 
            this.comboNumOfSSID6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNumOfSSID6.FormattingEnabled = true;
            this.comboNumOfSSID6.Location = new System.Drawing.Point(132, 25);
            this.comboNumOfSSID6.Name = "comboNumOfSSID6";
            this.comboNumOfSSID6.Size = new System.Drawing.Size(279, 26);
            this.comboNumOfSSID6.TabIndex = 1;
            // 
            // labelNumOfSSID6
            // 
            this.labelNumOfSSID6.AutoSize = true;
            this.labelNumOfSSID6.Location = new System.Drawing.Point(14, 28);
            this.labelNumOfSSID6.Name = "labelNumOfSSID6";
            this.labelNumOfSSID6.Size = new System.Drawing.Size(74, 18);
            this.labelNumOfSSID6.TabIndex = 0;
            this.labelNumOfSSID6.Text = "有効SSID数";
            // 
            // FormWiFiSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(568, 456);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWiFiSettings";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "無線設定";
            this.tabControl1.ResumeLayout(false);
            this.tabPageWiFi2G.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageMaxSSID2G.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPageWiFi5G.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPageMaxSSID5G.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPageWiFi6G.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPageMaxSSID6G.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Rows follow apDeviceList order; the check mark picks the base AP, and the selection
        /// picks what the combos show.
        /// </summary>
        private ListView listViewAP;
        private Label label1;
        /// <summary>
        /// Holds the six band pages; the constructor removes the two 6 GHz pages unless every
        /// device supports 802.11be.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabPageWiFi2G;
        private Label label10;
        /// <summary>
        /// 2.4 GHz flag combo. It and the mode, auto-channel, channel, bandwidth and BSS combos are
        /// enabled and disabled together by setCompile2.
        /// </summary>
        private ComboBox comboWirelessFlag2;
        /// <summary>
        /// 2.4 GHz edit toggle; setCompile2 sets its caption.
        /// </summary>
        private Button buttonAPComp2;
        private Label label7;
        private ComboBox comboBSS2;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private ComboBox comboBandWidth2;
        /// <summary>
        /// Bound to either the auto-range list or the manual channel list, depending on
        /// comboAutoChannel2.
        /// </summary>
        private ComboBox comboChannel2;
        private ComboBox comboAutoChannel2;
        private ComboBox comboWirelessMode2;
        private TabPage tabPageWiFi5G;
        /// <summary>
        /// Send buttons for 2.4 and 5 GHz, enabled only while the base row is selected.
        /// </summary>
        private Button buttonAPSend2;
        private Button buttonAPSend5;
        private Label label15;
        /// <summary>
        /// 5 GHz flag combo, handled by comboWirelessFlag5_SelectedValueChanged and switched by
        /// setCompile5.
        /// </summary>
        private ComboBox comboWirelessFlag5;
        private Button buttonAPComp5;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label20;
        private Label label21;
        /// <summary>
        /// 5 GHz bandwidth list, whose filter also takes the 802.11be flag.
        /// </summary>
        private ComboBox comboBandWidth5;
        private ComboBox comboChannel5;
        private ComboBox comboAutoChannel5;
        private ComboBox comboWirelessMode5;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private ComboBox comboBSS5;
        private TabPage tabPageMaxSSID2G;
        private TabPage tabPageMaxSSID5G;
        private GroupBox groupBox5;
        private Button buttonNumOfSsidSend2;
        /// <summary>
        /// Filled with counts 1 to N by setComboBoxes; its index plus one is the count sent.
        /// </summary>
        private ComboBox comboNumOfSSID2;
        private Label labelNumOfSSID2;
        private GroupBox groupBox6;
        private Button buttonNumOfSsidSend5;
        /// <summary>
        /// 5 GHz SSID count, filled the same way.
        /// </summary>
        private ComboBox comboNumOfSSID5;
        private Label labelNumOfSSID5;
        /// <summary>
        /// 6 GHz settings page, removed unless every device supports 802.11be.
        /// </summary>
        private TabPage tabPageWiFi6G;
        private GroupBox groupBox2;
        private Button buttonAPSend6;
        private Label label2;
        private Button buttonAPComp6;
        /// <summary>
        /// 6 GHz flag combo, switched with the other 6 GHz combos by setCompile6.
        /// </summary>
        private ComboBox comboWirelessFlag6;
        private ComboBox comboBSS6;
        private Label label8;
        private ComboBox comboBandWidth6;
        private Label label9;
        /// <summary>
        /// 6 GHz channel list, switched between auto and manual tables like the others.
        /// </summary>
        private ComboBox comboChannel6;
        private Label label11;
        private ComboBox comboAutoChannel6;
        private Label label12;
        private ComboBox comboWirelessMode6;
        private Label label13;
        /// <summary>
        /// 6 GHz SSID-count page, removed together with the 6 GHz settings page.
        /// </summary>
        private TabPage tabPageMaxSSID6G;
        private GroupBox groupBox4;
        private Button buttonNumOfSsidSend6;
        /// <summary>
        /// 6 GHz SSID count, filled like the other two.
        /// </summary>
        private ComboBox comboNumOfSSID6;
        private Label labelNumOfSSID6;
        #endregion
    }
}
