namespace APManagerApplication
{
    partial class FormWDS
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWDS));
            this.panel = new System.Windows.Forms.Panel();
            this.dummyPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.tabControlWDS = new System.Windows.Forms.TabControl();
            this.tabWDS2 = new System.Windows.Forms.TabPage();
            this.userControlWDSforWiFi72 = new UserControlWDSforWiFi7();
            this.userControlWDS2 = new UserControlWDS();
            this.buttonSet2 = new System.Windows.Forms.Button();
            this.tabWDS5 = new System.Windows.Forms.TabPage();
            this.userControlWDSforWiFi75 = new UserControlWDSforWiFi7();
            this.userControlWDS5 = new UserControlWDS();
            this.buttonSet5 = new System.Windows.Forms.Button();
            this.tabWDS6 = new System.Windows.Forms.TabPage();
            this.buttonSet6 = new System.Windows.Forms.Button();
            this.userControlWDSforWiFi76 = new UserControlWDSforWiFi7();
            this.tabWDSMLO = new System.Windows.Forms.TabPage();
            this.buttonSetMlo = new System.Windows.Forms.Button();
            this.userControlWDSforWiFi7MLO = new UserControlWDSforWiFi7MLO();
            this.panel.SuspendLayout();
            this.tabControlWDS.SuspendLayout();
            this.tabWDS2.SuspendLayout();
            this.tabWDS5.SuspendLayout();
            this.tabWDS6.SuspendLayout();
            this.tabWDSMLO.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.dummyPanel);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.listViewAP);
            this.panel.Controls.Add(this.tabControlWDS);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(2);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(532, 831);
            this.panel.TabIndex = 3;
            // 
            // dummyPanel
            // 
            this.dummyPanel.Location = new System.Drawing.Point(2, 820);
            this.dummyPanel.Margin = new System.Windows.Forms.Padding(2);
            this.dummyPanel.Name = "dummyPanel";
            this.dummyPanel.Size = new System.Drawing.Size(133, 9);
            this.dummyPanel.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 18);
            this.label1.TabIndex = 3;
            this.label1.Text = "対象APリスト";
            // 
            // listViewAP
            // 
            this.listViewAP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new System.Drawing.Point(11, 34);
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(506, 126);
            this.listViewAP.TabIndex = 4;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            // 
            // tabControlWDS
            // 
            this.tabControlWDS.Controls.Add(this.tabWDS2);
            this.tabControlWDS.Controls.Add(this.tabWDS5);
            this.tabControlWDS.Controls.Add(this.tabWDS6);
            this.tabControlWDS.Controls.Add(this.tabWDSMLO);
            this.tabControlWDS.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControlWDS.Location = new System.Drawing.Point(11, 172);
            this.tabControlWDS.Name = "tabControlWDS";
            this.tabControlWDS.SelectedIndex = 0;
            this.tabControlWDS.Size = new System.Drawing.Size(510, 648);
            this.tabControlWDS.TabIndex = 5;
            // 
            // tabWDS2
            // 
            this.tabWDS2.BackColor = System.Drawing.SystemColors.Control;
            this.tabWDS2.Controls.Add(this.userControlWDSforWiFi72);
            this.tabWDS2.Controls.Add(this.userControlWDS2);
            this.tabWDS2.Controls.Add(this.buttonSet2);
            this.tabWDS2.Location = new System.Drawing.Point(4, 27);
            this.tabWDS2.Name = "tabWDS2";
            this.tabWDS2.Padding = new System.Windows.Forms.Padding(3);
            this.tabWDS2.Size = new System.Drawing.Size(502, 617);
            this.tabWDS2.TabIndex = 0;
            this.tabWDS2.Text = "WDS 2.4GHz";
            // 
            // userControlWDSforWiFi72
            // 
            this.userControlWDSforWiFi72.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userControlWDSforWiFi72.Location = new System.Drawing.Point(7, 7);
            this.userControlWDSforWiFi72.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControlWDSforWiFi72.Name = "userControlWDSforWiFi72";
            this.userControlWDSforWiFi72.Size = new System.Drawing.Size(386, 602);
            this.userControlWDSforWiFi72.TabIndex = 1;
            // 
            // userControlWDS2
            // 
            this.userControlWDS2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userControlWDS2.Location = new System.Drawing.Point(7, 7);
            this.userControlWDS2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControlWDS2.Name = "userControlWDS2";
            this.userControlWDS2.Size = new System.Drawing.Size(386, 477);
            this.userControlWDS2.TabIndex = 0;
            // 
            // buttonSet2
            // 
            this.buttonSet2.Location = new System.Drawing.Point(399, 539);
            this.buttonSet2.Name = "buttonSet2";
            this.buttonSet2.Size = new System.Drawing.Size(89, 32);
            this.buttonSet2.TabIndex = 2;
            this.buttonSet2.Text = "設定";
            this.buttonSet2.UseVisualStyleBackColor = true;
            this.buttonSet2.Click += new System.EventHandler(this.buttonSet2_Click);
            // 
            // tabWDS5
            // 
            this.tabWDS5.BackColor = System.Drawing.SystemColors.Control;
            this.tabWDS5.Controls.Add(this.userControlWDSforWiFi75);
            this.tabWDS5.Controls.Add(this.userControlWDS5);
            this.tabWDS5.Controls.Add(this.buttonSet5);
            this.tabWDS5.Location = new System.Drawing.Point(4, 27);
            this.tabWDS5.Name = "tabWDS5";
            this.tabWDS5.Padding = new System.Windows.Forms.Padding(3);
            this.tabWDS5.Size = new System.Drawing.Size(502, 617);
            this.tabWDS5.TabIndex = 1;
            this.tabWDS5.Text = "WDS 5GHz";
            // 
            // userControlWDSforWiFi75
            // 
            this.userControlWDSforWiFi75.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userControlWDSforWiFi75.Location = new System.Drawing.Point(7, 7);
            this.userControlWDSforWiFi75.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControlWDSforWiFi75.Name = "userControlWDSforWiFi75";
            this.userControlWDSforWiFi75.Size = new System.Drawing.Size(386, 568);
            this.userControlWDSforWiFi75.TabIndex = 1;
            // 
            // userControlWDS5
            // 
            this.userControlWDS5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userControlWDS5.Location = new System.Drawing.Point(7, 7);
            this.userControlWDS5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControlWDS5.Name = "userControlWDS5";
            this.userControlWDS5.Size = new System.Drawing.Size(386, 477);
            this.userControlWDS5.TabIndex = 0;
            // 
            // buttonSet5
            // 
            this.buttonSet5.Location = new System.Drawing.Point(399, 539);
            this.buttonSet5.Name = "buttonSet5";
            this.buttonSet5.Size = new System.Drawing.Size(89, 32);
            this.buttonSet5.TabIndex = 2;
            this.buttonSet5.Text = "設定";
            this.buttonSet5.UseVisualStyleBackColor = true;
            this.buttonSet5.Click += new System.EventHandler(this.buttonSet5_Click);
            // 
            // tabWDS6
            // 
            this.tabWDS6.BackColor = System.Drawing.SystemColors.Control;
            this.tabWDS6.Controls.Add(this.buttonSet6);
            this.tabWDS6.Controls.Add(this.userControlWDSforWiFi76);
            this.tabWDS6.Location = new System.Drawing.Point(4, 27);
            this.tabWDS6.Name = "tabWDS6";
            this.tabWDS6.Padding = new System.Windows.Forms.Padding(3);
            this.tabWDS6.Size = new System.Drawing.Size(502, 617);
            this.tabWDS6.TabIndex = 2;
            this.tabWDS6.Text = "WDS 6GHz";
            // 
            // buttonSet6
            // 
            this.buttonSet6.Location = new System.Drawing.Point(399, 539);
            this.buttonSet6.Name = "buttonSet6";
            this.buttonSet6.Size = new System.Drawing.Size(89, 32);
            this.buttonSet6.TabIndex = 1;
            this.buttonSet6.Text = "設定";
            this.buttonSet6.UseVisualStyleBackColor = true;
            this.buttonSet6.Click += new System.EventHandler(this.buttonSet6_Click);
            // 
            // userControlWDSforWiFi76
            // 
            this.userControlWDSforWiFi76.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userControlWDSforWiFi76.Location = new System.Drawing.Point(7, 7);
            this.userControlWDSforWiFi76.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControlWDSforWiFi76.Name = "userControlWDSforWiFi76";
            this.userControlWDSforWiFi76.Size = new System.Drawing.Size(386, 568);
            this.userControlWDSforWiFi76.TabIndex = 0;
            // 
            // tabWDSMLO
            // 
            this.tabWDSMLO.BackColor = System.Drawing.SystemColors.Control;
            this.tabWDSMLO.Controls.Add(this.buttonSetMlo);
            this.tabWDSMLO.Controls.Add(this.userControlWDSforWiFi7MLO);
            this.tabWDSMLO.Location = new System.Drawing.Point(4, 27);
            this.tabWDSMLO.Name = "tabWDSMLO";
            this.tabWDSMLO.Padding = new System.Windows.Forms.Padding(3);
            this.tabWDSMLO.Size = new System.Drawing.Size(502, 617);
            this.tabWDSMLO.TabIndex = 3;
            this.tabWDSMLO.Text = "WDS MLO";
            // 
            // buttonSetMlo
            // 
            this.buttonSetMlo.Location = new System.Drawing.Point(399, 578);
            this.buttonSetMlo.Name = "buttonSetMlo";
            this.buttonSetMlo.Size = new System.Drawing.Size(89, 32);
            this.buttonSetMlo.TabIndex = 1;
            this.buttonSetMlo.Text = "設定";
            this.buttonSetMlo.UseVisualStyleBackColor = true;
            this.buttonSetMlo.Click += new System.EventHandler(this.buttonSetMlo_Click);
            // 
            // userControlWDSforWiFi7MLO
            // 
            this.userControlWDSforWiFi7MLO.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.userControlWDSforWiFi7MLO.Location = new System.Drawing.Point(7, 7);
            this.userControlWDSforWiFi7MLO.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userControlWDSforWiFi7MLO.Name = "userControlWDSforWiFi7MLO";
            this.userControlWDSforWiFi7MLO.Size = new System.Drawing.Size(386, 603);
            this.userControlWDSforWiFi7MLO.TabIndex = 0;
            // 
            // FormWDS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(532, 831);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWDS";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WDS設定";
            this.Load += new System.EventHandler(this.FormWDS_Load);
            this.Shown += new System.EventHandler(this.FormWDS_Shown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tabControlWDS.ResumeLayout(false);
            this.tabWDS2.ResumeLayout(false);
            this.tabWDS5.ResumeLayout(false);
            this.tabWDS6.ResumeLayout(false);
            this.tabWDSMLO.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.TabControl tabControlWDS;
        private System.Windows.Forms.TabPage tabWDS2;
        private UserControlWDSforWiFi7 userControlWDSforWiFi72;
        private UserControlWDS userControlWDS2;
        private System.Windows.Forms.Button buttonSet2;
        private System.Windows.Forms.TabPage tabWDS5;
        private UserControlWDSforWiFi7 userControlWDSforWiFi75;
        private UserControlWDS userControlWDS5;
        private System.Windows.Forms.Button buttonSet5;
        private System.Windows.Forms.TabPage tabWDS6;
        private System.Windows.Forms.Button buttonSet6;
        private UserControlWDSforWiFi7 userControlWDSforWiFi76;
        private System.Windows.Forms.TabPage tabWDSMLO;
        private System.Windows.Forms.Button buttonSetMlo;
        private UserControlWDSforWiFi7MLO userControlWDSforWiFi7MLO;
        private System.Windows.Forms.Panel dummyPanel;
    }
}
