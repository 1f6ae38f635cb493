using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 設定確認画面の共通部分。設定対象APと設定内容を一覧にし、OKで設定画面 (FormApSetting) に設定を実行させる
    /// </summary>
    public abstract class FormSettingConfirm : Form
    {
        protected ApDevice[] apDeviceList;

        /// <summary>
        /// Lists the target APs; the derived dialog adds the setting rows with addValue.
        /// </summary>
        protected FormSettingConfirm(ApDevice[] apDeviceList, string title)
        {
            InitializeComponent();
            this.Name = GetType().Name;
            this.Text = title;
            this.apDeviceList = apDeviceList;
            foreach (ApDevice ap in this.apDeviceList)
            {
                this.listViewAP.Items.Add(new ListViewItem(GetApText(ap)));
            }
        }

        /// <summary>
        /// The row of a target AP. Called from the constructor: it may use only the AP.
        /// </summary>
        protected virtual string GetApText(ApDevice ap)
        {
            return ap.Name + " [" + ap.IPAddressString + "]";
        }

        protected void addValue(string name, string value)
        {
            this.listViewValue.Items.Add(new ListViewItem(new string[] { name, value }));
        }

        /// <summary>
        /// パスワードは文字数分の「*」で表示する
        /// </summary>
        protected static string mask(string password)
        {
            return string.IsNullOrEmpty(password) ? "" : new string('*', password.Length);
        }

        /// <summary>
        /// The settings dialog that carries out the confirmed change, with its values handed in.
        /// </summary>
        protected abstract FormApSetting CreateApSetting();

        protected override void OnLoad(EventArgs e)
        {
            this.listViewValue.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            base.OnLoad(e);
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
                FormApSetting form = CreateApSetting();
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
            // FormSettingConfirm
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
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
