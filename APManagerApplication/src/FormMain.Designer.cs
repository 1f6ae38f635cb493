using System;
using System.Collections.Generic;
using System.Windows.Forms;

using APManagerApSytemex;
using APManagerDatabase;
using System.Security.Cryptography;

namespace APManagerApplication
{
    public partial class FormMain : Form, IApSearch, ILogger, IApAliveMonitor, ITrapListener, IMailSender
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemToolOption = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemToolGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOptionManager = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelpRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.tToolStripMenuItemHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCsvExport = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.listViewAp = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnMode = new System.Windows.Forms.ColumnHeader();
            this.columnStatus = new System.Windows.Forms.ColumnHeader();
            this.columnIP = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddr = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnStaNum = new System.Windows.Forms.ColumnHeader();
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.columnSnmpVersion = new System.Windows.Forms.ColumnHeader();
            this.columnLastAccess = new System.Windows.Forms.ColumnHeader();
            this.columnGroup = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripAp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemOperationMode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRouterSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemWANConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemLANConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.oolStripMenuItemWiredMACFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFixedDHCP = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHTTPAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSNMPAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDDNS = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemQoS = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDMZ = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPortForwarding = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemApSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemWirelessDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMLO = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemMultiSsid = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemWDS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSyslogSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRadiusServerSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNtpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMacFilterSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuestWifiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemStationLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdminLink = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConfigFileSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFirmwareInitialize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFirmwareUpdateSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFirmwareAutoUpdateSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAliveMonitorSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEmergency = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRebootSchedule = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemApReboot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemApRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLanSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLanDhcpSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSNMPDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCommunity = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVLan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemApConfigExport = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListAp = new System.Windows.Forms.ImageList(this.components);
            this.buttonSelect = new System.Windows.Forms.Button();
            this.comboGroup = new System.Windows.Forms.ComboBox();
            this.comboModelListFileter = new System.Windows.Forms.ComboBox();
            this.labelModelListFilter = new System.Windows.Forms.Label();
            this.labelAPList = new System.Windows.Forms.Label();
            this.buttonApListFilter = new System.Windows.Forms.Button();
            this.textAPNameFilter = new System.Windows.Forms.TextBox();
            this.labelAPNameFilter = new System.Windows.Forms.Label();
            this.pictureBoxApIcon = new System.Windows.Forms.PictureBox();
            this.tabControlApDetails = new System.Windows.Forms.TabControl();
            this.tabApStatus = new System.Windows.Forms.TabPage();
            this.listViewApDetails = new System.Windows.Forms.ListView();
            this.columnItem = new System.Windows.Forms.ColumnHeader();
            this.columnValue = new System.Windows.Forms.ColumnHeader();
            this.tabSsidStatus = new System.Windows.Forms.TabPage();
            this.splitContainerSsidDetail = new System.Windows.Forms.SplitContainer();
            this.treeViewSsidDetails = new System.Windows.Forms.TreeView();
            this.listViewSsidDetails = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.labelApDetailModel = new System.Windows.Forms.Label();
            this.labelApDetailIp = new System.Windows.Forms.Label();
            this.labelApDetailName = new System.Windows.Forms.Label();
            this.buttonWebStartup = new System.Windows.Forms.Button();
            this.buttonLogFilter = new System.Windows.Forms.Button();
            this.labelLogFilter = new System.Windows.Forms.Label();
            this.buttonCsvExport = new System.Windows.Forms.Button();
            this.checkBoxLogFilterNotice = new System.Windows.Forms.CheckBox();
            this.checkBoxLogFilterCrit = new System.Windows.Forms.CheckBox();
            this.checkBoxLogFilterAlert = new System.Windows.Forms.CheckBox();
            this.checkBoxLogFilterEmerg = new System.Windows.Forms.CheckBox();
            this.checkBoxLogFilterDebug = new System.Windows.Forms.CheckBox();
            this.checkBoxLogFilterInfo = new System.Windows.Forms.CheckBox();
            this.checkBoxLogFilterWarning = new System.Windows.Forms.CheckBox();
            this.checkBoxLogFilterError = new System.Windows.Forms.CheckBox();
            this.buttonLogLatest = new System.Windows.Forms.Button();
            this.buttonLogRight = new System.Windows.Forms.Button();
            this.buttonLogLeft = new System.Windows.Forms.Button();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.imageListLog = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialogLogCsv = new System.Windows.Forms.SaveFileDialog();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripCmbNwSelect = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonApSearchOneShotStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonApSearchOneShotStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStaticAP = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOption = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRestore = new System.Windows.Forms.ToolStripButton();
            this.toolTipLogFilter = new System.Windows.Forms.ToolTip(this.components);
            this.InterfaceMonitor = new System.Windows.Forms.Timer(this.components);
            this.labelEmergencyMode = new System.Windows.Forms.Label();
            this.buttonEmergencyMode = new System.Windows.Forms.Button();
            this.listViewLog = new System.Windows.Forms.ListView();
            this.columnLevel = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnInst = new System.Windows.Forms.ColumnHeader();
            this.columnLog = new System.Windows.Forms.ColumnHeader();
            this.panelApListHeader = new System.Windows.Forms.Panel();
            this.panelLogHeader = new System.Windows.Forms.Panel();
            this.textBoxLogFilter = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelApDetailHeader = new System.Windows.Forms.Panel();
            this.labelApDetail = new System.Windows.Forms.Label();
            this.DateCheckTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuStripAp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApIcon)).BeginInit();
            this.tabControlApDetails.SuspendLayout();
            this.tabApStatus.SuspendLayout();
            this.tabSsidStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSsidDetail)).BeginInit();
            this.splitContainerSsidDetail.Panel1.SuspendLayout();
            this.splitContainerSsidDetail.Panel2.SuspendLayout();
            this.splitContainerSsidDetail.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.panelApListHeader.SuspendLayout();
            this.panelLogHeader.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.panelApDetailHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemTool,
            this.toolStripMenuItemHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            this.toolStripMenuItemFileExit.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItemFileExit.Text = "終了(&X)";
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
            // 
            // toolStripMenuItemTool
            // 
            this.toolStripMenuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemToolOption,
            this.ToolStripMenuItemToolGroup,
            this.ToolStripMenuItemOptionManager});
            this.toolStripMenuItemTool.Name = "toolStripMenuItemTool";
            this.toolStripMenuItemTool.Size = new System.Drawing.Size(60, 20);
            this.toolStripMenuItemTool.Text = "ツール(&T)";
            // 
            // toolStripMenuItemToolOption
            // 
            this.toolStripMenuItemToolOption.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemToolOption.Image")));
            this.toolStripMenuItemToolOption.Name = "toolStripMenuItemToolOption";
            this.toolStripMenuItemToolOption.Size = new System.Drawing.Size(170, 26);
            this.toolStripMenuItemToolOption.Text = "オプション設定(&O)";
            this.toolStripMenuItemToolOption.Click += new System.EventHandler(this.toolStripMenuItemToolOption_Click);
            // 
            // ToolStripMenuItemToolGroup
            // 
            this.ToolStripMenuItemToolGroup.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemToolGroup.Image")));
            this.ToolStripMenuItemToolGroup.Name = "ToolStripMenuItemToolGroup";
            this.ToolStripMenuItemToolGroup.Size = new System.Drawing.Size(170, 26);
            this.ToolStripMenuItemToolGroup.Text = "グループ編集(&G)";
            this.ToolStripMenuItemToolGroup.Click += new System.EventHandler(this.ToolStripMenuItemToolGroup_Click);
            // 
            // ToolStripMenuItemOptionManager
            // 
            this.ToolStripMenuItemOptionManager.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItemOptionManager.Image")));
            this.ToolStripMenuItemOptionManager.Name = "ToolStripMenuItemOptionManager";
            this.ToolStripMenuItemOptionManager.Size = new System.Drawing.Size(170, 26);
            this.ToolStripMenuItemOptionManager.Text = "設定保存・復元(&S)";
            this.ToolStripMenuItemOptionManager.Click += new System.EventHandler(this.ToolStripMenuItemOptionManager_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelpRegister,
            this.tToolStripMenuItemHelpVersion});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(79, 20);
            this.toolStripMenuItemHelp.Text = "バージョン(&A)";
            // 
            // toolStripMenuItemHelpRegister
            // 
            this.toolStripMenuItemHelpRegister.Name = "toolStripMenuItemHelpRegister";
            this.toolStripMenuItemHelpRegister.Size = new System.Drawing.Size(158, 22);
            this.toolStripMenuItemHelpRegister.Text = "製品の登録(&R)";
            this.toolStripMenuItemHelpRegister.Click += new System.EventHandler(this.toolStripMenuItemHelpRegister_Click);
            // 
            // tToolStripMenuItemHelpVersion
            // 
            this.tToolStripMenuItemHelpVersion.Name = "tToolStripMenuItemHelpVersion";
            this.tToolStripMenuItemHelpVersion.Size = new System.Drawing.Size(158, 22);
            this.tToolStripMenuItemHelpVersion.Text = "バージョン情報(&A)";
            this.tToolStripMenuItemHelpVersion.Click += new System.EventHandler(this.tToolStripMenuItemHelpVersion_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMessage,
            this.toolStripStatusLabelCsvExport,
            this.toolStripProgressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 658);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1264, 23);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelMessage
            // 
            this.toolStripStatusLabelMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelMessage.Name = "toolStripStatusLabelMessage";
            this.toolStripStatusLabelMessage.Size = new System.Drawing.Size(13, 18);
            this.toolStripStatusLabelMessage.Text = "  ";
            // 
            // toolStripStatusLabelCsvExport
            // 
            this.toolStripStatusLabelCsvExport.Name = "toolStripStatusLabelCsvExport";
            this.toolStripStatusLabelCsvExport.Size = new System.Drawing.Size(1084, 18);
            this.toolStripStatusLabelCsvExport.Spring = true;
            this.toolStripStatusLabelCsvExport.Text = "  ";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(150, 17);
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // listViewAp
            // 
            this.listViewAp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnMode,
            this.columnStatus,
            this.columnIP,
            this.columnMacAddr,
            this.columnModel,
            this.columnStaNum,
            this.columnVersion,
            this.columnSnmpVersion,
            this.columnLastAccess,
            this.columnGroup});
            this.listViewAp.ContextMenuStrip = this.contextMenuStripAp;
            this.listViewAp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAp.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewAp.FullRowSelect = true;
            this.listViewAp.GridLines = true;
            this.listViewAp.HideSelection = false;
            this.listViewAp.Location = new System.Drawing.Point(3, 41);
            this.listViewAp.Name = "listViewAp";
            this.tableLayoutPanel.SetRowSpan(this.listViewAp, 2);
            this.listViewAp.Size = new System.Drawing.Size(805, 276);
            this.listViewAp.SmallImageList = this.imageListAp;
            this.listViewAp.TabIndex = 2;
            this.listViewAp.UseCompatibleStateImageBehavior = false;
            this.listViewAp.View = System.Windows.Forms.View.Details;
            this.listViewAp.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listViewAp_DrawColumnHeader);
            this.listViewAp.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listViewAp_DrawSubItem);
            this.listViewAp.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewAp_ItemSelectionChanged);
            this.listViewAp.SelectedIndexChanged += new System.EventHandler(this.listViewAp_SelectedIndexChanged);
            // 
            // columnName
            // 
            this.columnName.Text = "製品名";
            this.columnName.Width = 190;
            // 
            // columnMode
            // 
            this.columnMode.Text = "動作";
            this.columnMode.Width = 26;
            // 
            // columnStatus
            // 
            this.columnStatus.Text = "状態";
            this.columnStatus.Width = 80;
            // 
            // columnIP
            // 
            this.columnIP.Text = "IPアドレス";
            this.columnIP.Width = 120;
            // 
            // columnMacAddr
            // 
            this.columnMacAddr.Text = "MACアドレス";
            this.columnMacAddr.Width = 150;
            // 
            // columnModel
            // 
            this.columnModel.Text = "モデル";
            this.columnModel.Width = 140;
            // 
            // columnStaNum
            // 
            this.columnStaNum.Text = "接続Client数";
            this.columnStaNum.Width = 50;
            // 
            // columnVersion
            // 
            this.columnVersion.Text = "バージョン";
            this.columnVersion.Width = 90;
            // 
            // columnSnmpVersion
            // 
            this.columnSnmpVersion.Text = "SNMP";
            // 
            // columnLastAccess
            // 
            this.columnLastAccess.Text = "最新情報取得日時";
            this.columnLastAccess.Width = 180;
            // 
            // columnGroup
            // 
            this.columnGroup.Text = "グループ";
            this.columnGroup.Width = 90;
            // 
            // contextMenuStripAp
            // 
            this.contextMenuStripAp.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripAp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemOperationMode,
            this.ToolStripMenuItemRouterSetting,
            this.toolStripMenuItemApSetting,
            this.ToolStripMenuItemWirelessDetail,
            this.toolStripMenuItemMLO,
            this.ToolStripMenuItemMultiSsid,
            this.toolStripMenuItemWDS,
            this.toolStripMenuItemSyslogSetting,
            this.ToolStripMenuItemRadiusServerSetting,
            this.toolStripMenuItemNtpSetting,
            this.toolStripMenuItemMacFilterSetting,
            this.toolStripMenuItemGuestWifiSetting,
            this.toolStripMenuItemStationLog,
            this.toolStripMenuItemAdminLink,
            this.toolStripMenuItemConfigFileSetting,
            this.toolStripMenuItemFirmwareInitialize,
            this.toolStripMenuItemFirmwareUpdateSetting,
            this.toolStripMenuItemFirmwareAutoUpdateSetting,
            this.toolStripMenuItemAliveMonitorSetting,
            this.toolStripMenuItemEmergency,
            this.toolStripMenuItemRebootSchedule,
            this.ToolStripMenuItemApReboot,
            this.toolStripMenuItemApRemove,
            this.toolStripMenuItemLanSetting,
            this.toolStripMenuItemLanDhcpSetting,
            this.ToolStripMenuItemSNMPDetails,
            this.toolStripMenuItemCommunity,
            this.toolStripMenuItemLocation,
            this.toolStripMenuItemVLan,
            this.toolStripMenuItemApConfigExport});
            this.contextMenuStripAp.Name = "contextMenuStripAp";
            this.contextMenuStripAp.Size = new System.Drawing.Size(249, 664);
            this.contextMenuStripAp.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAp_Opening);
            // 
            // ToolStripMenuItemOperationMode
            // 
            this.ToolStripMenuItemOperationMode.Name = "ToolStripMenuItemOperationMode";
            this.ToolStripMenuItemOperationMode.Size = new System.Drawing.Size(248, 22);
            this.ToolStripMenuItemOperationMode.Text = "動作モード設定";
            this.ToolStripMenuItemOperationMode.Click += new System.EventHandler(this.ToolStripMenuItemOperationMode_Click);
            // 
            // ToolStripMenuItemRouterSetting
            // 
            this.ToolStripMenuItemRouterSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemWANConfiguration,
            this.ToolStripMenuItemLANConfiguration,
            this.oolStripMenuItemWiredMACFilter,
            this.ToolStripMenuItemFixedDHCP,
            this.ToolStripMenuItemHTTPAccess,
            this.ToolStripMenuItemSNMPAccess,
            this.ToolStripMenuItemDDNS,
            this.ToolStripMenuItemQoS,
            this.ToolStripMenuItemDMZ,
            this.ToolStripMenuItemPortForwarding});
            this.ToolStripMenuItemRouterSetting.Name = "ToolStripMenuItemRouterSetting";
            this.ToolStripMenuItemRouterSetting.Size = new System.Drawing.Size(248, 22);
            this.ToolStripMenuItemRouterSetting.Text = "ルーター設定";
            // 
            // ToolStripMenuItemWANConfiguration
            // 
            this.ToolStripMenuItemWANConfiguration.Name = "ToolStripMenuItemWANConfiguration";
            this.ToolStripMenuItemWANConfiguration.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemWANConfiguration.Text = "WAN設定";
            this.ToolStripMenuItemWANConfiguration.Click += new System.EventHandler(this.ToolStripMenuItemWANConfiguration_Click);
            // 
            // ToolStripMenuItemLANConfiguration
            // 
            this.ToolStripMenuItemLANConfiguration.Name = "ToolStripMenuItemLANConfiguration";
            this.ToolStripMenuItemLANConfiguration.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemLANConfiguration.Text = "LAN設定";
            this.ToolStripMenuItemLANConfiguration.Click += new System.EventHandler(this.ToolStripMenuItemLANConfiguration_Click);
            // 
            // oolStripMenuItemWiredMACFilter
            // 
            this.oolStripMenuItemWiredMACFilter.Name = "oolStripMenuItemWiredMACFilter";
            this.oolStripMenuItemWiredMACFilter.Size = new System.Drawing.Size(208, 22);
            this.oolStripMenuItemWiredMACFilter.Text = "有線LAN MACフィルタ設定";
            this.oolStripMenuItemWiredMACFilter.Click += new System.EventHandler(this.ToolStripMenuItemWiredMACFilter_Click);
            // 
            // ToolStripMenuItemFixedDHCP
            // 
            this.ToolStripMenuItemFixedDHCP.Name = "ToolStripMenuItemFixedDHCP";
            this.ToolStripMenuItemFixedDHCP.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemFixedDHCP.Text = "固定DHCP設定";
            this.ToolStripMenuItemFixedDHCP.Click += new System.EventHandler(this.ToolStripMenuItemFixedDHCP_Click);
            // 
            // ToolStripMenuItemHTTPAccess
            // 
            this.ToolStripMenuItemHTTPAccess.Name = "ToolStripMenuItemHTTPAccess";
            this.ToolStripMenuItemHTTPAccess.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemHTTPAccess.Text = "HTTPアクセス設定";
            this.ToolStripMenuItemHTTPAccess.Click += new System.EventHandler(this.ToolStripMenuItemHTTPAccess_Click);
            // 
            // ToolStripMenuItemSNMPAccess
            // 
            this.ToolStripMenuItemSNMPAccess.Name = "ToolStripMenuItemSNMPAccess";
            this.ToolStripMenuItemSNMPAccess.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemSNMPAccess.Text = "SNMPアクセス設定";
            this.ToolStripMenuItemSNMPAccess.Click += new System.EventHandler(this.ToolStripMenuItemSNMPAccess_Click);
            // 
            // ToolStripMenuItemDDNS
            // 
            this.ToolStripMenuItemDDNS.Name = "ToolStripMenuItemDDNS";
            this.ToolStripMenuItemDDNS.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemDDNS.Text = "DDNS設定";
            this.ToolStripMenuItemDDNS.Click += new System.EventHandler(this.ToolStripMenuItemDDNS_Click);
            // 
            // ToolStripMenuItemQoS
            // 
            this.ToolStripMenuItemQoS.Name = "ToolStripMenuItemQoS";
            this.ToolStripMenuItemQoS.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemQoS.Text = "QoS設定";
            this.ToolStripMenuItemQoS.Click += new System.EventHandler(this.ToolStripMenuItemQoS_Click);
            // 
            // ToolStripMenuItemDMZ
            // 
            this.ToolStripMenuItemDMZ.Name = "ToolStripMenuItemDMZ";
            this.ToolStripMenuItemDMZ.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemDMZ.Text = "DMZ設定";
            this.ToolStripMenuItemDMZ.Click += new System.EventHandler(this.ToolStripMenuItemDMZ_Click);
            // 
            // ToolStripMenuItemPortForwarding
            // 
            this.ToolStripMenuItemPortForwarding.Name = "ToolStripMenuItemPortForwarding";
            this.ToolStripMenuItemPortForwarding.Size = new System.Drawing.Size(208, 22);
            this.ToolStripMenuItemPortForwarding.Text = "ポートフォワーディング設定";
            this.ToolStripMenuItemPortForwarding.Click += new System.EventHandler(this.ToolStripMenuItemPortForwarding_Click);
            // 
            // toolStripMenuItemApSetting
            // 
            this.toolStripMenuItemApSetting.Name = "toolStripMenuItemApSetting";
            this.toolStripMenuItemApSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemApSetting.Text = "無線設定";
            this.toolStripMenuItemApSetting.Click += new System.EventHandler(this.toolStripMenuItemApSetting_Click);
            // 
            // ToolStripMenuItemWirelessDetail
            // 
            this.ToolStripMenuItemWirelessDetail.Name = "ToolStripMenuItemWirelessDetail";
            this.ToolStripMenuItemWirelessDetail.Size = new System.Drawing.Size(248, 22);
            this.ToolStripMenuItemWirelessDetail.Text = "無線詳細設定";
            this.ToolStripMenuItemWirelessDetail.Click += new System.EventHandler(this.ToolStripMenuItemWirelessDetail_Click);
            // 
            // toolStripMenuItemMLO
            // 
            this.toolStripMenuItemMLO.Name = "toolStripMenuItemMLO";
            this.toolStripMenuItemMLO.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemMLO.Text = "MLO設定";
            this.toolStripMenuItemMLO.Click += new System.EventHandler(this.toolStripMenuItemMLO_Click);
            // 
            // ToolStripMenuItemMultiSsid
            // 
            this.ToolStripMenuItemMultiSsid.Name = "ToolStripMenuItemMultiSsid";
            this.ToolStripMenuItemMultiSsid.Size = new System.Drawing.Size(248, 22);
            this.ToolStripMenuItemMultiSsid.Text = "マルチSSID設定";
            this.ToolStripMenuItemMultiSsid.Click += new System.EventHandler(this.ToolStripMenuItemMultiSsid_Click);
            // 
            // toolStripMenuItemWDS
            // 
            this.toolStripMenuItemWDS.Name = "toolStripMenuItemWDS";
            this.toolStripMenuItemWDS.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemWDS.Text = "WDS設定";
            this.toolStripMenuItemWDS.Click += new System.EventHandler(this.toolStripMenuItemWDS_Click);
            // 
            // toolStripMenuItemSyslogSetting
            // 
            this.toolStripMenuItemSyslogSetting.Name = "toolStripMenuItemSyslogSetting";
            this.toolStripMenuItemSyslogSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemSyslogSetting.Text = "Syslogサーバー設定";
            this.toolStripMenuItemSyslogSetting.Click += new System.EventHandler(this.toolStripMenuItemSyslogSetting_Click);
            // 
            // ToolStripMenuItemRadiusServerSetting
            // 
            this.ToolStripMenuItemRadiusServerSetting.Name = "ToolStripMenuItemRadiusServerSetting";
            this.ToolStripMenuItemRadiusServerSetting.Size = new System.Drawing.Size(248, 22);
            this.ToolStripMenuItemRadiusServerSetting.Text = "RADIUSサーバー設定";
            this.ToolStripMenuItemRadiusServerSetting.Click += new System.EventHandler(this.ToolStripMenuItemRadiusServerSetting_Click);
            // 
            // toolStripMenuItemNtpSetting
            // 
            this.toolStripMenuItemNtpSetting.Name = "toolStripMenuItemNtpSetting";
            this.toolStripMenuItemNtpSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemNtpSetting.Text = "NTPサーバー設定";
            this.toolStripMenuItemNtpSetting.Click += new System.EventHandler(this.toolStripMenuItemNtpSetting_Click);
            // 
            // toolStripMenuItemMacFilterSetting
            // 
            this.toolStripMenuItemMacFilterSetting.Name = "toolStripMenuItemMacFilterSetting";
            this.toolStripMenuItemMacFilterSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemMacFilterSetting.Text = "MACアドレスフィルタ設定";
            this.toolStripMenuItemMacFilterSetting.Click += new System.EventHandler(this.toolStripMenuItemMacFilterSetting_Click);
            // 
            // toolStripMenuItemGuestWifiSetting
            // 
            this.toolStripMenuItemGuestWifiSetting.Name = "toolStripMenuItemGuestWifiSetting";
            this.toolStripMenuItemGuestWifiSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemGuestWifiSetting.Text = "ゲストネットワーク設定";
            this.toolStripMenuItemGuestWifiSetting.Click += new System.EventHandler(this.toolStripMenuItemGuestWifiSetting_Click);
            // 
            // toolStripMenuItemStationLog
            // 
            this.toolStripMenuItemStationLog.Name = "toolStripMenuItemStationLog";
            this.toolStripMenuItemStationLog.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemStationLog.Text = "ステーションアクセスログ表示";
            this.toolStripMenuItemStationLog.Click += new System.EventHandler(this.toolStripMenuItemStationLog_Click);
            // 
            // toolStripMenuItemAdminLink
            // 
            this.toolStripMenuItemAdminLink.Name = "toolStripMenuItemAdminLink";
            this.toolStripMenuItemAdminLink.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemAdminLink.Text = "アドミリンク設定";
            this.toolStripMenuItemAdminLink.Click += new System.EventHandler(this.toolStripMenuItemAdminLink_Click);
            // 
            // toolStripMenuItemConfigFileSetting
            // 
            this.toolStripMenuItemConfigFileSetting.Name = "toolStripMenuItemConfigFileSetting";
            this.toolStripMenuItemConfigFileSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemConfigFileSetting.Text = "コンフィギュレーションファイル";
            this.toolStripMenuItemConfigFileSetting.Click += new System.EventHandler(this.toolStripMenuItemConfigFileSetting_Click);
            // 
            // toolStripMenuItemFirmwareInitialize
            // 
            this.toolStripMenuItemFirmwareInitialize.Name = "toolStripMenuItemFirmwareInitialize";
            this.toolStripMenuItemFirmwareInitialize.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemFirmwareInitialize.Text = "初期化";
            this.toolStripMenuItemFirmwareInitialize.Click += new System.EventHandler(this.toolStripMenuItemFirmwareInitialize_Click);
            // 
            // toolStripMenuItemFirmwareUpdateSetting
            // 
            this.toolStripMenuItemFirmwareUpdateSetting.Name = "toolStripMenuItemFirmwareUpdateSetting";
            this.toolStripMenuItemFirmwareUpdateSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemFirmwareUpdateSetting.Text = "ファームウェア更新";
            this.toolStripMenuItemFirmwareUpdateSetting.Click += new System.EventHandler(this.toolStripMenuItemFirmwareUpdateSetting_Click);
            // 
            // toolStripMenuItemFirmwareAutoUpdateSetting
            // 
            this.toolStripMenuItemFirmwareAutoUpdateSetting.Name = "toolStripMenuItemFirmwareAutoUpdateSetting";
            this.toolStripMenuItemFirmwareAutoUpdateSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemFirmwareAutoUpdateSetting.Text = "ファームウェア自動更新設定";
            this.toolStripMenuItemFirmwareAutoUpdateSetting.Click += new System.EventHandler(this.toolStripMenuItemFirmwareAutoUpdateSetting_Click);
            // 
            // toolStripMenuItemAliveMonitorSetting
            // 
            this.toolStripMenuItemAliveMonitorSetting.Name = "toolStripMenuItemAliveMonitorSetting";
            this.toolStripMenuItemAliveMonitorSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemAliveMonitorSetting.Text = "死活監視設定";
            this.toolStripMenuItemAliveMonitorSetting.Click += new System.EventHandler(this.toolStripMenuItemAliveMonitorSetting_Click);
            // 
            // toolStripMenuItemEmergency
            // 
            this.toolStripMenuItemEmergency.Name = "toolStripMenuItemEmergency";
            this.toolStripMenuItemEmergency.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemEmergency.Text = "災害モード";
            this.toolStripMenuItemEmergency.Click += new System.EventHandler(this.toolStripMenuItemEmergency_Click);
            // 
            // toolStripMenuItemRebootSchedule
            // 
            this.toolStripMenuItemRebootSchedule.Name = "toolStripMenuItemRebootSchedule";
            this.toolStripMenuItemRebootSchedule.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemRebootSchedule.Text = "再起動スケジュール";
            this.toolStripMenuItemRebootSchedule.Click += new System.EventHandler(this.toolStripMenuItemRebootSchedule_Click);
            // 
            // ToolStripMenuItemApReboot
            // 
            this.ToolStripMenuItemApReboot.Name = "ToolStripMenuItemApReboot";
            this.ToolStripMenuItemApReboot.Size = new System.Drawing.Size(248, 22);
            this.ToolStripMenuItemApReboot.Text = "本体再起動";
            this.ToolStripMenuItemApReboot.Click += new System.EventHandler(this.ToolStripMenuItemApReboot_Click);
            // 
            // toolStripMenuItemApRemove
            // 
            this.toolStripMenuItemApRemove.Name = "toolStripMenuItemApRemove";
            this.toolStripMenuItemApRemove.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemApRemove.Text = "本体削除";
            this.toolStripMenuItemApRemove.Click += new System.EventHandler(this.toolStripMenuItemApRemove_Click);
            // 
            // toolStripMenuItemLanSetting
            // 
            this.toolStripMenuItemLanSetting.Name = "toolStripMenuItemLanSetting";
            this.toolStripMenuItemLanSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemLanSetting.Text = "LAN側IPアドレス設定";
            this.toolStripMenuItemLanSetting.Click += new System.EventHandler(this.toolStripMenuItemLanSetting_Click);
            // 
            // toolStripMenuItemLanDhcpSetting
            // 
            this.toolStripMenuItemLanDhcpSetting.Name = "toolStripMenuItemLanDhcpSetting";
            this.toolStripMenuItemLanDhcpSetting.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemLanDhcpSetting.Text = "LAN側IPアドレス DHCPサーバー設定";
            this.toolStripMenuItemLanDhcpSetting.Click += new System.EventHandler(this.toolStripMenuItemLanDhcpSetting_Click);
            // 
            // ToolStripMenuItemSNMPDetails
            // 
            this.ToolStripMenuItemSNMPDetails.Name = "ToolStripMenuItemSNMPDetails";
            this.ToolStripMenuItemSNMPDetails.Size = new System.Drawing.Size(248, 22);
            this.ToolStripMenuItemSNMPDetails.Text = "SNMP設定";
            this.ToolStripMenuItemSNMPDetails.Click += new System.EventHandler(this.ToolStripMenuItemSNMPDetails_Click);
            // 
            // toolStripMenuItemCommunity
            // 
            this.toolStripMenuItemCommunity.Name = "toolStripMenuItemCommunity";
            this.toolStripMenuItemCommunity.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemCommunity.Text = "SNMPコミュニティ設定";
            this.toolStripMenuItemCommunity.Click += new System.EventHandler(this.toolStripMenuItemCommunity_Clic);
            // 
            // toolStripMenuItemLocation
            // 
            this.toolStripMenuItemLocation.Name = "toolStripMenuItemLocation";
            this.toolStripMenuItemLocation.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemLocation.Text = "管理者情報設定";
            this.toolStripMenuItemLocation.Click += new System.EventHandler(this.toolStripMenuItemLocation_Click);
            // 
            // toolStripMenuItemVLan
            // 
            this.toolStripMenuItemVLan.Name = "toolStripMenuItemVLan";
            this.toolStripMenuItemVLan.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemVLan.Text = "VLAN設定";
            this.toolStripMenuItemVLan.Click += new System.EventHandler(this.toolStripMenuItemVLan_Click);
            // 
            // toolStripMenuItemApConfigExport
            // 
            this.toolStripMenuItemApConfigExport.Name = "toolStripMenuItemApConfigExport";
            this.toolStripMenuItemApConfigExport.Size = new System.Drawing.Size(248, 22);
            this.toolStripMenuItemApConfigExport.Text = "AP設定エクスポート";
            this.toolStripMenuItemApConfigExport.Click += new System.EventHandler(this.toolStripMenuItemApConfigExport_Click);
            // 
            // imageListAp
            // 
            this.imageListAp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAp.ImageStream")));
            this.imageListAp.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListAp.Images.SetKeyName(0, "wifi-icon-s-24.png");
            // 
            // buttonSelect
            // 
            this.buttonSelect.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonSelect.Location = new System.Drawing.Point(194, 3);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(51, 26);
            this.buttonSelect.TabIndex = 2;
            this.buttonSelect.Text = "選択";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // comboGroup
            // 
            this.comboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGroup.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboGroup.FormattingEnabled = true;
            this.comboGroup.Items.AddRange(new object[] {
            "全て",
            "test1"});
            this.comboGroup.Location = new System.Drawing.Point(67, 3);
            this.comboGroup.Name = "comboGroup";
            this.comboGroup.Size = new System.Drawing.Size(121, 26);
            this.comboGroup.TabIndex = 1;
            this.comboGroup.SelectedIndexChanged += new System.EventHandler(this.comboGroup_SelectedIndexChanged);
            // 
            // comboModelListFileter
            // 
            this.comboModelListFileter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboModelListFileter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModelListFileter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboModelListFileter.FormattingEnabled = true;
            this.comboModelListFileter.Items.AddRange(new object[] {
            "*",
            "WAB-I1750-PS",
            "WAB-S1167-PS",
            "WAB-S600-PS",
            "WAB-S300",
            "WAB-S300P",
            "WAB-S1167P",
            "WAB-M2133",
            "WAB-S733IW/IW2_Series",
            "WAB-S300IW/IW2_Series",
            "WAB-S733MI",
            "WAB-M1775-PS",
            "WAB-S1775",
            "WAB-S1167",
            "WAB-S1167IW",
            "WAB-BE187-M",
            "WAB-BE72-M",
            "WAB-BE36-M",
            "WAB-BE36-S"});
            this.comboModelListFileter.Location = new System.Drawing.Point(570, 3);
            this.comboModelListFileter.Name = "comboModelListFileter";
            this.comboModelListFileter.Size = new System.Drawing.Size(180, 26);
            this.comboModelListFileter.TabIndex = 6;
            this.comboModelListFileter.SelectedIndexChanged += new System.EventHandler(this.comboModelListFileter_SelectedIndexChanged);
            // 
            // labelModelListFilter
            // 
            this.labelModelListFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelModelListFilter.AutoSize = true;
            this.labelModelListFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelModelListFilter.Location = new System.Drawing.Point(496, 8);
            this.labelModelListFilter.Name = "labelModelListFilter";
            this.labelModelListFilter.Size = new System.Drawing.Size(68, 18);
            this.labelModelListFilter.TabIndex = 5;
            this.labelModelListFilter.Text = "モデル選択";
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPList.Location = new System.Drawing.Point(4, 7);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new System.Drawing.Size(61, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "APリスト";
            // 
            // buttonApListFilter
            // 
            this.buttonApListFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApListFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonApListFilter.Location = new System.Drawing.Point(753, 3);
            this.buttonApListFilter.Name = "buttonApListFilter";
            this.buttonApListFilter.Size = new System.Drawing.Size(51, 26);
            this.buttonApListFilter.TabIndex = 7;
            this.buttonApListFilter.Text = "反映";
            this.buttonApListFilter.UseVisualStyleBackColor = true;
            this.buttonApListFilter.Click += new System.EventHandler(this.buttonApListFilter_Click);
            // 
            // textAPNameFilter
            // 
            this.textAPNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textAPNameFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textAPNameFilter.Location = new System.Drawing.Point(352, 4);
            this.textAPNameFilter.Name = "textAPNameFilter";
            this.textAPNameFilter.Size = new System.Drawing.Size(133, 25);
            this.textAPNameFilter.TabIndex = 4;
            // 
            // labelAPNameFilter
            // 
            this.labelAPNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelAPNameFilter.AutoSize = true;
            this.labelAPNameFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPNameFilter.Location = new System.Drawing.Point(256, 8);
            this.labelAPNameFilter.Name = "labelAPNameFilter";
            this.labelAPNameFilter.Size = new System.Drawing.Size(92, 18);
            this.labelAPNameFilter.TabIndex = 3;
            this.labelAPNameFilter.Text = "製品名フィルタ";
            // 
            // pictureBoxApIcon
            // 
            this.pictureBoxApIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxApIcon.BackgroundImage")));
            this.pictureBoxApIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxApIcon.InitialImage = null;
            this.pictureBoxApIcon.Location = new System.Drawing.Point(3, 4);
            this.pictureBoxApIcon.Name = "pictureBoxApIcon";
            this.pictureBoxApIcon.Size = new System.Drawing.Size(58, 58);
            this.pictureBoxApIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxApIcon.TabIndex = 2;
            this.pictureBoxApIcon.TabStop = false;
            // 
            // tabControlApDetails
            // 
            this.tabControlApDetails.Controls.Add(this.tabApStatus);
            this.tabControlApDetails.Controls.Add(this.tabSsidStatus);
            this.tabControlApDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlApDetails.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControlApDetails.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tabControlApDetails.Location = new System.Drawing.Point(814, 111);
            this.tabControlApDetails.Name = "tabControlApDetails";
            this.tabControlApDetails.SelectedIndex = 0;
            this.tabControlApDetails.Size = new System.Drawing.Size(432, 206);
            this.tabControlApDetails.TabIndex = 4;
            this.tabControlApDetails.SelectedIndexChanged += new System.EventHandler(this.tabControlApDetails_SelectedIndexChanged);
            // 
            // tabApStatus
            // 
            this.tabApStatus.Controls.Add(this.listViewApDetails);
            this.tabApStatus.Location = new System.Drawing.Point(4, 27);
            this.tabApStatus.Name = "tabApStatus";
            this.tabApStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabApStatus.Size = new System.Drawing.Size(424, 175);
            this.tabApStatus.TabIndex = 0;
            this.tabApStatus.Text = "APステータス";
            this.tabApStatus.UseVisualStyleBackColor = true;
            // 
            // listViewApDetails
            // 
            this.listViewApDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnItem,
            this.columnValue});
            this.listViewApDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewApDetails.FullRowSelect = true;
            this.listViewApDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewApDetails.HideSelection = false;
            this.listViewApDetails.Location = new System.Drawing.Point(3, 3);
            this.listViewApDetails.Name = "listViewApDetails";
            this.listViewApDetails.Size = new System.Drawing.Size(418, 169);
            this.listViewApDetails.TabIndex = 0;
            this.listViewApDetails.UseCompatibleStateImageBehavior = false;
            this.listViewApDetails.View = System.Windows.Forms.View.Details;
            // 
            // columnItem
            // 
            this.columnItem.Text = "項目";
            this.columnItem.Width = 155;
            // 
            // columnValue
            // 
            this.columnValue.Text = "値";
            this.columnValue.Width = 164;
            // 
            // tabSsidStatus
            // 
            this.tabSsidStatus.Controls.Add(this.splitContainerSsidDetail);
            this.tabSsidStatus.Location = new System.Drawing.Point(4, 27);
            this.tabSsidStatus.Name = "tabSsidStatus";
            this.tabSsidStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabSsidStatus.Size = new System.Drawing.Size(424, 175);
            this.tabSsidStatus.TabIndex = 1;
            this.tabSsidStatus.Text = "SSIDステータス";
            this.tabSsidStatus.UseVisualStyleBackColor = true;
            // 
            // splitContainerSsidDetail
            // 
            this.splitContainerSsidDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSsidDetail.Location = new System.Drawing.Point(3, 3);
            this.splitContainerSsidDetail.Name = "splitContainerSsidDetail";
            // 
            // splitContainerSsidDetail.Panel1
            // 
            this.splitContainerSsidDetail.Panel1.Controls.Add(this.treeViewSsidDetails);
            // 
            // splitContainerSsidDetail.Panel2
            // 
            this.splitContainerSsidDetail.Panel2.Controls.Add(this.listViewSsidDetails);
            this.splitContainerSsidDetail.Size = new System.Drawing.Size(418, 169);
            this.splitContainerSsidDetail.SplitterDistance = 151;
            this.splitContainerSsidDetail.TabIndex = 1;
            // 
            // treeViewSsidDetails
            // 
            this.treeViewSsidDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSsidDetails.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.treeViewSsidDetails.Location = new System.Drawing.Point(0, 0);
            this.treeViewSsidDetails.Name = "treeViewSsidDetails";
            this.treeViewSsidDetails.ShowRootLines = false;
            this.treeViewSsidDetails.Size = new System.Drawing.Size(151, 169);
            this.treeViewSsidDetails.TabIndex = 0;
            this.treeViewSsidDetails.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSsidDetails_AfterSelect);
            // 
            // listViewSsidDetails
            // 
            this.listViewSsidDetails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewSsidDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewSsidDetails.FullRowSelect = true;
            this.listViewSsidDetails.GridLines = true;
            this.listViewSsidDetails.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewSsidDetails.HideSelection = false;
            this.listViewSsidDetails.Location = new System.Drawing.Point(0, 0);
            this.listViewSsidDetails.Name = "listViewSsidDetails";
            this.listViewSsidDetails.Size = new System.Drawing.Size(263, 169);
            this.listViewSsidDetails.TabIndex = 0;
            this.listViewSsidDetails.UseCompatibleStateImageBehavior = false;
            this.listViewSsidDetails.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "項目";
            this.columnHeader1.Width = 109;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "値";
            this.columnHeader2.Width = 118;
            // 
            // labelApDetailModel
            // 
            this.labelApDetailModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelApDetailModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelApDetailModel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelApDetailModel.Location = new System.Drawing.Point(67, 41);
            this.labelApDetailModel.Name = "labelApDetailModel";
            this.labelApDetailModel.Size = new System.Drawing.Size(268, 20);
            this.labelApDetailModel.TabIndex = 2;
            this.labelApDetailModel.Text = "  ";
            this.labelApDetailModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelApDetailIp
            // 
            this.labelApDetailIp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelApDetailIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelApDetailIp.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelApDetailIp.Location = new System.Drawing.Point(67, 22);
            this.labelApDetailIp.Name = "labelApDetailIp";
            this.labelApDetailIp.Size = new System.Drawing.Size(268, 20);
            this.labelApDetailIp.TabIndex = 1;
            this.labelApDetailIp.Text = "  ";
            this.labelApDetailIp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelApDetailName
            // 
            this.labelApDetailName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.labelApDetailName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelApDetailName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelApDetailName.Location = new System.Drawing.Point(67, 4);
            this.labelApDetailName.Name = "labelApDetailName";
            this.labelApDetailName.Size = new System.Drawing.Size(268, 20);
            this.labelApDetailName.TabIndex = 0;
            this.labelApDetailName.Text = "  ";
            this.labelApDetailName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonWebStartup
            // 
            this.buttonWebStartup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWebStartup.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonWebStartup.Image = ((System.Drawing.Image)(resources.GetObject("buttonWebStartup.Image")));
            this.buttonWebStartup.Location = new System.Drawing.Point(341, 3);
            this.buttonWebStartup.Name = "buttonWebStartup";
            this.buttonWebStartup.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.buttonWebStartup.Size = new System.Drawing.Size(86, 59);
            this.buttonWebStartup.TabIndex = 3;
            this.buttonWebStartup.Text = " 管理Web";
            this.buttonWebStartup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonWebStartup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonWebStartup.UseVisualStyleBackColor = true;
            this.buttonWebStartup.Click += new System.EventHandler(this.buttonWebStartup_Click);
            // 
            // buttonLogFilter
            // 
            this.buttonLogFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLogFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonLogFilter.Location = new System.Drawing.Point(772, 4);
            this.buttonLogFilter.Name = "buttonLogFilter";
            this.buttonLogFilter.Size = new System.Drawing.Size(51, 26);
            this.buttonLogFilter.TabIndex = 7;
            this.buttonLogFilter.Text = "選択";
            this.buttonLogFilter.UseVisualStyleBackColor = true;
            this.buttonLogFilter.Click += new System.EventHandler(this.buttonLogFilter_Click);
            // 
            // labelLogFilter
            // 
            this.labelLogFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLogFilter.AutoSize = true;
            this.labelLogFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelLogFilter.Location = new System.Drawing.Point(350, 9);
            this.labelLogFilter.Name = "labelLogFilter";
            this.labelLogFilter.Size = new System.Drawing.Size(92, 18);
            this.labelLogFilter.TabIndex = 5;
            this.labelLogFilter.Text = "機器名フィルタ";
            // 
            // buttonCsvExport
            // 
            this.buttonCsvExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCsvExport.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCsvExport.Location = new System.Drawing.Point(1120, 3);
            this.buttonCsvExport.Name = "buttonCsvExport";
            this.buttonCsvExport.Size = new System.Drawing.Size(123, 26);
            this.buttonCsvExport.TabIndex = 16;
            this.buttonCsvExport.Text = "CSVエクスポート";
            this.buttonCsvExport.UseVisualStyleBackColor = true;
            this.buttonCsvExport.Click += new System.EventHandler(this.buttonCsvExport_Click);
            // 
            // checkBoxLogFilterNotice
            // 
            this.checkBoxLogFilterNotice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogFilterNotice.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogFilterNotice.BackgroundImage = APManagerApplication.Properties.Resources.log06_icon_s;
            this.checkBoxLogFilterNotice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxLogFilterNotice.Checked = true;
            this.checkBoxLogFilterNotice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogFilterNotice.Location = new System.Drawing.Point(1002, 0);
            this.checkBoxLogFilterNotice.Name = "checkBoxLogFilterNotice";
            this.checkBoxLogFilterNotice.Size = new System.Drawing.Size(32, 32);
            this.checkBoxLogFilterNotice.TabIndex = 13;
            this.toolTipLogFilter.SetToolTip(this.checkBoxLogFilterNotice, "通知");
            this.checkBoxLogFilterNotice.UseVisualStyleBackColor = true;
            this.checkBoxLogFilterNotice.CheckedChanged += new System.EventHandler(this.checkBoxLogFilterNotice_CheckedChanged);
            // 
            // checkBoxLogFilterCrit
            // 
            this.checkBoxLogFilterCrit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogFilterCrit.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogFilterCrit.BackgroundImage = APManagerApplication.Properties.Resources.log03_icon_s;
            this.checkBoxLogFilterCrit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxLogFilterCrit.Checked = true;
            this.checkBoxLogFilterCrit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogFilterCrit.Location = new System.Drawing.Point(903, 0);
            this.checkBoxLogFilterCrit.Name = "checkBoxLogFilterCrit";
            this.checkBoxLogFilterCrit.Size = new System.Drawing.Size(32, 32);
            this.checkBoxLogFilterCrit.TabIndex = 10;
            this.toolTipLogFilter.SetToolTip(this.checkBoxLogFilterCrit, "注意");
            this.checkBoxLogFilterCrit.UseVisualStyleBackColor = true;
            this.checkBoxLogFilterCrit.CheckedChanged += new System.EventHandler(this.checkBoxLogFilterCrit_CheckedChanged);
            // 
            // checkBoxLogFilterAlert
            // 
            this.checkBoxLogFilterAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogFilterAlert.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogFilterAlert.BackgroundImage = APManagerApplication.Properties.Resources.log02_icon_s;
            this.checkBoxLogFilterAlert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxLogFilterAlert.Checked = true;
            this.checkBoxLogFilterAlert.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogFilterAlert.Location = new System.Drawing.Point(870, 0);
            this.checkBoxLogFilterAlert.Name = "checkBoxLogFilterAlert";
            this.checkBoxLogFilterAlert.Size = new System.Drawing.Size(32, 32);
            this.checkBoxLogFilterAlert.TabIndex = 9;
            this.toolTipLogFilter.SetToolTip(this.checkBoxLogFilterAlert, "警戒");
            this.checkBoxLogFilterAlert.UseVisualStyleBackColor = true;
            this.checkBoxLogFilterAlert.CheckedChanged += new System.EventHandler(this.checkBoxLogFilterAlert_CheckedChanged);
            // 
            // checkBoxLogFilterEmerg
            // 
            this.checkBoxLogFilterEmerg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogFilterEmerg.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogFilterEmerg.BackgroundImage = APManagerApplication.Properties.Resources.log01_icon_s;
            this.checkBoxLogFilterEmerg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxLogFilterEmerg.Checked = true;
            this.checkBoxLogFilterEmerg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogFilterEmerg.Location = new System.Drawing.Point(837, 0);
            this.checkBoxLogFilterEmerg.Name = "checkBoxLogFilterEmerg";
            this.checkBoxLogFilterEmerg.Size = new System.Drawing.Size(32, 32);
            this.checkBoxLogFilterEmerg.TabIndex = 8;
            this.toolTipLogFilter.SetToolTip(this.checkBoxLogFilterEmerg, "緊急");
            this.checkBoxLogFilterEmerg.UseVisualStyleBackColor = true;
            this.checkBoxLogFilterEmerg.CheckedChanged += new System.EventHandler(this.checkBoxLogFilterEmerg_CheckedChanged);
            // 
            // checkBoxLogFilterDebug
            // 
            this.checkBoxLogFilterDebug.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogFilterDebug.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogFilterDebug.BackgroundImage = APManagerApplication.Properties.Resources.log08_icon_s;
            this.checkBoxLogFilterDebug.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxLogFilterDebug.Checked = true;
            this.checkBoxLogFilterDebug.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogFilterDebug.Location = new System.Drawing.Point(1068, 0);
            this.checkBoxLogFilterDebug.Name = "checkBoxLogFilterDebug";
            this.checkBoxLogFilterDebug.Size = new System.Drawing.Size(32, 32);
            this.checkBoxLogFilterDebug.TabIndex = 15;
            this.toolTipLogFilter.SetToolTip(this.checkBoxLogFilterDebug, "デバッグ");
            this.checkBoxLogFilterDebug.UseVisualStyleBackColor = true;
            this.checkBoxLogFilterDebug.CheckedChanged += new System.EventHandler(this.checkBoxLogFilterDebug_CheckedChanged);
            // 
            // checkBoxLogFilterInfo
            // 
            this.checkBoxLogFilterInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogFilterInfo.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogFilterInfo.BackgroundImage = APManagerApplication.Properties.Resources.log07_icon_s;
            this.checkBoxLogFilterInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxLogFilterInfo.Checked = true;
            this.checkBoxLogFilterInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogFilterInfo.Location = new System.Drawing.Point(1035, 0);
            this.checkBoxLogFilterInfo.Name = "checkBoxLogFilterInfo";
            this.checkBoxLogFilterInfo.Size = new System.Drawing.Size(32, 32);
            this.checkBoxLogFilterInfo.TabIndex = 14;
            this.toolTipLogFilter.SetToolTip(this.checkBoxLogFilterInfo, "情報");
            this.checkBoxLogFilterInfo.UseVisualStyleBackColor = true;
            this.checkBoxLogFilterInfo.CheckedChanged += new System.EventHandler(this.checkBoxLogFilterInfo_CheckedChanged);
            // 
            // checkBoxLogFilterWarning
            // 
            this.checkBoxLogFilterWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogFilterWarning.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogFilterWarning.BackgroundImage = APManagerApplication.Properties.Resources.log05_icon_s;
            this.checkBoxLogFilterWarning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxLogFilterWarning.Checked = true;
            this.checkBoxLogFilterWarning.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogFilterWarning.Location = new System.Drawing.Point(969, 0);
            this.checkBoxLogFilterWarning.Name = "checkBoxLogFilterWarning";
            this.checkBoxLogFilterWarning.Size = new System.Drawing.Size(32, 32);
            this.checkBoxLogFilterWarning.TabIndex = 12;
            this.toolTipLogFilter.SetToolTip(this.checkBoxLogFilterWarning, "警告");
            this.checkBoxLogFilterWarning.UseVisualStyleBackColor = true;
            this.checkBoxLogFilterWarning.CheckedChanged += new System.EventHandler(this.checkBoxLogFilterWarning_CheckedChanged);
            // 
            // checkBoxLogFilterError
            // 
            this.checkBoxLogFilterError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogFilterError.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxLogFilterError.BackgroundImage = APManagerApplication.Properties.Resources.log04_icon_s;
            this.checkBoxLogFilterError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBoxLogFilterError.Checked = true;
            this.checkBoxLogFilterError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogFilterError.Location = new System.Drawing.Point(936, 0);
            this.checkBoxLogFilterError.Name = "checkBoxLogFilterError";
            this.checkBoxLogFilterError.Size = new System.Drawing.Size(32, 32);
            this.checkBoxLogFilterError.TabIndex = 11;
            this.checkBoxLogFilterError.Text = "   ";
            this.toolTipLogFilter.SetToolTip(this.checkBoxLogFilterError, "エラー");
            this.checkBoxLogFilterError.UseVisualStyleBackColor = true;
            this.checkBoxLogFilterError.CheckedChanged += new System.EventHandler(this.checkBoxLogFilterError_CheckedChanged);
            // 
            // buttonLogLatest
            // 
            this.buttonLogLatest.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonLogLatest.Location = new System.Drawing.Point(237, 3);
            this.buttonLogLatest.Name = "buttonLogLatest";
            this.buttonLogLatest.Size = new System.Drawing.Size(33, 26);
            this.buttonLogLatest.TabIndex = 4;
            this.buttonLogLatest.Text = ">>";
            this.buttonLogLatest.UseVisualStyleBackColor = true;
            this.buttonLogLatest.Click += new System.EventHandler(this.buttonLogLatest_Click);
            // 
            // buttonLogRight
            // 
            this.buttonLogRight.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonLogRight.Location = new System.Drawing.Point(202, 3);
            this.buttonLogRight.Name = "buttonLogRight";
            this.buttonLogRight.Size = new System.Drawing.Size(33, 26);
            this.buttonLogRight.TabIndex = 3;
            this.buttonLogRight.Text = ">";
            this.buttonLogRight.UseVisualStyleBackColor = true;
            this.buttonLogRight.Click += new System.EventHandler(this.buttonLogRight_Click);
            // 
            // buttonLogLeft
            // 
            this.buttonLogLeft.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonLogLeft.Location = new System.Drawing.Point(42, 3);
            this.buttonLogLeft.Name = "buttonLogLeft";
            this.buttonLogLeft.Size = new System.Drawing.Size(33, 26);
            this.buttonLogLeft.TabIndex = 1;
            this.buttonLogLeft.Text = "<";
            this.buttonLogLeft.UseVisualStyleBackColor = true;
            this.buttonLogLeft.Click += new System.EventHandler(this.buttonLogLeft_Click);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker.Location = new System.Drawing.Point(76, 3);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(124, 27);
            this.dateTimePicker.TabIndex = 2;
            this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(4, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "ログ";
            // 
            // imageListLog
            // 
            this.imageListLog.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLog.ImageStream")));
            this.imageListLog.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLog.Images.SetKeyName(0, "log01-icon-s-24.png");
            this.imageListLog.Images.SetKeyName(1, "log02-icon-s-24.png");
            this.imageListLog.Images.SetKeyName(2, "log03-icon-s-24.png");
            this.imageListLog.Images.SetKeyName(3, "log04-icon-s-24.png");
            this.imageListLog.Images.SetKeyName(4, "log05-icon-s-24.png");
            this.imageListLog.Images.SetKeyName(5, "log06-icon-s-24.png");
            this.imageListLog.Images.SetKeyName(6, "log07-icon-s-24.png");
            this.imageListLog.Images.SetKeyName(7, "log08-icon-s-24.png");
            // 
            // saveFileDialogLogCsv
            // 
            this.saveFileDialogLogCsv.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(83, 51);
            this.toolStripLabel1.Text = "ネットワーク選択";
            // 
            // toolStripCmbNwSelect
            // 
            this.toolStripCmbNwSelect.AutoSize = false;
            this.toolStripCmbNwSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripCmbNwSelect.Name = "toolStripCmbNwSelect";
            this.toolStripCmbNwSelect.Size = new System.Drawing.Size(130, 23);
            this.toolStripCmbNwSelect.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbNwSelect_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripMain
            // 
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripCmbNwSelect,
            this.toolStripSeparator1,
            this.toolStripButtonApSearchOneShotStart,
            this.toolStripButtonApSearchOneShotStop,
            this.toolStripButtonStaticAP,
            this.toolStripSeparator3,
            this.toolStripButtonGroup,
            this.toolStripButtonOption,
            this.toolStripButtonRestore});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1264, 54);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripButtonApSearchOneShotStart
            // 
            this.toolStripButtonApSearchOneShotStart.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonApSearchOneShotStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonApSearchOneShotStart.Image")));
            this.toolStripButtonApSearchOneShotStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonApSearchOneShotStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonApSearchOneShotStart.Name = "toolStripButtonApSearchOneShotStart";
            this.toolStripButtonApSearchOneShotStart.Size = new System.Drawing.Size(70, 51);
            this.toolStripButtonApSearchOneShotStart.Text = "AP検出開始";
            this.toolStripButtonApSearchOneShotStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonApSearchOneShotStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonApSearchOneShotStart.ToolTipText = "AP検出開始（手動）";
            this.toolStripButtonApSearchOneShotStart.Click += new System.EventHandler(this.toolStripButtonApSearchOneShotStart_Click);
            // 
            // toolStripButtonApSearchOneShotStop
            // 
            this.toolStripButtonApSearchOneShotStop.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonApSearchOneShotStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonApSearchOneShotStop.Image")));
            this.toolStripButtonApSearchOneShotStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonApSearchOneShotStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonApSearchOneShotStop.Name = "toolStripButtonApSearchOneShotStop";
            this.toolStripButtonApSearchOneShotStop.Size = new System.Drawing.Size(70, 51);
            this.toolStripButtonApSearchOneShotStop.Text = "AP検出停止";
            this.toolStripButtonApSearchOneShotStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonApSearchOneShotStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonApSearchOneShotStop.ToolTipText = "AP検出停止（手動）";
            this.toolStripButtonApSearchOneShotStop.Click += new System.EventHandler(this.toolStripButtonApSearchOneShotStop_Click);
            // 
            // toolStripButtonStaticAP
            // 
            this.toolStripButtonStaticAP.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonStaticAP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStaticAP.Image")));
            this.toolStripButtonStaticAP.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonStaticAP.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStaticAP.Name = "toolStripButtonStaticAP";
            this.toolStripButtonStaticAP.Size = new System.Drawing.Size(70, 51);
            this.toolStripButtonStaticAP.Text = "AP手動追加";
            this.toolStripButtonStaticAP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonStaticAP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonStaticAP.Click += new System.EventHandler(this.toolStripButtonStaticAP_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButtonGroup
            // 
            this.toolStripButtonGroup.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGroup.Image")));
            this.toolStripButtonGroup.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGroup.Name = "toolStripButtonGroup";
            this.toolStripButtonGroup.Size = new System.Drawing.Size(70, 51);
            this.toolStripButtonGroup.Text = "グループ編集";
            this.toolStripButtonGroup.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonGroup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonGroup.Click += new System.EventHandler(this.toolStripButtonGroup_Click);
            // 
            // toolStripButtonOption
            // 
            this.toolStripButtonOption.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonOption.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOption.Image")));
            this.toolStripButtonOption.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOption.Name = "toolStripButtonOption";
            this.toolStripButtonOption.Size = new System.Drawing.Size(89, 51);
            this.toolStripButtonOption.Text = "オプション設定";
            this.toolStripButtonOption.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonOption.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonOption.ToolTipText = "オプション";
            this.toolStripButtonOption.Click += new System.EventHandler(this.toolStripButtonOption_Click);
            // 
            // toolStripButtonRestore
            // 
            this.toolStripButtonRestore.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRestore.Image")));
            this.toolStripButtonRestore.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRestore.Name = "toolStripButtonRestore";
            this.toolStripButtonRestore.Size = new System.Drawing.Size(88, 51);
            this.toolStripButtonRestore.Text = "設定保存/復元";
            this.toolStripButtonRestore.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonRestore.Click += new System.EventHandler(this.toolStripButtonRestore_Click);
            // 
            // toolTipLogFilter
            // 
            this.toolTipLogFilter.AutoPopDelay = 5000;
            this.toolTipLogFilter.InitialDelay = 1000;
            this.toolTipLogFilter.ReshowDelay = 100;
            // 
            // InterfaceMonitor
            // 
            this.InterfaceMonitor.Interval = 1000;
            this.InterfaceMonitor.Tick += new System.EventHandler(this.InterfaceMonitor_Tick);
            // 
            // labelEmergencyMode
            // 
            this.labelEmergencyMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEmergencyMode.BackColor = System.Drawing.Color.Green;
            this.labelEmergencyMode.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEmergencyMode.ForeColor = System.Drawing.Color.White;
            this.labelEmergencyMode.Location = new System.Drawing.Point(978, 30);
            this.labelEmergencyMode.Name = "labelEmergencyMode";
            this.labelEmergencyMode.Size = new System.Drawing.Size(100, 48);
            this.labelEmergencyMode.TabIndex = 2;
            this.labelEmergencyMode.Text = "通常";
            this.labelEmergencyMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonEmergencyMode
            // 
            this.buttonEmergencyMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEmergencyMode.BackColor = System.Drawing.Color.MistyRose;
            this.buttonEmergencyMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEmergencyMode.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonEmergencyMode.ForeColor = System.Drawing.Color.Red;
            this.buttonEmergencyMode.Image = ((System.Drawing.Image)(resources.GetObject("buttonEmergencyMode.Image")));
            this.buttonEmergencyMode.Location = new System.Drawing.Point(1084, 30);
            this.buttonEmergencyMode.Name = "buttonEmergencyMode";
            this.buttonEmergencyMode.Size = new System.Drawing.Size(173, 48);
            this.buttonEmergencyMode.TabIndex = 3;
            this.buttonEmergencyMode.Text = " 災害モード";
            this.buttonEmergencyMode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEmergencyMode.UseVisualStyleBackColor = false;
            // 
            // listViewLog
            // 
            this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnLevel,
            this.columnDate,
            this.columnType,
            this.columnInst,
            this.columnLog});
            this.tableLayoutPanel.SetColumnSpan(this.listViewLog, 2);
            this.listViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLog.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.GridLines = true;
            this.listViewLog.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewLog.HideSelection = false;
            this.listViewLog.Location = new System.Drawing.Point(3, 361);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(1243, 207);
            this.listViewLog.SmallImageList = this.imageListLog;
            this.listViewLog.TabIndex = 6;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;
            this.listViewLog.VirtualMode = true;
            this.listViewLog.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewLog_RetrieveVirtualItem);
            // 
            // columnLevel
            // 
            this.columnLevel.Text = "レベル";
            this.columnLevel.Width = 100;
            // 
            // columnDate
            // 
            this.columnDate.Text = "日時";
            this.columnDate.Width = 180;
            // 
            // columnType
            // 
            this.columnType.Text = "種別";
            this.columnType.Width = 70;
            // 
            // columnInst
            // 
            this.columnInst.Text = "機器名";
            this.columnInst.Width = 180;
            // 
            // columnLog
            // 
            this.columnLog.Text = "ログ";
            this.columnLog.Width = 510;
            // 
            // panelApListHeader
            // 
            this.panelApListHeader.Controls.Add(this.labelAPList);
            this.panelApListHeader.Controls.Add(this.labelAPNameFilter);
            this.panelApListHeader.Controls.Add(this.textAPNameFilter);
            this.panelApListHeader.Controls.Add(this.buttonApListFilter);
            this.panelApListHeader.Controls.Add(this.labelModelListFilter);
            this.panelApListHeader.Controls.Add(this.comboModelListFileter);
            this.panelApListHeader.Controls.Add(this.comboGroup);
            this.panelApListHeader.Controls.Add(this.buttonSelect);
            this.panelApListHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelApListHeader.Location = new System.Drawing.Point(3, 3);
            this.panelApListHeader.Name = "panelApListHeader";
            this.panelApListHeader.Size = new System.Drawing.Size(805, 32);
            this.panelApListHeader.TabIndex = 0;
            // 
            // panelLogHeader
            // 
            this.panelLogHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.SetColumnSpan(this.panelLogHeader, 2);
            this.panelLogHeader.Controls.Add(this.label3);
            this.panelLogHeader.Controls.Add(this.dateTimePicker);
            this.panelLogHeader.Controls.Add(this.buttonLogLeft);
            this.panelLogHeader.Controls.Add(this.buttonLogRight);
            this.panelLogHeader.Controls.Add(this.buttonLogLatest);
            this.panelLogHeader.Controls.Add(this.buttonLogFilter);
            this.panelLogHeader.Controls.Add(this.checkBoxLogFilterError);
            this.panelLogHeader.Controls.Add(this.checkBoxLogFilterWarning);
            this.panelLogHeader.Controls.Add(this.labelLogFilter);
            this.panelLogHeader.Controls.Add(this.textBoxLogFilter);
            this.panelLogHeader.Controls.Add(this.checkBoxLogFilterInfo);
            this.panelLogHeader.Controls.Add(this.checkBoxLogFilterDebug);
            this.panelLogHeader.Controls.Add(this.buttonCsvExport);
            this.panelLogHeader.Controls.Add(this.checkBoxLogFilterEmerg);
            this.panelLogHeader.Controls.Add(this.checkBoxLogFilterAlert);
            this.panelLogHeader.Controls.Add(this.checkBoxLogFilterNotice);
            this.panelLogHeader.Controls.Add(this.checkBoxLogFilterCrit);
            this.panelLogHeader.Location = new System.Drawing.Point(3, 323);
            this.panelLogHeader.Name = "panelLogHeader";
            this.panelLogHeader.Size = new System.Drawing.Size(1243, 32);
            this.panelLogHeader.TabIndex = 5;
            // 
            // textBoxLogFilter
            // 
            this.textBoxLogFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLogFilter.Location = new System.Drawing.Point(445, 5);
            this.textBoxLogFilter.Name = "textBoxLogFilter";
            this.textBoxLogFilter.ReadOnly = true;
            this.textBoxLogFilter.Size = new System.Drawing.Size(324, 25);
            this.textBoxLogFilter.TabIndex = 6;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel.Controls.Add(this.listViewAp, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelApDetailHeader, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.listViewLog, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.panelLogHeader, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.panelApListHeader, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelApDetail, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.tabControlApDetails, 1, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(8, 84);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1249, 571);
            this.tableLayoutPanel.TabIndex = 4;
            // 
            // panelApDetailHeader
            // 
            this.panelApDetailHeader.Controls.Add(this.pictureBoxApIcon);
            this.panelApDetailHeader.Controls.Add(this.labelApDetailName);
            this.panelApDetailHeader.Controls.Add(this.labelApDetailIp);
            this.panelApDetailHeader.Controls.Add(this.labelApDetailModel);
            this.panelApDetailHeader.Controls.Add(this.buttonWebStartup);
            this.panelApDetailHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelApDetailHeader.Location = new System.Drawing.Point(814, 41);
            this.panelApDetailHeader.Name = "panelApDetailHeader";
            this.panelApDetailHeader.Size = new System.Drawing.Size(432, 64);
            this.panelApDetailHeader.TabIndex = 3;
            // 
            // labelApDetail
            // 
            this.labelApDetail.AutoSize = true;
            this.labelApDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelApDetail.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelApDetail.Location = new System.Drawing.Point(814, 3);
            this.labelApDetail.Margin = new System.Windows.Forms.Padding(3);
            this.labelApDetail.Name = "labelApDetail";
            this.labelApDetail.Size = new System.Drawing.Size(432, 32);
            this.labelApDetail.TabIndex = 1;
            this.labelApDetail.Text = "AP詳細情報";
            this.labelApDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DateCheckTimer
            // 
            this.DateCheckTimer.Interval = 60000;
            this.DateCheckTimer.Tick += new System.EventHandler(this.DateCheckTimer_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.buttonEmergencyMode);
            this.Controls.Add(this.labelEmergencyMode);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormMain";
            this.Text = "Sytemex AP Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStripAp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApIcon)).EndInit();
            this.tabControlApDetails.ResumeLayout(false);
            this.tabApStatus.ResumeLayout(false);
            this.tabSsidStatus.ResumeLayout(false);
            this.splitContainerSsidDetail.Panel1.ResumeLayout(false);
            this.splitContainerSsidDetail.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSsidDetail)).EndInit();
            this.splitContainerSsidDetail.ResumeLayout(false);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.panelApListHeader.ResumeLayout(false);
            this.panelApListHeader.PerformLayout();
            this.panelLogHeader.ResumeLayout(false);
            this.panelLogHeader.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelApDetailHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelpRegister;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem tToolStripMenuItemHelpVersion;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMessage;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.Label labelAPList;
        private System.Windows.Forms.ListView listViewAp;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnIP;
        private System.Windows.Forms.ColumnHeader columnMacAddr;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private System.Windows.Forms.Button buttonSelect;
        private System.Windows.Forms.ComboBox comboGroup;
        private System.Windows.Forms.Button buttonApListFilter;
        private System.Windows.Forms.TextBox textAPNameFilter;
        private System.Windows.Forms.Label labelAPNameFilter;
        private System.Windows.Forms.PictureBox pictureBoxApIcon;
        private System.Windows.Forms.TabControl tabControlApDetails;
        private System.Windows.Forms.TabPage tabApStatus;
        private System.Windows.Forms.ListView listViewApDetails;
        private System.Windows.Forms.ColumnHeader columnItem;
        private System.Windows.Forms.ColumnHeader columnValue;
        private System.Windows.Forms.TabPage tabSsidStatus;
        private System.Windows.Forms.Label labelApDetailModel;
        private System.Windows.Forms.Label labelApDetailIp;
        private System.Windows.Forms.Label labelApDetailName;
        private System.Windows.Forms.Button buttonWebStartup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelLogHeader;
        private System.Windows.Forms.Button buttonLogFilter;
        private System.Windows.Forms.Label labelLogFilter;
        private System.Windows.Forms.TextBox textBoxLogFilter;
        private System.Windows.Forms.Button buttonCsvExport;
        private System.Windows.Forms.CheckBox checkBoxLogFilterNotice;
        private System.Windows.Forms.CheckBox checkBoxLogFilterCrit;
        private System.Windows.Forms.CheckBox checkBoxLogFilterAlert;
        private System.Windows.Forms.CheckBox checkBoxLogFilterEmerg;
        private System.Windows.Forms.CheckBox checkBoxLogFilterDebug;
        private System.Windows.Forms.CheckBox checkBoxLogFilterInfo;
        private System.Windows.Forms.CheckBox checkBoxLogFilterWarning;
        private System.Windows.Forms.CheckBox checkBoxLogFilterError;
        private System.Windows.Forms.Button buttonLogLatest;
        private System.Windows.Forms.Button buttonLogRight;
        private System.Windows.Forms.Button buttonLogLeft;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ImageList imageListLog;
        private System.Windows.Forms.SaveFileDialog saveFileDialogLogCsv;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCsvExport;
        private System.Windows.Forms.Label labelApDetail;
        private System.Windows.Forms.Panel panelApListHeader;
        private System.Windows.Forms.Panel panelApDetailHeader;
        private System.Windows.Forms.Label labelModelListFilter;
        private System.Windows.Forms.ComboBox comboModelListFileter;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripCmbNwSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonApSearchOneShotStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonApSearchOneShotStop;
        private System.Windows.Forms.ToolStripButton toolStripButtonGroup;
        private System.Windows.Forms.ToolStripButton toolStripButtonOption;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolTip toolTipLogFilter;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnInst;
        private System.Windows.Forms.ColumnHeader columnLog;
        private System.Windows.Forms.ColumnHeader columnLevel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMessage1;
        private System.Windows.Forms.ImageList imageListAp;
        private System.Windows.Forms.Timer InterfaceMonitor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTool;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolOption;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemApSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanDhcpSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSyslogSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNtpSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMacFilterSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGuestWifiSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemStationLog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdminLink;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemConfigFileSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFirmwareInitialize;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFirmwareUpdateSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFirmwareAutoUpdateSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAliveMonitorSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEmergency;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRebootSchedule;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemApRemove;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLanSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCommunity;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLocation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVLan;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemApConfigExport;
        private System.Windows.Forms.Label labelEmergencyMode;
        private System.Windows.Forms.Button buttonEmergencyMode;
        private System.Windows.Forms.SplitContainer splitContainerSsidDetail;
        private System.Windows.Forms.TreeView treeViewSsidDetails;
        private System.Windows.Forms.ListView listViewSsidDetails;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnStatus;
        private System.Windows.Forms.ColumnHeader columnGroup;
        private System.Windows.Forms.ListView listViewLog;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemToolGroup;
        private System.Windows.Forms.ToolStripButton toolStripButtonStaticAP;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOperationMode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRouterSetting;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWANConfiguration;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFixedDHCP;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDDNS;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemQoS;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHTTPAccess;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSNMPAccess;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDMZ;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSNMPDetails;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemApReboot;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWiredMACFilter;
        private System.Windows.Forms.ColumnHeader columnStaNum;
        private System.Windows.Forms.ToolStripButton toolStripButtonRestore;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWirelessDetail;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMultiSsid;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRadiusServerSetting;
        private System.Windows.Forms.ToolStripMenuItem oolStripMenuItemWiredMACFilter;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLANConfiguration;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOptionManager;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemWDS;
        private System.Windows.Forms.ColumnHeader columnMode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPortForwarding;
        private System.Windows.Forms.ColumnHeader columnLastAccess;
        private System.Windows.Forms.ColumnHeader columnSnmpVersion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMLO;
        private System.Windows.Forms.Timer DateCheckTimer;
    }
}
