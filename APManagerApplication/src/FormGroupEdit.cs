/*
 * Edits which access points belong to which named group, acting on the ApGroupManager passed in
 * and the device list from the ApListManager singleton. The left list shows devices in no group,
 * the right list the members of the group chosen in the combo box; items show as "name(MAC)" and
 * are parsed back to the MAC when moved. Each create, delete, join and leave goes to the manager
 * at once, and labelSelectedGroup names the group that join and leave act on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using APManagerAuthentication;

namespace APManagerApplication
{
    public partial class FormGroupEdit : Form
    {
        private ApGroupManager manager;
        /// <summary>
        /// MAC strings of known devices, read once in the constructor; Reload and the group view
        /// both filter against this snapshot.
        /// </summary>
        private List<string> aps;
        private ApListManager apList = ApListManager.GetInstance();

        public FormGroupEdit(ApGroupManager manager)
        {
            InitializeComponent();

            this.manager = manager;
            aps = apList.GetDeviceList();
            Reload();
        }

        #region プライベートメソッド

        /// <summary>
        /// Rebuilds the combo from the manager's groups and the left list from devices in no group;
        /// the right list and the current selection are left alone.
        /// </summary>
        private void Reload()
        {
            comboGroup.Items.Clear();
            List<string> g = this.manager.GetGroupList();
            for (int i = 0; i < g.Count; i++)
            {
                comboGroup.Items.Add(g[i]);
            }

            listSelectAp.Items.Clear();
            for (int i = 0; i < aps.Count; i++)
            {
                if (!this.manager.IsBelongGroup(aps[i]))
                {
                    listSelectAp.Items.Add(GetItemName(aps[i], apList.GetDeviceName(aps[i])));
                }
            }
        }

        /// <summary>
        /// Builds the text GetMacAddress parses back, e.g. "AP-1" and "00:11:22:33:44:55" give
        /// "AP-1(00:11:22:33:44:55)".
        /// </summary>
        private string GetItemName(string macAddressString, string productName)
        {
            return productName + "(" + macAddressString + ")";
        }

        private string GetMacAddress(string itemName)
        {
            // Items must come from GetItemName. Taking the last parentheses lets a name that
            // itself contains them still parse, e.g. "AP(1F)(00:11:22:33:44:55)" yields
            // "00:11:22:33:44:55".
            int left = itemName.LastIndexOf("(");
            int right = itemName.LastIndexOf(")");

            return itemName.Substring(left + 1, right - left - 1);
        }

        #endregion

        #region イベントメソッド

        private void buttonnew_Click(object sender, EventArgs e)
        {
            if (comboGroup.Text == string.Empty)
            {
                return;
            }

            // Empty names are ignored silently; longer than 64 characters is rejected and the text
            // cleared.
            if (comboGroup.Text.Length > 64)
            {
                MessageBox.Show("グループ名が長過ぎます。", "グループ追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboGroup.Text = string.Empty;
                return;
            }

            //禁止している文字の検査追加
            char[] badChars = Path.GetInvalidFileNameChars();
            // Names holding any character that Path.GetInvalidFileNameChars reports are rejected
            // and the text cleared.
            if (comboGroup.Text.IndexOfAny(badChars) >= 0)
            {
                MessageBox.Show("グループ名に使用できない文字が含まれています。", "グループ追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboGroup.Text = string.Empty;
                return;
            }

            if (this.manager.AddGroup(comboGroup.Text))
            {
                MessageBox.Show("グループ[" + comboGroup.Text + "]を追加しました。", "グループ追加", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("グループ[" + comboGroup.Text + "]は追加できませんでした。", "グループ追加", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after success and failure alike; the last line selects the final group,
            // assuming a new group is appended at the end of the manager's list.
            Option.ReloadFile();
            Reload();
            comboGroup.SelectedIndex = comboGroup.Items.Count - 1;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Option option = Option.GetInstance();
            if (comboGroup.Text == string.Empty)
            {
                return;
            }

            // The group with this fixed name can never be deleted here.
            if (comboGroup.Text == "非表示グループ") 
            {
                MessageBox.Show("非表示グループは削除できません。", "グループ削除", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (this.manager.DelGroup(comboGroup.Text))
            {
                MessageBox.Show("グループ[" + comboGroup.Text + "]を削除しました。", "グループ削除", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The index is read before Reload clears the combo, so it is the group's position
                // in the list as it was before deletion.
                option.DeleteFile(comboGroup.Items.IndexOf(comboGroup.Text));
                Option.ReloadFile();
            }
            else
            {
                MessageBox.Show("グループ[" + comboGroup.Text + "]は削除できませんでした。", "グループ削除", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Reload();
            // Setting SelectedIndex to 0 after Reload raises SelectedIndexChanged, which refills
            // the right list; with no groups left the right side is cleared by hand.
            if (comboGroup.Items.Count > 0)
            {
                comboGroup.SelectedIndex = 0;
            }
            else
            {
                comboGroup.Text = string.Empty;
                labelSelectedGroup.Text = string.Empty;
                listSelectedAp.Items.Clear();
            }
        }

        private void comboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelSelectedGroup.Text = comboGroup.Text;

            List<string> macs = this.manager.GetGroupApList(labelSelectedGroup.Text);
            listSelectedAp.Items.Clear();
            for (int i = 0; i < macs.Count; i++)
            {
                // A member whose MAC is no longer among known devices is dropped from the group,
                // so merely selecting a group can change the manager's data.
                if (aps.IndexOf(macs[i]) == -1)
                {
                    this.manager.DelAp(labelSelectedGroup.Text, macs[i]);
                    continue;
                }

                listSelectedAp.Items.Add(GetItemName(macs[i], apList.GetDeviceName(macs[i])));
            }
        }

        private void buttonJoin_Click(object sender, EventArgs e)
        {
            // Join needs a selected group; leave checks only the combo text.
            if (labelSelectedGroup.Text == string.Empty)
            {
                MessageBox.Show("グループが選択されていません。\r\nグループを作成し、リストから選択してください。", "グループ選択", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (comboGroup.Text != string.Empty
                && listSelectAp.SelectedItems.Count > 0)
            {
                List<string> selectItems = new List<string>();
                for (int i = 0; i < listSelectAp.SelectedItems.Count; i++)
                {
                    string item = (string)listSelectAp.SelectedItems[i];
                    listSelectedAp.Items.Add(item);
                    selectItems.Add(item);
                    // The manager is updated item by item while copying, not after the loop.
                    this.manager.AddAp(labelSelectedGroup.Text, GetMacAddress(item));        //list追加時に同時に追加
                }

                // 選択アイテムを削除
                for (int i = 0; i < selectItems.Count; i++)
                {
                    // Removal runs in a second pass because removing from Items inside the first
                    // loop would change SelectedItems while it is being indexed.
                    listSelectAp.Items.Remove(selectItems[i]);
                }
            }
        }

        private void buttonLeave_Click(object sender, EventArgs e)
        {
            if (comboGroup.Text != string.Empty
                && listSelectedAp.SelectedItems.Count > 0)
            {
                List<string> selectItems = new List<string>();
                for (int i = 0; i < listSelectedAp.SelectedItems.Count; i++)
                {
                    string item = (string)listSelectedAp.SelectedItems[i];
                    listSelectAp.Items.Add(item);
                    selectItems.Add(item);
                    // Same two-pass pattern as join in reverse; the freed device returns to the
                    // left list.
                    this.manager.DelAp(labelSelectedGroup.Text, GetMacAddress(item));    //list削除時に同時に削除
                }

                // 選択アイテムを削除
                for (int i = 0; i < selectItems.Count; i++)
                {
                    listSelectedAp.Items.Remove(selectItems[i]);
                }
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved here; every change has already gone to the manager.
            Close();
        }
        
        #endregion

    }
}
