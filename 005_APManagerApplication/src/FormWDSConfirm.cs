using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// WDS設定の確認画面。WDSの設定内容と対象APを表示し、OKで設定を実行する
    /// </summary>
    public class FormWDSConfirm : Form
    {
        private ApDevice[] apDeviceList;
        private WDSParameter wdsParameter;
        private SsidItem.Frequency freq;

        /// <summary>
        /// freq is the band FormWDS edits (Frequency2_4G, Frequency5G, Frequency6G or
        /// FrequencyMLO). The action mode rows are shown only when every AP supports MLO, which is
        /// when FormWDS uses the Wi-Fi 7 controls that fill Mode.
        /// </summary>
        public FormWDSConfirm(ApDevice[] apDeviceList, WDSParameter wdsParameter, SsidItem.Frequency freq)
        {
            InitializeComponent();
            this.apDeviceList = apDeviceList;
            this.wdsParameter = wdsParameter;
            this.freq = freq;
            foreach (ApDevice ap in this.apDeviceList)
            {
                this.listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }
            bool isMLOSupport = new List<ApDevice>(apDeviceList).Find(x => x.IsMLOSupport == false) == null;

            this.addValue("周波数", SsidItem.getFrequencyText(freq));
            this.addValue("WDS機能", WDSParameter.ToString(wdsParameter.Functionality));
            if (isMLOSupport)
            {
                bool ap = (wdsParameter.Mode & WDSParameter.WDS_ACTION_MODE_AP) == WDSParameter.WDS_ACTION_MODE_AP;
                bool sta = (wdsParameter.Mode & WDSParameter.WDS_ACTION_MODE_STA) == WDSParameter.WDS_ACTION_MODE_STA;
                this.addValue("動作モード", (ap && sta) ? "AP STA" : (ap ? "AP" : (sta ? "STA" : "")));
                if (freq == SsidItem.Frequency.FrequencyMLO)
                {
                    this.addValue("インターフェース選択", WDSParameter.ToString(wdsParameter.Interface));
                }
                if (ap)
                {
                    foreach (KeyValuePair<int, string> pair in wdsParameter.MACAddressMap)
                    {
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            string key = (freq == SsidItem.Frequency.FrequencyMLO) ? WDSParameter.MLOFreqMap[pair.Key] : "#" + pair.Key.ToString();
                            this.addValue("AP 接続許可MACアドレス " + key, pair.Value);
                        }
                    }
                }
                if (sta)
                {
                    foreach (KeyValuePair<int, string> pair in wdsParameter.StaMACAddressMap)
                    {
                        if (!string.IsNullOrEmpty(pair.Value))
                        {
                            string key = (freq == SsidItem.Frequency.FrequencyMLO) ? " " + WDSParameter.MLOFreqMap[pair.Key] : "";
                            this.addValue("STA 接続先MACアドレス" + key, pair.Value);
                        }
                    }
                }
            }
            else
            {
                this.addValue("ローカルMACアドレス", wdsParameter.LocalMACAddress);
                foreach (KeyValuePair<int, string> pair in wdsParameter.MACAddressMap)
                {
                    if (!string.IsNullOrEmpty(pair.Value))
                    {
                        this.addValue("WDS #" + pair.Key.ToString() + " MACアドレス", pair.Value);
                    }
                }
            }
            this.addValue("VLANモード", WDSParameter.ToString(wdsParameter.VLAN));
            // The controls read the VLAN ID only in their tagged mode (Tag in UserControlWDS,
            // Tagged in the Wi-Fi 7 controls).
            if (wdsParameter.VLAN == WDSParameter.VLANMode.Tag || wdsParameter.VLAN == WDSParameter.VLANMode.Tagged)
            {
                this.addValue("VLAN ID", wdsParameter.VLANID.ToString());
            }
            if (isMLOSupport)
            {
                this.addValue("認証方式", WDSParameter.ToString(wdsParameter.Auth));
            }
            this.addValue("暗号化", WDSParameter.ToString(wdsParameter.Enc));
            // The controls store a key only when the encryption uses one.
            if (!string.IsNullOrEmpty(wdsParameter.PresharedKey))
            {
                this.addValue("Pre-sharedキー", wdsParameter.PresharedKey);
            }
            this.listViewValue.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void addValue(string name, string value)
        {
            this.listViewValue.Items.Add(new ListViewItem(new string[] { name, value }));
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
                SettingType type = SettingType.WDS2_4G;
                if (this.freq == SsidItem.Frequency.Frequency5G)
                {
                    type = SettingType.WDS5G;
                }
                else if (this.freq == SsidItem.Frequency.Frequency6G)
                {
                    type = SettingType.WDS6G;
                }
                else if (this.freq == SsidItem.Frequency.FrequencyMLO)
                {
                    type = SettingType.WDSMLO;
                }
                FormApSetting form = new FormApSetting(type, this.apDeviceList);
                form.InitWDS(this.wdsParameter, this.freq);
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
            // FormWDSConfirm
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
            this.Name = "FormWDSConfirm";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "WDS設定確認";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
