/*
 * A Windows Forms dialog for editing the LAN and DHCP settings of a group of access point devices.
 * The constructor lists every device with its box checked and selects the first row; that
 * selection raises listViewAP_SelectedIndexChanged, which calls create_List to load that device's
 * settings and client list into the controls. The OK handler checks each field in a fixed order
 * and stops at the first failure with a message and focus on the bad field. It then copies the
 * values into one ApItem, warns when the host PC's MAC address may be cut off, and passes the
 * checked devices and that ApItem to a confirmation dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using APManagerApSytemex;

namespace APManagerApplication
{
	public class FormLANConfiguration : Form
	{
		/// <summary>
		/// InitializeComponent runs before the list is filled, so the selection handler is already
		/// attached when the first row is selected.
		/// </summary>
		public FormLANConfiguration(ApDevice[] apDeviceList)
		{
			this.apDeviceList = apDeviceList;
			this.InitializeComponent();
			foreach (ApDevice apDeviceElement in this.apDeviceList)
			{
				ListViewItem item = new ListViewItem(apDeviceElement.Name);
				item.SubItems.Add(apDeviceElement.IPAddressString);
				item.Checked = true;
				this.listViewAP.Items.Add(item);
			}
			foreach (object obj3 in this.listViewAP.Columns)
			{
				ColumnHeader obj4 = (ColumnHeader)obj3;
				// A width of -2 sizes each column to fit its header text.
				obj4.Width = -2;
			}
			foreach (object obj5 in this.listViewClient.Columns)
			{
				ColumnHeader columnHeader = (ColumnHeader)obj5;
				columnHeader.Width = -2;
			}

			// Needs at least one device, or Items[0] throws. Selecting the row loads that device's
			// values into the text boxes.
			listViewAP.Items[0].Selected = true;

		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (listViewAP.CheckedItems.Count == 0)
			{
				MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー");
				return;
			}
			// Rows were added in the same order as apDeviceList, so each checked row's Index maps
			// straight back to its device.
			ApDevice[] selectedAPList = new ApDevice[this.listViewAP.CheckedItems.Count];
			for (int i = 0; i < this.listViewAP.CheckedItems.Count; i++)
			{
				selectedAPList[i] = apDeviceList[listViewAP.CheckedItems[i].Index];
			}
			// One ApItem, built from the first checked device, carries the new values for every
			// selected device.
			ApItem apitem = new ApItem(selectedAPList[0]);
			string message = "";
			message = "IPアドレス";
			// The third argument is true only when every selected device has IsProperIpSubnetRule
			// set.
			if (!Utility.CheckIP(ref message, this.textBoxIP.Text, !new List<ApDevice>(selectedAPList).Exists((ApDevice x) => { return !x.IsProperIpSubnetRule; })))
			{
				this.textBoxIP.Focus();
				MessageBox.Show(message, "IPアドレス形式エラー");
				return;
			}
			if (textBoxIP.Text.Equals("0.0.0.0") || textBoxIP.Text.Equals("255.255.255.255"))
			{
				this.textBoxIP.Focus();
				message = "IPアドレスの値が間違っています。";
				MessageBox.Show(message, "IPアドレス形式エラー");
				return;
			}
			apitem.Router.Lan.IPAddress = this.textBoxIP.Text;
			message = "サブネットマスク";
			if (!Utility.CheckSubMask(ref message, this.textBoxSubnet.Text))
			{
				this.textBoxSubnet.Focus();
				MessageBox.Show(message, "IPアドレス形式エラー");
				return;
			}
			message = "IPアドレス";
			if (!Utility.CheckIPMask(ref message, this.textBoxIP.Text, this.textBoxSubnet.Text))
			{
				MessageBox.Show(message, "IPアドレス形式エラー");
				this.textBoxIP.Focus();
				return;
			}
			string subnetMask = apitem.Router.Lan.SubnetMask = this.textBoxSubnet.Text;
			message = "開始IPアドレス";
			if (!Utility.CheckIP(ref message, this.textBoxDHCPStartingIP.Text, !new List<ApDevice>(selectedAPList).Exists((ApDevice x) => { return !x.IsProperIpSubnetRule; })))
			{
				this.textBoxDHCPStartingIP.Focus();
				MessageBox.Show(message, "IPアドレス形式エラー");
				return;
			}
			if (!(new List<ApDevice>(selectedAPList).Exists((ApDevice x) => { return !x.IsProperIpSubnetRule; }) == false) && Convert.ToInt32(this.textBoxDHCPStartingIP.Text.ToString().Split(new char[] { '.' })[3]) == 0)
			{
				this.textBoxDHCPStartingIP.Focus();
				MessageBox.Show("無効な開始IPアドレスです。", "IPアドレスエラー");
				return;
			}
			string netaddress = Utility.IPtoNetAddress(apitem.Router.Lan.IPAddress, subnetMask);
			if (netaddress != Utility.IPtoNetAddress(this.textBoxDHCPStartingIP.Text, subnetMask))
			{
				this.textBoxDHCPStartingIP.Focus();
				MessageBox.Show("無効な開始IPアドレスです。", "IPアドレスエラー");
				return;
			}
			message = "終了IPアドレス";
			if (!Utility.CheckIP(ref message, this.textBoxDHCPEndingIP.Text, !new List<ApDevice>(selectedAPList).Exists((ApDevice x) => { return !x.IsProperIpSubnetRule; })))
			{
				this.textBoxDHCPEndingIP.Focus();
				MessageBox.Show(message, "IPアドレス形式エラー");
				return;
			}
			if (!(new List<ApDevice>(selectedAPList).Exists((ApDevice x) => { return !x.IsProperIpSubnetRule; }) == false) && Convert.ToInt32(this.textBoxDHCPEndingIP.Text.ToString().Split(new char[] { '.' })[3]) == 0)
			{
				this.textBoxDHCPEndingIP.Focus();
				MessageBox.Show("無効な終了IPアドレスです。", "IPアドレスエラー");
				return;
			}
			if (netaddress != Utility.IPtoNetAddress(this.textBoxDHCPEndingIP.Text, subnetMask))
			{
				this.textBoxDHCPEndingIP.Focus();
				MessageBox.Show("無効な終了IPアドレスです。", "IPアドレスエラー");
				return;
			}
			if (this.textBoxIP.Text == this.textBoxDHCPStartingIP.Text)
			{
				this.textBoxDHCPStartingIP.Focus();
				MessageBox.Show("無効な開始IPアドレスです。", "IPアドレスエラー");
				return;
			}
			if (this.textBoxIP.Text == this.textBoxDHCPEndingIP.Text)
			{
				this.textBoxDHCPEndingIP.Focus();
				MessageBox.Show("無効な終了IPアドレスです。", "IPアドレスエラー");
				return;
			}
			byte[] array = Utility.IPtoBytes(this.textBoxDHCPStartingIP.Text);
			byte[] array2 = Utility.IPtoBytes(this.textBoxDHCPEndingIP.Text);
			// Only the last octet is compared. A start of .10 and an end of .200 pass, while .100
			// and .100 fail because the end must be strictly larger.
			if (array[3] >= array2[3])
			{
				this.textBoxDHCPEndingIP.Focus();
				MessageBox.Show("無効なIPのアドレス範囲です。\r\n終了IPアドレスは、開始IPアドレスよりも大きくなければなりません。", "IPアドレスエラー");
				return;
			}
			apitem.Router.Lan.DHCPStartAddress = this.textBoxDHCPStartingIP.Text;
			apitem.Router.Lan.DHCPEndAddress = this.textBoxDHCPEndingIP.Text;
			int dhcpLeaseTime;
			try
			{
				dhcpLeaseTime = Convert.ToInt32(this.textBoxDHCPLeaseTime.Text);
			}
			catch
			{
				MessageBox.Show("DHCPリース時間が不正です。", "DHCPリース時間エラー");
				return;
			}
			// Accepted lease times run from 1 through 168 inclusive. The text must also parse as
			// an integer, or the catch above shows an error.
			if (dhcpLeaseTime < 1 || dhcpLeaseTime > 168)
			{
				MessageBox.Show("DHCPリース時間は1～168の範囲です。", "DHCPリース時間エラー");
				return;
			}
			apitem.Router.Lan.DHCPLeaseTime = dhcpLeaseTime;
			// Combo indexes 0, 1 and 2 map to OFF, MAC_allow and MAC_allow_deny. Any other index,
			// such as -1 when nothing is selected, returns without a message.
			switch (this.comboBoxMACAddressFilterApply.SelectedIndex)
			{
				case 0:
					apitem.Router.Lan.MacFilter = RouterParameter.LanSetting.MacFilterApply.OFF;
					break;
				case 1:
					apitem.Router.Lan.MacFilter = RouterParameter.LanSetting.MacFilterApply.MAC_allow;
					break;
				case 2:
					apitem.Router.Lan.MacFilter = RouterParameter.LanSetting.MacFilterApply.MAC_allow_deny;
					break;
				default:
					return;
			}
			foreach (ApDevice apDevice in selectedAPList)
			{
				List<string> macList = ApNetwork.GetMacAddressList();
				// The extended wired filter list is used only in deny mode on a device whose mode
				// is EX. Every other case uses the plain list.
				List<string> applyingMacFilterList = apitem.Router.Lan.MacFilter == RouterParameter.LanSetting.MacFilterApply.MAC_allow_deny &&
					apDevice.WiredLanMacFiliterMode == ApItem.MACFilterModeType.EX ? apDevice.Router.WiredLanMacFilterEx : apDevice.Router.WiredLanMacFilter;
				if (apitem.Router.Lan.MacFilter == RouterParameter.LanSetting.MacFilterApply.MAC_allow)
				{
					// In allow mode, a null result means none of this PC's MAC addresses is in the
					// list. OK on the prompt leaves the loop, so later devices are not checked.
					if (Utility.checkMacDuplicate(macList.ToArray(), applyingMacFilterList.ToArray()) == null)
					{
						if (MessageBox.Show("許可リストにホストPCのMACアドレスが含まれていません。\n通信ができなくなる可能性がありますが、よろしいですか？", "確認", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
						{
							return;
						}
						break;
					}
				}
				else if (apitem.Router.Lan.MacFilter == RouterParameter.LanSetting.MacFilterApply.MAC_allow_deny
					&& Utility.checkMacDuplicate(macList.ToArray(), applyingMacFilterList.ToArray()) != null)
				{
					if (MessageBox.Show("拒否リストにホストPCのMACアドレスが含まれています。\n通信ができなくなる可能性がありますが、よろしいですか？", "確認", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
					{
						return;
					}
					break;
				}
			}

			// The confirmation dialog is disposed right after it returns. This form closes only
			// when that dialog reports OK.
			FormLANConfigurationConfirm formLCC = new FormLANConfigurationConfirm(selectedAPList, apitem);
			DialogResult d = formLCC.ShowDialog(this);
			formLCC.Dispose();
			if (d == DialogResult.OK)
			{
				base.Close();
			}
			this.listViewAP.Select();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listViewAP.SelectedIndices.Count < 1)
			{
				return;
			}
			// MultiSelect is off, so this is the single selected row. An empty selection, which
			// happens briefly while the selection changes, is ignored above.
			int apIndex = listViewAP.SelectedIndices[listViewAP.SelectedIndices.Count - 1];
			// create_List only appends rows, so the old device's clients must be cleared first.
			this.listViewClient.Items.Clear();
			this.create_List(this.apDeviceList[apIndex]);
		}

		private void create_List(ApDevice dev)
		{
			this.textBoxIP.Text = dev.Router.Lan.IPAddress;
			this.textBoxSubnet.Text = dev.Router.Lan.SubnetMask;
			this.textBoxDHCPStartingIP.Text = dev.Router.Lan.DHCPStartAddress;
			this.textBoxDHCPEndingIP.Text = dev.Router.Lan.DHCPEndAddress;
			this.textBoxDHCPLeaseTime.Text = dev.Router.Lan.DHCPLeaseTime.ToString();
			foreach (var item in dev.Router.Lan.StaIpList)
			{
				if (item != null)
				{
					this.Add_List(item);
                }
            }

			// A MacFilter value outside these three cases leaves the combo on whatever the
			// previous device set.
			switch (dev.Router.Lan.MacFilter)
			{
				case RouterParameter.LanSetting.MacFilterApply.OFF:
					this.comboBoxMACAddressFilterApply.SelectedIndex = 0;
					break;
				case RouterParameter.LanSetting.MacFilterApply.MAC_allow:
					this.comboBoxMACAddressFilterApply.SelectedIndex = 1;
					break;
				case RouterParameter.LanSetting.MacFilterApply.MAC_allow_deny:
					this.comboBoxMACAddressFilterApply.SelectedIndex = 2;
					break;
			}
			foreach (object obj in this.listViewClient.Columns)
			{
				ColumnHeader columnHeader1 = (ColumnHeader)obj;
				columnHeader1.Width = -2;
			}
		}

		/// <summary>
		/// Adds one row to the client list: IP address, MAC address, then remaining lease time.
		/// </summary>
		private void Add_List(STAIPInformation d)
		{
			ListViewItem LView = new ListViewItem(d.IPAddress);
			LView.SubItems.Add(d.MACAddress);
			LView.SubItems.Add(d.RemainingTime.ToString());
			this.listViewClient.Items.Add(LView);
		}

		/// <summary>
		/// Index 0 (filter off) always returns true, and any unknown index returns false. Index 2
		/// returns true only when the host MAC is not found among the stations.
		/// </summary>
		private bool CheckHostExist(ApDevice[] devices)
		{
			switch (this.comboBoxMACAddressFilterApply.SelectedIndex)
			{
				case 0:
					return true;
				case 1:
					return this.findHost(devices, true);
				case 2:
					return !this.findHost(devices, false);
				default:
					return false;
			}
		}

		/// <summary>
		/// For a search with all false, returns true as soon as the host MAC equals any station
		/// entry's MAC on any device. An empty device array returns false.
		/// </summary>
		private bool findHost(ApDevice[] devices, bool all)
		{
			string hostMac = ApNetwork.GetMacAddress();
			if (devices.Count() == 0)
			{
				return false;
			}
			foreach (ApDevice device in devices)
			{
				foreach (STAIPInformation ii in device.Router.Lan.StaIpList)
				{
					if ((hostMac == ii.MACAddress) && (!all))
						return true;
				}
				if (all)
					return false;
			}
			if (all)
				return true;
			else
				return false;
		}

		protected override void Dispose(bool disposing)
		{
			// components is released only when it was created and only on an explicit dispose.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls. The OK, Cancel and AP-selection handlers are attached
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLANConfiguration));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelAPList = new System.Windows.Forms.Label();
			this.listViewAP = new System.Windows.Forms.ListView();
			this.columnHeaderAP = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderIP = new System.Windows.Forms.ColumnHeader();
			this.textBoxIP = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxSubnet = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxDHCPStartingIP = new System.Windows.Forms.TextBox();
			this.textBoxDHCPEndingIP = new System.Windows.Forms.TextBox();
			this.labelDhcpStartIp = new System.Windows.Forms.Label();
			this.labelDhcpEndIp = new System.Windows.Forms.Label();
			this.textBoxDHCPLeaseTime = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxMACAddressFilterApply = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listViewClient = new System.Windows.Forms.ListView();
			this.columnHeaderIPAddress = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMACAddress = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderDHCPLeaseTime = new System.Windows.Forms.ColumnHeader();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonCancel
			// 
			this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonCancel.Location = new System.Drawing.Point(447, 539);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(85, 26);
			this.buttonCancel.TabIndex = 10;
			this.buttonCancel.Text = "キャンセル";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonOK.Location = new System.Drawing.Point(356, 539);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(85, 26);
			this.buttonOK.TabIndex = 9;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelAPList
			// 
			this.labelAPList.AutoSize = true;
			this.labelAPList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelAPList.Location = new System.Drawing.Point(12, 9);
			this.labelAPList.Name = "labelAPList";
			this.labelAPList.Size = new System.Drawing.Size(119, 18);
			this.labelAPList.TabIndex = 0;
			this.labelAPList.Text = "LAN設定対象AP選択";
			// 
			// listViewAP
			// 
			this.listViewAP.CheckBoxes = true;
			this.listViewAP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAP,
            this.columnHeaderIP});
			this.listViewAP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.listViewAP.FullRowSelect = true;
			this.listViewAP.GridLines = true;
			this.listViewAP.Location = new System.Drawing.Point(12, 32);
			this.listViewAP.MultiSelect = false;
			this.listViewAP.Name = "listViewAP";
			this.listViewAP.Size = new System.Drawing.Size(520, 133);
			this.listViewAP.TabIndex = 1;
			this.listViewAP.UseCompatibleStateImageBehavior = false;
			this.listViewAP.View = System.Windows.Forms.View.Details;
			this.listViewAP.SelectedIndexChanged += new System.EventHandler(this.listViewAP_SelectedIndexChanged);
			// 
			// columnHeaderAP
			// 
			this.columnHeaderAP.Text = "設定対象AP";
			this.columnHeaderAP.Width = 75;
			// 
			// columnHeaderIP
			// 
			this.columnHeaderIP.Text = "IPアドレス";
			this.columnHeaderIP.Width = 310;
			// 
			// textBoxIP
			// 
			this.textBoxIP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxIP.Location = new System.Drawing.Point(198, 171);
			this.textBoxIP.Name = "textBoxIP";
			this.textBoxIP.Size = new System.Drawing.Size(257, 25);
			this.textBoxIP.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label9.Location = new System.Drawing.Point(12, 174);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(68, 18);
			this.label9.TabIndex = 0;
			this.label9.Text = "IPアドレス";
			// 
			// textBoxSubnet
			// 
			this.textBoxSubnet.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxSubnet.Location = new System.Drawing.Point(198, 202);
			this.textBoxSubnet.Name = "textBoxSubnet";
			this.textBoxSubnet.Size = new System.Drawing.Size(257, 25);
			this.textBoxSubnet.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(11, 205);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "サブネットマスク";
			// 
			// textBoxDHCPStartingIP
			// 
			this.textBoxDHCPStartingIP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxDHCPStartingIP.Location = new System.Drawing.Point(198, 233);
			this.textBoxDHCPStartingIP.Name = "textBoxDHCPStartingIP";
			this.textBoxDHCPStartingIP.Size = new System.Drawing.Size(257, 25);
			this.textBoxDHCPStartingIP.TabIndex = 4;
			// 
			// textBoxDHCPEndingIP
			// 
			this.textBoxDHCPEndingIP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxDHCPEndingIP.Location = new System.Drawing.Point(198, 264);
			this.textBoxDHCPEndingIP.Name = "textBoxDHCPEndingIP";
			this.textBoxDHCPEndingIP.Size = new System.Drawing.Size(257, 25);
			this.textBoxDHCPEndingIP.TabIndex = 5;
			// 
			// labelDhcpStartIp
			// 
			this.labelDhcpStartIp.AutoSize = true;
			this.labelDhcpStartIp.Location = new System.Drawing.Point(12, 236);
			this.labelDhcpStartIp.Name = "labelDhcpStartIp";
			this.labelDhcpStartIp.Size = new System.Drawing.Size(129, 18);
			this.labelDhcpStartIp.TabIndex = 0;
			this.labelDhcpStartIp.Text = "DHCP 開始IPアドレス";
			this.labelDhcpStartIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelDhcpEndIp
			// 
			this.labelDhcpEndIp.AutoSize = true;
			this.labelDhcpEndIp.Location = new System.Drawing.Point(12, 267);
			this.labelDhcpEndIp.Name = "labelDhcpEndIp";
			this.labelDhcpEndIp.Size = new System.Drawing.Size(129, 18);
			this.labelDhcpEndIp.TabIndex = 0;
			this.labelDhcpEndIp.Text = "DHCP 終了IPアドレス";
			this.labelDhcpEndIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxDHCPLeaseTime
			// 
			this.textBoxDHCPLeaseTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxDHCPLeaseTime.Location = new System.Drawing.Point(198, 295);
			this.textBoxDHCPLeaseTime.Name = "textBoxDHCPLeaseTime";
			this.textBoxDHCPLeaseTime.Size = new System.Drawing.Size(257, 25);
			this.textBoxDHCPLeaseTime.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 298);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 18);
			this.label2.TabIndex = 0;
			this.label2.Text = "DHCPリース時間";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 333);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(178, 18);
			this.label3.TabIndex = 0;
			this.label3.Text = "MACアドレスフィルタ（有線）";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBoxMACAddressFilterApply
			// 
			this.comboBoxMACAddressFilterApply.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMACAddressFilterApply.FormattingEnabled = true;
			this.comboBoxMACAddressFilterApply.Items.AddRange(new object[] {
            "無効",
            "登録されたMACアドレスのアクセスを許可、他は拒否",
            "登録されたMACアドレスのアクセスを拒否、他は許可"});
			this.comboBoxMACAddressFilterApply.Location = new System.Drawing.Point(198, 330);
			this.comboBoxMACAddressFilterApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.comboBoxMACAddressFilterApply.Name = "comboBoxMACAddressFilterApply";
			this.comboBoxMACAddressFilterApply.Size = new System.Drawing.Size(334, 26);
			this.comboBoxMACAddressFilterApply.TabIndex = 7;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.listViewClient);
			this.groupBox2.Location = new System.Drawing.Point(12, 363);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(520, 170);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "接続端末";
			// 
			// listViewClient
			// 
			this.listViewClient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIPAddress,
            this.columnHeaderMACAddress,
            this.columnHeaderDHCPLeaseTime});
			this.listViewClient.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.listViewClient.FullRowSelect = true;
			this.listViewClient.GridLines = true;
			this.listViewClient.Location = new System.Drawing.Point(20, 24);
			this.listViewClient.MultiSelect = false;
			this.listViewClient.Name = "listViewClient";
			this.listViewClient.Size = new System.Drawing.Size(480, 133);
			this.listViewClient.TabIndex = 0;
			this.listViewClient.UseCompatibleStateImageBehavior = false;
			this.listViewClient.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderIPAddress
			// 
			this.columnHeaderIPAddress.Text = "IPアドレス";
			this.columnHeaderIPAddress.Width = 72;
			// 
			// columnHeaderMACAddress
			// 
			this.columnHeaderMACAddress.Text = "MACアドレス";
			this.columnHeaderMACAddress.Width = 86;
			// 
			// columnHeaderDHCPLeaseTime
			// 
			this.columnHeaderDHCPLeaseTime.Text = "リース残り時間（秒）";
			this.columnHeaderDHCPLeaseTime.Width = 224;
			// 
			// FormLANConfiguration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(544, 577);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.comboBoxMACAddressFilterApply);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelDhcpEndIp);
			this.Controls.Add(this.labelDhcpStartIp);
			this.Controls.Add(this.labelAPList);
			this.Controls.Add(this.listViewAP);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxDHCPLeaseTime);
			this.Controls.Add(this.textBoxDHCPEndingIP);
			this.Controls.Add(this.textBoxDHCPStartingIP);
			this.Controls.Add(this.textBoxSubnet);
			this.Controls.Add(this.textBoxIP);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label9);
			this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLANConfiguration";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LAN設定";
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Released in Dispose when it is not null.
		/// </summary>
		private IContainer components;

		private Button buttonCancel;

		private Button buttonOK;

		private Label labelAPList;

		/// <summary>
		/// Check boxes mark the devices to configure. The selected row picks the device whose
		/// values are shown.
		/// </summary>
		private ListView listViewAP;

		private ColumnHeader columnHeaderAP;

		private ColumnHeader columnHeaderIP;
		private TextBox textBoxIP;
		private Label label9;
		private TextBox textBoxSubnet;
		private Label label1;
		private TextBox textBoxDHCPStartingIP;
		private TextBox textBoxDHCPEndingIP;
		private Label labelDhcpStartIp;
		private Label labelDhcpEndIp;
		private TextBox textBoxDHCPLeaseTime;
		private Label label2;
		private Label label3;
		/// <summary>
		/// Its item order must match the index-to-enum mappings in buttonOK_Click, create_List and
		/// CheckHostExist.
		/// </summary>
		private ComboBox comboBoxMACAddressFilterApply;
		private GroupBox groupBox2;
		/// <summary>
		/// Shows the stations from the selected device's StaIpList. It is rebuilt on each AP
		/// selection.
		/// </summary>
		private ListView listViewClient;
		private ColumnHeader columnHeaderIPAddress;
		private ColumnHeader columnHeaderMACAddress;
		private ColumnHeader columnHeaderDHCPLeaseTime;
		/// <summary>
		/// Index i in this array matches row i of listViewAP.
		/// </summary>
		private ApDevice[] apDeviceList;
	}
}
