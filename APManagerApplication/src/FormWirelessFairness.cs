using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 平等通信機能 (手動) のSSID占有率設定画面
    /// </summary>
    public class FormWirelessFairness : Form
    {
        /// <summary>
        /// SSIDひとつ分の占有率。Index はSSIDのインターフェース番号、Rate は占有率 (%)
        /// </summary>
        public class FairnessRateItem
        {
            public string Ssid;
            public int Index;
            public int Rate;

            public FairnessRateItem(string ssid, int index, int rate)
            {
                this.Ssid = ssid;
                this.Index = index;
                this.Rate = rate;
            }
        }

        private List<FairnessRateItem> items;

        public FormWirelessFairness()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The rows are the caller's items in list order; OK writes the entered rates back into
        /// those same items. While the AP runs in emergency mode the rates are shown read-only and
        /// OK is disabled.
        /// </summary>
        public void Reload(List<FairnessRateItem> items, bool isEmergency)
        {
            this.items = items;
            this.dataGridRate.Rows.Clear();
            foreach (FairnessRateItem item in items)
            {
                this.dataGridRate.Rows.Add(item.Ssid, item.Rate.ToString());
            }
            this.dataGridRate.ReadOnly = isEmergency;
            this.buttonOK.Enabled = !isEmergency;
            this.labelEmergency.Visible = isEmergency;
        }

        /// <summary>
        /// Every rate must be a number from 0 to 100 and their total may not exceed 100. Nothing
        /// is written back until every row has passed.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.dataGridRate.EndEdit();
            int[] rates = new int[this.items.Count];
            int total = 0;
            for (int i = 0; i < this.items.Count; i++)
            {
                object value = this.dataGridRate.Rows[i].Cells[1].Value;
                string text = (value != null) ? value.ToString() : "";
                int rate;
                if (!int.TryParse(text, out rate) || rate < 0 || rate > 100)
                {
                    MessageBox.Show("SSID: " + this.items[i].Ssid + "の占有率は0～100の範囲で入力してください。", "占有率入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.dataGridRate.CurrentCell = this.dataGridRate.Rows[i].Cells[1];
                    return;
                }
                rates[i] = rate;
                total += rate;
            }
            if (total > 100)
            {
                MessageBox.Show("占有率の合計が100%を超えています。", "占有率入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for (int i = 0; i < this.items.Count; i++)
            {
                this.items[i].Rate = rates[i];
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label labelRate;
        private DataGridView dataGridRate;
        private DataGridViewTextBoxColumn columnSsid;
        private DataGridViewTextBoxColumn columnRate;
        private Label labelEmergency;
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
            this.labelRate = new Label();
            this.dataGridRate = new DataGridView();
            this.columnSsid = new DataGridViewTextBoxColumn();
            this.columnRate = new DataGridViewTextBoxColumn();
            this.labelEmergency = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRate)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRate
            // 
            this.labelRate.AutoSize = true;
            this.labelRate.Location = new Point(12, 9);
            this.labelRate.Name = "labelRate";
            this.labelRate.Size = new Size(140, 18);
            this.labelRate.TabIndex = 0;
            this.labelRate.Text = "SSIDごとの占有率 (%)";
            // 
            // dataGridRate
            // 
            this.dataGridRate.AllowUserToAddRows = false;
            this.dataGridRate.AllowUserToDeleteRows = false;
            this.dataGridRate.AllowUserToResizeRows = false;
            this.dataGridRate.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridRate.Columns.AddRange(new DataGridViewColumn[] { this.columnSsid, this.columnRate });
            this.dataGridRate.Location = new Point(12, 32);
            this.dataGridRate.MultiSelect = false;
            this.dataGridRate.Name = "dataGridRate";
            this.dataGridRate.RowHeadersVisible = false;
            this.dataGridRate.RowTemplate.Height = 21;
            this.dataGridRate.Size = new Size(360, 200);
            this.dataGridRate.TabIndex = 1;
            // 
            // columnSsid
            // 
            this.columnSsid.HeaderText = "SSID";
            this.columnSsid.Name = "columnSsid";
            this.columnSsid.ReadOnly = true;
            this.columnSsid.Width = 240;
            // 
            // columnRate
            // 
            this.columnRate.HeaderText = "占有率 (%)";
            this.columnRate.Name = "columnRate";
            this.columnRate.Width = 100;
            // 
            // labelEmergency
            // 
            this.labelEmergency.AutoSize = true;
            this.labelEmergency.Location = new Point(12, 240);
            this.labelEmergency.Name = "labelEmergency";
            this.labelEmergency.Size = new Size(250, 18);
            this.labelEmergency.TabIndex = 2;
            this.labelEmergency.Text = "災害モード実行中のため変更できません。";
            this.labelEmergency.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(184, 266);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(91, 29);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(281, 266);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(91, 29);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FormWirelessFairness
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(384, 307);
            this.Controls.Add(this.labelRate);
            this.Controls.Add(this.dataGridRate);
            this.Controls.Add(this.labelEmergency);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWirelessFairness";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "平等通信機能";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridRate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
