/*
 * Dialog for choosing access points from a checked list and building one DDNS setting to send to
 * them. The constructor lists every device as a checked row and selects the first row, which loads
 * that device's stored DDNS values into the controls. OK checks the input, builds a single ApItem
 * seeded from the first checked device, and passes it with all checked devices to FormDDNSConfirm;
 * this form closes only if that dialog returns OK. The checkbox and provider handlers keep the
 * text boxes' enabled state matched to the chosen provider.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ApSytemex = APManagerApSytemex;

namespace APManagerApplication {
    public class FormDDNS : Form {

        /// <summary>
        /// Rows in listViewAP are added in this array's order, so a row's Index is used directly as
        /// an index into it by the OK and selection handlers.
        /// </summary>
        private ApDevice[] apDeviceList;

        private System.ComponentModel.IContainer components;
        private Button buttonCancel;
        private Button buttonOK;
        private Label labelAPList;
        private Label labelProvider;
        private ListView listViewAP;
        private Label labelDDNSEnable;
        private CheckBox checkBoxDDNSEnable;
        private ComboBox comboBoxDdnsPD;
        private TextBox textBoxDomain;
        private TextBox textBoxUser;
        private TextBox textBoxPass;
        private Label labelDomain;
        private Label labelUser;
        private Label label;
        private ColumnHeader columnHeaderAP;
        private ColumnHeader columnHeaderIP;

        public FormDDNS(ApDevice[] apDeviceList) {
            this.apDeviceList = apDeviceList;

            this.InitializeComponent();
            foreach (ApDevice apDevice in this.apDeviceList) {
                ListViewItem item = new ListViewItem(apDevice.Name);
                item.SubItems.Add(apDevice.IPAddressString);
                item.Checked = true;
                this.listViewAP.Items.Add(item);
            }
            // Because the handler is already wired, this runs enableTextBox; the row selection
            // below then overwrites the fields and the enabled states with device 0's values.
            this.comboBoxDdnsPD.SelectedIndex = 0;

            foreach (ColumnHeader column in this.listViewAP.Columns) {
                // -2 is the ListView width value that auto-sizes a column.
                column.Width = -2;
            }
            this.listViewAP.Items[0].Selected = true;
            return;
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            int count = this.listViewAP.CheckedItems.Count;
            if (count == 0) {
                MessageBox.Show("APが選択されていません。APを選択してください。", "設定対象AP選択エラー");
                return;
            }
            ApDevice[] toDevices = new ApDevice[count];
            for (int i = 0; i < count; i++) {
                // CheckedItems[i].Index maps each checked row back to its device, so toDevices
                // keeps list order.
                toDevices[i] = (this.apDeviceList[this.listViewAP.CheckedItems[i].Index]);
            }

            // Only the first checked device seeds the item; its DDNS fields are then replaced from
            // the form before it goes to the confirm dialog with every checked device.
            ApSytemex.ApItem item = new ApSytemex.ApItem(toDevices[0]);
            if (this.checkBoxDDNSEnable.Checked) {
                item.Router.DDNS.Enabled = ApSytemex.ApItem.FunctionEnabled.Enable;
                switch (this.comboBoxDdnsPD.SelectedIndex) {
                    case 0:
                        item.Router.DDNS.ProviderName = ApSytemex.RouterParameter.DDNSSetting.Provider.SkyLink;
                        break;
                    case 1:
                        // "^[ -~]+$" accepts one or more characters from space through tilde, so
                        // an empty or non-ASCII domain fails. The failure shows a message, focuses
                        // the box and leaves the dialog open. The SkyLink case neither checks nor
                        // sets a domain.
                        if (!Regex.Match(this.textBoxDomain.Text, "^[ -~]+$").Success) {
                            MessageBox.Show("不正なドメイン名が入力されました。", "DDNS設定エラー");
                            this.textBoxDomain.Focus();
                            return;
                        }
                        item.Router.DDNS.ProviderName = ApSytemex.RouterParameter.DDNSSetting.Provider.DynDNS;
                        item.Router.DDNS.DomainName = this.textBoxDomain.Text;
                        break;
                    // Any other index ends the click without a message.
                    default:
                        return;
                }
                if (!Regex.Match(this.textBoxUser.Text, "^[ -~]+$").Success) {
                    MessageBox.Show("不正なユーザ名が入力されました。", "DDNS設定エラー");
                    this.textBoxUser.Focus();
                    return;
                }
                item.Router.DDNS.UserName = this.textBoxUser.Text;
                if (!Regex.Match(this.textBoxPass.Text, "^[ -~]+$").Success) {
                    MessageBox.Show("不正なパスワードが入力されました。", "DDNS設定エラー");
                    this.textBoxPass.Focus();
                    return;
                }
                item.Router.DDNS.Password = this.textBoxPass.Text;
            } else {
                // With DDNS off, provider, user and password are neither validated nor changed on
                // the item.
                item.Router.DDNS.Enabled = ApSytemex.ApItem.FunctionEnabled.Disable;
            }

            FormDDNSConfirm fd = new FormDDNSConfirm(toDevices, item);
            DialogResult dialogResult = fd.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            fd.Dispose();
            if (dialogResult == DialogResult.OK) {
                this.Close();
            }
            this.listViewAP.Select();

            return;
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            Close();
            return;
        }

        /// <summary>
        /// Unchecking disables all three boxes. Checking defers to enableTextBox, so the domain box
        /// follows the provider.
        /// </summary>
        private void checkBoxDDNSEnable_CheckedChanged(object sender, EventArgs e) {
            this.comboBoxDdnsPD.Enabled = this.checkBoxDDNSEnable.Checked;
            if (this.checkBoxDDNSEnable.Checked) {
                this.enableTextBox();
                return;
            }
            this.textBoxDomain.Enabled = false;
            this.textBoxPass.Enabled = false;
            this.textBoxUser.Enabled = false;
        }

        private void comboBoxDdnsPD_SelectedIndexChanged(object sender, EventArgs e) {
            this.enableTextBox();
        }

        /// <summary>
        /// Index 0 (SkyLink) needs only user and password, while index 1 (DynDNS) also needs a
        /// domain. The checkbox is not consulted here, so callers must apply it themselves.
        /// </summary>
        private void enableTextBox() {
            switch (this.comboBoxDdnsPD.SelectedIndex) {
                case 0:
                    this.textBoxDomain.Enabled = false;
                    this.textBoxPass.Enabled = true;
                    this.textBoxUser.Enabled = true;
                    return;
                case 1:
                    this.textBoxDomain.Enabled = true;
                    this.textBoxPass.Enabled = true;
                    this.textBoxUser.Enabled = true;
                    return;
                default:
                    this.textBoxDomain.Enabled = false;
                    this.textBoxPass.Enabled = false;
                    this.textBoxUser.Enabled = false;
                    return;
            }
        }

        private void listViewAP_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.listViewAP.SelectedIndices.Count < 1) {
                return;
            }
            // MultiSelect is off, so there is at most one index; the last one is taken.
            int index = this.listViewAP.SelectedIndices[this.listViewAP.SelectedIndices.Count - 1];

            ApDevice device = this.apDeviceList[index];
            this.textBoxUser.Text = device.Router.DDNS.UserName;
            this.textBoxPass.Text = device.Router.DDNS.Password;
            this.textBoxDomain.Text = device.Router.DDNS.DomainName;
            // The provider value minus one is used as the combo row, which lines up only if the
            // enum values follow the combo order (SkyLink, DynDNS) starting at 1.
            this.comboBoxDdnsPD.SelectedIndex = (int)device.Router.DDNS.ProviderName - 1;
            if (device.Router.DDNS.Enabled == ApSytemex.ApItem.FunctionEnabled.Enable) {
                this.textBoxDomain.Enabled = (device.Router.DDNS.ProviderName == ApSytemex.RouterParameter.DDNSSetting.Provider.DynDNS);
                // Setting Checked fires checkBoxDDNSEnable_CheckedChanged. The domain box is still
                // left disabled for SkyLink.
                this.textBoxPass.Enabled = this.textBoxUser.Enabled = this.comboBoxDdnsPD.Enabled = this.checkBoxDDNSEnable.Checked = true;
            } else {
                this.textBoxPass.Enabled = this.textBoxUser.Enabled = this.comboBoxDdnsPD.Enabled = this.textBoxDomain.Enabled = this.checkBoxDDNSEnable.Checked = false;
            }
            return;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo items are in SkyLink, DynDNS order to match the index cases
        /// above, and each text box is limited to 128 characters.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormDDNS));
            this.buttonCancel = new Button();
            this.buttonOK = new Button();
            this.labelAPList = new Label();
            this.labelProvider = new Label();
            this.listViewAP = new ListView();
            this.columnHeaderAP = new ColumnHeader();
            this.columnHeaderIP = new ColumnHeader();
            this.labelDDNSEnable = new Label();
            this.checkBoxDDNSEnable = new CheckBox();
            this.comboBoxDdnsPD = new ComboBox();
            this.textBoxDomain = new TextBox();
            this.textBoxUser = new TextBox();
            this.textBoxPass = new TextBox();
            this.labelDomain = new Label();
            this.labelUser = new Label();
            this.label = new Label();
            this.SuspendLayout();
            this.buttonCancel.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.buttonCancel.Location = new Point(316, 347);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(85, 26);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonOK.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.buttonOK.Location = new Point(225, 347);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(85, 26);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.labelAPList.AutoSize = true;
            this.labelAPList.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.labelAPList.Location = new Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.Size = new Size(130, 18);
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "DDNS設定対象AP選択";
            this.labelProvider.AutoSize = true;
            this.labelProvider.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.labelProvider.Location = new Point(12, 214);
            this.labelProvider.Name = "labelProvider";
            this.labelProvider.Size = new Size(128, 18);
            this.labelProvider.TabIndex = 0;
            this.labelProvider.Text = "サービスプロバイダー";
            this.listViewAP.CheckBoxes = true;
            this.listViewAP.Columns.AddRange(new ColumnHeader[]
            {
                this.columnHeaderAP,
                this.columnHeaderIP
            });
            this.listViewAP.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.listViewAP.FullRowSelect = true;
            this.listViewAP.GridLines = true;
            this.listViewAP.Location = new Point(12, 32);
            this.listViewAP.MultiSelect = false;
            this.listViewAP.Name = "listViewAP";
            this.listViewAP.Size = new Size(389, 133);
            this.listViewAP.TabIndex = 0;
            this.listViewAP.UseCompatibleStateImageBehavior = false;
            this.listViewAP.View = System.Windows.Forms.View.Details;
            this.listViewAP.SelectedIndexChanged += new EventHandler(this.listViewAP_SelectedIndexChanged);
            this.columnHeaderAP.Text = "設定対象AP";
            this.columnHeaderIP.Text = "IPアドレス";
            this.labelDDNSEnable.AutoSize = true;
            this.labelDDNSEnable.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.labelDDNSEnable.Location = new Point(12, 180);
            this.labelDDNSEnable.Name = "labelDDNSEnable";
            this.labelDDNSEnable.Size = new Size(43, 18);
            this.labelDDNSEnable.TabIndex = 0;
            this.labelDDNSEnable.Text = "DDNS";
            this.checkBoxDDNSEnable.AutoSize = true;
            this.checkBoxDDNSEnable.Location = new Point(146, 179);
            this.checkBoxDDNSEnable.Name = "checkBoxDDNSEnable";
            this.checkBoxDDNSEnable.Size = new Size(51, 22);
            this.checkBoxDDNSEnable.TabIndex = 1;
            this.checkBoxDDNSEnable.Text = "有効";
            this.checkBoxDDNSEnable.UseVisualStyleBackColor = true;
            this.checkBoxDDNSEnable.CheckedChanged += new EventHandler(this.checkBoxDDNSEnable_CheckedChanged);
            this.comboBoxDdnsPD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDdnsPD.FormattingEnabled = true;
            this.comboBoxDdnsPD.Items.AddRange(new object[]
            {
                "SkyLink DDNS",
                "DynDNS"
            });
            this.comboBoxDdnsPD.Location = new Point(146, 211);
            this.comboBoxDdnsPD.Margin = new Padding(3, 4, 3, 4);
            this.comboBoxDdnsPD.Name = "comboBoxDdnsPD";
            this.comboBoxDdnsPD.Size = new Size(132, 26);
            this.comboBoxDdnsPD.TabIndex = 2;
            this.comboBoxDdnsPD.SelectedIndexChanged += new EventHandler(this.comboBoxDdnsPD_SelectedIndexChanged);
            this.textBoxDomain.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBoxDomain.Location = new Point(146, 244);
            this.textBoxDomain.MaxLength = 128;
            this.textBoxDomain.Name = "textBoxDomain";
            this.textBoxDomain.Size = new Size(255, 25);
            this.textBoxDomain.TabIndex = 3;
            this.textBoxUser.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBoxUser.Location = new Point(146, 275);
            this.textBoxUser.MaxLength = 128;
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.Size = new Size(255, 25);
            this.textBoxUser.TabIndex = 4;
            this.textBoxPass.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBoxPass.Location = new Point(146, 306);
            this.textBoxPass.MaxLength = 128;
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.Size = new Size(255, 25);
            this.textBoxPass.TabIndex = 5;
            this.labelDomain.AutoSize = true;
            this.labelDomain.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.labelDomain.Location = new Point(12, 247);
            this.labelDomain.Name = "labelDomain";
            this.labelDomain.Size = new Size(68, 18);
            this.labelDomain.TabIndex = 0;
            this.labelDomain.Text = "ドメイン名";
            this.labelUser.AutoSize = true;
            this.labelUser.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.labelUser.Location = new Point(14, 278);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new Size(68, 18);
            this.labelUser.TabIndex = 0;
            this.labelUser.Text = "ユーザー名";
            this.label.AutoSize = true;
            this.label.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label.Location = new Point(14, 309);
            this.label.Name = "label";
            this.label.Size = new Size(68, 18);
            this.label.TabIndex = 0;
            this.label.Text = "パスワード";
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(415, 384);
            this.Controls.Add(this.textBoxPass);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.textBoxDomain);
            this.Controls.Add(this.comboBoxDdnsPD);
            this.Controls.Add(this.checkBoxDDNSEnable);
            this.Controls.Add(this.labelDDNSEnable);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.label);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.labelDomain);
            this.Controls.Add(this.labelProvider);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (resources.GetObject("$this.Icon") as Icon);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDDNS";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DDNS設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
