/*
 * Lets the user set the firmware auto-update option for a group of APs, check for the newest
 * version, or update at once, each through a modal FormApSetting dialog. The constructor lists
 * every AP and fills the drop-down from ApItem.FunctionEnabledItemTable, preselecting the first
 * AP's current value. Each button handler picks a SettingType and calls runSetting, which is the
 * only place the dialog is opened; only the setting button also hands it an ApItem carrying the
 * chosen value. The form stays open after each action, so several can be run in turn.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// ファームウェア自動更新フォーム。自動更新の設定、最新バージョンの確認、即時更新を行う
    /// </summary>
    public class FormFWAutoUpdate : Form
    {
        /// <summary>
        /// Every AP here is passed to each dialog; the list view only shows them and its selection
        /// is not read.
        /// </summary>
        private ApDevice[] apDevices;

        /// <summary>
        /// 対象APを指定してフォームを生成します。自動更新の初期値は先頭のAPの設定
        /// </summary>
        /// <param name="apDevices">対象AP</param>
        public FormFWAutoUpdate(ApDevice[] apDevices)
        {
            InitializeComponent();

            this.apDevices = apDevices;
            foreach (ApDevice ap in this.apDevices)
            {
                this.listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }

            // The id column is typed Enum so it can hold each table entry's enabled value; the
            // combo box shows text and returns id as SelectedValue.
            DataTable tableEnable = new DataTable();
            tableEnable.Columns.Add("id", typeof(Enum));
            tableEnable.Columns.Add("text", typeof(string));
            foreach (ApItem.FunctionEnabledItem item in ApItem.FunctionEnabledItemTable)
            {
                DataRow newRow = tableEnable.NewRow();
                newRow["id"] = item.enabled;
                newRow["text"] = item.text;
                tableEnable.Rows.Add(newRow);
            }
            tableEnable.AcceptChanges();
            this.comboBoxAutoUpdate.DataSource = tableEnable;
            this.comboBoxAutoUpdate.DisplayMember = "text";
            this.comboBoxAutoUpdate.ValueMember = "id";
            // SelectedValue is set after ValueMember so the match is made against the id column;
            // apDevices needs at least one element or this index throws.
            this.comboBoxAutoUpdate.SelectedValue = this.apDevices[0].FwAutoUpdate;
        }

        /// <summary>
        /// 設定ボタンクリック。選んだ値は ApItem.FwAutoUpdate に入れて渡す
        /// </summary>
        private void buttonSetting_Click(object sender, EventArgs e)
        {
            // Stops before the cast below when nothing is selected, since unboxing a null
            // SelectedValue would throw.
            if (this.comboBoxAutoUpdate.SelectedIndex < 0)
            {
                MessageBox.Show("ファームウェア自動更新の設定を選択してください。", "ファームウェア自動更新", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A placeholder item with empty fields and an undefined model; only FwAutoUpdate is
            // filled, to carry the chosen value.
            ApItem targetAp = new ApItem("", "", "", ApBase.ApModel.UNDEFINED, "", "");
            targetAp.FwAutoUpdate = (ApItem.FunctionEnabled)this.comboBoxAutoUpdate.SelectedValue;
            runSetting(SettingType.FWAutoUpdateSetting, targetAp);
        }

        /// <summary>
        /// 最新バージョン確認ボタンクリック
        /// </summary>
        private void buttonCheck_Click(object sender, EventArgs e)
        {
            runSetting(SettingType.FWAutoUpdateCheck, null);
        }

        /// <summary>
        /// 即時更新ボタンクリック。確認の後に実行する
        /// </summary>
        private void buttonUpdateNow_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default, so pressing Enter does not start an update.
            if (MessageBox.Show("選択したAPのファームウェアを今すぐ更新します。よろしいですか？", "ファームウェア自動更新", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            runSetting(SettingType.FWAutoUpdateNow, null);
        }

        /// <summary>
        /// Opens the settings dialog for the given type over all APs and waits for it to close;
        /// targetAp is passed on only when not null. Any exception is shown in an error box and
        /// this form stays open.
        /// </summary>
        private void runSetting(SettingType type, ApItem targetAp)
        {
            try
            {
                FormApSetting formApSetting = new FormApSetting(type, this.apDevices);
                if (targetAp != null)
                {
                    formApSetting.InitApItem(targetAp);
                }
                formApSetting.ShowDialog(this);
                formApSetting.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.labelAPList = new Label();
            this.listViewAP = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.groupBoxSetting = new GroupBox();
            this.labelAutoUpdate = new Label();
            this.comboBoxAutoUpdate = new ComboBox();
            this.buttonSetting = new Button();
            this.groupBoxManual = new GroupBox();
            this.buttonCheck = new Button();
            this.buttonUpdateNow = new Button();
            this.buttonClose = new Button();
            this.groupBoxSetting.SuspendLayout();
            this.groupBoxManual.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Location = new Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "設定対象AP";
            // 
            // listViewAP
            // 
            this.listViewAP.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new Point(12, 32);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new Size(412, 109);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "対象AP一覧";
            this.columnHeader1.Width = 390;
            // 
            // groupBoxSetting
            // 
            this.groupBoxSetting.Controls.Add(this.labelAutoUpdate);
            this.groupBoxSetting.Controls.Add(this.comboBoxAutoUpdate);
            this.groupBoxSetting.Controls.Add(this.buttonSetting);
            this.groupBoxSetting.Location = new Point(12, 150);
            this.groupBoxSetting.Name = "groupBoxSetting";
            this.groupBoxSetting.Size = new Size(412, 66);
            this.groupBoxSetting.TabIndex = 2;
            this.groupBoxSetting.TabStop = false;
            this.groupBoxSetting.Text = "自動更新設定";
            // 
            // labelAutoUpdate
            // 
            this.labelAutoUpdate.AutoSize = true;
            this.labelAutoUpdate.Location = new Point(10, 29);
            this.labelAutoUpdate.Name = "labelAutoUpdate";
            this.labelAutoUpdate.TabIndex = 0;
            this.labelAutoUpdate.Text = "ファームウェア自動更新";
            // 
            // comboBoxAutoUpdate
            // 
            this.comboBoxAutoUpdate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxAutoUpdate.Location = new Point(170, 26);
            this.comboBoxAutoUpdate.Name = "comboBoxAutoUpdate";
            this.comboBoxAutoUpdate.Size = new Size(120, 26);
            this.comboBoxAutoUpdate.TabIndex = 1;
            // 
            // buttonSetting
            // 
            this.buttonSetting.Location = new Point(304, 24);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new Size(98, 29);
            this.buttonSetting.TabIndex = 2;
            this.buttonSetting.Text = "設定";
            this.buttonSetting.UseVisualStyleBackColor = true;
            this.buttonSetting.Click += new EventHandler(this.buttonSetting_Click);
            // 
            // groupBoxManual
            // 
            this.groupBoxManual.Controls.Add(this.buttonCheck);
            this.groupBoxManual.Controls.Add(this.buttonUpdateNow);
            this.groupBoxManual.Location = new Point(12, 226);
            this.groupBoxManual.Name = "groupBoxManual";
            this.groupBoxManual.Size = new Size(412, 66);
            this.groupBoxManual.TabIndex = 3;
            this.groupBoxManual.TabStop = false;
            this.groupBoxManual.Text = "手動実行";
            // 
            // buttonCheck
            // 
            this.buttonCheck.Location = new Point(10, 24);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new Size(190, 29);
            this.buttonCheck.TabIndex = 0;
            this.buttonCheck.Text = "最新バージョンを確認";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new EventHandler(this.buttonCheck_Click);
            // 
            // buttonUpdateNow
            // 
            this.buttonUpdateNow.Location = new Point(212, 24);
            this.buttonUpdateNow.Name = "buttonUpdateNow";
            this.buttonUpdateNow.Size = new Size(190, 29);
            this.buttonUpdateNow.TabIndex = 1;
            this.buttonUpdateNow.Text = "今すぐ更新";
            this.buttonUpdateNow.UseVisualStyleBackColor = true;
            this.buttonUpdateNow.Click += new EventHandler(this.buttonUpdateNow_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(326, 304);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(98, 29);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // FormFWAutoUpdate
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(437, 345);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.groupBoxSetting);
            this.Controls.Add(this.groupBoxManual);
            this.Controls.Add(this.buttonClose);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFWAutoUpdate";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ファームウェア自動更新";
            this.groupBoxSetting.ResumeLayout(false);
            this.groupBoxSetting.PerformLayout();
            this.groupBoxManual.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeader1;
        private GroupBox groupBoxSetting;
        private Label labelAutoUpdate;
        private ComboBox comboBoxAutoUpdate;
        private Button buttonSetting;
        private GroupBox groupBoxManual;
        private Button buttonCheck;
        private Button buttonUpdateNow;
        private Button buttonClose;
    }
}
