/*
 * A WinForms dialog lists the given access points with checkboxes and lets the user mark one as
 * the settings base for a multi-SSID edit. Pressing the edit button checks every listed device,
 * not only the marked one, against the base, and stops at the first failure with an error box. If
 * every check passes, FormMultiSsidSetting opens modally with all devices, the base's SSID list,
 * the smallest SSID limit and the base device. If that dialog returns OK, its SSID list is passed
 * to FormApSetting in multi-SSID mode, which is also shown modally. The apDeviceList array is the
 * shared state: the constructor turns it into list rows, and the OK handler validates it and hands
 * it on.
 */
using APManagerApSytemex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace APManagerApplication
{
    public class FormMultiSsidSelect : Form
    {
        /// <summary>
        /// The caller's array, in order; each element becomes one row, and buttonOK_Click validates
        /// and forwards all of them regardless of which rows are checked.
        /// </summary>
        private ApDevice[] apDeviceList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelApList;
        private System.Windows.Forms.ListView listViewAP;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;

        /// <summary>
        /// Each row holds the device name as item text and its IP string as sub-item 1, which
        /// buttonOK_Click later uses to find the base device; rows are created checked.
        /// </summary>
        public FormMultiSsidSelect(ApDevice[] apDeviceList)
        {
            InitializeComponent();
            this.apDeviceList = apDeviceList;

            foreach (ApDevice ap in this.apDeviceList)
            {
                ListViewItem item = new ListViewItem(ap.Name);
                item.SubItems.Add(ap.IPAddressString);
                item.Checked = true;
                this.listViewAP.Items.Add(item);
            }
            // A width of -2 makes each column auto-size to fit its header text.
            this.listViewAP.Columns.Add("設定ベースAP選択", -2, HorizontalAlignment.Left);
            this.listViewAP.Columns.Add("IPアドレス", -2, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Keeps at most one row checked by unchecking every row whose text differs from the row
        /// that changed. It runs on uncheck as well, so unchecking the only checked row leaves none
        /// checked. Example: with "AP-A" checked, checking "AP-B" leaves only "AP-B" checked. Rows
        /// are matched by name, so rows sharing the changed row's name keep their state.
        /// </summary>
        private void listViewAP_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            string check = e.Item.Text;

            // Detached while unchecking the other rows, because each of those changes would
            // otherwise raise ItemChecked and re-enter this loop.
            this.listViewAP.ItemChecked -= new ItemCheckedEventHandler(this.listViewAP_ItemChecked);
            foreach (ListViewItem item in this.listViewAP.Items)
            {
                if (check != item.Text)
                {
                    item.Checked = false;
                }
            }
            // Reattached so the next user click is handled again.
            this.listViewAP.ItemChecked += new ItemCheckedEventHandler(this.listViewAP_ItemChecked);
        }


        /// <summary>
        /// Checks run in a fixed order: firmware, selection count, base radio state, MAC filter
        /// mode, per-band rules, then notices. Every error returns before any dialog opens, but the
        /// final notices only inform and let the flow continue.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A List copy is made so Find can be used for lookups.
            List<ApDevice> deviceList = this.apDeviceList.ToList<ApDevice>();
            String modelName = this.apDeviceList[0].ModelString;

            // マルチSSID設定に対応したバージョンかを確認
            for (int i=0; i < deviceList.Count; i++)
            {
                // The first device below AFTER_PHASE2 stops the flow, even if it is not the
                // checked row.
                if (deviceList[i].VersionCheckValue < FirmwareVersion.AFTER_PHASE2)
                {
                    MessageBox.Show("マルチSSID設定に対応していないバージョンのAPが存在します。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // 選択装置の検査
            if (listViewAP.CheckedItems.Count != 1)
            {
                // Reached with zero checked rows, since the ItemChecked handler normally leaves at
                // most one.
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定ベースAP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 設定ベースとするAP
            String selectIp = listViewAP.CheckedItems[0].SubItems[1].Text;
            // The IP from the checked row's second column selects the first device with the same
            // IPAddressString; the match works because the constructor filled that column from the
            // same property.
            ApDevice selectAp = deviceList.Find(item => item.IPAddressString == selectIp);


            // 無線設定が無効なら接続対象外
            if (selectAp.WirelessProps2.WirelessEnabled != ApItem.FunctionEnabled.Enabled &&
                selectAp.WirelessProps5.WirelessEnabled != ApItem.FunctionEnabled.Enabled &&
                selectAp.WirelessProps6.WirelessEnabled != ApItem.FunctionEnabled.Enabled
            )
            {
                // Shown only when the 2.4GHz, 5GHz and 6GHz radios are all disabled on the base.
                MessageBox.Show("設定ベースAPの無線設定が無効です。", "無線設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // メインAPはTP-Link EAP225 or EAP265(option)のみなので、対象AP側にTP-Link以外が含まれていたら終了
            if (deviceList.Find(x => x.MacFiliterMode == ApItem.MACFilterModeType.TPLINK2) != null)
            {
                // If any device uses TPLINK2, all must; for example, modes TPLINK2, TPLINK2 and
                // another mode fail here.
                if (deviceList.Find(x => x.MacFiliterMode != ApItem.MACFilterModeType.TPLINK2) != null)
                {
                    MessageBox.Show("選択されたAPにはMACアドレスフィルターの仕様が異なるモデルが混在しています。同じ仕様のAPのみ選択してください。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Same rule for TPLINK3. Devices using neither mode can be mixed freely.
            if (deviceList.Find(x => x.MacFiliterMode == ApItem.MACFilterModeType.TPLINK3) != null)
            {
                if (deviceList.Find(x => x.MacFiliterMode != ApItem.MACFilterModeType.TPLINK3) != null)
                {
                    MessageBox.Show("選択されたAPにはMACアドレスフィルターの仕様が異なるモデルが混在しています。同じ仕様のAPのみ選択してください。", "対象AP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
                  
            // メインのAPが2.4Gのみなら残りは2.4Gのみ, メインが5Gのみなら残りは5Gのみとなっている
            // 最小のMAXSSID値となるAP
            int minMaxSsidNumber = deviceList.Min(x => x.MaxSSIDNum);
            // Collects device names for each band check and is cleared before reuse.
            // minMaxSsidNumber above is the smallest MaxSSIDNum across all devices: for limits 8,
            // 4 and 16 it is 4, so a base with a 2.4GHz MaxSSID of 6 fails below.
            List<string> errorNameList = new List<string>();

            // メインAPで2.4Ｇが有効な場合
            if (selectAp.WirelessProps2.WirelessEnabled == ApItem.FunctionEnabled.Enabled)
            {
                errorNameList.Clear();
                // When the base has 2.4GHz enabled, every device must also have it enabled; all
                // failing names go into one message.
                foreach (ApDevice selectDevice in deviceList)
                {
                    if (selectDevice.WirelessProps2.WirelessEnabled != ApItem.FunctionEnabled.Enabled)
                    {
                        errorNameList.Add(selectDevice.Name);
                    }
                }
                if (errorNameList.Count > 0)
                {
                    MessageBox.Show("2.4GHzが有効なAPを設定ベースとして選択しましたが、リストに2.4GHzが無効なAP[" + String.Join(", ", errorNameList) + "]が含まれています。", "設定ベースAP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (minMaxSsidNumber < selectAp.WirelessProps2.MaxSSID)
                {
                    MessageBox.Show("設定ベースAPの2.4GHz有効SSID数を" + minMaxSsidNumber.ToString() + "以下にしてください。", "最大SSID数エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            
            // メインAPで5Gが有効な場合
            if (selectAp.WirelessProps5.WirelessEnabled == ApItem.FunctionEnabled.Enabled)
            {
                errorNameList.Clear();
                // Same rules as 2.4GHz, using the base's 5GHz MaxSSID against the same shared
                // minimum.
                foreach (ApDevice selectDevice in deviceList)
                {
                    if (selectDevice.WirelessProps5.WirelessEnabled != ApItem.FunctionEnabled.Enabled)
                    {
                        errorNameList.Add(selectDevice.Name);
                    }
                }
                if (errorNameList.Count > 0)
                {
                    MessageBox.Show("5GHzが有効なAPを設定ベースとして選択しましたが、リストに5GHzが無効なAP[" + String.Join(", ", errorNameList) + "]が含まれています。", "設定ベースAP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // 2.4Gと5GのMAXSSIDが異なるため、5Gの分もチェックするようにする
                else if (minMaxSsidNumber < selectAp.WirelessProps5.MaxSSID)
                {
                    MessageBox.Show("設定ベースAPの5GHz有効SSID数を" + minMaxSsidNumber.ToString() + "以下にしてください。", "最大SSID数エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // メインAPで6Gが有効な場合
            if (selectAp.WirelessProps6.WirelessEnabled == ApItem.FunctionEnabled.Enabled)
            {
                errorNameList.Clear();
                // Same rules for 6GHz.
                foreach (ApDevice selectDevice in deviceList)
                {
                    if (selectDevice.WirelessProps6.WirelessEnabled != ApItem.FunctionEnabled.Enabled)
                    {
                        errorNameList.Add(selectDevice.Name);
                    }
                }
                if (errorNameList.Count > 0)
                {
                    MessageBox.Show("6GHzが有効なAPを設定ベースとして選択しましたが、リストに6GHzが無効なAP[" + String.Join(", ", errorNameList) + "]が含まれています。", "設定ベースAP選択エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else if (minMaxSsidNumber < selectAp.WirelessProps6.MaxSSID)
                {
                    MessageBox.Show("設定ベースAPの6GHz有効SSID数を" + minMaxSsidNumber.ToString() + "以下にしてください。", "最大SSID数エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            
            // メインAPで2.4Gが無効な場合、無線設定有効リストにメインAPの2.4Gが有効なAPが含まれていたら警告
            if (selectAp.WirelessProps2.WirelessEnabled != ApItem.FunctionEnabled.Enabled)
            {
                // When a band is disabled on the base, devices with it enabled are only reported
                // with an information box; up to three such boxes can appear in turn before the
                // next dialog.
                errorNameList.Clear();
                foreach (ApDevice selectDevice in deviceList)
                {
                    if (selectDevice.WirelessProps2.WirelessEnabled == ApItem.FunctionEnabled.Enabled)
                    {
                        errorNameList.Add(selectDevice.Name);
                    }
                }
                if (errorNameList.Count > 0)
                {
                    MessageBox.Show("設定ベースAPは2.4GHzが無効です。リストに2.4GHzが有効なAP[" + String.Join(", ", errorNameList) + "]が含まれていますが2.4GHz設定は行われません。",
                                    "注意",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }

            // メインAPで5Gが無効な場合、無線設定有効リストにメインAPの5Gが有効なAPが含まれていたら警告
            if (selectAp.WirelessProps5.WirelessEnabled != ApItem.FunctionEnabled.Enabled)
            {
                errorNameList.Clear();
                foreach (ApDevice selectDevice in deviceList)
                {
                    if (selectDevice.WirelessProps5.WirelessEnabled == ApItem.FunctionEnabled.Enabled)
                    {
                        errorNameList.Add(selectDevice.Name);
                    }
                }
                if (errorNameList.Count > 0)
                {
                    MessageBox.Show("設定ベースAPは5GHzが無効です。リストに5GHzが有効なAP[" + String.Join(", ", errorNameList) + "]が含まれていますが5GHz設定は行われません。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            // メインAPで6Gが無効な場合、無線設定有効リストにメインAPの6Gが有効なAPが含まれていたら警告
            if (selectAp.WirelessProps6.WirelessEnabled != ApItem.FunctionEnabled.Enabled)
            {
                errorNameList.Clear();
                foreach (ApDevice selectDevice in deviceList)
                {
                    if (selectDevice.WirelessProps6.WirelessEnabled == ApItem.FunctionEnabled.Enabled)
                    {
                        errorNameList.Add(selectDevice.Name);
                    }
                }
                if (errorNameList.Count > 0)
                {
                    MessageBox.Show("設定ベースAPは6GHzが無効です。リストに6GHzが有効なAP[" + String.Join(", ", errorNameList) + "]が含まれていますが6GHz設定は行われません。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }            

            // The SSID dialog receives every device, not only the checked one, together with the
            // base's own SSID list.
            FormMultiSsidSetting formSsidSetting = new FormMultiSsidSetting(deviceList, selectAp.SsidList, minMaxSsidNumber, selectAp);

            // SSID選択画面を表示する
            if (formSsidSetting.ShowDialog(this) == DialogResult.OK)
            {
                // 設定ベースアクセスポイント設定画面オブジェクトの生成。
                FormApSetting formApSetting = new FormApSetting(SettingType.MultiSsidSetting, this.apDeviceList);

                // マルチSSID設定リスト
                List<SsidItem> ssidList = formSsidSetting.GetSsidList();

                // マルチSSID設定情報を設定ベースアクセスポイント設定画面に付与
                formApSetting.InitMultiSsidItem(ssidList);

                // いつもの設定画面を表示
                formApSetting.ShowDialog(this);

                // 設定画面が閉じられたら破棄する
                formApSetting.Dispose();
            }
            // Disposed whether or not the SSID dialog returned OK.
            formSsidSetting.Dispose();
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without validating anything or opening the SSID dialog.
            Close();
        }

        /// <summary>
        /// When disposing explicitly, releases the components container if it exists, then lets the
        /// base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the label, the checkbox list view and the two buttons, and wires the ItemChecked
        /// and Click handlers. The form has a fixed size, no minimize or maximize box, centres on
        /// its parent and loads its icon from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMultiSsidSelect));
            this.labelApList = new System.Windows.Forms.Label();
            this.listViewAP = new System.Windows.Forms.ListView();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelApList
            // 
            this.labelApList.AutoSize = true;
            this.labelApList.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelApList.Location = new System.Drawing.Point(12, 9);
            this.labelApList.Name = "labelApList";
            this.labelApList.Size = new System.Drawing.Size(165, 18);
            this.labelApList.TabIndex = 0;
            this.labelApList.Text = "マルチSSID設定 対象AP選択";
            // 
            // listViewAP
            // 
            this.listViewAP.CheckBoxes = true;
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.Location = new System.Drawing.Point(12, 32);
            this.listViewAP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new System.Drawing.Size(382, 120);
            this.listViewAP.TabIndex = 1;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            this.listViewAP.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listViewAP_ItemChecked);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.Location = new System.Drawing.Point(309, 163);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 26);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "閉じる";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonOK.Location = new System.Drawing.Point(218, 163);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(85, 26);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "SSID編集";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormMultiSsidSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(407, 201);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelApList);
            this.Controls.Add(this.listViewAP);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMultiSsidSelect";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "マルチSSID選択";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
