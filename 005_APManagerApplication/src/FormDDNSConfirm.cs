using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// DDNS設定の確認。FormDDNS が作った ApItem の Router.DDNS を、選択されたすべてのAPへ送る
    /// </summary>
    public class FormDDNSConfirm : Form
    {
        private ApDevice[] apDeviceList;
        private ApItem apItem;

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
        /// Provider, user and password are listed only when DDNS is enabled, as FormDDNS fills
        /// them only then.
        /// </summary>
        public FormDDNSConfirm(ApDevice[] apDeviceList, ApItem apItem)
        {
            InitializeComponent();

            this.apDeviceList = apDeviceList;
            this.apItem = apItem;

            foreach (ApDevice ap in this.apDeviceList)
            {
                listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }

            RouterParameter.DDNSSetting ddns = apItem.Router.DDNS;
            addValue("DDNS", ApItem.GetEnabledText(ddns.Enabled));
            if (ddns.Enabled == ApItem.FunctionEnabled.Enable)
            {
                // FormDDNS の選択肢と同じ文言
                if (ddns.ProviderName == RouterParameter.DDNSSetting.Provider.DynDNS)
                {
                    addValue("サービスプロバイダー", "DynDNS");
                    addValue("ドメイン名", ddns.DomainName);
                }
                else
                {
                    addValue("サービスプロバイダー", "SkyLink DDNS");
                }
                addValue("ユーザー名", ddns.UserName);
                addValue("パスワード", mask(ddns.Password));
            }
            listViewValue.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        private void addValue(string name, string value)
        {
            listViewValue.Items.Add(new ListViewItem(new string[] { name, value }));
        }

        /// <summary>
        /// パスワードは文字数分の「*」で表示する
        /// </summary>
        private static string mask(string password)
        {
            return string.IsNullOrEmpty(password) ? "" : new string('*', password.Length);
        }

        /// <summary>
        /// OK is returned once the settings dialog closes, whatever it returned.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FormApSetting formApSetting = new FormApSetting(SettingType.RouterDdns, apDeviceList);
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
            Name = "FormDDNSConfirm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "DDNS設定確認";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
