namespace APManagerApplication
{
    partial class UserControlWirelessDetail
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lbFairness = new System.Windows.Forms.Label();
            this.cbFairness = new System.Windows.Forms.ComboBox();
            this.cbMultiUni = new System.Windows.Forms.ComboBox();
            this.lbMultiUni = new System.Windows.Forms.Label();
            this.cbAnthenna = new System.Windows.Forms.ComboBox();
            this.lbAnthenna = new System.Windows.Forms.Label();
            this.btFairness = new System.Windows.Forms.Button();
            this.cbTxPower = new System.Windows.Forms.ComboBox();
            this.lbTxPower = new System.Windows.Forms.Label();
            this.cbFastRoaming = new System.Windows.Forms.ComboBox();
            this.lbFastRoaming = new System.Windows.Forms.Label();
            this.cb80211k = new System.Windows.Forms.ComboBox();
            this.lb80211k = new System.Windows.Forms.Label();
            this.cb80211v = new System.Windows.Forms.ComboBox();
            this.lb80211v = new System.Windows.Forms.Label();
            this.cb80211r = new System.Windows.Forms.ComboBox();
            this.lb80211r = new System.Windows.Forms.Label();
            this.btConDisconHistory = new System.Windows.Forms.Button();
            this.btNeighborAP = new System.Windows.Forms.Button();
            this.panel80211kvr = new System.Windows.Forms.Panel();
            this.cbFairnessAuto = new System.Windows.Forms.ComboBox();
            this.panel80211kvr.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbFairness
            // 
            this.lbFairness.AutoSize = true;
            this.lbFairness.Location = new System.Drawing.Point(6, 43);
            this.lbFairness.Name = "lbFairness";
            this.lbFairness.Size = new System.Drawing.Size(80, 18);
            this.lbFairness.TabIndex = 2;
            this.lbFairness.Text = "平等通信機能";
            // 
            // cbFairness
            // 
            this.cbFairness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFairness.FormattingEnabled = true;
            this.cbFairness.Location = new System.Drawing.Point(159, 39);
            this.cbFairness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFairness.Name = "cbFairness";
            this.cbFairness.Size = new System.Drawing.Size(74, 26);
            this.cbFairness.TabIndex = 3;
            this.cbFairness.SelectedIndexChanged += new System.EventHandler(this.cbFairness_SelectedIndexChanged);
            // 
            // cbMultiUni
            // 
            this.cbMultiUni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMultiUni.FormattingEnabled = true;
            this.cbMultiUni.Location = new System.Drawing.Point(240, 72);
            this.cbMultiUni.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbMultiUni.Name = "cbMultiUni";
            this.cbMultiUni.Size = new System.Drawing.Size(74, 26);
            this.cbMultiUni.TabIndex = 6;
            // 
            // lbMultiUni
            // 
            this.lbMultiUni.AutoSize = true;
            this.lbMultiUni.Location = new System.Drawing.Point(6, 75);
            this.lbMultiUni.Name = "lbMultiUni";
            this.lbMultiUni.Size = new System.Drawing.Size(224, 18);
            this.lbMultiUni.TabIndex = 5;
            this.lbMultiUni.Text = "ワイヤレスマルチキャストスヌーピング";
            // 
            // cbAnthenna
            // 
            this.cbAnthenna.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnthenna.FormattingEnabled = true;
            this.cbAnthenna.Location = new System.Drawing.Point(159, 103);
            this.cbAnthenna.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAnthenna.Name = "cbAnthenna";
            this.cbAnthenna.Size = new System.Drawing.Size(155, 26);
            this.cbAnthenna.TabIndex = 8;
            // 
            // lbAnthenna
            // 
            this.lbAnthenna.AutoSize = true;
            this.lbAnthenna.Location = new System.Drawing.Point(6, 107);
            this.lbAnthenna.Name = "lbAnthenna";
            this.lbAnthenna.Size = new System.Drawing.Size(104, 18);
            this.lbAnthenna.TabIndex = 7;
            this.lbAnthenna.Text = "スイッチアンテナ";
            // 
            // btFairness
            // 
            this.btFairness.Location = new System.Drawing.Point(239, 37);
            this.btFairness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btFairness.Name = "btFairness";
            this.btFairness.Size = new System.Drawing.Size(113, 30);
            this.btFairness.TabIndex = 4;
            this.btFairness.Text = "SSID占有率設定";
            this.btFairness.UseVisualStyleBackColor = true;
            this.btFairness.Click += new System.EventHandler(this.btFairness_Click);
            // 
            // cbTxPower
            // 
            this.cbTxPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTxPower.FormattingEnabled = true;
            this.cbTxPower.Location = new System.Drawing.Point(159, 7);
            this.cbTxPower.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbTxPower.Name = "cbTxPower";
            this.cbTxPower.Size = new System.Drawing.Size(74, 26);
            this.cbTxPower.TabIndex = 1;
            // 
            // lbTxPower
            // 
            this.lbTxPower.AutoSize = true;
            this.lbTxPower.Location = new System.Drawing.Point(6, 11);
            this.lbTxPower.Name = "lbTxPower";
            this.lbTxPower.Size = new System.Drawing.Size(56, 18);
            this.lbTxPower.TabIndex = 0;
            this.lbTxPower.Text = "送信出力";
            // 
            // cbFastRoaming
            // 
            this.cbFastRoaming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFastRoaming.FormattingEnabled = true;
            this.cbFastRoaming.Location = new System.Drawing.Point(159, 135);
            this.cbFastRoaming.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFastRoaming.Name = "cbFastRoaming";
            this.cbFastRoaming.Size = new System.Drawing.Size(74, 26);
            this.cbFastRoaming.TabIndex = 10;
            this.cbFastRoaming.SelectedIndexChanged += new System.EventHandler(this.cbFastRoaming_SelectedIndexChanged);
            // 
            // lbFastRoaming
            // 
            this.lbFastRoaming.AutoSize = true;
            this.lbFastRoaming.Location = new System.Drawing.Point(6, 139);
            this.lbFastRoaming.Name = "lbFastRoaming";
            this.lbFastRoaming.Size = new System.Drawing.Size(92, 18);
            this.lbFastRoaming.TabIndex = 9;
            this.lbFastRoaming.Text = "高速ローミング";
            // 
            // cb80211k
            // 
            this.cb80211k.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb80211k.FormattingEnabled = true;
            this.cb80211k.Location = new System.Drawing.Point(158, 4);
            this.cb80211k.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb80211k.Name = "cb80211k";
            this.cb80211k.Size = new System.Drawing.Size(74, 26);
            this.cb80211k.TabIndex = 1;
            // 
            // lb80211k
            // 
            this.lb80211k.AutoSize = true;
            this.lb80211k.Location = new System.Drawing.Point(5, 8);
            this.lb80211k.Name = "lb80211k";
            this.lb80211k.Size = new System.Drawing.Size(54, 18);
            this.lb80211k.TabIndex = 0;
            this.lb80211k.Text = "802.11k";
            // 
            // cb80211v
            // 
            this.cb80211v.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb80211v.FormattingEnabled = true;
            this.cb80211v.Location = new System.Drawing.Point(158, 37);
            this.cb80211v.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb80211v.Name = "cb80211v";
            this.cb80211v.Size = new System.Drawing.Size(74, 26);
            this.cb80211v.TabIndex = 3;
            // 
            // lb80211v
            // 
            this.lb80211v.AutoSize = true;
            this.lb80211v.Location = new System.Drawing.Point(5, 41);
            this.lb80211v.Name = "lb80211v";
            this.lb80211v.Size = new System.Drawing.Size(54, 18);
            this.lb80211v.TabIndex = 2;
            this.lb80211v.Text = "802.11v";
            // 
            // cb80211r
            // 
            this.cb80211r.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb80211r.FormattingEnabled = true;
            this.cb80211r.Location = new System.Drawing.Point(158, 70);
            this.cb80211r.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb80211r.Name = "cb80211r";
            this.cb80211r.Size = new System.Drawing.Size(74, 26);
            this.cb80211r.TabIndex = 5;
            // 
            // lb80211r
            // 
            this.lb80211r.AutoSize = true;
            this.lb80211r.Location = new System.Drawing.Point(5, 74);
            this.lb80211r.Name = "lb80211r";
            this.lb80211r.Size = new System.Drawing.Size(52, 18);
            this.lb80211r.TabIndex = 4;
            this.lb80211r.Text = "802.11r";
            // 
            // btConDisconHistory
            // 
            this.btConDisconHistory.Location = new System.Drawing.Point(239, 133);
            this.btConDisconHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btConDisconHistory.Name = "btConDisconHistory";
            this.btConDisconHistory.Size = new System.Drawing.Size(113, 30);
            this.btConDisconHistory.TabIndex = 11;
            this.btConDisconHistory.Text = "接続/切断履歴";
            this.btConDisconHistory.UseVisualStyleBackColor = true;
            this.btConDisconHistory.Click += new System.EventHandler(this.btConDisconHistory_Click);
            // 
            // btNeighborAP
            // 
            this.btNeighborAP.Location = new System.Drawing.Point(358, 133);
            this.btNeighborAP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btNeighborAP.Name = "btNeighborAP";
            this.btNeighborAP.Size = new System.Drawing.Size(113, 30);
            this.btNeighborAP.TabIndex = 12;
            this.btNeighborAP.Text = "周辺AP情報";
            this.btNeighborAP.UseVisualStyleBackColor = true;
            this.btNeighborAP.Click += new System.EventHandler(this.btNeighborAP_Click);
            // 
            // panel80211kvr
            // 
            this.panel80211kvr.Controls.Add(this.cb80211k);
            this.panel80211kvr.Controls.Add(this.lb80211k);
            this.panel80211kvr.Controls.Add(this.lb80211v);
            this.panel80211kvr.Controls.Add(this.cb80211r);
            this.panel80211kvr.Controls.Add(this.cb80211v);
            this.panel80211kvr.Controls.Add(this.lb80211r);
            this.panel80211kvr.Location = new System.Drawing.Point(1, 164);
            this.panel80211kvr.Name = "panel80211kvr";
            this.panel80211kvr.Size = new System.Drawing.Size(237, 100);
            this.panel80211kvr.TabIndex = 13;
            // 
            // cbFairnessAuto
            // 
            this.cbFairnessAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFairnessAuto.FormattingEnabled = true;
            this.cbFairnessAuto.Location = new System.Drawing.Point(159, 39);
            this.cbFairnessAuto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFairnessAuto.Name = "cbFairnessAuto";
            this.cbFairnessAuto.Size = new System.Drawing.Size(74, 26);
            this.cbFairnessAuto.TabIndex = 14;
            // 
            // UserControlWirelessDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbFairnessAuto);
            this.Controls.Add(this.panel80211kvr);
            this.Controls.Add(this.btNeighborAP);
            this.Controls.Add(this.btConDisconHistory);
            this.Controls.Add(this.cbFastRoaming);
            this.Controls.Add(this.lbFastRoaming);
            this.Controls.Add(this.cbTxPower);
            this.Controls.Add(this.lbTxPower);
            this.Controls.Add(this.btFairness);
            this.Controls.Add(this.cbAnthenna);
            this.Controls.Add(this.lbAnthenna);
            this.Controls.Add(this.cbMultiUni);
            this.Controls.Add(this.lbMultiUni);
            this.Controls.Add(this.cbFairness);
            this.Controls.Add(this.lbFairness);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserControlWirelessDetail";
            this.Size = new System.Drawing.Size(478, 268);
            this.panel80211kvr.ResumeLayout(false);
            this.panel80211kvr.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbFairness;
        private System.Windows.Forms.ComboBox cbFairness;
        private System.Windows.Forms.ComboBox cbMultiUni;
        private System.Windows.Forms.Label lbMultiUni;
        private System.Windows.Forms.ComboBox cbAnthenna;
        private System.Windows.Forms.Label lbAnthenna;
        private System.Windows.Forms.Button btFairness;
        private System.Windows.Forms.ComboBox cbTxPower;
        private System.Windows.Forms.Label lbTxPower;
        private System.Windows.Forms.ComboBox cbFastRoaming;
        private System.Windows.Forms.Label lbFastRoaming;
        private System.Windows.Forms.ComboBox cb80211k;
        private System.Windows.Forms.Label lb80211k;
        private System.Windows.Forms.ComboBox cb80211v;
        private System.Windows.Forms.Label lb80211v;
        private System.Windows.Forms.ComboBox cb80211r;
        private System.Windows.Forms.Label lb80211r;
        private System.Windows.Forms.Button btConDisconHistory;
        private System.Windows.Forms.Button btNeighborAP;
        private System.Windows.Forms.Panel panel80211kvr;
        private System.Windows.Forms.ComboBox cbFairnessAuto;
    }
}
