namespace APManagerApplication
{
    partial class FormOptionManager
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptionManager));
            this.checkApList = new System.Windows.Forms.CheckBox();
            this.checkGroup = new System.Windows.Forms.CheckBox();
            this.checkOption = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupSave = new System.Windows.Forms.GroupBox();
            this.checkMacList = new System.Windows.Forms.CheckBox();
            this.checkStaticAp = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.labelPath = new System.Windows.Forms.Label();
            this.buttonOpen = new System.Windows.Forms.Button();
            this.groupSave.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkApList
            // 
            this.checkApList.AutoSize = true;
            this.checkApList.Location = new System.Drawing.Point(6, 25);
            this.checkApList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkApList.Name = "checkApList";
            this.checkApList.Size = new System.Drawing.Size(126, 22);
            this.checkApList.TabIndex = 0;
            this.checkApList.Text = "APリストファイル";
            this.checkApList.UseVisualStyleBackColor = true;
            // 
            // checkGroup
            // 
            this.checkGroup.AutoSize = true;
            this.checkGroup.Location = new System.Drawing.Point(6, 55);
            this.checkGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkGroup.Name = "checkGroup";
            this.checkGroup.Size = new System.Drawing.Size(147, 22);
            this.checkGroup.TabIndex = 1;
            this.checkGroup.Text = "グループ設定ファイル";
            this.checkGroup.UseVisualStyleBackColor = true;
            // 
            // checkOption
            // 
            this.checkOption.AutoSize = true;
            this.checkOption.Location = new System.Drawing.Point(6, 85);
            this.checkOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkOption.Name = "checkOption";
            this.checkOption.Size = new System.Drawing.Size(159, 22);
            this.checkOption.TabIndex = 2;
            this.checkOption.Text = "オプション設定ファイル";
            this.checkOption.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(380, 143);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 26);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "保存";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupSave
            // 
            this.groupSave.Controls.Add(this.checkMacList);
            this.groupSave.Controls.Add(this.checkStaticAp);
            this.groupSave.Controls.Add(this.checkApList);
            this.groupSave.Controls.Add(this.checkOption);
            this.groupSave.Controls.Add(this.buttonSave);
            this.groupSave.Controls.Add(this.checkGroup);
            this.groupSave.Location = new System.Drawing.Point(12, 12);
            this.groupSave.Name = "groupSave";
            this.groupSave.Size = new System.Drawing.Size(466, 178);
            this.groupSave.TabIndex = 1;
            this.groupSave.TabStop = false;
            this.groupSave.Text = "設定ファイル保存";
            // 
            // checkMacList
            // 
            this.checkMacList.AutoSize = true;
            this.checkMacList.Location = new System.Drawing.Point(6, 147);
            this.checkMacList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkMacList.Name = "checkMacList";
            this.checkMacList.Size = new System.Drawing.Size(233, 22);
            this.checkMacList.TabIndex = 5;
            this.checkMacList.Text = "検出対象MACアドレスリストファイル";
            this.checkMacList.UseVisualStyleBackColor = true;
            this.checkMacList.Visible = false;
            // 
            // checkStaticAp
            // 
            this.checkStaticAp.AutoSize = true;
            this.checkStaticAp.Location = new System.Drawing.Point(6, 117);
            this.checkStaticAp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkStaticAp.Name = "checkStaticAp";
            this.checkStaticAp.Size = new System.Drawing.Size(174, 22);
            this.checkStaticAp.TabIndex = 3;
            this.checkStaticAp.Text = "手動追加APリストファイル";
            this.checkStaticAp.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonLoad);
            this.groupBox1.Controls.Add(this.labelPath);
            this.groupBox1.Controls.Add(this.buttonOpen);
            this.groupBox1.Location = new System.Drawing.Point(12, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(466, 132);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "設定ファイル読み込み";
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(380, 100);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(80, 26);
            this.buttonLoad.TabIndex = 2;
            this.buttonLoad.Text = "復元";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // labelPath
            // 
            this.labelPath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelPath.Location = new System.Drawing.Point(6, 24);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(454, 73);
            this.labelPath.TabIndex = 0;
            this.labelPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Location = new System.Drawing.Point(294, 100);
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(80, 26);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "参照";
            this.buttonOpen.UseVisualStyleBackColor = true;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // FormOptionManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(490, 340);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupSave);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptionManager";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定ファイル保存・復元";
            this.groupSave.ResumeLayout(false);
            this.groupSave.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkApList;
        private System.Windows.Forms.CheckBox checkGroup;
        private System.Windows.Forms.CheckBox checkOption;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Button buttonOpen;
        private System.Windows.Forms.CheckBox checkStaticAp;
        private System.Windows.Forms.CheckBox checkMacList;
    }
}
