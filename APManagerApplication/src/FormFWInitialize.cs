/*
 * Asks which of two initialization methods to apply, confirms, and then hands all APs and the
 * chosen method to a modal FormApSetting dialog that does the work. The combo box index picks the
 * method from a static array that is paired by position with the display texts. After the dialog
 * closes, the form returns OK and closes; on an exception it shows the message and stays open for
 * another try.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// APの初期化フォーム。選んだ初期化方法で各APを初期化する
    /// </summary>
    public class FormFWInitialize : Form
    {
        /// <summary>
        /// 初期化方法とその表示名。コンボボックスの並び順と同じ
        /// </summary>
        private static readonly ApItem.InitializationMethod[] methods =
        {
            (ApItem.InitializationMethod)0,
            (ApItem.InitializationMethod)1,
        };
        /// <summary>
        /// Must keep the same length and order as methods, since the combo box's selected index is
        /// used directly as an index into methods.
        /// </summary>
        private static readonly string[] methodTexts =
        {
            "すべての設定を初期化する(工場出荷時の状態)",
            "IPアドレスの設定を残して初期化する",
        };

        private ApDevice[] apDevices;

        /// <summary>
        /// 対象APを指定してフォームを生成します
        /// </summary>
        /// <param name="apDevices">対象AP</param>
        public FormFWInitialize(ApDevice[] apDevices)
        {
            InitializeComponent();

            this.apDevices = apDevices;
            foreach (ApDevice ap in this.apDevices)
            {
                this.listViewAP.Items.Add(new ListViewItem(ap.Name + " [" + ap.IPAddressString + "]"));
            }
            this.comboBoxMethod.Items.AddRange(methodTexts);
            // Starts on the first text, so an initialization method is selected as soon as the
            // form opens.
            this.comboBoxMethod.SelectedIndex = 0;
        }

        /// <summary>
        /// 初期化ボタンクリック。確認の後、設定画面で各APを初期化する
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.comboBoxMethod.SelectedIndex < 0)
            {
                MessageBox.Show("初期化方法を選択してください。", "初期化", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The confirmation repeats the chosen method's text; No is the default button, so
            // Enter cancels.
            if (MessageBox.Show("選択したAPを初期化します。よろしいですか？\r\n" + this.comboBoxMethod.Text, "初期化", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                FormApSetting formApSetting = new FormApSetting(SettingType.FWInitialize, this.apDevices);
                // For example, selecting the second text passes methods[1].
                formApSetting.InitFWInitializationMethod(methods[this.comboBoxMethod.SelectedIndex]);
                formApSetting.ShowDialog(this);
                formApSetting.Dispose();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelAPList = new Label();
            this.listViewAP = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.labelMethod = new Label();
            this.comboBoxMethod = new ComboBox();
            this.labelInfo = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelAPList
            // 
            this.labelAPList.AutoSize = true;
            this.labelAPList.Location = new Point(12, 9);
            this.labelAPList.Name = "labelAPList";
            this.labelAPList.TabIndex = 0;
            this.labelAPList.Text = "初期化対象AP";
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
            // labelMethod
            // 
            this.labelMethod.AutoSize = true;
            this.labelMethod.Location = new Point(12, 157);
            this.labelMethod.Name = "labelMethod";
            this.labelMethod.TabIndex = 2;
            this.labelMethod.Text = "初期化方法";
            // 
            // comboBoxMethod
            // 
            this.comboBoxMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMethod.Location = new Point(102, 154);
            this.comboBoxMethod.Name = "comboBoxMethod";
            this.comboBoxMethod.Size = new Size(322, 26);
            this.comboBoxMethod.TabIndex = 3;
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = Color.Red;
            this.labelInfo.Location = new Point(12, 192);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(412, 40);
            this.labelInfo.TabIndex = 4;
            this.labelInfo.Text = "初期化したAPの設定は元に戻せません。";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(222, 240);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(98, 29);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "初期化";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(326, 240);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(98, 29);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // FormFWInitialize
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(437, 281);
            this.Controls.Add(this.labelAPList);
            this.Controls.Add(this.listViewAP);
            this.Controls.Add(this.labelMethod);
            this.Controls.Add(this.comboBoxMethod);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFWInitialize";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "初期化";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label labelAPList;
        private ListView listViewAP;
        private ColumnHeader columnHeader1;
        private Label labelMethod;
        private ComboBox comboBoxMethod;
        private Label labelInfo;
        private Button buttonOK;
        private Button buttonCancel;
    }
}
