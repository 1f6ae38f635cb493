namespace APManagerApplication
{
    partial class UserControlRadiusServer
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButtonDisable = new System.Windows.Forms.RadioButton();
            this.radioButtonEnable = new System.Windows.Forms.RadioButton();
            this.textManagementPort = new System.Windows.Forms.TextBox();
            this.textRadiusServer = new System.Windows.Forms.TextBox();
            this.textAuthPort = new System.Windows.Forms.TextBox();
            this.textSharedSecret = new System.Windows.Forms.TextBox();
            this.textSessionTimeout = new System.Windows.Forms.TextBox();
            this.labelManagementPort = new System.Windows.Forms.Label();
            this.labelManagement = new System.Windows.Forms.Label();
            this.labelSessionTimeout = new System.Windows.Forms.Label();
            this.labelSharedSecret = new System.Windows.Forms.Label();
            this.labelAutPort = new System.Windows.Forms.Label();
            this.labelRadiusServer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // radioButtonDisable
            // 
            this.radioButtonDisable.AutoSize = true;
            this.radioButtonDisable.Location = new System.Drawing.Point(247, 170);
            this.radioButtonDisable.Name = "radioButtonDisable";
            this.radioButtonDisable.Size = new System.Drawing.Size(50, 22);
            this.radioButtonDisable.TabIndex = 10;
            this.radioButtonDisable.TabStop = true;
            this.radioButtonDisable.Text = "無効";
            this.radioButtonDisable.UseVisualStyleBackColor = true;
            // 
            // radioButtonEnable
            // 
            this.radioButtonEnable.AutoSize = true;
            this.radioButtonEnable.Location = new System.Drawing.Point(191, 170);
            this.radioButtonEnable.Name = "radioButtonEnable";
            this.radioButtonEnable.Size = new System.Drawing.Size(50, 22);
            this.radioButtonEnable.TabIndex = 9;
            this.radioButtonEnable.Text = "有効";
            this.radioButtonEnable.UseVisualStyleBackColor = true;
            // 
            // textManagementPort
            // 
            this.textManagementPort.Location = new System.Drawing.Point(191, 211);
            this.textManagementPort.Name = "textManagementPort";
            this.textManagementPort.Size = new System.Drawing.Size(106, 25);
            this.textManagementPort.TabIndex = 12;
            // 
            // textRadiusServer
            // 
            this.textRadiusServer.Location = new System.Drawing.Point(191, 1);
            this.textRadiusServer.Name = "textRadiusServer";
            this.textRadiusServer.Size = new System.Drawing.Size(198, 25);
            this.textRadiusServer.TabIndex = 1;
            // 
            // textAuthPort
            // 
            this.textAuthPort.Location = new System.Drawing.Point(191, 42);
            this.textAuthPort.Name = "textAuthPort";
            this.textAuthPort.Size = new System.Drawing.Size(106, 25);
            this.textAuthPort.TabIndex = 3;
            // 
            // textSharedSecret
            // 
            this.textSharedSecret.Location = new System.Drawing.Point(191, 85);
            this.textSharedSecret.Name = "textSharedSecret";
            this.textSharedSecret.Size = new System.Drawing.Size(198, 25);
            this.textSharedSecret.TabIndex = 5;
            // 
            // textSessionTimeout
            // 
            this.textSessionTimeout.Location = new System.Drawing.Point(191, 127);
            this.textSessionTimeout.Name = "textSessionTimeout";
            this.textSessionTimeout.Size = new System.Drawing.Size(106, 25);
            this.textSessionTimeout.TabIndex = 7;
            // 
            // labelManagementPort
            // 
            this.labelManagementPort.Location = new System.Drawing.Point(3, 210);
            this.labelManagementPort.Name = "labelManagementPort";
            this.labelManagementPort.Size = new System.Drawing.Size(182, 26);
            this.labelManagementPort.TabIndex = 11;
            this.labelManagementPort.Text = "管理ポート";
            this.labelManagementPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelManagement
            // 
            this.labelManagement.Location = new System.Drawing.Point(3, 168);
            this.labelManagement.Name = "labelManagement";
            this.labelManagement.Size = new System.Drawing.Size(182, 26);
            this.labelManagement.TabIndex = 8;
            this.labelManagement.Text = "管理";
            this.labelManagement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSessionTimeout
            // 
            this.labelSessionTimeout.Location = new System.Drawing.Point(3, 126);
            this.labelSessionTimeout.Name = "labelSessionTimeout";
            this.labelSessionTimeout.Size = new System.Drawing.Size(182, 26);
            this.labelSessionTimeout.TabIndex = 6;
            this.labelSessionTimeout.Text = "セッションタイムアウト（秒）";
            this.labelSessionTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSharedSecret
            // 
            this.labelSharedSecret.Location = new System.Drawing.Point(3, 84);
            this.labelSharedSecret.Name = "labelSharedSecret";
            this.labelSharedSecret.Size = new System.Drawing.Size(182, 26);
            this.labelSharedSecret.TabIndex = 4;
            this.labelSharedSecret.Text = "共有シークレット";
            this.labelSharedSecret.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAutPort
            // 
            this.labelAutPort.Location = new System.Drawing.Point(3, 42);
            this.labelAutPort.Name = "labelAutPort";
            this.labelAutPort.Size = new System.Drawing.Size(182, 26);
            this.labelAutPort.TabIndex = 2;
            this.labelAutPort.Text = "認証ポート";
            this.labelAutPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRadiusServer
            // 
            this.labelRadiusServer.Location = new System.Drawing.Point(3, 0);
            this.labelRadiusServer.Name = "labelRadiusServer";
            this.labelRadiusServer.Size = new System.Drawing.Size(182, 26);
            this.labelRadiusServer.TabIndex = 0;
            this.labelRadiusServer.Text = "RADIUSサーバー";
            this.labelRadiusServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserControlRadiusServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButtonDisable);
            this.Controls.Add(this.radioButtonEnable);
            this.Controls.Add(this.textManagementPort);
            this.Controls.Add(this.textRadiusServer);
            this.Controls.Add(this.textAuthPort);
            this.Controls.Add(this.textSharedSecret);
            this.Controls.Add(this.textSessionTimeout);
            this.Controls.Add(this.labelManagementPort);
            this.Controls.Add(this.labelManagement);
            this.Controls.Add(this.labelSessionTimeout);
            this.Controls.Add(this.labelSharedSecret);
            this.Controls.Add(this.labelAutPort);
            this.Controls.Add(this.labelRadiusServer);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UserControlRadiusServer";
            this.Size = new System.Drawing.Size(394, 237);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonDisable;
        private System.Windows.Forms.RadioButton radioButtonEnable;
        private System.Windows.Forms.TextBox textManagementPort;
        private System.Windows.Forms.TextBox textRadiusServer;
        private System.Windows.Forms.TextBox textAuthPort;
        private System.Windows.Forms.TextBox textSharedSecret;
        private System.Windows.Forms.TextBox textSessionTimeout;
        private System.Windows.Forms.Label labelManagementPort;
        private System.Windows.Forms.Label labelManagement;
        private System.Windows.Forms.Label labelSessionTimeout;
        private System.Windows.Forms.Label labelSharedSecret;
        private System.Windows.Forms.Label labelAutPort;
        private System.Windows.Forms.Label labelRadiusServer;
    }
}
