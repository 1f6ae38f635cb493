using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// MACアドレスフィルタ全削除の確認画面
    /// </summary>
    public class FormMacFilterDeleteConfirm : Form
    {
        private ApDevice[] apDeviceList;

        private System.ComponentModel.IContainer components = null;
        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeader1;
        private Label labelInfo;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// 対象APの一覧を表示します。CloneNumber は呼び出し元で選ばれたフィルタを指します。
        /// </summary>
        /// <param name="apDeviceList">削除対象AP</param>
        public FormMacFilterDeleteConfirm(ApDevice[] apDeviceList)
        {
            InitializeComponent();
            this.apDeviceList = apDeviceList;
            foreach (ApDevice ap in this.apDeviceList)
            {
                string text = ap.Name + " [" + ap.IPAddressString + "]";
                if (ap.MacFiliterMode != ApItem.MACFilterModeType.None)
                {
                    text += ApItem.GetMacFiliterSubString(ap.CloneNumber);
                }
                listViewAP.Items.Add(new ListViewItem(text));
            }
        }

        /// <summary>
        /// 設定画面で全削除を実行し、閉じた後はその結果にかかわらず OK を返します。
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                FormApSetting form = new FormApSetting(SettingType.MACFilterDelete, apDeviceList);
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
            labelInfo = new Label();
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

            labelInfo.Location = new Point(12, 180);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new Size(389, 40);
            labelInfo.TabIndex = 2;
            labelInfo.Text = "対象APに登録されているMACアドレスをすべて削除します。";

            buttonOK.Location = new Point(224, 230);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(85, 26);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);

            buttonCancel.Location = new Point(315, 230);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(85, 26);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "キャンセル";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);

            AutoScaleDimensions = new SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(412, 268);
            Controls.Add(labelAPList);
            Controls.Add(listViewAP);
            Controls.Add(labelInfo);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormMacFilterDeleteConfirm";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "MACアドレスフィルタ削除確認";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
