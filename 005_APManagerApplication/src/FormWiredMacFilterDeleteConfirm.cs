using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 有線LAN MACアドレスフィルタ全削除の確認。OKで各APのリスト (CloneNumber が偶数なら許可、奇数なら拒否) を空にする
    /// </summary>
    public class FormWiredMacFilterDeleteConfirm : Form
    {
        private ApDevice[] apDeviceList;

        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeaderAP;
        private Label labelInfo;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// The array may not be null.
        /// </summary>
        public FormWiredMacFilterDeleteConfirm(ApDevice[] apDeviceList)
        {
            InitializeComponent();

            this.apDeviceList = apDeviceList;

            foreach (ApDevice ap in this.apDeviceList)
            {
                string text = ap.Name + " [" + ap.IPAddressString + "]";
                if (ap.WiredLanMacFiliterMode != ApItem.MACFilterModeType.Disable)
                {
                    text += ApItem.GetMacFiliterSubString(ap.CloneNumber);
                }
                listViewAP.Items.Add(new ListViewItem(text));
            }
        }

        /// <summary>
        /// OK is returned once the settings dialog closes, whatever it returned.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FormApSetting formApSetting = new FormApSetting(SettingType.RouterWiredMacDelete, apDeviceList);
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
            labelInfo = new Label();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            labelAPList.AutoSize = true;
            labelAPList.Location = new Point(12, 11);
            labelAPList.Name = "labelAPList";
            labelAPList.TabIndex = 0;
            labelAPList.Text = "有線LAN MACアドレスフィルタ全削除対象AP";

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

            labelInfo.AutoSize = true;
            labelInfo.Location = new Point(12, 182);
            labelInfo.Name = "labelInfo";
            labelInfo.TabIndex = 2;
            labelInfo.Text = "登録されているMACアドレスをすべて削除します。";

            buttonOK.Location = new Point(224, 214);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(85, 26);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);

            buttonCancel.Location = new Point(315, 214);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(85, 26);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            AutoScaleDimensions = new SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(412, 253);
            Controls.Add(labelAPList);
            Controls.Add(listViewAP);
            Controls.Add(labelInfo);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormWiredMacFilterDeleteConfirm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "有線LAN MACアドレスフィルタ全削除確認";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
