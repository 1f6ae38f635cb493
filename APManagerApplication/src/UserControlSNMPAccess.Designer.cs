namespace APManagerApplication
{
    partial class UserControlSNMPAccess
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxSNMPAccess = new System.Windows.Forms.CheckBox();
            this.textBoxSNMPAccessIPAddress = new System.Windows.Forms.TextBox();
            this.radioButtonSNMPAccessAny = new System.Windows.Forms.RadioButton();
            this.radioButtonSNMPAccessAll = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSNMPAccessSubnetMask = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "SNMPアクセス";
            // 
            // checkBoxSNMPAccess
            // 
            this.checkBoxSNMPAccess.AutoSize = true;
            this.checkBoxSNMPAccess.Checked = true;
            this.checkBoxSNMPAccess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSNMPAccess.Location = new System.Drawing.Point(205, 6);
            this.checkBoxSNMPAccess.Name = "checkBoxSNMPAccess";
            this.checkBoxSNMPAccess.Size = new System.Drawing.Size(48, 16);
            this.checkBoxSNMPAccess.TabIndex = 1;
            this.checkBoxSNMPAccess.Text = "許可";
            this.checkBoxSNMPAccess.UseVisualStyleBackColor = true;
            this.checkBoxSNMPAccess.CheckedChanged += new System.EventHandler(this.checkBoxSNMPAccess_CheckedChange);
            // 
            // textBoxSNMPAccessIPAddress
            // 
            this.textBoxSNMPAccessIPAddress.Enabled = false;
            this.textBoxSNMPAccessIPAddress.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxSNMPAccessIPAddress.Location = new System.Drawing.Point(201, 58);
            this.textBoxSNMPAccessIPAddress.Name = "textBoxSNMPAccessIPAddress";
            this.textBoxSNMPAccessIPAddress.Size = new System.Drawing.Size(141, 25);
            this.textBoxSNMPAccessIPAddress.TabIndex = 4;
            // 
            // radioButtonSNMPAccessAny
            // 
            this.radioButtonSNMPAccessAny.AutoSize = true;
            this.radioButtonSNMPAccessAny.Location = new System.Drawing.Point(308, 33);
            this.radioButtonSNMPAccessAny.Name = "radioButtonSNMPAccessAny";
            this.radioButtonSNMPAccessAny.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSNMPAccessAny.TabIndex = 3;
            this.radioButtonSNMPAccessAny.Text = "任意";
            this.radioButtonSNMPAccessAny.UseVisualStyleBackColor = true;
            // 
            // radioButtonSNMPAccessAll
            // 
            this.radioButtonSNMPAccessAll.AutoSize = true;
            this.radioButtonSNMPAccessAll.Checked = true;
            this.radioButtonSNMPAccessAll.Location = new System.Drawing.Point(201, 33);
            this.radioButtonSNMPAccessAll.Name = "radioButtonSNMPAccessAll";
            this.radioButtonSNMPAccessAll.Size = new System.Drawing.Size(52, 16);
            this.radioButtonSNMPAccessAll.TabIndex = 2;
            this.radioButtonSNMPAccessAll.TabStop = true;
            this.radioButtonSNMPAccessAll.Text = "すべて";
            this.radioButtonSNMPAccessAll.UseVisualStyleBackColor = true;
            this.radioButtonSNMPAccessAll.CheckedChanged += new System.EventHandler(this.radioButtonSNMPAccess_CheckedChanged);
            this.radioButtonSNMPAccessAll.EnabledChanged += new System.EventHandler(this.radioButtonSNMPAccessAll_EnabledChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(3, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "ホスト IPアドレス";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(3, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "SNMPアクセスを許可するホスト";
            // 
            // textBoxSNMPAccessSubnetMask
            // 
            this.textBoxSNMPAccessSubnetMask.Enabled = false;
            this.textBoxSNMPAccessSubnetMask.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxSNMPAccessSubnetMask.Location = new System.Drawing.Point(365, 58);
            this.textBoxSNMPAccessSubnetMask.Name = "textBoxSNMPAccessSubnetMask";
            this.textBoxSNMPAccessSubnetMask.Size = new System.Drawing.Size(66, 25);
            this.textBoxSNMPAccessSubnetMask.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.Location = new System.Drawing.Point(348, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "/";
            // 
            // UserControlSNMPAccess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.radioButtonSNMPAccessAny);
            this.Controls.Add(this.radioButtonSNMPAccessAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxSNMPAccessSubnetMask);
            this.Controls.Add(this.textBoxSNMPAccessIPAddress);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkBoxSNMPAccess);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserControlSNMPAccess";
            this.Size = new System.Drawing.Size(434, 88);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxSNMPAccess;
        private System.Windows.Forms.TextBox textBoxSNMPAccessIPAddress;
        private System.Windows.Forms.RadioButton radioButtonSNMPAccessAny;
        private System.Windows.Forms.RadioButton radioButtonSNMPAccessAll;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxSNMPAccessSubnetMask;
        private System.Windows.Forms.Label label4;
    }
}
