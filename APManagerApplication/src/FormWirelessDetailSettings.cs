/*
 * Edits wireless detail settings for a set of APs, with one list row per AP and one tab per band.
 * Each tab holds a UserControlWirelessDetail and its set button. Choosing a row loads that AP's
 * values into the controls, skipping bands it lacks. A band's button reads its control and opens a
 * FormApSetting for that band over the whole AP list, then closes this dialog once that returns.
 * The 6 GHz tab is kept only when every AP supports 6 GHz, and the 5 GHz button refuses to send if
 * any AP lacks 5 GHz.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;
using TFTPServer;

namespace APManagerApplication
{
    /// <summary>
    /// 無線詳細設定画面。周波数帯ごとのタブで設定し、すべての対象APに送る
    /// </summary>
    public class FormWirelessDetailSettings : Form
    {
        /// <summary>
        /// Rows of listViewAP are added in this order, so a row index is an index here.
        /// </summary>
        private ApDevice[] apDeviceList;

        /// <summary>
        /// True only when every AP supports 6 GHz; otherwise the 6 GHz tab is removed.
        /// </summary>
        private bool IsWireless6GHzSupport
        {
            // Recomputed on each read by scanning the list; an empty list counts as supported,
            // since Find then returns null.
            get
            {
                return new List<ApDevice>(this.apDeviceList).Find(x => x.IsWireless6GHzSupport == false) == null;
            }
        }

        /// <summary>
        /// The TFTP server is not used by this dialog. The selected row is the AP whose settings
        /// fill the controls; the settings are sent to every AP in the list.
        /// </summary>
        public FormWirelessDetailSettings(ApDevice[] apDeviceList, TftpServer tftpServer)
        {
            this.apDeviceList = apDeviceList;
            InitializeComponent();
            foreach (ApDevice ap in this.apDeviceList)
            {
                ListViewItem item = new ListViewItem(ap.Name);
                item.SubItems.Add(ap.IPAddressString);
                this.listViewAP.Items.Add(item);
            }
            foreach (ColumnHeader col in this.listViewAP.Columns)
            {
                // A width of -2 makes the ListView size each column to fit both its header and its
                // contents.
                col.Width = -2;
            }
            if (!this.IsWireless6GHzSupport)
            {
                // Once the page is removed it cannot be shown, so buttonSet6 is out of reach for
                // the rest of the dialog.
                this.tabControl.TabPages.Remove(this.tabPage6);
            }
            if (this.listViewAP.Items.Count > 0)
            {
                // Selecting the first row loads its settings through SelectedIndexChanged.
                this.listViewAP.Items[0].Selected = true;
            }
        }

        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing rows can raise the event while nothing is selected, between the old row's
            // deselection and the new row's selection; that event is ignored.
            if (this.listViewAP.SelectedIndices.Count == 0)
            {
                return;
            }
            // MultiSelect is off, so index 0 is the only selected row.
            ApDevice ap = this.apDeviceList[this.listViewAP.SelectedIndices[0]];
            this.userControlWirelessDetail2.SetFairnessFixedAuto(ap.IsAirtimeFarnessFixedAuto);
            this.userControlWirelessDetail2.Reload(SsidItem.Frequency.Freq2_4GHz, ap);
            // A band the AP lacks is not loaded; sending it is refused by the support check.
            if (ap.IsWireless5GHzSupport)
            {
                this.userControlWirelessDetail5.SetFairnessFixedAuto(ap.IsAirtimeFarnessFixedAuto);
                this.userControlWirelessDetail5.Reload(SsidItem.Frequency.Freq5GHz, ap);
            }
            // The 6 GHz control is loaded only while its tab exists, that is, when every AP
            // supports 6 GHz, not only the selected one.
            if (ap.IsWireless6GHzSupport && this.IsWireless6GHzSupport)
            {
                this.userControlWirelessDetail6.SetFairnessFixedAuto(ap.IsAirtimeFarnessFixedAuto);
                this.userControlWirelessDetail6.Reload(SsidItem.Frequency.Freq6GHz, ap);
            }
        }

        private void buttonSet2_Click(object sender, EventArgs e)
        {
            this.send(this.userControlWirelessDetail2, SsidItem.Frequency.Freq2_4GHz, SettingType.WirelessDatail2_4G);
        }

        private void buttonSet5_Click(object sender, EventArgs e)
        {
            // Every AP is checked, not only the selected one, because the settings go to the whole
            // list. The first model without 5 GHz stops the send with an error.
            foreach (ApDevice ap in this.apDeviceList)
            {
                if (ap.IsWireless5GHzSupport == false)
                {
                    MessageBox.Show("無線 5GHzに対応していないモデル[" + ap.ModelString + "]です。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            this.send(this.userControlWirelessDetail5, SsidItem.Frequency.Freq5GHz, SettingType.WirelessDatail5G);
        }

        private void buttonSet6_Click(object sender, EventArgs e)
        {
            // There is no per-AP check here, since this button is reachable only when the 6 GHz
            // tab was kept, which requires every AP to support 6 GHz.
            this.send(this.userControlWirelessDetail6, SsidItem.Frequency.Freq6GHz, SettingType.WirelessDatail6G);
        }

        /// <summary>
        /// Get indexes its lists by each combo's selection, so a combo left without a selection
        /// makes it throw IndexOutOfRangeException; that is reported as a missing value. After the
        /// settings dialog has run, this dialog closes.
        /// </summary>
        private void send(UserControlWirelessDetail control, SsidItem.Frequency freq, SettingType type)
        {
            WirelessDetailParameter detail;
            try
            {
                detail = control.Get();
            }
            catch (IndexOutOfRangeException)
            {
                MessageBox.Show("値の入力されていないフィールドがあります。", "無線詳細設定入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // Any exception from building, initialising or showing the settings dialog is
                // reported and leaves this dialog open; Close runs only after ShowDialog returns
                // normally.
                FormApSetting form = new FormApSetting(type, this.apDeviceList);
                form.InitWirelessDetail(detail, freq);
                form.ShowDialog(this);
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                form.Dispose();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ListView listViewAP;
        private ColumnHeader columnHeaderName;
        private ColumnHeader columnHeaderIP;
        private TabControl tabControl;
        private TabPage tabPage2;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private UserControlWirelessDetail userControlWirelessDetail2;
        private UserControlWirelessDetail userControlWirelessDetail5;
        private UserControlWirelessDetail userControlWirelessDetail6;
        private Button buttonSet2;
        private Button buttonSet5;
        private Button buttonSet6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three band tabs are built with the same control and button at the same positions;
        /// the constructor removes the 6 GHz tab afterwards when needed.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.listViewAP = new ListView();
            this.columnHeaderName = new ColumnHeader();
            this.columnHeaderIP = new ColumnHeader();
            this.tabControl = new TabControl();
            this.tabPage2 = new TabPage();
            this.tabPage5 = new TabPage();
            this.tabPage6 = new TabPage();
            this.userControlWirelessDetail2 = new UserControlWirelessDetail();
            this.userControlWirelessDetail5 = new UserControlWirelessDetail();
            this.userControlWirelessDetail6 = new UserControlWirelessDetail();
            this.buttonSet2 = new Button();
            this.buttonSet5 = new Button();
            this.buttonSet6 = new Button();
            this.tabControl.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "対象APリスト";
            // 
            // listViewAP
            // 
            this.listViewAP.Columns.AddRange(new ColumnHeader[] { this.columnHeaderName, this.columnHeaderIP });
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new Point(11, 34);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new Size(506, 126);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = View.Details;
            this.listViewAP.SelectedIndexChanged += new EventHandler(this.listViewAP_SelectedIndexChanged);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "ベースAP選択";
            // 
            // columnHeaderIP
            // 
            this.columnHeaderIP.Text = "IPアドレス";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Controls.Add(this.tabPage6);
            this.tabControl.Location = new Point(11, 172);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(510, 352);
            this.tabControl.TabIndex = 2;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = SystemColors.Control;
            this.tabPage2.Controls.Add(this.userControlWirelessDetail2);
            this.tabPage2.Controls.Add(this.buttonSet2);
            this.tabPage2.Location = new Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(502, 321);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "無線 2.4GHz";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = SystemColors.Control;
            this.tabPage5.Controls.Add(this.userControlWirelessDetail5);
            this.tabPage5.Controls.Add(this.buttonSet5);
            this.tabPage5.Location = new Point(4, 27);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(502, 321);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "無線 5GHz";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = SystemColors.Control;
            this.tabPage6.Controls.Add(this.userControlWirelessDetail6);
            this.tabPage6.Controls.Add(this.buttonSet6);
            this.tabPage6.Location = new Point(4, 27);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(502, 321);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "無線 6GHz";
            // 
            // userControlWirelessDetail2
            // 
            this.userControlWirelessDetail2.Location = new Point(7, 7);
            this.userControlWirelessDetail2.Name = "userControlWirelessDetail2";
            this.userControlWirelessDetail2.Size = new Size(478, 268);
            this.userControlWirelessDetail2.TabIndex = 0;
            // 
            // userControlWirelessDetail5
            // 
            this.userControlWirelessDetail5.Location = new Point(7, 7);
            this.userControlWirelessDetail5.Name = "userControlWirelessDetail5";
            this.userControlWirelessDetail5.Size = new Size(478, 268);
            this.userControlWirelessDetail5.TabIndex = 0;
            // 
            // userControlWirelessDetail6
            // 
            this.userControlWirelessDetail6.Location = new Point(7, 7);
            this.userControlWirelessDetail6.Name = "userControlWirelessDetail6";
            this.userControlWirelessDetail6.Size = new Size(478, 268);
            this.userControlWirelessDetail6.TabIndex = 0;
            // 
            // buttonSet2
            // 
            this.buttonSet2.Location = new Point(399, 281);
            this.buttonSet2.Name = "buttonSet2";
            this.buttonSet2.Size = new Size(89, 32);
            this.buttonSet2.TabIndex = 1;
            this.buttonSet2.Text = "設定";
            this.buttonSet2.UseVisualStyleBackColor = true;
            this.buttonSet2.Click += new EventHandler(this.buttonSet2_Click);
            // 
            // buttonSet5
            // 
            this.buttonSet5.Location = new Point(399, 281);
            this.buttonSet5.Name = "buttonSet5";
            this.buttonSet5.Size = new Size(89, 32);
            this.buttonSet5.TabIndex = 1;
            this.buttonSet5.Text = "設定";
            this.buttonSet5.UseVisualStyleBackColor = true;
            this.buttonSet5.Click += new EventHandler(this.buttonSet5_Click);
            // 
            // buttonSet6
            // 
            this.buttonSet6.Location = new Point(399, 281);
            this.buttonSet6.Name = "buttonSet6";
            this.buttonSet6.Size = new Size(89, 32);
            this.buttonSet6.TabIndex = 1;
            this.buttonSet6.Text = "設定";
            this.buttonSet6.UseVisualStyleBackColor = true;
            this.buttonSet6.Click += new EventHandler(this.buttonSet6_Click);
            // 
            // FormWirelessDetailSettings
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(532, 536);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.tabControl);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWirelessDetailSettings";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "無線詳細設定";
            this.tabControl.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
