/*
 * Fills a two-column list with what an ApDevice holds for one radio band, building every row in
 * the constructor: the AP's name and addresses, the band, then the band's fast-roaming switches
 * and its SSIDs. The view type changes only the window title and the note above the list, so both
 * views show the same rows. Rows appear in the order addValue is called, and the close button only
 * closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// 高速ローミングの接続/切断履歴・周辺AP情報の表示画面
    /// </summary>
    /// <remarks>
    /// ApDevice holds neither a connect/disconnect history nor a neighbour AP list, so both views
    /// list what the device does hold for the band: the AP itself, its fast-roaming settings and
    /// the SSIDs on the band.
    /// </remarks>
    public class FormFastRoamingInfo : Form
    {
        public enum ViewType
        {
            ConnectDisconnectHistory,
            NeighborAP,
        }

        /// <summary>
        /// freq is one of Freq2_4GHz, Freq5GHz and Freq6GHz, as UserControlWirelessDetail stores
        /// it; any other band lists no settings or SSIDs.
        /// </summary>
        public FormFastRoamingInfo(SsidItem.Frequency freq, ViewType type, ApDevice ap)
        {
            InitializeComponent();
            if (type == ViewType.ConnectDisconnectHistory)
            {
                this.Text = "接続/切断履歴";
                this.labelInfo.Text = "接続/切断履歴の情報はありません。";
            }
            else
            {
                this.Text = "周辺AP情報";
                this.labelInfo.Text = "周辺APの情報はありません。";
            }

            this.addValue("AP名", ap.Name);
            this.addValue("IPアドレス", ap.IPAddressString);
            this.addValue("MACアドレス", ap.MacAddressString);
            this.addValue("周波数", SsidItem.getFrequencyText(freq));

            // The band decides which per-band settings object is read; for example, Freq5GHz reads
            // WirelessDetail5.
            WirelessDetailParameter detail = null;
            if (freq == SsidItem.Frequency.Freq2_4GHz)
            {
                detail = ap.WirelessDetail2;
            }
            else if (freq == SsidItem.Frequency.Freq5GHz)
            {
                detail = ap.WirelessDetail5;
            }
            else if (freq == SsidItem.Frequency.Freq6GHz)
            {
                detail = ap.WirelessDetail6;
            }
            // The SSID loop is also inside this check, so a band whose settings object is null
            // shows no SSID rows even when SsidList holds entries for that band.
            if (detail != null)
            {
                this.addValue("高速ローミング", WirelessDetailParameter.ToString(detail.FastRoaming));
                // Each 802.11k, v or r row is added only when the AP reports support for that
                // standard, so the number of rows differs between models.
                if (ap.Is80211kSupport)
                {
                    this.addValue("802.11k", WirelessDetailParameter.ToString(detail.Enable80211k));
                }
                if (ap.Is80211vSupport)
                {
                    this.addValue("802.11v", WirelessDetailParameter.ToString(detail.Enable80211v));
                }
                if (ap.Is80211rSupport)
                {
                    this.addValue("802.11r", WirelessDetailParameter.ToString(detail.Enable80211r));
                }
                // FindAll keeps SsidList order, and each match, duplicates included, becomes its
                // own row labelled SSID.
                foreach (SsidItem ssid in ap.SsidList.FindAll(x => x.freq == freq))
                {
                    this.addValue("SSID", ssid.Ssid);
                }
            }
            // This runs after the last row is added, so the sizing sees every row; it replaces the
            // 180-pixel width the designer gives the first column.
            this.listViewInfo.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Each call appends one row, with the name in the first column and the value in the
        /// second.
        /// </summary>
        private void addValue(string name, string value)
        {
            this.listViewInfo.Items.Add(new ListViewItem(new string[] { name, value }));
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Label labelInfo;
        private ListView listViewInfo;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button buttonClose;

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
            this.labelInfo = new Label();
            this.listViewInfo = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.buttonClose = new Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new Point(12, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(200, 18);
            this.labelInfo.TabIndex = 0;
            // 
            // listViewInfo
            // 
            this.listViewInfo.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.listViewInfo.FullRowSelect = true;
            this.listViewInfo.HideSelection = false;
            this.listViewInfo.Location = new Point(12, 32);
            this.listViewInfo.MultiSelect = false;
            this.listViewInfo.Name = "listViewInfo";
            this.listViewInfo.Size = new Size(412, 240);
            this.listViewInfo.TabIndex = 1;
            this.listViewInfo.UseCompatibleStateImageBehavior = false;
            this.listViewInfo.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "項目";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "値";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(333, 284);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(91, 29);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // FormFastRoamingInfo
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(437, 325);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.listViewInfo);
            this.Controls.Add(this.buttonClose);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFastRoamingInfo";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
