using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 無線設定の確認画面。1つの周波数帯の設定内容と対象APを表示し、OKで設定を実行する
    /// </summary>
    public class FormWiFiSettingConfirm : Form
    {
        private ApDevice[] apDeviceList;
        private ApDevice apDeviceSetup;
        private SsidItem.Frequency freq;

        /// <summary>
        /// apDeviceSetup holds only the band given by freq (band2_4GHz, band5GHz or band6GHz);
        /// the other bands of it are not read.
        /// </summary>
        public FormWiFiSettingConfirm(ApDevice[] apDeviceList, ApDevice apDeviceSetup, SsidItem.Frequency freq)
        {
            InitializeComponent();
            this.apDeviceList = apDeviceList;
            this.apDeviceSetup = apDeviceSetup;
            this.freq = freq;
            foreach (ApDevice ap in this.apDeviceList)
            {
                this.listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }

            ApItem.WirelessProperties props;
            string modeText;
            string channelText;
            if (freq == SsidItem.Frequency.band5GHz)
            {
                props = apDeviceSetup.WirelessProps5;
                modeText = ApItem.GetWirelessModeText(props.Mode5);
                channelText = (props.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                    ? ApItem.WirelessProperties.GetChannelAuto5Text(props.ChannelAuto5)
                    : ApItem.WirelessProperties.GetChannelManual5Text(props.ChannelManual5);
            }
            else if (freq == SsidItem.Frequency.band6GHz)
            {
                props = apDeviceSetup.WirelessProps6;
                modeText = ApItem.GetWirelessModeText(props.Mode6);
                channelText = (props.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                    ? ApItem.WirelessProperties.GetChannelAuto6Text(props.ChannelAuto6)
                    : ApItem.WirelessProperties.GetChannelManual6Text(props.ChannelManual6);
            }
            else
            {
                props = apDeviceSetup.WirelessProps2;
                modeText = ApItem.GetWirelessModeText(props.Mode2);
                channelText = (props.AutoChannel == ApItem.FunctionEnabled.ENABLED)
                    ? ApItem.WirelessProperties.GetChannelAuto2Text(props.ChannelAuto2)
                    : ApItem.WirelessProperties.GetChannelManual2Text(props.ChannelManual2);
            }
            this.listViewValue.Items.Add(new ListViewItem(new string[] { "周波数", SsidItem.getFrequencyText(freq) }));
            this.listViewValue.Items.Add(new ListViewItem(new string[] { "無線", ApItem.GetEnabledText(props.WirelessEnabled) }));
            this.listViewValue.Items.Add(new ListViewItem(new string[] { "無線通信モード", modeText }));
            this.listViewValue.Items.Add(new ListViewItem(new string[] { "オートチャンネル", ApItem.GetEnabledText(props.AutoChannel) }));
            this.listViewValue.Items.Add(new ListViewItem(new string[] { "チャンネル", channelText }));
            this.listViewValue.Items.Add(new ListViewItem(new string[] { "チャンネル帯域幅", ApItem.WirelessProperties.GetChannelBandWitdhText(props.BandWidth, freq) }));
            this.listViewValue.Items.Add(new ListViewItem(new string[] { "BSS BasicRateSet", ApItem.WirelessProperties.GetBssText(props.Bss) }));
            this.listViewValue.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// The settings dialog carries out the change. OK is returned once it closes, whatever it
        /// returned. If creating or running it throws, the message is shown and this dialog stays
        /// open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                SettingType type = SettingType.ApSetting2_4G;
                if (this.freq == SsidItem.Frequency.band5GHz)
                {
                    type = SettingType.ApSetting5G;
                }
                else if (this.freq == SsidItem.Frequency.band6GHz)
                {
                    type = SettingType.ApSetting6G;
                }
                FormApSetting form = new FormApSetting(type, this.apDeviceList);
                form.InitApDevice(this.apDeviceSetup);
                form.ShowDialog(this);
                form.Dispose();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeader1;
        private Label labelSettingDetail;
        private ListView listViewValue;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button buttonOK;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelAPList = new Label();
            this.listViewAP = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.labelSettingDetail = new Label();
            this.listViewValue = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Location = new Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new Size(71, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "設定対象AP";
            // 
            // listViewAP
            // 
            this.listViewAP.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new Point(12, 32);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new Size(412, 109);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "対象AP一覧";
            this.columnHeader1.Width = 361;
            // 
            // labelSettingDetail
            // 
            this.labelSettingDetail.AutoSize = true;
            this.labelSettingDetail.Location = new Point(12, 150);
            this.labelSettingDetail.Name = "labelSettingDetail";
            this.labelSettingDetail.Size = new Size(92, 18);
            this.labelSettingDetail.TabIndex = 2;
            this.labelSettingDetail.Text = "設定内容の確認";
            // 
            // listViewValue
            // 
            this.listViewValue.Columns.AddRange(new ColumnHeader[] { this.columnHeader2, this.columnHeader3 });
            this.listViewValue.FullRowSelect = true;
            this.listViewValue.HideSelection = false;
            this.listViewValue.Location = new Point(12, 171);
            this.listViewValue.MultiSelect = false;
            this.listViewValue.Name = "listViewValue";
            this.listViewValue.Size = new Size(412, 190);
            this.listViewValue.TabIndex = 3;
            this.listViewValue.UseCompatibleStateImageBehavior = false;
            this.listViewValue.View = View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "項目";
            this.columnHeader2.Width = 180;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "設定値";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(236, 374);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(91, 29);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(333, 374);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(91, 29);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FormWiFiSettingConfirm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(437, 415);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.labelSettingDetail);
            this.Controls.Add(this.listViewValue);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWiFiSettingConfirm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "無線設定確認";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
