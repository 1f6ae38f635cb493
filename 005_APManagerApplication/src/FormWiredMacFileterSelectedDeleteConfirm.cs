using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 有線LAN MACアドレスフィルタ選択削除の確認。OKで各APのリスト (CloneNumber が偶数なら許可、奇数なら拒否) から削除する
    /// </summary>
    public class FormWiredMacFileterSelectedDeleteConfirm : Form
    {
        private ApDevice[] apDeviceList;
        private string[] macAddrList;

        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeaderAP;
        private Label labelMAC;
        private ListView listViewMAC;
        private ColumnHeader columnHeaderMAC;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Neither array may be null.
        /// </summary>
        public FormWiredMacFileterSelectedDeleteConfirm(ApDevice[] apDeviceList, string[] macAddrList)
        {
            InitializeComponent();

            this.apDeviceList = apDeviceList;
            this.macAddrList = macAddrList;

            foreach (ApDevice ap in this.apDeviceList)
            {
                string text = ap.Name + " [" + ap.IPAddressString + "]";
                // 許可・拒否の2行に分かれたAPは、FormWiredMACFilter と同じくリスト名を付ける
                if (ap.WiredLanMacFiliterMode != ApItem.MACFilterModeType.Disable)
                {
                    text += ApItem.GetMacFiliterSubString(ap.CloneNumber);
                }
                listViewAP.Items.Add(new ListViewItem(text));
            }
            foreach (string mac in this.macAddrList)
            {
                listViewMAC.Items.Add(new ListViewItem(mac));
            }
        }

        /// <summary>
        /// OK is returned once the settings dialog closes, whatever it returned.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FormApSetting formApSetting = new FormApSetting(SettingType.RouterWiredMacSelectedDelete, apDeviceList);
                formApSetting.InitMacFilterStrings(macAddrList);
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
            labelMAC = new Label();
            listViewMAC = new ListView();
            columnHeaderMAC = new ColumnHeader();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            labelAPList.AutoSize = true;
            labelAPList.Location = new Point(12, 11);
            labelAPList.Name = "labelAPList";
            labelAPList.TabIndex = 0;
            labelAPList.Text = "有線LAN MACアドレスフィルタ設定対象AP";

            listViewAP.Columns.AddRange(new ColumnHeader[] { columnHeaderAP });
            listViewAP.FullRowSelect = true;
            listViewAP.Location = new Point(12, 34);
            listViewAP.MultiSelect = false;
            listViewAP.Name = "listViewAP";
            listViewAP.Size = new Size(389, 133);
            listViewAP.TabIndex = 1;
            listViewAP.UseCompatibleStateImageBehavior = false;
            listViewAP.View = View.Details;
            columnHeaderAP.Text = "対象AP一覧";
            columnHeaderAP.Width = 361;

            labelMAC.AutoSize = true;
            labelMAC.Location = new Point(12, 195);
            labelMAC.Name = "labelMAC";
            labelMAC.TabIndex = 2;
            labelMAC.Text = "削除するMACアドレス";

            listViewMAC.Columns.AddRange(new ColumnHeader[] { columnHeaderMAC });
            listViewMAC.FullRowSelect = true;
            listViewMAC.Location = new Point(12, 217);
            listViewMAC.MultiSelect = false;
            listViewMAC.Name = "listViewMAC";
            listViewMAC.Size = new Size(388, 93);
            listViewMAC.TabIndex = 3;
            listViewMAC.UseCompatibleStateImageBehavior = false;
            listViewMAC.View = View.Details;
            columnHeaderMAC.Text = "MACアドレス";
            columnHeaderMAC.Width = 360;

            buttonOK.Location = new Point(224, 328);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(85, 26);
            buttonOK.TabIndex = 4;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);

            buttonCancel.Location = new Point(315, 328);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(85, 26);
            buttonCancel.TabIndex = 5;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            AutoScaleDimensions = new SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(412, 367);
            Controls.Add(labelAPList);
            Controls.Add(listViewAP);
            Controls.Add(labelMAC);
            Controls.Add(listViewMAC);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormWiredMacFileterSelectedDeleteConfirm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "有線LAN MACアドレスフィルタ選択削除確認";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
