/*
 * Lets the user pick target access points from a checked list, edit a table of reboot schedule
 * entries, and pass the result to a confirmation dialog. Rows of the AP list follow the order of
 * the device array, so a row's Index maps back to its device. The schedule table is the only store
 * of edited entries: Add_List writes them as text, and check_Duplicate and the OK handler parse
 * that text back into values. Selecting row 0 in the constructor fires the selection handler,
 * which loads that device's stored schedule into the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    public partial class FormRebootSchedule : Form
    {
        /// <summary>
        /// Devices in the same order as the rows of listViewAP; row indexes are used to look
        /// entries up here.
        /// </summary>
        private ApDevice[] apDeviceList;

        public FormRebootSchedule(ApDevice[] apDeviceList)
        {
            this.apDeviceList = apDeviceList;

            InitializeComponent();

            foreach (ApDevice apDevice in this.apDeviceList)
            {
                ListViewItem listViewItem = new ListViewItem(apDevice.Name);
                listViewItem.SubItems.Add(apDevice.IPAddressString);
                // Every device starts checked, so by default all of them are targets.
                listViewItem.Checked = true;

                this.listViewAP.Items.Add(listViewItem);
            }

            foreach (ColumnHeader columnHeader in listViewAP.Columns)
            {
                // A width of -2 sizes each column to fit both its header and its contents.
                columnHeader.Width = -2;
            }

            // Assumes at least one device was passed in. Selecting this row runs
            // listViewAP_SelectedIndexChanged, which fills the schedule table.
            listViewAP.Items[0].Selected = true;

            for (int i = 0; i < 48; i++)
            {
                // The combo index equals the RebootTime value, because buttonAdd_Click stores
                // SelectedIndex directly.
                comboBoxRebootTime.Items.Add(RebootScheduleParameter.SucheduledItem.ToRebootTimeString(i));
            }
            
            comboBoxRebootTime.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int listViewCheckedCount = listViewAP.CheckedItems.Count;

            if (listViewCheckedCount == 0)
            {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            ApDevice[] apDeviceList = new ApDevice[listViewCheckedCount];
            
            for (int i=0;i<listViewCheckedCount;i++)
            {
                // The order follows the checked rows. Each row's Index points back into the
                // constructor's array.
                apDeviceList[i] = this.apDeviceList[listViewAP.CheckedItems[i].Index];
            }

            foreach (ApDevice apDevice in apDeviceList)
            {
                if (apDevice.IsRebootScheduleSupport == false)
                {
                    MessageBox.Show("再起動スケジュール設定に対応していないAPが含まれています。", "設定対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    return;
                }
            }

            // Only the upper bound is checked here, so an empty table is still accepted.
            if (listViewRebootSchedule.Items.Count > 8)
            {
                MessageBox.Show("設定できるスケジュール登録数は1～8です。", "スケジュール設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            // The first checked device supplies the base settings. The enable flag and the table
            // entries are then applied on top of them.
            ApItem apItem = new ApItem(this.apDeviceList[listViewAP.CheckedItems[0].Index]);
            apItem.RebootSchedule.Enabled = (checkBoxEnable.Checked ? ApItem.FunctionEnabled.Enabled : ApItem.FunctionEnabled.Disabled);

            foreach (ListViewItem listViewItem in listViewRebootSchedule.Items)
            {
                RebootScheduleParameter.SucheduledItem sucheduledItem = new RebootScheduleParameter.SucheduledItem();
                // Rebuilds the values from the table text, relying on ToDayOfWeek and ToRebootTime
                // to reverse the strings that Add_List wrote.
                sucheduledItem.DayOfWeek = RebootScheduleParameter.SucheduledItem.ToDayOfWeek(listViewItem.SubItems[0].Text);
                sucheduledItem.RebootTime = RebootScheduleParameter.SucheduledItem.ToRebootTime(listViewItem.SubItems[1].Text);
                        
                apItem.RebootSchedule.SucheduledItemList.Add(sucheduledItem);
            }

            FormRebootScheduleConfirm formRebootScheduleConfirm = new FormRebootScheduleConfirm(apDeviceList, apItem);

            DialogResult dialogResult = formRebootScheduleConfirm.ShowDialog(this);

            // ShowDialog does not dispose the form, so it is disposed here once its result has
            // been read.
            formRebootScheduleConfirm.Dispose();

            if (dialogResult == DialogResult.OK)
            {
                this.Close();
            }

            // When the confirmation is not OK, this form stays open and focus returns to the AP
            // list.
            listViewAP.Select();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            RebootScheduleParameter.SucheduledItem sucheduledItem = new RebootScheduleParameter.SucheduledItem();
                        
            // Builds a weekday bitmask from Monday (64) down to Sunday (1). For example, Monday
            // plus Friday gives 64 | 4 = 68.
            sucheduledItem.DayOfWeek = 0;

            if (this.checkBoxMonday.Checked == true)
            {
                sucheduledItem.DayOfWeek |= 64;
            }
            if (this.checkBoxTuesday.Checked == true)
            {
                sucheduledItem.DayOfWeek |= 32;
            }
            if (this.checkBoxWednesday.Checked == true)
            {
                sucheduledItem.DayOfWeek |= 16;
            }
            if (this.checkBoxThursday.Checked == true)
            {
                sucheduledItem.DayOfWeek |= 8;
            }
            if (this.checkBoxFriday.Checked == true)
            {
                sucheduledItem.DayOfWeek |= 4;
            }
            if (this.checkBoxSaturday.Checked == true)
            {
                sucheduledItem.DayOfWeek |= 2;
            }
            if (this.checkBoxSunday.Checked == true)
            {
                sucheduledItem.DayOfWeek |= 1;
            }

            if (sucheduledItem.DayOfWeek == 0)
            {
                MessageBox.Show("少なくとも1日を選択します。", "追加エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            // Stores the combo index itself as the time value, matching the order of the list
            // filled in the constructor.
            sucheduledItem.RebootTime = comboBoxRebootTime.SelectedIndex;
                        
            // check_Duplicate returns true when the entry is new.
            if (check_Duplicate(sucheduledItem) == false)
            {
                MessageBox.Show("既に同じスケジュール設定が登録されています。", "追加エラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return;
            }

            Add_List(sucheduledItem);

            foreach (ColumnHeader columnHeader in listViewRebootSchedule.Columns)
            {
                columnHeader.Width = -2;
            }

        }

        private void buttonSelectionDeletion_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem sel in listViewRebootSchedule.CheckedItems)
            {
                sel.Remove();
            }
            
        }

        private void buttonAllDeletion_Click(object sender, EventArgs e)
        {
            listViewRebootSchedule.Items.Clear();
        }

        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewAP.SelectedIndices.Count == 0)
            {
                return;
            }

            // Any unsaved edits in the table are discarded when another AP is selected.
            listViewRebootSchedule.Items.Clear();

            // MultiSelect is off, so this is the single selected row.
            int selectedIndex = listViewAP.SelectedIndices[listViewAP.SelectedIndices.Count - 1];

            create_List(apDeviceList[selectedIndex]);
        }

        /// <summary>
        /// Returns false only when both the whole bitmask and the time match an existing row. A
        /// mask of 64 and one of 68 at the same time therefore both count as new.
        /// </summary>
        private bool check_Duplicate(RebootScheduleParameter.SucheduledItem sucheduledItemCompare)
        {
            foreach (ListViewItem listViewItem in listViewRebootSchedule.Items)
            {
                if (sucheduledItemCompare.DayOfWeek == RebootScheduleParameter.SucheduledItem.ToDayOfWeek(listViewItem.SubItems[0].Text))
                {
                    if (sucheduledItemCompare.RebootTime == RebootScheduleParameter.SucheduledItem.ToRebootTime(listViewItem.SubItems[1].Text))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private void create_List(ApDevice apDevice)
        {
            // Mirrors the device's stored enable state, which overwrites whatever the user had set
            // before selecting this AP.
            checkBoxEnable.Checked = (apDevice.RebootSchedule.Enabled == ApItem.FunctionEnabled.Enabled ? true : false);

            foreach (RebootScheduleParameter.SucheduledItem sucheduledItem in apDevice.RebootSchedule.SucheduledItemList)
            {
                Add_List(sucheduledItem);
            }

            foreach (ColumnHeader columnHeader in listViewRebootSchedule.Columns)
            {
                columnHeader.Width = -2;
            }
        }

        private void Add_List(RebootScheduleParameter.SucheduledItem sucheduledItem)
        {
            // The weekday text goes in column 0 and the time text in column 1. check_Duplicate and
            // buttonOK_Click read back from those same positions.
            ListViewItem listViewItem = new ListViewItem(sucheduledItem.DayOfWeekString);
            listViewItem.SubItems.Add(RebootScheduleParameter.SucheduledItem.ToRebootTimeString(sucheduledItem.RebootTime));

            // New rows start unchecked, so "delete selection" removes only rows the user has
            // ticked.
            listViewItem.Checked = false;

            this.listViewRebootSchedule.Items.Add(listViewItem);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, not during
            // finalization.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRebootSchedule));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelAPList = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.columnHeaderAP = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIP = new System.Windows.Forms.ColumnHeader();
            this.labelEnable = new System.Windows.Forms.Label();
            this.checkBoxEnable = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listViewRebootSchedule = new System.Windows.Forms.ListView();
            this.columnHeaderDayOfWeek = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.buttonAllDeletion = new System.Windows.Forms.Button();
            this.buttonSelectionDeletion = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelRebootTime = new System.Windows.Forms.Label();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.comboBoxRebootTime = new System.Windows.Forms.ComboBox();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.labelNotice = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(346, 598);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 26);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(255, 598);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPList.Location = new System.Drawing.Point(14, 68);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new System.Drawing.Size(203, 18);
            this.labelAPList.TabIndex = 1;
            this.labelAPList.Text = "再起動スケジュール設定対象AP選択";
            // 
            // listViewAP
            // 
            this.listViewAP.CheckBoxes = true;
            this.listViewAP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderAP,
            this.columnHeaderIP});
            this.listViewAP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new System.Drawing.Point(12, 90);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(419, 133);
            this.listViewAP.TabIndex = 2;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            this.listViewAP.SelectedIndexChanged += new System.EventHandler(this.listViewAP_SelectedIndexChanged);
            // 
            // columnHeaderAP
            // 
            this.columnHeaderAP.Text = "設定対象AP";
            this.columnHeaderAP.Width = 90;
            // 
            // columnHeaderIP
            // 
            this.columnHeaderIP.Text = "IPアドレス";
            this.columnHeaderIP.Width = 72;
            // 
            // labelEnable
            // 
            this.labelEnable.AutoSize = true;
            this.labelEnable.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEnable.Location = new System.Drawing.Point(25, 237);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new System.Drawing.Size(44, 18);
            this.labelEnable.TabIndex = 3;
            this.labelEnable.Text = "再起動";
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.Location = new System.Drawing.Point(140, 236);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.Size = new System.Drawing.Size(51, 22);
            this.checkBoxEnable.TabIndex = 4;
            this.checkBoxEnable.Text = "有効";
            this.checkBoxEnable.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listViewRebootSchedule);
            this.groupBox2.Controls.Add(this.buttonAllDeletion);
            this.groupBox2.Controls.Add(this.buttonSelectionDeletion);
            this.groupBox2.Location = new System.Drawing.Point(12, 390);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(419, 202);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "スケジュールテーブル";
            // 
            // listViewRebootSchedule
            // 
            this.listViewRebootSchedule.CheckBoxes = true;
            this.listViewRebootSchedule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderDayOfWeek,
            this.columnHeaderTime});
            this.listViewRebootSchedule.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewRebootSchedule.FullRowSelect = true;
            this.listViewRebootSchedule.GridLines = true;
            this.listViewRebootSchedule.HideSelection = false;
            this.listViewRebootSchedule.Location = new System.Drawing.Point(16, 25);
            this.listViewRebootSchedule.MultiSelect = false;
            this.listViewRebootSchedule.Name = "listViewRebootSchedule";
            this.listViewRebootSchedule.Size = new System.Drawing.Size(386, 133);
            this.listViewRebootSchedule.TabIndex = 0;
            this.listViewRebootSchedule.UseCompatibleStateImageBehavior = false;
            this.listViewRebootSchedule.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderDayOfWeek
            // 
            this.columnHeaderDayOfWeek.Text = "曜日";
            this.columnHeaderDayOfWeek.Width = 76;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "時間";
            this.columnHeaderTime.Width = 86;
            // 
            // buttonAllDeletion
            // 
            this.buttonAllDeletion.Location = new System.Drawing.Point(128, 165);
            this.buttonAllDeletion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAllDeletion.Name = "buttonAllDeletion";
            this.buttonAllDeletion.Size = new System.Drawing.Size(106, 26);
            this.buttonAllDeletion.TabIndex = 2;
            this.buttonAllDeletion.Text = "すべてを削除";
            this.buttonAllDeletion.UseVisualStyleBackColor = true;
            this.buttonAllDeletion.Click += new System.EventHandler(this.buttonAllDeletion_Click);
            // 
            // buttonSelectionDeletion
            // 
            this.buttonSelectionDeletion.Location = new System.Drawing.Point(16, 165);
            this.buttonSelectionDeletion.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSelectionDeletion.Name = "buttonSelectionDeletion";
            this.buttonSelectionDeletion.Size = new System.Drawing.Size(106, 26);
            this.buttonSelectionDeletion.TabIndex = 1;
            this.buttonSelectionDeletion.Text = "選択を削除";
            this.buttonSelectionDeletion.UseVisualStyleBackColor = true;
            this.buttonSelectionDeletion.Click += new System.EventHandler(this.buttonSelectionDeletion_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(315, 78);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(87, 26);
            this.buttonAdd.TabIndex = 9;
            this.buttonAdd.Text = "追加";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelRebootTime);
            this.groupBox1.Controls.Add(this.buttonAdd);
            this.groupBox1.Controls.Add(this.checkBoxSunday);
            this.groupBox1.Controls.Add(this.comboBoxRebootTime);
            this.groupBox1.Controls.Add(this.checkBoxSaturday);
            this.groupBox1.Controls.Add(this.checkBoxFriday);
            this.groupBox1.Controls.Add(this.checkBoxThursday);
            this.groupBox1.Controls.Add(this.checkBoxWednesday);
            this.groupBox1.Controls.Add(this.checkBoxTuesday);
            this.groupBox1.Controls.Add(this.checkBoxMonday);
            this.groupBox1.Location = new System.Drawing.Point(12, 265);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(419, 119);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "スケジュール設定";
            // 
            // labelRebootTime
            // 
            this.labelRebootTime.AutoSize = true;
            this.labelRebootTime.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRebootTime.Location = new System.Drawing.Point(13, 81);
            this.labelRebootTime.Name = "labelRebootTime";
            this.labelRebootTime.Size = new System.Drawing.Size(68, 18);
            this.labelRebootTime.TabIndex = 7;
            this.labelRebootTime.Text = "再起動時間";
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxSunday.Location = new System.Drawing.Point(358, 24);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new System.Drawing.Size(48, 36);
            this.checkBoxSunday.TabIndex = 6;
            this.checkBoxSunday.Text = "日曜日";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            // 
            // comboBoxRebootTime
            // 
            this.comboBoxRebootTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRebootTime.FormattingEnabled = true;
            this.comboBoxRebootTime.Location = new System.Drawing.Point(128, 78);
            this.comboBoxRebootTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxRebootTime.Name = "comboBoxRebootTime";
            this.comboBoxRebootTime.Size = new System.Drawing.Size(132, 26);
            this.comboBoxRebootTime.TabIndex = 8;
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxSaturday.Location = new System.Drawing.Point(301, 24);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new System.Drawing.Size(48, 36);
            this.checkBoxSaturday.TabIndex = 5;
            this.checkBoxSaturday.Text = "土曜日";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxFriday.Location = new System.Drawing.Point(244, 24);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new System.Drawing.Size(48, 36);
            this.checkBoxFriday.TabIndex = 4;
            this.checkBoxFriday.Text = "金曜日";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.AutoSize = true;
            this.checkBoxThursday.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxThursday.Location = new System.Drawing.Point(187, 24);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.Size = new System.Drawing.Size(48, 36);
            this.checkBoxThursday.TabIndex = 3;
            this.checkBoxThursday.Text = "木曜日";
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxWednesday.Location = new System.Drawing.Point(130, 24);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new System.Drawing.Size(48, 36);
            this.checkBoxWednesday.TabIndex = 2;
            this.checkBoxWednesday.Text = "水曜日";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxTuesday
            // 
            this.checkBoxTuesday.AutoSize = true;
            this.checkBoxTuesday.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxTuesday.Location = new System.Drawing.Point(73, 24);
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.Size = new System.Drawing.Size(48, 36);
            this.checkBoxTuesday.TabIndex = 1;
            this.checkBoxTuesday.Text = "火曜日";
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.CheckAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.checkBoxMonday.Location = new System.Drawing.Point(16, 24);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new System.Drawing.Size(48, 36);
            this.checkBoxMonday.TabIndex = 0;
            this.checkBoxMonday.Text = "月曜日";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            // 
            // labelNotice
            // 
            this.labelNotice.BackColor = System.Drawing.SystemColors.ControlLight;
            this.labelNotice.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelNotice.Location = new System.Drawing.Point(12, 9);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(419, 51);
            this.labelNotice.TabIndex = 0;
            this.labelNotice.Text = "再起動スケジュール機能を使用するためには、時刻の設定にNTPサーバーを使用してください。";
            // 
            // FormRebootSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(444, 637);
            this.Controls.Add(this.labelNotice);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxEnable);
            this.Controls.Add(this.labelEnable);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRebootSchedule";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "再起動スケジュール設定";
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
