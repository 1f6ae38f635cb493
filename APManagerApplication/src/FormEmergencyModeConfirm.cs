/*
 * Confirms an emergency SSID change for a set of access points before handing it to the settings
 * dialog. The constructor stores the new and previous mode and execute flags plus the port
 * setting, lists the devices, then calls UpdateForms once to choose one of four wordings and
 * colour schemes and to fill the summary list. The OK button opens FormApSetting with the same
 * devices and flags; this form applies nothing itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication {
    public partial class FormEmergencyModeConfirm : Form {
        private ApDevice[] apDeviceList;
        private Boolean emergencyMode;
        private Boolean emergencyExec;
        /// <summary>
        /// Flags from before the change; UpdateForms reads them only to tell a stop request from a
        /// plain enable request.
        /// </summary>
        private Boolean priviousEmergencyMode;
        private Boolean priviousEmergencyExec;
        /// <summary>
        /// Passed through to FormApSetting; it appears in the summary only when mode and execute
        /// are both on.
        /// </summary>
        private ApItem.AvailablePortProperty availablePort;
        private static String EmergSsid = "00000JAPAN";
        private static String InfoNormal = "災害用統一SSID「" + EmergSsid + "」を起動します。";
        private static String InfoEmergency = "災害用統一SSID「" + EmergSsid + "」を停止します。";
        private static String InfoModeOn = "災害用統一SSIDを起動可能にします。";
        private static String InfoModeOff = "災害用統一SSIDを起動不可にします。";
        /// <summary>
        /// Only the start case has detail text; the other three detail strings are empty, so
        /// labelDetail stays blank for them.
        /// </summary>
        private static String DetailNormal =
            "選択されたAPは災害用統一SSIDが起動します。" + Environment.NewLine + Environment.NewLine +
            "SSID:" + EmergSsid + Environment.NewLine +
            "パスワード:なし" + Environment.NewLine +
            "認証:なし";
        private static String DetailEmergency = "";
        private static String DetailModeOn = "";
        private static String DetailModeOff = "";
        private static String ButtonNormal = "災害用統一SSIDを起動";
        private static String ButtonEmergency = "災害用統一SSIDを停止";
        private static String ButtonModeOn = "災害モードを有効";
        private static String ButtonModeOff = "災害モードを無効";
        private static String NameNormal = "起動設定";
        private static String NameEmergency = "停止設定";
        private static String NameModeOn = "災害モード有効";
        private static String NameModeOff = "災害モード無効";
        public FormEmergencyModeConfirm(ApDevice[] apDeviceList, Boolean emergencyMode, Boolean emergencyExec, Boolean previousEmergencyMode, Boolean previousEmergencyExec, ApItem.AvailablePortProperty availablePort) {
            InitializeComponent();
            this.apDeviceList = apDeviceList;
            this.emergencyMode = emergencyMode;
            this.emergencyExec = emergencyExec;
            this.priviousEmergencyMode = previousEmergencyMode;
            this.priviousEmergencyExec = previousEmergencyExec;
            this.availablePort = availablePort;
            foreach (ApDevice ap in this.apDeviceList) {
                string listViewString = ap.Name + " [" + ap.IPAddressString + "]";
                this.listViewAP.Items.Add(new ListViewItem(listViewString));
            }
            UpdateForms();
        }

        private void UpdateForms() {
            // モードによって、表示を切り替えます。
            string info;
            string detail;
            string ok;
            string name;
            Color labelColor;
            Color backGroundColor;
            // Branch order matters: mode off wins whatever execute is; mode and execute on is the
            // start case; mode on with execute off counts as a stop only when both previous flags
            // were on. E.g. previous (on,on) and new (on,off) gives the stop wording, while
            // previous (on,off) and new (on,off) falls through to the enable wording.
            if (!this.emergencyMode) {
                info = FormEmergencyModeConfirm.InfoModeOff;
                detail = FormEmergencyModeConfirm.DetailModeOff;
                ok = FormEmergencyModeConfirm.ButtonModeOff;
                name = FormEmergencyModeConfirm.NameModeOff;
                labelColor = SystemColors.ControlText;
                backGroundColor = SystemColors.Control;
            } else if (this.emergencyMode && this.emergencyExec) {
                info = FormEmergencyModeConfirm.InfoNormal;
                detail = FormEmergencyModeConfirm.DetailNormal;
                ok = FormEmergencyModeConfirm.ButtonNormal;
                name = FormEmergencyModeConfirm.NameNormal;
                // Only the start case uses red text on a misty rose background; the other cases
                // use system colours.
                labelColor = Color.Red;
                backGroundColor = Color.MistyRose;
            } else if (this.priviousEmergencyMode && this.priviousEmergencyExec &&
                this.emergencyMode && !this.emergencyExec) {
                info = FormEmergencyModeConfirm.InfoEmergency;
                detail = FormEmergencyModeConfirm.DetailEmergency;
                ok = FormEmergencyModeConfirm.ButtonEmergency;
                name = FormEmergencyModeConfirm.NameEmergency;
                labelColor = SystemColors.ControlText;
                backGroundColor = SystemColors.Control;
            } else {
                info = FormEmergencyModeConfirm.InfoModeOn;
                detail = FormEmergencyModeConfirm.DetailModeOn;
                ok = FormEmergencyModeConfirm.ButtonModeOn;
                name = FormEmergencyModeConfirm.NameModeOn;
                labelColor = SystemColors.ControlText;
                backGroundColor = SystemColors.Control;
            }

            // 標準状態の背景色、ラベル色をベースにしてそろえます。
            this.Text += name;
            this.labelInfo.Text = info;
            this.labelDetail.Text = detail;
            this.buttonOK.Text = ok;
            this.BackColor = backGroundColor;
            this.labelAPList.ForeColor = labelColor;
            this.labelSettingDetail.ForeColor = labelColor;
            this.labelInfo.ForeColor = labelColor;
            this.labelDetail.ForeColor = labelColor;
            this.buttonOK.ForeColor = labelColor;
            
            this.listViewValue.Items.Add(new ListViewItem(new String[] { "災害モード設定", this.emergencyMode ? "有効" : "無効"}));
            this.listViewValue.Items.Add(new ListViewItem(new String[] { "災害モード実行", this.emergencyExec ? "有効" : "無効" }));
            if (this.emergencyMode && this.emergencyExec) {
                this.listViewValue.Items.Add(new ListViewItem(new String[] { "利用可能ポート", this.availablePort.PortTypeString}));
                // In manual mode one row is added per entry of available_port_array whose port is
                // a key in PortMap, showing that port's value; ports without a key are skipped.
                if (this.availablePort.PortType == ApItem.AvailablePortType.ManualMode) {
                    foreach (ApItem.AvailablePortItem api in ApItem.available_port_array) {
                        if (this.availablePort.PortMap.ContainsKey(api.port)) {
                            bool isavailable = this.availablePort.PortMap[(int)api.port];
                            this.listViewValue.Items.Add(new ListViewItem(new String[] { api.name, isavailable ? "有効" : "無効" }));
                        }
                    }
                }
            }
            this.listViewValue.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        private void buttonClose_Click(object sender, EventArgs e) {
            Close();
        }
        private void buttonOK_Click(object sender, EventArgs e) {
            try {
                // The settings dialog is modal and disposed once it returns; DialogResult becomes
                // OK whatever that dialog returned.
                FormApSetting form = new FormApSetting(SettingType.EmergencyMode, this.apDeviceList);
                form.InitEmergencyMode(this.emergencyMode, this.emergencyExec, this.availablePort);
                form.ShowDialog(this);
                form.Dispose();
                this.DialogResult = DialogResult.OK;
                this.Close();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
