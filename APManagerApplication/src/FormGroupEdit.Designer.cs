namespace APManagerApplication
{
    partial class FormGroupEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGroupEdit));
            this.listSelectAp = new System.Windows.Forms.ListBox();
            this.listSelectedAp = new System.Windows.Forms.ListBox();
            this.comboGroup = new System.Windows.Forms.ComboBox();
            this.buttonnew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonJoin = new System.Windows.Forms.Button();
            this.buttonLeave = new System.Windows.Forms.Button();
            this.labelNoneGroup = new System.Windows.Forms.Label();
            this.labelSelectedGroup = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listSelectAp
            // 
            this.listSelectAp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listSelectAp.FormattingEnabled = true;
            this.listSelectAp.IntegralHeight = false;
            this.listSelectAp.ItemHeight = 23;
            this.listSelectAp.Location = new System.Drawing.Point(15, 96);
            this.listSelectAp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listSelectAp.Name = "listSelectAp";
            this.listSelectAp.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listSelectAp.Size = new System.Drawing.Size(336, 366);
            this.listSelectAp.TabIndex = 4;
            // 
            // listSelectedAp
            // 
            this.listSelectedAp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listSelectedAp.FormattingEnabled = true;
            this.listSelectedAp.IntegralHeight = false;
            this.listSelectedAp.ItemHeight = 23;
            this.listSelectedAp.Location = new System.Drawing.Point(489, 96);
            this.listSelectedAp.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listSelectedAp.Name = "listSelectedAp";
            this.listSelectedAp.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listSelectedAp.Size = new System.Drawing.Size(336, 366);
            this.listSelectedAp.TabIndex = 6;
            // 
            // comboGroup
            // 
            this.comboGroup.FormattingEnabled = true;
            this.comboGroup.Location = new System.Drawing.Point(15, 15);
            this.comboGroup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboGroup.Name = "comboGroup";
            this.comboGroup.Size = new System.Drawing.Size(268, 31);
            this.comboGroup.TabIndex = 0;
            this.comboGroup.SelectedIndexChanged += new System.EventHandler(this.comboGroup_SelectedIndexChanged);
            // 
            // buttonnew
            // 
            this.buttonnew.Location = new System.Drawing.Point(291, 14);
            this.buttonnew.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonnew.Name = "buttonnew";
            this.buttonnew.Size = new System.Drawing.Size(110, 32);
            this.buttonnew.TabIndex = 1;
            this.buttonnew.Text = "新規作成";
            this.buttonnew.UseVisualStyleBackColor = true;
            this.buttonnew.Click += new System.EventHandler(this.buttonnew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(409, 14);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(110, 32);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = "削除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonJoin
            // 
            this.buttonJoin.Location = new System.Drawing.Point(374, 240);
            this.buttonJoin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonJoin.Name = "buttonJoin";
            this.buttonJoin.Size = new System.Drawing.Size(94, 32);
            this.buttonJoin.TabIndex = 7;
            this.buttonJoin.Text = ">";
            this.buttonJoin.UseVisualStyleBackColor = true;
            this.buttonJoin.Click += new System.EventHandler(this.buttonJoin_Click);
            // 
            // buttonLeave
            // 
            this.buttonLeave.Location = new System.Drawing.Point(374, 288);
            this.buttonLeave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonLeave.Name = "buttonLeave";
            this.buttonLeave.Size = new System.Drawing.Size(94, 32);
            this.buttonLeave.TabIndex = 8;
            this.buttonLeave.Text = "<";
            this.buttonLeave.UseVisualStyleBackColor = true;
            this.buttonLeave.Click += new System.EventHandler(this.buttonLeave_Click);
            // 
            // labelNoneGroup
            // 
            this.labelNoneGroup.Location = new System.Drawing.Point(15, 70);
            this.labelNoneGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelNoneGroup.Name = "labelNoneGroup";
            this.labelNoneGroup.Size = new System.Drawing.Size(338, 22);
            this.labelNoneGroup.TabIndex = 3;
            this.labelNoneGroup.Text = "グループ未所属AP";
            // 
            // labelSelectedGroup
            // 
            this.labelSelectedGroup.Location = new System.Drawing.Point(489, 70);
            this.labelSelectedGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSelectedGroup.Name = "labelSelectedGroup";
            this.labelSelectedGroup.Size = new System.Drawing.Size(338, 22);
            this.labelSelectedGroup.TabIndex = 5;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(719, 476);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(108, 32);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "閉じる";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormGroupEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(841, 524);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelSelectedGroup);
            this.Controls.Add(this.labelNoneGroup);
            this.Controls.Add(this.buttonLeave);
            this.Controls.Add(this.buttonJoin);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonnew);
            this.Controls.Add(this.comboGroup);
            this.Controls.Add(this.listSelectedAp);
            this.Controls.Add(this.listSelectAp);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGroupEdit";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "グループ編集";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listSelectAp;
        private System.Windows.Forms.ListBox listSelectedAp;
        private System.Windows.Forms.ComboBox comboGroup;
        private System.Windows.Forms.Button buttonnew;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonJoin;
        private System.Windows.Forms.Button buttonLeave;
        private System.Windows.Forms.Label labelNoneGroup;
        private System.Windows.Forms.Label labelSelectedGroup;
        private System.Windows.Forms.Button buttonCancel;
    }
}
