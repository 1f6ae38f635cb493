/*
 * Confirmation dialog that lists the target access points and the MAC addresses to add. OK opens a
 * FormApSetting in MAC filter mode, seeded with those addresses, and then closes with OK. Cancel
 * closes with Cancel.
 */
using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;





using System.Windows.Forms;



namespace APManagerApplication

{
	public class FormMacFilterConfirm : Form

	{

		private ApDevice[] apDeviceList;



		private string[] macAddrList;

		private Label label5;

		private ListView listViewAP;

		private ColumnHeader columnHeader1;

		private ListView listViewMAC;

		private Label label1;

		private Button buttonCancel;

		private Button buttonOK;

		private ColumnHeader columnHeader2;



		private IContainer components;



		public FormMacFilterConfirm(ApDevice[] apDeviceList, string[] macAddrList)
		{
			// Must run first, because the list views filled below are created here.
			this.InitializeComponent();

			this.apDeviceList = apDeviceList;

			this.macAddrList = macAddrList;

			foreach (ApDevice aPList in this.apDeviceList)
			{
				string text = aPList.Name + " [" + aPList.IPAddressString + "]";

				// The clone-number suffix is appended only when the device has a filter mode other
				// than None.
				if (aPList.MacFiliterMode != APManagerApSytemex.ApItem.MACFilterModeType.None)
				{
					text += APManagerApSytemex.ApItem.GetMacFiliterSubString(aPList.CloneNumber);
				}
				listViewAP.Items.Add(new ListViewItem(text));
			}
			string[] array = macAddrList;

			foreach (string text2 in array)
			{
				listViewMAC.Items.Add(new ListViewItem(text2));
			}
		}



		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				FormApSetting formApSetting = new FormApSetting(SettingType.MACFilter, apDeviceList);

				formApSetting.InitMacFilterStrings(macAddrList);

				// Blocks until the settings dialog closes, and this dialog then returns OK
				// whatever that dialog's result was.
				formApSetting.ShowDialog(this);

				formApSetting.Dispose();

				DialogResult = DialogResult.OK;

				Close();
			}
			catch (Exception ex)
			{
				// If building or showing the settings dialog throws, this dialog stays open and
				// shows the message.
				MessageBox.Show(ex.Message, "設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}



		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;

			Close();
		}



		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMacFilterConfirm));

			label5 = new Label();

			listViewAP = new ListView();

			columnHeader1 = new ColumnHeader();

			listViewMAC = new ListView();

			columnHeader2 = new ColumnHeader();

			label1 = new Label();

			buttonCancel = new Button();

			buttonOK = new Button();

			SuspendLayout();

			label5.AutoSize = true;

			label5.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);

			label5.Location = new Point(12, 11);

			label5.Name = "label5";

			label5.Size = new Size(193, 18);

			label5.TabIndex = 0;

			label5.Text = "MACアドレスフィルタ設定対象AP";

			listViewAP.Columns.AddRange(new ColumnHeader[] { columnHeader1 });

			listViewAP.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);

			listViewAP.FullRowSelect = true;

			listViewAP.Location = new Point(12, 34);

			listViewAP.MultiSelect = false;

			listViewAP.Name = "listViewAP";

			listViewAP.Size = new Size(389, 133);

			listViewAP.TabIndex = 1;

			listViewAP.UseCompatibleStateImageBehavior = false;

			listViewAP.View = View.Details;

			columnHeader1.Text = "対象AP一覧";

			columnHeader1.Width = 361;

			listViewMAC.Columns.AddRange(new ColumnHeader[] { columnHeader2 });

			listViewMAC.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);

			listViewMAC.FullRowSelect = true;

			listViewMAC.Location = new Point(12, 217);

			listViewMAC.Margin = new Padding(3, 4, 3, 4);

			listViewMAC.MultiSelect = false;

			listViewMAC.Name = "listViewMAC";

			listViewMAC.Size = new Size(388, 93);

			listViewMAC.TabIndex = 3;

			listViewMAC.UseCompatibleStateImageBehavior = false;

			listViewMAC.View = View.Details;

			columnHeader2.Text = "MACアドレス";

			columnHeader2.Width = 360;

			label1.AutoSize = true;

			label1.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);

			label1.Location = new Point(12, 195);

			label1.Name = "label1";

			label1.Size = new Size(130, 18);

			label1.TabIndex = 2;

			label1.Text = "追加するMACアドレス";

			buttonCancel.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);

			buttonCancel.Location = new Point(315, 328);

			buttonCancel.Name = "buttonCancel";

			buttonCancel.Size = new Size(85, 26);

			buttonCancel.TabIndex = 5;

			buttonCancel.Text = "キャンセル";

			buttonCancel.UseVisualStyleBackColor = true;

			buttonCancel.Click += new EventHandler(buttonCancel_Click);

			buttonOK.Font = new Font("メイリオ", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);

			buttonOK.Location = new Point(224, 328);

			buttonOK.Name = "buttonOK";

			buttonOK.Size = new Size(85, 26);

			buttonOK.TabIndex = 4;

			buttonOK.Text = "OK";

			buttonOK.UseVisualStyleBackColor = true;

			buttonOK.Click += new EventHandler(buttonOK_Click);

			AutoScaleDimensions = new SizeF(96f, 96f);

			AutoScaleMode = AutoScaleMode.Dpi;

			ClientSize = new Size(412, 367);

			Controls.Add(buttonCancel);

			Controls.Add(buttonOK);

			Controls.Add(label1);

			Controls.Add(listViewMAC);

			Controls.Add(listViewAP);

			Controls.Add(label5);

			FormBorderStyle = FormBorderStyle.FixedSingle;

			Icon = (Icon)resources.GetObject("$this.Icon");

			MaximizeBox = false;

			MinimizeBox = false;

			Name = "FormMacFilterConfirm";

			SizeGripStyle = SizeGripStyle.Hide;

			StartPosition = FormStartPosition.CenterParent;

			Text = "MACアドレスフィルタ設定確認";

			ResumeLayout(false);

			PerformLayout();
		}
	}
}
