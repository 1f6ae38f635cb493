using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// MACアドレスフィルタ選択削除の確認画面
    /// </summary>
    public class FormMacFileterSelectedDeleteConfirm : Form
    {
        private ApDevice[] apDeviceList;
        private string[] macAddrList;

        private System.ComponentModel.IContainer components = null;
        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeader1;
        private Label labelMAC;
        private ListView listViewMAC;
        private ColumnHeader columnHeader2;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// 対象APと削除するMACアドレスを表示します。どちらの配列も null は不可です。
        /// </summary>
        /// <param name="apDeviceList">削除対象AP</param>
        /// <param name="macAddrList">削除するMACアドレス</param>
        public FormMacFileterSelectedDeleteConfirm(ApDevice[] apDeviceList, string[] macAddrList)
        {
            InitializeComponent();
            this.apDeviceList = apDeviceList;
            this.macAddrList = macAddrList;
            foreach (ApDevice ap in this.apDeviceList)
            {
                string text = ap.Name + " [" + ap.IPAddressString + "]";
                if (ap.MacFiliterMode != ApItem.MACFilterModeType.None)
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
        /// 設定画面で選択削除を実行し、閉じた後はその結果にかかわらず OK を返します。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FormApSetting form = new FormApSetting(SettingType.MACFilterSelectedDelete, apDeviceList);
                form.InitMacFilterStrings(macAddrList);
                form.ShowDialog(this);
                form.Dispose();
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelAPList = new Label();
            listViewAP = new ListView();
            columnHeader1 = new ColumnHeader();
            labelMAC = new Label();
            listViewMAC = new ListView();
            columnHeader2 = new ColumnHeader();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            labelAPList.AutoSize = true;
            labelAPList.Location = new Point(12, 11);
            labelAPList.Name = "labelAPList";
            labelAPList.TabIndex = 0;
            labelAPList.Text = "MACアドレスフィルタ削除対象AP";

            listViewAP.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            listViewAP.FullRowSelect = true;
            listViewAP.HideSelection = false;
            listViewAP.Location = new Point(12, 34);
            listViewAP.MultiSelect = false;
            listViewAP.Name = "listViewAP";
            listViewAP.Size = new Size(389, 133);
            listViewAP.TabIndex = 1;
            listViewAP.UseCompatibleStateImageBehavior = false;
            listViewAP.View = View.Details;
            columnHeader1.Text = "対象AP一覧";
            columnHeader1.Width = 361;

            labelMAC.AutoSize = true;
            labelMAC.Location = new Point(12, 195);
            labelMAC.Name = "labelMAC";
            labelMAC.TabIndex = 2;
            labelMAC.Text = "削除するMACアドレス";

            listViewMAC.Columns.AddRange(new ColumnHeader[] { columnHeader2 });
            listViewMAC.FullRowSelect = true;
            listViewMAC.HideSelection = false;
            listViewMAC.Location = new Point(12, 217);
            listViewMAC.MultiSelect = false;
            listViewMAC.Name = "listViewMAC";
            listViewMAC.Size = new Size(389, 93);
            listViewMAC.TabIndex = 3;
            listViewMAC.UseCompatibleStateImageBehavior = false;
            listViewMAC.View = View.Details;
            columnHeader2.Text = "MACアドレス";
            columnHeader2.Width = 360;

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
            Name = "FormMacFileterSelectedDeleteConfirm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "MACアドレスフィルタ選択削除確認";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
