namespace APManagerApplication {
	partial class FormMACFilter {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMACFilter));
			this.buttonClose = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.listViewAP = new System.Windows.Forms.ListView();
			this.buttonAddMacText = new System.Windows.Forms.Button();
			this.textBoxAddMAC = new System.Windows.Forms.TextBox();
			this.buttonAddMacCSV = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonAddRef = new System.Windows.Forms.Button();
			this.textBoxAddFile = new System.Windows.Forms.TextBox();
			this.buttonSaveRef = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.listViewMAC = new System.Windows.Forms.ListView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxConfFileSave = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonSetMacFilterName = new System.Windows.Forms.Button();
			this.labelMacFilterName = new System.Windows.Forms.Label();
			this.textBoxMacFilterName = new System.Windows.Forms.TextBox();
			this.labelMacFilter = new System.Windows.Forms.Label();
			this.comboBoxMacFilter = new System.Windows.Forms.ComboBox();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonSelectedDelete = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(454, 664);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(87, 26);
			this.buttonClose.TabIndex = 6;
			this.buttonClose.Text = "閉じる";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label4.Location = new System.Drawing.Point(12, 11);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(197, 18);
			this.label4.TabIndex = 0;
			this.label4.Text = "MACアドレスフィルタ 対象AP選択";
			// 
			// listViewAP
			// 
			this.listViewAP.CheckBoxes = true;
			this.listViewAP.FullRowSelect = true;
			this.listViewAP.GridLines = true;
			this.listViewAP.HideSelection = false;
			this.listViewAP.Location = new System.Drawing.Point(12, 34);
			this.listViewAP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.listViewAP.MultiSelect = false;
			this.listViewAP.Name = "listViewAP";
			this.listViewAP.Size = new System.Drawing.Size(529, 120);
			this.listViewAP.TabIndex = 1;
			this.listViewAP.UseCompatibleStateImageBehavior = false;
			this.listViewAP.View = System.Windows.Forms.View.Details;
			this.listViewAP.SelectedIndexChanged += new System.EventHandler(this.listViewAP_SelectedIndexChanged);
			// 
			// buttonAddMacText
			// 
			this.buttonAddMacText.Location = new System.Drawing.Point(431, 94);
			this.buttonAddMacText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonAddMacText.Name = "buttonAddMacText";
			this.buttonAddMacText.Size = new System.Drawing.Size(87, 26);
			this.buttonAddMacText.TabIndex = 2;
			this.buttonAddMacText.Text = "追加";
			this.buttonAddMacText.UseVisualStyleBackColor = true;
			// 
			// textBoxAddMAC
			// 
			this.textBoxAddMAC.Location = new System.Drawing.Point(15, 46);
			this.textBoxAddMAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxAddMAC.Multiline = true;
			this.textBoxAddMAC.Name = "textBoxAddMAC";
			this.textBoxAddMAC.Size = new System.Drawing.Size(410, 74);
			this.textBoxAddMAC.TabIndex = 1;
			// 
			// buttonAddMacCSV
			// 
			this.buttonAddMacCSV.Location = new System.Drawing.Point(431, 190);
			this.buttonAddMacCSV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonAddMacCSV.Name = "buttonAddMacCSV";
			this.buttonAddMacCSV.Size = new System.Drawing.Size(87, 26);
			this.buttonAddMacCSV.TabIndex = 6;
			this.buttonAddMacCSV.Text = "追加";
			this.buttonAddMacCSV.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(17, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 18);
			this.label2.TabIndex = 3;
			this.label2.Text = "ファイルから追加する";
			// 
			// buttonAddRef
			// 
			this.buttonAddRef.Location = new System.Drawing.Point(431, 157);
			this.buttonAddRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonAddRef.Name = "buttonAddRef";
			this.buttonAddRef.Size = new System.Drawing.Size(87, 26);
			this.buttonAddRef.TabIndex = 5;
			this.buttonAddRef.Text = "参照...";
			this.buttonAddRef.UseVisualStyleBackColor = true;
			// 
			// textBoxAddFile
			// 
			this.textBoxAddFile.Location = new System.Drawing.Point(15, 158);
			this.textBoxAddFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxAddFile.Name = "textBoxAddFile";
			this.textBoxAddFile.Size = new System.Drawing.Size(410, 25);
			this.textBoxAddFile.TabIndex = 4;
			// 
			// buttonSaveRef
			// 
			this.buttonSaveRef.Location = new System.Drawing.Point(431, 224);
			this.buttonSaveRef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonSaveRef.Name = "buttonSaveRef";
			this.buttonSaveRef.Size = new System.Drawing.Size(87, 26);
			this.buttonSaveRef.TabIndex = 9;
			this.buttonSaveRef.Text = "保存...";
			this.buttonSaveRef.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(17, 203);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(116, 18);
			this.label3.TabIndex = 7;
			this.label3.Text = "ファイルへ保存する";
			// 
			// listViewMAC
			// 
			this.listViewMAC.CheckBoxes = true;
			this.listViewMAC.FullRowSelect = true;
			this.listViewMAC.HideSelection = false;
			this.listViewMAC.Location = new System.Drawing.Point(15, 94);
			this.listViewMAC.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.listViewMAC.Name = "listViewMAC";
			this.listViewMAC.Size = new System.Drawing.Size(503, 110);
			this.listViewMAC.TabIndex = 5;
			this.listViewMAC.UseCompatibleStateImageBehavior = false;
			this.listViewMAC.View = System.Windows.Forms.View.Details;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBoxConfFileSave);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.buttonSaveRef);
			this.groupBox1.Controls.Add(this.buttonAddMacCSV);
			this.groupBox1.Controls.Add(this.buttonAddMacText);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.textBoxAddMAC);
			this.groupBox1.Controls.Add(this.textBoxAddFile);
			this.groupBox1.Controls.Add(this.buttonAddRef);
			this.groupBox1.Location = new System.Drawing.Point(12, 164);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(529, 265);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "設定/保存";
			// 
			// textBoxConfFileSave
			// 
			this.textBoxConfFileSave.Enabled = false;
			this.textBoxConfFileSave.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxConfFileSave.Location = new System.Drawing.Point(15, 225);
			this.textBoxConfFileSave.Name = "textBoxConfFileSave";
			this.textBoxConfFileSave.Size = new System.Drawing.Size(410, 25);
			this.textBoxConfFileSave.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label5.Location = new System.Drawing.Point(17, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(116, 18);
			this.label5.TabIndex = 0;
			this.label5.Text = "手動入力で追加する";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.buttonSetMacFilterName);
			this.groupBox2.Controls.Add(this.labelMacFilterName);
			this.groupBox2.Controls.Add(this.textBoxMacFilterName);
			this.groupBox2.Controls.Add(this.labelMacFilter);
			this.groupBox2.Controls.Add(this.listViewMAC);
			this.groupBox2.Controls.Add(this.comboBoxMacFilter);
			this.groupBox2.Location = new System.Drawing.Point(12, 432);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(529, 220);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "現在のMACアドレスフィルタリングテーブル";
			// 
			// buttonSetMacFilterName
			// 
			this.buttonSetMacFilterName.Location = new System.Drawing.Point(431, 58);
			this.buttonSetMacFilterName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonSetMacFilterName.Name = "buttonSetMacFilterName";
			this.buttonSetMacFilterName.Size = new System.Drawing.Size(87, 26);
			this.buttonSetMacFilterName.TabIndex = 4;
			this.buttonSetMacFilterName.Text = "適用";
			this.buttonSetMacFilterName.UseVisualStyleBackColor = true;
			// 
			// labelMacFilterName
			// 
			this.labelMacFilterName.AutoSize = true;
			this.labelMacFilterName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelMacFilterName.Location = new System.Drawing.Point(15, 62);
			this.labelMacFilterName.Name = "labelMacFilterName";
			this.labelMacFilterName.Size = new System.Drawing.Size(104, 18);
			this.labelMacFilterName.TabIndex = 2;
			this.labelMacFilterName.Text = "フィルター名変更";
			// 
			// textBoxMacFilterName
			// 
			this.textBoxMacFilterName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBoxMacFilterName.Location = new System.Drawing.Point(158, 58);
			this.textBoxMacFilterName.MaxLength = 64;
			this.textBoxMacFilterName.Name = "textBoxMacFilterName";
			this.textBoxMacFilterName.Size = new System.Drawing.Size(267, 25);
			this.textBoxMacFilterName.TabIndex = 3;
			// 
			// labelMacFilter
			// 
			this.labelMacFilter.AutoSize = true;
			this.labelMacFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelMacFilter.Location = new System.Drawing.Point(15, 30);
			this.labelMacFilter.Name = "labelMacFilter";
			this.labelMacFilter.Size = new System.Drawing.Size(142, 18);
			this.labelMacFilter.TabIndex = 0;
			this.labelMacFilter.Text = "MACアドレスフィルター";
			// 
			// comboBoxMacFilter
			// 
			this.comboBoxMacFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMacFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxMacFilter.FormattingEnabled = true;
			this.comboBoxMacFilter.Location = new System.Drawing.Point(158, 26);
			this.comboBoxMacFilter.Name = "comboBoxMacFilter";
			this.comboBoxMacFilter.Size = new System.Drawing.Size(267, 26);
			this.comboBoxMacFilter.TabIndex = 1;
			this.comboBoxMacFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxMacFilter_SelectedIndexChanged);
			// 
			// buttonDelete
			// 
			this.buttonDelete.Location = new System.Drawing.Point(361, 664);
			this.buttonDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(87, 26);
			this.buttonDelete.TabIndex = 5;
			this.buttonDelete.Text = "全削除";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonSelectedDelete
			// 
			this.buttonSelectedDelete.Location = new System.Drawing.Point(268, 664);
			this.buttonSelectedDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.buttonSelectedDelete.Name = "buttonSelectedDelete";
			this.buttonSelectedDelete.Size = new System.Drawing.Size(87, 26);
			this.buttonSelectedDelete.TabIndex = 4;
			this.buttonSelectedDelete.Text = "選択を削除";
			this.buttonSelectedDelete.UseVisualStyleBackColor = true;
			this.buttonSelectedDelete.Click += new System.EventHandler(this.buttonSelectedDelete_Click);
			// 
			// FormMACFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(556, 703);
			this.Controls.Add(this.buttonSelectedDelete);
			this.Controls.Add(this.buttonDelete);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.listViewAP);
			this.Controls.Add(this.buttonClose);
			this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMACFilter";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MACアドレスフィルタ設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListView listViewAP;
		private System.Windows.Forms.Button buttonAddMacText;
		private System.Windows.Forms.TextBox textBoxAddMAC;
		private System.Windows.Forms.Button buttonAddMacCSV;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonAddRef;
		private System.Windows.Forms.TextBox textBoxAddFile;
		private System.Windows.Forms.Button buttonSaveRef;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ListView listViewMAC;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxConfFileSave;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonSelectedDelete;
		private System.Windows.Forms.Label labelMacFilter;
		private System.Windows.Forms.ComboBox comboBoxMacFilter;
		private System.Windows.Forms.Label labelMacFilterName;
		private System.Windows.Forms.TextBox textBoxMacFilterName;
		private System.Windows.Forms.Button buttonSetMacFilterName;
	}
}
