using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;
using static APManagerApSytemex.ApItem;

namespace APManagerApplication
{
    public class FormRadiusServer : Form
    {
        //================================================================================
        // private変数
        //================================================================================
        private ApDevice[] apDeviceList;
        private RadiusServerProperties[] radiusProperty = new RadiusServerProperties[8];
        private List<UserControlRadiusServer> controls = new List<UserControlRadiusServer>();

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //================================================================================
        // プロパティ
        //================================================================================
        private bool IsRadiusManagementPortSupport => new List<ApDevice>(apDeviceList).Find(
            delegate (ApDevice x)
            {
                return !(x.IsRadiusManagementPortSupport);
            }) == null;
        
        //================================================================================
        // public メソッド
        //================================================================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormRadiusServer(ApDevice[] apDeviceList)
        {
            InitializeComponent();
            this.apDeviceList = apDeviceList;
            foreach (ApDevice ap in this.apDeviceList)
            {
                ListViewItem item = new ListViewItem(ap.Name);
                item.SubItems.Add(ap.IPAddressString);
                item.Checked = true;
                listViewAP.Items.Add(item);
            }
            listViewAP.Columns.Add("設定ベースAP選択", -2, HorizontalAlignment.Left);
            listViewAP.Columns.Add("IPアドレス", -2, HorizontalAlignment.Left);
            InitializeRadiusServerProperties();
            // Monoはチェック済みで加えた行のItemCheckedを起こさないため、先頭のAPの値をここで読み込む
            listViewAP_ItemChecked(listViewAP, new ItemCheckedEventArgs(listViewAP.Items[0]));
        }

        //================================================================================
        // private メソッド
        //================================================================================

        private void InitializeRadiusServerProperties()
        {
            controls.Add(RadiusServer2gPri);
            controls.Add(RadiusServer2gSec);
            controls.Add(RadiusServer5gPri);
            controls.Add(RadiusServer5gSec);
            controls.Add(RadiusServer6gPri);
            controls.Add(RadiusServer6gSec);
            controls.Add(RadiusServerMloPri);
            controls.Add(RadiusServerMloSec);
            for (int i = 0; i < 8; i++)
            {
                this.tabTarget.TabPages[i].Text = ApItem.RadiusServerPropertyNames[i];
            }
        }

        private void UpdateTabs()
        {
            for (int tabType = 0; tabType < 8; tabType++)
            {
                controls[tabType].Set(this.radiusProperty[tabType], this.IsRadiusManagementPortSupport);
            }
        }

        //================================================================================
        // event
        //================================================================================


        private void listViewAP_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            string checkedItemText = e.Item.Text;
            listViewAP.ItemChecked -= new ItemCheckedEventHandler(listViewAP_ItemChecked);
            foreach (ListViewItem item in listViewAP.Items)
            {
                if (checkedItemText != item.Text)
                {
                    item.Checked = false;
                }
            }
            listViewAP.ItemChecked += new ItemCheckedEventHandler(listViewAP_ItemChecked);
            for (int i = 0; i < 8; i++)
            {
                radiusProperty[i] = i < this.apDeviceList[e.Item.Index].RadiusServer.Length ? this.apDeviceList[e.Item.Index].RadiusServer[i] : new RadiusServerProperties();
            }
            this.UpdateTabs();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool ignoreRms = false;
            DialogResult dlgret;
            foreach (ApDevice ap in this.apDeviceList)
            {
                if (ap.VersionCheckValue < FirmwareVersion.AFTER_PHASE2)
                {
                    MessageBox.Show("RADIUSサーバー設定に対応していないバージョンのAPが存在します。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ap.IsRadiusServerSupport == false)
                {
                    MessageBox.Show("RADIUSサーバー設定に対応していないAPが存在します。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (ap.IsRadiusManagementPortSupport == false)
                {
                    ignoreRms = true;
                }
            }
            for (int tabType = 0; tabType < 8; tabType++)
            {
                this.tabTarget.SelectedIndex = tabType;
                string message = String.Empty;
                if (controls[tabType].CheckParameter(ref message, ignoreRms) == false)
                {
                    MessageBox.Show(this.tabTarget.TabPages[tabType].Text + "の" + message, "設定値エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                radiusProperty[tabType] = controls[tabType].Get();
            }
            foreach (ApDevice ap in this.apDeviceList)
            {
                if ((ap.IsWireless6GHzSupport == false) || (ap.IsMLOSupport == false)) 
                {
                    MessageBox.Show("6GHz, MLOは対応機種のみ反映されます。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
            }
            FormRadiusServerConfirm formRadiusServerConfirm = new FormRadiusServerConfirm(this.apDeviceList, this.radiusProperty);
            dlgret = formRadiusServerConfirm.ShowDialog(this);
            formRadiusServerConfirm.Dispose();
            if (dlgret == DialogResult.OK)
            {
                this.Close();
            }
        }

        /// <summary>
        /// [処理概要] キャンセルボタンが押下された時イベントハンドラ
        /// [引数]
        ///  sender - ハンドラを呼び出したオブジェクト
        ///  e      - イベント パラメータ
        /// [戻り値]
        ///   なし
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。             
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRadiusServer));
            this.labelAPList = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.tabTarget = new System.Windows.Forms.TabControl();
            this.tab2gPrimary = new System.Windows.Forms.TabPage();
            this.RadiusServer2gPri = new UserControlRadiusServer();
            this.tab2gSecondary = new System.Windows.Forms.TabPage();
            this.RadiusServer2gSec = new UserControlRadiusServer();
            this.tab5gPrimary = new System.Windows.Forms.TabPage();
            this.RadiusServer5gPri = new UserControlRadiusServer();
            this.tab5gSecondary = new System.Windows.Forms.TabPage();
            this.RadiusServer5gSec = new UserControlRadiusServer();
            this.tab6gPrimary = new System.Windows.Forms.TabPage();
            this.tab6gSecondary = new System.Windows.Forms.TabPage();
            this.tabMloPrimary = new System.Windows.Forms.TabPage();
            this.tabMloSecondary = new System.Windows.Forms.TabPage();
            this.RadiusServer6gPri = new UserControlRadiusServer();
            this.RadiusServer6gSec = new UserControlRadiusServer();
            this.RadiusServerMloPri = new UserControlRadiusServer();
            this.RadiusServerMloSec = new UserControlRadiusServer();
            this.tabTarget.SuspendLayout();
            this.tab2gPrimary.SuspendLayout();
            this.tab2gSecondary.SuspendLayout();
            this.tab5gPrimary.SuspendLayout();
            this.tab5gSecondary.SuspendLayout();
            this.tab6gPrimary.SuspendLayout();
            this.tab6gSecondary.SuspendLayout();
            this.tabMloPrimary.SuspendLayout();
            this.tabMloSecondary.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPList.Location = new System.Drawing.Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new System.Drawing.Size(83, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "対象APリスト";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(339, 452);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "閉じる";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(248, 452);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // listViewAP
            // 
            this.listViewAP.CheckBoxes = true;
            this.listViewAP.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.HideSelection = false;
            this.listViewAP.Location = new System.Drawing.Point(12, 30);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(411, 124);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            this.listViewAP.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewAP_ItemChecked);
            // 
            // tabTarget
            // 
            this.tabTarget.Controls.Add(this.tab2gPrimary);
            this.tabTarget.Controls.Add(this.tab2gSecondary);
            this.tabTarget.Controls.Add(this.tab5gPrimary);
            this.tabTarget.Controls.Add(this.tab5gSecondary);
            this.tabTarget.Controls.Add(this.tab6gPrimary);
            this.tabTarget.Controls.Add(this.tab6gSecondary);
            this.tabTarget.Controls.Add(this.tabMloPrimary);
            this.tabTarget.Controls.Add(this.tabMloSecondary);
            this.tabTarget.Location = new System.Drawing.Point(12, 160);
            this.tabTarget.Name = "tabTarget";
            this.tabTarget.SelectedIndex = 0;
            this.tabTarget.Size = new System.Drawing.Size(412, 283);
            this.tabTarget.TabIndex = 2;
            // 
            // tab2gPrimary
            // 
            this.tab2gPrimary.Controls.Add(this.RadiusServer2gPri);
            this.tab2gPrimary.Location = new System.Drawing.Point(4, 27);
            this.tab2gPrimary.Name = "tab2gPrimary";
            this.tab2gPrimary.Padding = new System.Windows.Forms.Padding(3);
            this.tab2gPrimary.Size = new System.Drawing.Size(404, 252);
            this.tab2gPrimary.TabIndex = 0;
            this.tab2gPrimary.Text = "tab2gPrimary";
            this.tab2gPrimary.UseVisualStyleBackColor = true;
            // 
            // RadiusServer2gPri
            // 
            this.RadiusServer2gPri.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RadiusServer2gPri.Location = new System.Drawing.Point(5, 8);
            this.RadiusServer2gPri.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadiusServer2gPri.Name = "RadiusServer2gPri";
            this.RadiusServer2gPri.Size = new System.Drawing.Size(394, 237);
            this.RadiusServer2gPri.TabIndex = 0;
            // 
            // tab2gSecondary
            // 
            this.tab2gSecondary.Controls.Add(this.RadiusServer2gSec);
            this.tab2gSecondary.Location = new System.Drawing.Point(4, 27);
            this.tab2gSecondary.Name = "tab2gSecondary";
            this.tab2gSecondary.Padding = new System.Windows.Forms.Padding(3);
            this.tab2gSecondary.Size = new System.Drawing.Size(404, 252);
            this.tab2gSecondary.TabIndex = 1;
            this.tab2gSecondary.Text = "tab2gSecondary";
            this.tab2gSecondary.UseVisualStyleBackColor = true;
            // 
            // RadiusServer2gSec
            // 
            this.RadiusServer2gSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RadiusServer2gSec.Location = new System.Drawing.Point(5, 8);
            this.RadiusServer2gSec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadiusServer2gSec.Name = "RadiusServer2gSec";
            this.RadiusServer2gSec.Size = new System.Drawing.Size(394, 237);
            this.RadiusServer2gSec.TabIndex = 1;
            // 
            // tab5gPrimary
            // 
            this.tab5gPrimary.Controls.Add(this.RadiusServer5gPri);
            this.tab5gPrimary.Location = new System.Drawing.Point(4, 27);
            this.tab5gPrimary.Name = "tab5gPrimary";
            this.tab5gPrimary.Size = new System.Drawing.Size(404, 252);
            this.tab5gPrimary.TabIndex = 2;
            this.tab5gPrimary.Text = "tab5gPrimary";
            this.tab5gPrimary.UseVisualStyleBackColor = true;
            // 
            // RadiusServer5gPri
            // 
            this.RadiusServer5gPri.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RadiusServer5gPri.Location = new System.Drawing.Point(5, 8);
            this.RadiusServer5gPri.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadiusServer5gPri.Name = "RadiusServer5gPri";
            this.RadiusServer5gPri.Size = new System.Drawing.Size(394, 237);
            this.RadiusServer5gPri.TabIndex = 1;
            // 
            // tab5gSecondary
            // 
            this.tab5gSecondary.Controls.Add(this.RadiusServer5gSec);
            this.tab5gSecondary.Location = new System.Drawing.Point(4, 27);
            this.tab5gSecondary.Name = "tab5gSecondary";
            this.tab5gSecondary.Size = new System.Drawing.Size(404, 252);
            this.tab5gSecondary.TabIndex = 3;
            this.tab5gSecondary.Text = "tab5gSecondary";
            this.tab5gSecondary.UseVisualStyleBackColor = true;
            // 
            // RadiusServer5gSec
            // 
            this.RadiusServer5gSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RadiusServer5gSec.Location = new System.Drawing.Point(5, 8);
            this.RadiusServer5gSec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadiusServer5gSec.Name = "RadiusServer5gSec";
            this.RadiusServer5gSec.Size = new System.Drawing.Size(394, 237);
            this.RadiusServer5gSec.TabIndex = 1;
            // 
            // tab6gPrimary
            // 
            this.tab6gPrimary.Controls.Add(this.RadiusServer6gPri);
            this.tab6gPrimary.Location = new System.Drawing.Point(4, 27);
            this.tab6gPrimary.Name = "tab6gPrimary";
            this.tab6gPrimary.Padding = new System.Windows.Forms.Padding(3);
            this.tab6gPrimary.Size = new System.Drawing.Size(404, 252);
            this.tab6gPrimary.TabIndex = 4;
            this.tab6gPrimary.Text = "tab6gPrimary";
            this.tab6gPrimary.UseVisualStyleBackColor = true;
            // 
            // tab6gSecondary
            // 
            this.tab6gSecondary.Controls.Add(this.RadiusServer6gSec);
            this.tab6gSecondary.Location = new System.Drawing.Point(4, 27);
            this.tab6gSecondary.Name = "tab6gSecondary";
            this.tab6gSecondary.Padding = new System.Windows.Forms.Padding(3);
            this.tab6gSecondary.Size = new System.Drawing.Size(404, 252);
            this.tab6gSecondary.TabIndex = 5;
            this.tab6gSecondary.Text = "tab6gSecondary";
            this.tab6gSecondary.UseVisualStyleBackColor = true;
            // 
            // tabMloPrimary
            // 
            this.tabMloPrimary.Controls.Add(this.RadiusServerMloPri);
            this.tabMloPrimary.Location = new System.Drawing.Point(4, 27);
            this.tabMloPrimary.Name = "tabMloPrimary";
            this.tabMloPrimary.Padding = new System.Windows.Forms.Padding(3);
            this.tabMloPrimary.Size = new System.Drawing.Size(404, 252);
            this.tabMloPrimary.TabIndex = 6;
            this.tabMloPrimary.Text = "tabMloPrimary";
            this.tabMloPrimary.UseVisualStyleBackColor = true;
            // 
            // tabMloSecondary
            // 
            this.tabMloSecondary.Controls.Add(this.RadiusServerMloSec);
            this.tabMloSecondary.Location = new System.Drawing.Point(4, 27);
            this.tabMloSecondary.Name = "tabMloSecondary";
            this.tabMloSecondary.Padding = new System.Windows.Forms.Padding(3);
            this.tabMloSecondary.Size = new System.Drawing.Size(404, 252);
            this.tabMloSecondary.TabIndex = 7;
            this.tabMloSecondary.Text = "tabMloSecondary";
            this.tabMloSecondary.UseVisualStyleBackColor = true;
            // 
            // RadiusServer6gPri
            // 
            this.RadiusServer6gPri.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RadiusServer6gPri.Location = new System.Drawing.Point(5, 8);
            this.RadiusServer6gPri.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadiusServer6gPri.Name = "RadiusServer6gPri";
            this.RadiusServer6gPri.Size = new System.Drawing.Size(394, 237);
            this.RadiusServer6gPri.TabIndex = 2;
            // 
            // RadiusServer6gSec
            // 
            this.RadiusServer6gSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RadiusServer6gSec.Location = new System.Drawing.Point(5, 8);
            this.RadiusServer6gSec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadiusServer6gSec.Name = "RadiusServer6gSec";
            this.RadiusServer6gSec.Size = new System.Drawing.Size(394, 237);
            this.RadiusServer6gSec.TabIndex = 2;
            // 
            // RadiusServerMloPri
            // 
            this.RadiusServerMloPri.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RadiusServerMloPri.Location = new System.Drawing.Point(5, 8);
            this.RadiusServerMloPri.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadiusServerMloPri.Name = "RadiusServerMloPri";
            this.RadiusServerMloPri.Size = new System.Drawing.Size(394, 237);
            this.RadiusServerMloPri.TabIndex = 2;
            // 
            // RadiusServerMloSec
            // 
            this.RadiusServerMloSec.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.RadiusServerMloSec.Location = new System.Drawing.Point(5, 8);
            this.RadiusServerMloSec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RadiusServerMloSec.Name = "RadiusServerMloSec";
            this.RadiusServerMloSec.Size = new System.Drawing.Size(394, 237);
            this.RadiusServerMloSec.TabIndex = 2;
            // 
            // FormRadiusServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(436, 490);
            this.Controls.Add(this.tabTarget);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelAPList);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRadiusServer";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RADIUSサーバー設定";
            this.tabTarget.ResumeLayout(false);
            this.tab2gPrimary.ResumeLayout(false);
            this.tab2gSecondary.ResumeLayout(false);
            this.tab5gPrimary.ResumeLayout(false);
            this.tab5gSecondary.ResumeLayout(false);
            this.tab6gPrimary.ResumeLayout(false);
            this.tab6gSecondary.ResumeLayout(false);
            this.tabMloPrimary.ResumeLayout(false);
            this.tabMloSecondary.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelAPList;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.TabControl tabTarget;
        private System.Windows.Forms.TabPage tab2gPrimary;
        private System.Windows.Forms.TabPage tab2gSecondary;
        private System.Windows.Forms.TabPage tab5gPrimary;
        private System.Windows.Forms.TabPage tab5gSecondary;
        private UserControlRadiusServer RadiusServer2gPri;
        private UserControlRadiusServer RadiusServer2gSec;
        private UserControlRadiusServer RadiusServer5gPri;
        private UserControlRadiusServer RadiusServer5gSec;
        private System.Windows.Forms.TabPage tab6gPrimary;
        private System.Windows.Forms.TabPage tab6gSecondary;
        private System.Windows.Forms.TabPage tabMloPrimary;
        private System.Windows.Forms.TabPage tabMloSecondary;
        private UserControlRadiusServer RadiusServer6gPri;
        private UserControlRadiusServer RadiusServer6gSec;
        private UserControlRadiusServer RadiusServerMloPri;
        private UserControlRadiusServer RadiusServerMloSec;
    }
}
