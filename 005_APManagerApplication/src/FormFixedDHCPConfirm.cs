using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 固定DHCP設定の確認。FormFixedDHCP が作った ApItem の Router.FixedDhcp を送る。
    /// 有効で登録が1件もないときは、APの固定DHCPリストをすべて削除する
    /// </summary>
    public class FormFixedDHCPConfirm : Form
    {
        private ApDevice[] apDeviceList;
        private ApItem apItem;
        private SettingType settingType = SettingType.RouterFixedDhcp;

        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeaderAP;
        private Label labelSettingDetail;
        private ListView listViewValue;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderValue;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// FormFixedDHCP fills the list only when fixed DHCP is enabled; an enabled, empty list
        /// means "delete all" (its limit text reads 1 to 20 entries).
        /// </summary>
        public FormFixedDHCPConfirm(ApDevice[] apDeviceList, ApItem apItem)
        {
            InitializeComponent();

            this.apDeviceList = apDeviceList;
            this.apItem = apItem;

            foreach (ApDevice ap in this.apDeviceList)
            {
                listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }

            RouterParameter.FixedDhcpSetting fixedDhcp = apItem.Router.FixedDhcp;
            addValue("固定DHCP", ApItem.GetEnabledText(fixedDhcp.Enabled));
            if (fixedDhcp.Enabled == ApItem.FunctionEnabled.Enable)
            {
                // 有効で空のリストは、APの固定DHCPリストの全削除として送る
                if (fixedDhcp.IpInformationList.Count == 0)
                {
                    settingType = SettingType.RouterFixedDhcpDelete;
                    addValue("固定DHCPリスト", "すべてを削除");
                }
                int count = 0;
                foreach (RouterParameter.FixedDhcpSetting.IPInformation info in fixedDhcp.IpInformationList)
                {
                    count++;
                    addValue("固定DHCP設定" + count.ToString(), info.IPAddress + "  " + info.MacAddress + "  " + info.Comment);
                }
            }
            listViewValue.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void addValue(string name, string value)
        {
            listViewValue.Items.Add(new ListViewItem(new string[] { name, value }));
        }

        /// <summary>
        /// OK is returned once the settings dialog closes, whatever it returned.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FormApSetting formApSetting = new FormApSetting(settingType, apDeviceList);
                formApSetting.InitApItem(apItem);
                formApSetting.ShowDialog(this);
                formApSetting.Dispose();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            labelAPList = new Label();
            listViewAP = new ListView();
            columnHeaderAP = new ColumnHeader();
            labelSettingDetail = new Label();
            listViewValue = new ListView();
            columnHeaderName = new ColumnHeader();
            columnHeaderValue = new ColumnHeader();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            labelAPList.AutoSize = true;
            labelAPList.Location = new Point(12, 9);
            labelAPList.Name = "labelAPList";
            labelAPList.TabIndex = 0;
            labelAPList.Text = "設定対象AP";

            listViewAP.Columns.AddRange(new ColumnHeader[] { columnHeaderAP });
            listViewAP.FullRowSelect = true;
            listViewAP.HideSelection = false;
            listViewAP.Location = new Point(12, 32);
            listViewAP.MultiSelect = false;
            listViewAP.Name = "listViewAP";
            listViewAP.Size = new Size(412, 109);
            listViewAP.TabIndex = 1;
            listViewAP.UseCompatibleStateImageBehavior = false;
            listViewAP.View = View.Details;
            columnHeaderAP.Text = "対象AP一覧";
            columnHeaderAP.Width = 384;

            labelSettingDetail.AutoSize = true;
            labelSettingDetail.Location = new Point(12, 150);
            labelSettingDetail.Name = "labelSettingDetail";
            labelSettingDetail.TabIndex = 2;
            labelSettingDetail.Text = "設定内容の確認";

            listViewValue.Columns.AddRange(new ColumnHeader[] { columnHeaderName, columnHeaderValue });
            listViewValue.FullRowSelect = true;
            listViewValue.HideSelection = false;
            listViewValue.Location = new Point(12, 171);
            listViewValue.MultiSelect = false;
            listViewValue.Name = "listViewValue";
            listViewValue.Size = new Size(412, 220);
            listViewValue.TabIndex = 3;
            listViewValue.UseCompatibleStateImageBehavior = false;
            listViewValue.View = View.Details;
            columnHeaderName.Text = "項目";
            columnHeaderName.Width = 217;
            columnHeaderValue.Text = "設定値";

            buttonOK.Location = new Point(248, 403);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(85, 26);
            buttonOK.TabIndex = 4;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);

            buttonCancel.Location = new Point(339, 403);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(85, 26);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            AutoScaleDimensions = new SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(437, 441);
            Controls.Add(labelAPList);
            Controls.Add(listViewAP);
            Controls.Add(labelSettingDetail);
            Controls.Add(listViewValue);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormFixedDHCPConfirm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "固定DHCP設定確認";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
