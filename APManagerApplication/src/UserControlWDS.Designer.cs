namespace APManagerApplication
{
    partial class UserControlWDS
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
		#region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboFunctionality = new System.Windows.Forms.ComboBox();
            this.labelFunctionality = new System.Windows.Forms.Label();
            this.textLocalMACAddress = new System.Windows.Forms.TextBox();
            this.labelLocalMACAddress = new System.Windows.Forms.Label();
            this.textMACAddress1 = new System.Windows.Forms.TextBox();
            this.labelMACAddress1 = new System.Windows.Forms.Label();
            this.textMACAddress2 = new System.Windows.Forms.TextBox();
            this.labelMACAddress2 = new System.Windows.Forms.Label();
            this.textMACAddress3 = new System.Windows.Forms.TextBox();
            this.labelMACAddress3 = new System.Windows.Forms.Label();
            this.textMACAddress4 = new System.Windows.Forms.TextBox();
            this.labelMACAddress4 = new System.Windows.Forms.Label();
            this.textMACAddress5 = new System.Windows.Forms.TextBox();
            this.labelMACAddress5 = new System.Windows.Forms.Label();
            this.textMACAddress6 = new System.Windows.Forms.TextBox();
            this.labelMACAddress6 = new System.Windows.Forms.Label();
            this.textMACAddress7 = new System.Windows.Forms.TextBox();
            this.labelMACAddress7 = new System.Windows.Forms.Label();
            this.textMACAddress8 = new System.Windows.Forms.TextBox();
            this.labelMACAddress8 = new System.Windows.Forms.Label();
            this.comboVLANMode = new System.Windows.Forms.ComboBox();
            this.labelVLANMode = new System.Windows.Forms.Label();
            this.textVLANID = new System.Windows.Forms.TextBox();
            this.labelVLANID = new System.Windows.Forms.Label();
            this.textPresharedKey = new System.Windows.Forms.TextBox();
            this.labelPresharedKey = new System.Windows.Forms.Label();
            this.comboEncryption = new System.Windows.Forms.ComboBox();
            this.labelEncryption = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboFunctionality
            // 
            this.comboFunctionality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFunctionality.FormattingEnabled = true;
            this.comboFunctionality.Location = new System.Drawing.Point(160, 8);
            this.comboFunctionality.Name = "comboFunctionality";
            this.comboFunctionality.Size = new System.Drawing.Size(220, 26);
            this.comboFunctionality.TabIndex = 1;
            // 
            // labelFunctionality
            // 
            this.labelFunctionality.AutoSize = true;
            this.labelFunctionality.Location = new System.Drawing.Point(7, 11);
            this.labelFunctionality.Name = "labelFunctionality";
            this.labelFunctionality.Size = new System.Drawing.Size(61, 18);
            this.labelFunctionality.TabIndex = 0;
            this.labelFunctionality.Text = "WDS機能";
            this.labelFunctionality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textLocalMACAddress
            // 
            this.textLocalMACAddress.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textLocalMACAddress.Location = new System.Drawing.Point(160, 40);
            this.textLocalMACAddress.Name = "textLocalMACAddress";
            this.textLocalMACAddress.Size = new System.Drawing.Size(220, 25);
            this.textLocalMACAddress.TabIndex = 3;
            // 
            // labelLocalMACAddress
            // 
            this.labelLocalMACAddress.AutoSize = true;
            this.labelLocalMACAddress.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelLocalMACAddress.Location = new System.Drawing.Point(7, 43);
            this.labelLocalMACAddress.Name = "labelLocalMACAddress";
            this.labelLocalMACAddress.Size = new System.Drawing.Size(130, 18);
            this.labelLocalMACAddress.TabIndex = 2;
            this.labelLocalMACAddress.Text = "ローカルMACアドレス";
            // 
            // textMACAddress1
            // 
            this.textMACAddress1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress1.Location = new System.Drawing.Point(160, 80);
            this.textMACAddress1.Name = "textMACAddress1";
            this.textMACAddress1.Size = new System.Drawing.Size(220, 25);
            this.textMACAddress1.TabIndex = 5;
            // 
            // labelMACAddress1
            // 
            this.labelMACAddress1.AutoSize = true;
            this.labelMACAddress1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress1.Location = new System.Drawing.Point(7, 83);
            this.labelMACAddress1.Name = "labelMACAddress1";
            this.labelMACAddress1.Size = new System.Drawing.Size(136, 18);
            this.labelMACAddress1.TabIndex = 4;
            this.labelMACAddress1.Text = "WDS #1 MACアドレス";
            // 
            // textMACAddress2
            // 
            this.textMACAddress2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress2.Location = new System.Drawing.Point(160, 111);
            this.textMACAddress2.Name = "textMACAddress2";
            this.textMACAddress2.Size = new System.Drawing.Size(220, 25);
            this.textMACAddress2.TabIndex = 7;
            // 
            // labelMACAddress2
            // 
            this.labelMACAddress2.AutoSize = true;
            this.labelMACAddress2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress2.Location = new System.Drawing.Point(7, 114);
            this.labelMACAddress2.Name = "labelMACAddress2";
            this.labelMACAddress2.Size = new System.Drawing.Size(136, 18);
            this.labelMACAddress2.TabIndex = 6;
            this.labelMACAddress2.Text = "WDS #2 MACアドレス";
            // 
            // textMACAddress3
            // 
            this.textMACAddress3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress3.Location = new System.Drawing.Point(160, 142);
            this.textMACAddress3.Name = "textMACAddress3";
            this.textMACAddress3.Size = new System.Drawing.Size(220, 25);
            this.textMACAddress3.TabIndex = 9;
            // 
            // labelMACAddress3
            // 
            this.labelMACAddress3.AutoSize = true;
            this.labelMACAddress3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress3.Location = new System.Drawing.Point(7, 145);
            this.labelMACAddress3.Name = "labelMACAddress3";
            this.labelMACAddress3.Size = new System.Drawing.Size(136, 18);
            this.labelMACAddress3.TabIndex = 8;
            this.labelMACAddress3.Text = "WDS #3 MACアドレス";
            // 
            // textMACAddress4
            // 
            this.textMACAddress4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress4.Location = new System.Drawing.Point(160, 173);
            this.textMACAddress4.Name = "textMACAddress4";
            this.textMACAddress4.Size = new System.Drawing.Size(220, 25);
            this.textMACAddress4.TabIndex = 11;
            // 
            // labelMACAddress4
            // 
            this.labelMACAddress4.AutoSize = true;
            this.labelMACAddress4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress4.Location = new System.Drawing.Point(7, 176);
            this.labelMACAddress4.Name = "labelMACAddress4";
            this.labelMACAddress4.Size = new System.Drawing.Size(136, 18);
            this.labelMACAddress4.TabIndex = 10;
            this.labelMACAddress4.Text = "WDS #4 MACアドレス";
            // 
            // textMACAddress5
            // 
            this.textMACAddress5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress5.Location = new System.Drawing.Point(160, 204);
            this.textMACAddress5.Name = "textMACAddress5";
            this.textMACAddress5.Size = new System.Drawing.Size(220, 25);
            this.textMACAddress5.TabIndex = 13;
            // 
            // labelMACAddress5
            // 
            this.labelMACAddress5.AutoSize = true;
            this.labelMACAddress5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress5.Location = new System.Drawing.Point(7, 207);
            this.labelMACAddress5.Name = "labelMACAddress5";
            this.labelMACAddress5.Size = new System.Drawing.Size(136, 18);
            this.labelMACAddress5.TabIndex = 12;
            this.labelMACAddress5.Text = "WDS #5 MACアドレス";
            // 
            // textMACAddress6
            // 
            this.textMACAddress6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress6.Location = new System.Drawing.Point(160, 235);
            this.textMACAddress6.Name = "textMACAddress6";
            this.textMACAddress6.Size = new System.Drawing.Size(220, 25);
            this.textMACAddress6.TabIndex = 15;
            // 
            // labelMACAddress6
            // 
            this.labelMACAddress6.AutoSize = true;
            this.labelMACAddress6.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress6.Location = new System.Drawing.Point(7, 238);
            this.labelMACAddress6.Name = "labelMACAddress6";
            this.labelMACAddress6.Size = new System.Drawing.Size(136, 18);
            this.labelMACAddress6.TabIndex = 14;
            this.labelMACAddress6.Text = "WDS #6 MACアドレス";
            // 
            // textMACAddress7
            // 
            this.textMACAddress7.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress7.Location = new System.Drawing.Point(160, 266);
            this.textMACAddress7.Name = "textMACAddress7";
            this.textMACAddress7.Size = new System.Drawing.Size(220, 25);
            this.textMACAddress7.TabIndex = 17;
            // 
            // labelMACAddress7
            // 
            this.labelMACAddress7.AutoSize = true;
            this.labelMACAddress7.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress7.Location = new System.Drawing.Point(7, 269);
            this.labelMACAddress7.Name = "labelMACAddress7";
            this.labelMACAddress7.Size = new System.Drawing.Size(136, 18);
            this.labelMACAddress7.TabIndex = 16;
            this.labelMACAddress7.Text = "WDS #7 MACアドレス";
            // 
            // textMACAddress8
            // 
            this.textMACAddress8.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textMACAddress8.Location = new System.Drawing.Point(160, 297);
            this.textMACAddress8.Name = "textMACAddress8";
            this.textMACAddress8.Size = new System.Drawing.Size(220, 25);
            this.textMACAddress8.TabIndex = 19;
            // 
            // labelMACAddress8
            // 
            this.labelMACAddress8.AutoSize = true;
            this.labelMACAddress8.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelMACAddress8.Location = new System.Drawing.Point(7, 300);
            this.labelMACAddress8.Name = "labelMACAddress8";
            this.labelMACAddress8.Size = new System.Drawing.Size(136, 18);
            this.labelMACAddress8.TabIndex = 18;
            this.labelMACAddress8.Text = "WDS #8 MACアドレス";
            // 
            // comboVLANMode
            // 
            this.comboVLANMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVLANMode.FormattingEnabled = true;
            this.comboVLANMode.Location = new System.Drawing.Point(160, 339);
            this.comboVLANMode.Name = "comboVLANMode";
            this.comboVLANMode.Size = new System.Drawing.Size(220, 26);
            this.comboVLANMode.TabIndex = 21;
            this.comboVLANMode.SelectedIndexChanged += new System.EventHandler(this.comboVLANMode_SelectedIndexChanged);
            // 
            // labelVLANMode
            // 
            this.labelVLANMode.AutoSize = true;
            this.labelVLANMode.Location = new System.Drawing.Point(7, 342);
            this.labelVLANMode.Name = "labelVLANMode";
            this.labelVLANMode.Size = new System.Drawing.Size(76, 18);
            this.labelVLANMode.TabIndex = 20;
            this.labelVLANMode.Text = "VLANモード";
            this.labelVLANMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textVLANID
            // 
            this.textVLANID.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textVLANID.Location = new System.Drawing.Point(160, 371);
            this.textVLANID.Name = "textVLANID";
            this.textVLANID.Size = new System.Drawing.Size(220, 25);
            this.textVLANID.TabIndex = 23;
            // 
            // labelVLANID
            // 
            this.labelVLANID.AutoSize = true;
            this.labelVLANID.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelVLANID.Location = new System.Drawing.Point(7, 373);
            this.labelVLANID.Name = "labelVLANID";
            this.labelVLANID.Size = new System.Drawing.Size(58, 18);
            this.labelVLANID.TabIndex = 22;
            this.labelVLANID.Text = "VLAN ID";
            // 
            // textPresharedKey
            // 
            this.textPresharedKey.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textPresharedKey.Location = new System.Drawing.Point(160, 444);
            this.textPresharedKey.Name = "textPresharedKey";
            this.textPresharedKey.Size = new System.Drawing.Size(220, 25);
            this.textPresharedKey.TabIndex = 27;
            // 
            // labelPresharedKey
            // 
            this.labelPresharedKey.AutoSize = true;
            this.labelPresharedKey.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPresharedKey.Location = new System.Drawing.Point(7, 447);
            this.labelPresharedKey.Name = "labelPresharedKey";
            this.labelPresharedKey.Size = new System.Drawing.Size(99, 18);
            this.labelPresharedKey.TabIndex = 26;
            this.labelPresharedKey.Text = "Pre-shared キー";
            // 
            // comboEncryption
            // 
            this.comboEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEncryption.FormattingEnabled = true;
            this.comboEncryption.Location = new System.Drawing.Point(160, 412);
            this.comboEncryption.Name = "comboEncryption";
            this.comboEncryption.Size = new System.Drawing.Size(220, 26);
            this.comboEncryption.TabIndex = 25;
            this.comboEncryption.SelectedIndexChanged += new System.EventHandler(this.comboEncryption_SelectedIndexChanged);
            // 
            // labelEncryption
            // 
            this.labelEncryption.AutoSize = true;
            this.labelEncryption.Location = new System.Drawing.Point(7, 414);
            this.labelEncryption.Name = "labelEncryption";
            this.labelEncryption.Size = new System.Drawing.Size(44, 18);
            this.labelEncryption.TabIndex = 24;
            this.labelEncryption.Text = "暗号化";
            this.labelEncryption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserControlWDS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textPresharedKey);
            this.Controls.Add(this.labelPresharedKey);
            this.Controls.Add(this.comboEncryption);
            this.Controls.Add(this.labelEncryption);
            this.Controls.Add(this.textVLANID);
            this.Controls.Add(this.labelVLANID);
            this.Controls.Add(this.comboVLANMode);
            this.Controls.Add(this.labelVLANMode);
            this.Controls.Add(this.textMACAddress8);
            this.Controls.Add(this.labelMACAddress8);
            this.Controls.Add(this.textMACAddress7);
            this.Controls.Add(this.labelMACAddress7);
            this.Controls.Add(this.textMACAddress6);
            this.Controls.Add(this.labelMACAddress6);
            this.Controls.Add(this.textMACAddress5);
            this.Controls.Add(this.labelMACAddress5);
            this.Controls.Add(this.textMACAddress4);
            this.Controls.Add(this.labelMACAddress4);
            this.Controls.Add(this.textMACAddress3);
            this.Controls.Add(this.labelMACAddress3);
            this.Controls.Add(this.textMACAddress2);
            this.Controls.Add(this.labelMACAddress2);
            this.Controls.Add(this.textMACAddress1);
            this.Controls.Add(this.labelMACAddress1);
            this.Controls.Add(this.textLocalMACAddress);
            this.Controls.Add(this.labelLocalMACAddress);
            this.Controls.Add(this.comboFunctionality);
            this.Controls.Add(this.labelFunctionality);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserControlWDS";
            this.Size = new System.Drawing.Size(386, 477);
            this.Load += new System.EventHandler(this.UserControlWDS_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboFunctionality;
        private System.Windows.Forms.Label labelFunctionality;
        private System.Windows.Forms.TextBox textLocalMACAddress;
        private System.Windows.Forms.Label labelLocalMACAddress;
        private System.Windows.Forms.TextBox textMACAddress1;
        private System.Windows.Forms.Label labelMACAddress1;
        private System.Windows.Forms.TextBox textMACAddress2;
        private System.Windows.Forms.Label labelMACAddress2;
        private System.Windows.Forms.TextBox textMACAddress3;
        private System.Windows.Forms.Label labelMACAddress3;
        private System.Windows.Forms.TextBox textMACAddress4;
        private System.Windows.Forms.Label labelMACAddress4;
        private System.Windows.Forms.TextBox textMACAddress5;
        private System.Windows.Forms.Label labelMACAddress5;
        private System.Windows.Forms.TextBox textMACAddress6;
        private System.Windows.Forms.Label labelMACAddress6;
        private System.Windows.Forms.TextBox textMACAddress7;
        private System.Windows.Forms.Label labelMACAddress7;
        private System.Windows.Forms.TextBox textMACAddress8;
        private System.Windows.Forms.Label labelMACAddress8;
        private System.Windows.Forms.ComboBox comboVLANMode;
        private System.Windows.Forms.Label labelVLANMode;
        private System.Windows.Forms.TextBox textVLANID;
        private System.Windows.Forms.Label labelVLANID;
        private System.Windows.Forms.TextBox textPresharedKey;
        private System.Windows.Forms.Label labelPresharedKey;
        private System.Windows.Forms.ComboBox comboEncryption;
        private System.Windows.Forms.Label labelEncryption;
    }
}
