/*
 * Edits the multi-SSID settings for a list of access points and shows, in red, any SSID or setting
 * that at least one AP in apList does not support or that lacks a required key or password. The
 * constructor copies the incoming SSIDs except WDS ones into ssidList, builds a three-band tree
 * (6, 5, 2.4 GHz) and leaves the detail list empty. Tree children are matched back to list items
 * by band plus index == node position + 1, so every add or delete renumbers index and ifNumber
 * through UpdateIfNumber before the tree is rebuilt. AfterSelect records parent_index and
 * child_index, which SelectTree uses to select the same place again after each rebuild. OK checks
 * keys, writes sentinel values into fields that not all APs support, and sets DialogResult; the
 * caller then reads the edited list through GetSsidList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// マルチSSID編集フォーム
    /// </summary>
    public partial class FormMultiSsidSetting : Form
    {
        // AP一覧
        private List<ApDevice> apList;
        // SSID一覧
        private List<SsidItem> ssidList = new List<SsidItem>();
        // 作成可能な最大SSID数
        private int max;
        // 詳細画面で使用する情報
        private ApDevice targetDevice;
        // SSID内容表示で使用する情報
        private bool IsWPAKeyRenewIntervalSupport { get { return apList.Find(x => !x.IsWPAKeyRenewIntervalSupport) == null; } }
        /// <summary>
        /// Like the property above, this is true only when no AP in apList fails the check:
        /// List.Find returns null when nothing matches, so an empty apList makes every one of these
        /// flags true.
        /// </summary>
        private bool IsSSIDLoadBalancingSupport { get { return apList.Find(x => !x.IsSSIDLoadBalancingSupport) == null; } }
        private bool IsSeparatorEditSupport { get { return apList.Find(x => !x.IsSeparatorEditSupport) == null; } }
        private bool IsMACFilterAllowDenyMode { get { return apList.Find(x => !x.IsMACFilterAllowDenyMode) == null; } }
        /// <summary>
        /// Unlike the flags above, this reads MacFiliterMode rather than a boolean: it is true
        /// unless some AP reports NotWork.
        /// </summary>
        private bool IsMacFilterSupport { get { return apList.Find(x => x.MacFiliterMode == ApItem.MACFilterModeType.NotWork) == null; } }

        /// <summary>
        /// parent_index is the position of a band node in the tree (0 = 6 GHz, 1 = 5 GHz, 2 = 2.4
        /// GHz, as built by UpdateSsidTree); child_index is the position of the SSID under it, or
        /// -1 for the band node itself. Both start at 0.
        /// </summary>
        private int parent_index, child_index;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="apList"></param>
        /// <param name="ssidItem"></param>
        /// <param name="max"></param>
        /// <param name="targetDevice"></param>
        public FormMultiSsidSetting(List<ApDevice> apList, List<SsidItem> ssidItem, int max, ApDevice targetDevice)
        {
            // Must run first, because UpdateSsidTree and UpdateSsidDetailList below use
            // treeSsidList and listSsidDetail, which are created here.
            InitializeComponent();
            this.apList = apList;
            // WDS無効の力技
            foreach (SsidItem item in ssidItem)
            {
                // Entries whose freq is WDS are never added to ssidList, so they do not appear in
                // the tree, are not renumbered, and are not in the list that GetSsidList returns.
                if (item.freq != SsidItem.Frequency.WDS)
                    ssidList.Add(new SsidItem(item));
            }
            this.max = max;
            this.targetDevice = targetDevice;

            // Builds the tree from the filtered list, then clears the detail list, since no SSID
            // is selected yet.
            UpdateSsidTree();
            UpdateSsidDetailList(null);
        }

        /// <summary>
        /// SSIDリストの取得
        /// </summary>
        /// <returns></returns>
        public List<SsidItem> GetSsidList()
        {
            // Returns the form's own list object, so the caller sees the items added, edited,
            // renumbered and adjusted by buttonAction_Click.
            return ssidList;
        }

        /// <summary>
        /// SSID毎の文字列色を設定
        /// </summary>
        /// <param name="item">チェック対象のSSID</param>
        /// <returns>SSIDの選択可否を示す色</returns>
        private Color GetSsidForeColor(SsidItem item)
        {
            // Red is returned at once when the auth mode or additional auth is unsupported by any
            // AP; otherwise the missing-key checks at the end decide between red and black.
            Color retColor = Color.Black;
            switch (item.auth)
            {
                case SsidItem.Auth.Wep:
                    // Find returns the first AP that lacks WEP support; one such AP is enough to
                    // mark the SSID red.
                    if (apList.Find(x => !x.IsWEPSupport) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Ieee8021xeap:
                    if (apList.Find(x => !x.IsIEEE8021xEAPSupport) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Wpa2Enterprise:
                    if (apList.Find(x => !x.IsWPA2EnterpriseSupport) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Wpa:
                case SsidItem.Auth.WpaEnterprise:
                    if (apList.Find(x => !x.IsWPA1Support) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Wpamix:
                    // For mixed WPA PSK only a cipher other than TKIP needs IsWPAMixPskAESSupport;
                    // a TKIP setting passes whatever the APs report.
                    if (item.wpa_mix_psk_enc != SsidItem.AuthWpaMixPskEnc.Enc_TKIP &&
                        apList.Find(x => !x.IsWPAMixPskAESSupport) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Wpamixenterprise:
                    if (apList.Find(x => !x.IsWPA2EnterpriseSupport) != null)
                    {
                        return Color.Red;
                    }
                    else
                    {
                        // Even when every AP supports WPA2 Enterprise, the SSID is red if any AP
                        // is a GW03_LX, GW02_Mesh_LX or GW04_LX model and the mixed EAP cipher is
                        // not TKIP.
                        if (apList.Find(x => x.Model == ApBase.ApModel.GW03_LX || x.Model == ApBase.ApModel.GW02_Mesh_LX || x.Model == ApBase.ApModel.GW04_LX) != null && item.wpa_mix_eap_enc != SsidItem.AuthWpaMixEapEnc.Enc_TKIP)
                            return Color.Red;
                    }
                    break;
                case SsidItem.Auth.Wpa3Enterprise:
                    if (apList.Find(x => !x.IsWPA3EnterpriseSupport) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Wpa3Enterprise192bit:
                    if (apList.Find(x => !x.IsWPA3Enterprise192bitSupport) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Wpa2Wpa3Enterprise:
                    if (apList.Find(x => !x.IsWPA2WPA3EnterpriseSupport) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Wpa3P:
                    if (apList.Find(x => !x.IsWPA3Support) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Wpa3or2P:
                    if (apList.Find(x => !x.IsWPA3Support) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.Owe:
                    if (apList.Find(x => !x.IsWPA3Support) != null)
                        return Color.Red;
                    break;
                case SsidItem.Auth.TransitionModeOn:
                    if (apList.Find(x => !x.IsTransitionModeOnSupport) != null)
                        return Color.Red;
                    break;
            }

            // Second pass: the additional authentication is checked separately from the main auth
            // mode, so either one alone can make the SSID red.
            switch (item.additional)
            {
                case SsidItem.AdditionalAuth.MacAddressFilterThenMacRadius:
                case SsidItem.AdditionalAuth.MacAddressFilterThenMacRadiusNGAuth:
                case SsidItem.AdditionalAuth.MacRadiusThenMacAddressFilter:
                    // The MAC RADIUS combinations are checked only for auth values that fall
                    // between Open and Wpamix in the declaration order of SsidItem.Auth; auth
                    // values outside that range skip this check.
                    if ((item.auth >= SsidItem.Auth.Open && item.auth <= SsidItem.Auth.Wpamix) && apList.Find(x => !x.IsMacRadiusSupport) != null)
                        return Color.Red;
                    break;
                case SsidItem.AdditionalAuth.MacAddressFilter:
                case SsidItem.AdditionalAuth.MacAddressFilterNGAuth:
                    if (apList.Find(x => !x.IsMacFiliterDenySupport) != null)
                        return Color.Red;
                    break;
            }

            // Missing secrets: WEP with an empty key, or a PSK-based mode with an empty PSK, set
            // red through retColor instead of returning, so the MAC RADIUS password check below
            // still runs but can only keep or set red.
            if (item.auth == SsidItem.Auth.Wep && item.wep_key == string.Empty)
            {
                retColor = Color.Red;
            }
            else if (item.auth == SsidItem.Auth.Wpa || item.auth == SsidItem.Auth.Wpamix ||
                     item.auth == SsidItem.Auth.Wpa2P || item.auth == SsidItem.Auth.Wpa3P ||
                     item.auth == SsidItem.Auth.Wpa3or2P)
            {
                if (item.wpa_psk == string.Empty)
                {
                    retColor = Color.Red;
                }
            }
            if (item.additional == SsidItem.AdditionalAuth.MacAddressFilterThenMacRadius ||
                item.additional == SsidItem.AdditionalAuth.MacAddressFilterThenMacRadiusNGAuth ||
                item.additional == SsidItem.AdditionalAuth.MacRadiusThenMacAddressFilter)
            {
                // Only the Password type of MAC RADIUS needs a password; other types with an empty
                // password stay black.
                if (item.macRadiusType == SsidItem.MacRadiusType.Password &&
                    item.macRadiusPassword == string.Empty)
                {
                    retColor = Color.Red;
                }
            }
            return retColor;
        }

        /// <summary>
        /// SSID一覧ツリー表示の更新
        /// </summary>
        private void UpdateSsidTree()
        {
            // The tree is rebuilt from scratch each time, so node objects change and any selection
            // has to be restored afterwards through SelectTree.
            treeSsidList.Nodes.Clear();

            // One buffer list is reused for the three bands; ToArray copies its nodes out before
            // each Clear.
            List<TreeNode> childNodes = new List<TreeNode>();
            TreeNode parentNode2g, parentNode5g, parentNode6g;

            // Children appear in ssidList order, so after UpdateIfNumber sorts and renumbers, a
            // child's position under its band node equals its item's index minus 1, which the
            // lookups in the event handlers rely on.
            foreach (SsidItem item in ssidList.FindAll((SsidItem item) => { return item.freq == SsidItem.Frequency.sixG; }))
            {
                childNodes.Add(new TreeNode(item.Ssid));
                childNodes.Last().ForeColor = GetSsidForeColor(item);
            }
            // A band node is created even when it has no SSIDs, so all three top-level nodes
            // always exist.
            parentNode6g = new TreeNode(SsidItem.getFrequencyText(SsidItem.Frequency.sixG), childNodes.ToArray());
            childNodes.Clear();

            foreach (SsidItem item in ssidList.FindAll((SsidItem item) => { return item.freq == SsidItem.Frequency.fiveG; }))
            {
                childNodes.Add(new TreeNode(item.Ssid));
                childNodes.Last().ForeColor = GetSsidForeColor(item);
            }
            parentNode5g = new TreeNode(SsidItem.getFrequencyText(SsidItem.Frequency.fiveG), childNodes.ToArray());
            childNodes.Clear();

            foreach (SsidItem item in ssidList.FindAll((SsidItem item) => { return item.freq == SsidItem.Frequency.twoPointfourG; }))
            {
                childNodes.Add(new TreeNode(item.Ssid));
                childNodes.Last().ForeColor = GetSsidForeColor(item);
            }
            parentNode2g = new TreeNode(SsidItem.getFrequencyText(SsidItem.Frequency.twoPointfourG), childNodes.ToArray());

            // TreeViewに追加
            treeSsidList.Nodes.Add(parentNode6g);
            // The add order 6, 5, 2.4 GHz fixes the top-level positions 0, 1, 2 that
            // GetFrequencyIndex returns and SelectTree indexes into.
            treeSsidList.Nodes.Add(parentNode5g);
            treeSsidList.Nodes.Add(parentNode2g);

            // 表示を更新
            treeSsidList.ExpandAll();
            // Nodes[0] always exists, because all three band nodes are added even when empty.
            treeSsidList.Nodes[0].EnsureVisible();
        }

        /// <summary>
        /// SSID設定を変更した場合に反映するため、選択しているツリーを再選択
        /// </summary>
        private void SelectTree()
        {
            // A child_index of -1 means the band node itself was selected or the band has no
            // children, so the band node is selected instead of a child.
            if (child_index >= 0)
            {
                // Setting SelectedNode on the rebuilt tree raises AfterSelect, which refreshes the
                // detail list and recomputes parent_index and child_index from the new selection.
                treeSsidList.SelectedNode = treeSsidList.Nodes[parent_index].Nodes[child_index];
            }
            else
            {
                treeSsidList.SelectedNode = treeSsidList.Nodes[parent_index];
            }
            treeSsidList.Focus();
        }

        /// <summary>
        /// SSID設定内容表示の更新
        /// </summary>
        /// <param name="item"></param>
        private void UpdateSsidDetailList(SsidItem item)
        {
            // The list is always cleared; with a null item it stays empty, which is what the
            // constructor and band-node selection use.
            listSsidDetail.Items.Clear();

            if (item != null)
            {
                string[] strArray;

                // SSID
                strArray = new string[] { "SSID　", item.Ssid };
                listSsidDetail.Items.Add(new ListViewItem(strArray));

                // ブロードキャストSSID
                strArray = new string[] { "ブロードキャストSSID　", ((item.broadcast_ssid == ApItem.FunctionEnabled.Enable) ? "有効" : "無効") };
                listSsidDetail.Items.Add(new ListViewItem(strArray));

                // セパレーター機能
                if (IsSeparatorEditSupport)
                {
                    strArray = new string[] { "セパレーター機能　", SsidItem.getSeparetorText(item.separater) };
                    listSsidDetail.Items.Add(new ListViewItem(strArray));
                }

                // SSID接続制限台数
                if (IsSSIDLoadBalancingSupport)
                {
                    strArray = new string[] { "接続制限台数　", item.loadBalancing.ToString() };
                    listSsidDetail.Items.Add(new ListViewItem(strArray));
                }

                // 認証方式
                bool supportWpa3 = apList.Find(x => !x.IsWPA3Support) == null;
                strArray = new string[] { "認証方式　", SsidItem.getAuthText(item.auth, supportWpa3) };
                listSsidDetail.Items.Add(new ListViewItem(strArray));
                // The row position of the auth mode is kept so the support checks further down can
                // paint that row red after more rows have been added.
                int authRowIndex = listSsidDetail.Items.Count - 1;

                // 暗号化方式
                int wpaPskIndex = authRowIndex;

                switch (item.auth)
                {
                    case SsidItem.Auth.Wep:
                        strArray = new string[] { "WEPキータイプ　", item.getWepDetailText() };
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        strArray = new string[] { "WEP暗号化キー　", item.wep_key };
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        // An empty WEP key is shown with white text on red, the same marker
                        // GetSsidForeColor uses for the tree entry.
                        if (item.wep_key == string.Empty)
                        {
                            int editIndex = listSsidDetail.Items.Count - 1;
                            listSsidDetail.Items[editIndex].ForeColor = Color.White;
                            listSsidDetail.Items[editIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Ieee8021xeap:
                        // For 802.1x EAP the key length is shown under the WEP key type label, and
                        // no key row follows.
                        strArray = new string[] { "WEPキータイプ　", SsidItem.getKeyLenTypeText(item.key_length)};
                        listSsidDetail.Items.Add(new ListViewItem(strArray));
                        break;
                    case SsidItem.Auth.Wpa:
                    case SsidItem.Auth.Wpamix:
                    case SsidItem.Auth.Wpa2P:
                    case SsidItem.Auth.Wpa3or2P:
                        strArray = new string[] { "暗号化　", item.GetWpaEncText()};
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        // From here the mixed-mode cipher checks paint the cipher row rather than
                        // the auth row, because the problem lies in the chosen cipher.
                        wpaPskIndex = listSsidDetail.Items.Count - 1;

                        // The key renewal row appears only when every AP supports the interval;
                        // buttonAction_Click sets the value to -1 otherwise.
                        if (IsWPAKeyRenewIntervalSupport)
                        {
                            strArray = new string[] { "キー更新間隔　", item.keyRenewInterval.ToString()};
                            listSsidDetail.Items.Add(new ListViewItem(strArray));
                        }

                        strArray = new string[] { "PSKタイプ　", SsidItem.getPskTypeText(item.psk_type) };
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        strArray = new string[] { "PSK　", item.wpa_psk};
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        // An empty PSK is flagged here, and buttonAction_Click also refuses to
                        // close on it.
                        if (item.wpa_psk == string.Empty)
                        {
                            int editIndex = listSsidDetail.Items.Count - 1;
                            listSsidDetail.Items[editIndex].ForeColor = Color.White;
                            listSsidDetail.Items[editIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.WpaEnterprise:
                    case SsidItem.Auth.Wpa2Enterprise:
                    case SsidItem.Auth.Wpa3Enterprise:
                    case SsidItem.Auth.Wpa3Enterprise192bit:
                    case SsidItem.Auth.Wpamixenterprise:
                    case SsidItem.Auth.Wpa2Wpa3Enterprise:
                        // Enterprise modes show the cipher and optional key renewal interval but
                        // no PSK rows.
                        strArray = new string[] { "暗号化　", item.GetWpaEncText()};
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        wpaPskIndex = listSsidDetail.Items.Count - 1;

                        if (IsWPAKeyRenewIntervalSupport)
                        {
                            strArray = new string[] { "キー更新間隔　", item.keyRenewInterval.ToString()};
                            listSsidDetail.Items.Add(new ListViewItem(strArray));
                        }
                        break;
                    // WPA3 personal shows the PSK without a PSK type row, unlike the other PSK
                    // modes above.
                    case SsidItem.Auth.Wpa3P:
                        strArray = new string[] { "暗号化　", item.GetWpaEncText()};
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        wpaPskIndex = listSsidDetail.Items.Count - 1;

                        if (IsWPAKeyRenewIntervalSupport)
                        {
                            strArray = new string[] { "キー更新間隔　", item.keyRenewInterval.ToString()};
                            listSsidDetail.Items.Add(new ListViewItem(strArray));
                        }

                        strArray = new string[] { "PSK　", item.wpa_psk };
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        if (item.wpa_psk == string.Empty)
                        {
                            int editIndex = listSsidDetail.Items.Count - 1;
                            listSsidDetail.Items[editIndex].ForeColor = Color.White;
                            listSsidDetail.Items[editIndex].BackColor = Color.Red;
                        }
                        break;
                }

                // 認証方式のチェック
                switch (item.auth)
                {
                    // The checks in this switch repeat those in GetSsidForeColor, so a red tree
                    // entry and a red row in this list come from the same rules.
                    case SsidItem.Auth.Wep:
                        if (apList.Find(x => !x.IsWEPSupport) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Ieee8021xeap:
                        if (apList.Find(x => !x.IsIEEE8021xEAPSupport) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpa2Enterprise:
                        if (apList.Find(x => !x.IsWPA2EnterpriseSupport) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpa:
                    case SsidItem.Auth.WpaEnterprise:
                        if (apList.Find(x => !x.IsWPA1Support) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpamix:
                        // For mixed PSK the cipher row at wpaPskIndex is painted, not the auth
                        // row, because only a non-TKIP cipher is rejected.
                        if (item.wpa_mix_psk_enc != SsidItem.AuthWpaMixPskEnc.Enc_TKIP && apList.Find(x => !x.IsWPAMixPskAESSupport) != null)
                        {
                            listSsidDetail.Items[wpaPskIndex].ForeColor = Color.White;
                            listSsidDetail.Items[wpaPskIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpamixenterprise:
                        if (apList.Find(x => !x.IsWPA2EnterpriseSupport) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        else if (apList.Find(x => x.Model == ApBase.ApModel.GW03_LX || x.Model == ApBase.ApModel.GW02_Mesh_LX || x.Model == ApBase.ApModel.GW04_LX)
                                 != null && item.wpa_mix_eap_enc != SsidItem.AuthWpaMixEapEnc.Enc_TKIP)
                        {
                            // Model-based rejection: with all APs supporting WPA2 Enterprise, any
                            // GW03_LX, GW02_Mesh_LX or GW04_LX AP with a non-TKIP mixed EAP cipher
                            // paints the cipher row.
                            listSsidDetail.Items[wpaPskIndex].ForeColor = Color.White;
                            listSsidDetail.Items[wpaPskIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpa3Enterprise:
                        if (apList.Find(x => !x.IsWPA3EnterpriseSupport) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpa3Enterprise192bit:
                        if (apList.Find(x => !x.IsWPA3Enterprise192bitSupport) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpa2Wpa3Enterprise:
                        if (apList.Find(x => !x.IsWPA2WPA3EnterpriseSupport) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpa3P:
                        if (apList.Find(x => !x.IsWPA3Support) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Wpa3or2P:
                        if (apList.Find(x => !x.IsWPA3Support) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.Owe:
                        if (apList.Find(x => !x.IsWPA3Support) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                    case SsidItem.Auth.TransitionModeOn:
                        if (apList.Find(x => !x.IsTransitionModeOnSupport) != null)
                        {
                            listSsidDetail.Items[authRowIndex].ForeColor = Color.White;
                            listSsidDetail.Items[authRowIndex].BackColor = Color.Red;
                        }
                        break;
                }

                // 追加認証
                strArray = new string[] { "追加認証　", SsidItem.getAdditionalAuthText(item.additional, IsMACFilterAllowDenyMode) };
                // The flag passed in chooses how the additional auth text is worded, depending on
                // whether every AP has the allow/deny MAC filter mode.
                listSsidDetail.Items.Add(new ListViewItem(strArray));
                // Kept so the additional auth row can be painted red after the filter and password
                // rows are appended below it.
                int additionalRawIndex = listSsidDetail.Items.Count - 1;

                // The filter number row is shown only when no AP reports MacFiliterMode NotWork;
                // buttonAction_Click sets macAddressFilter to -1 otherwise.
                if (IsMacFilterSupport)
                {
                    if (item.additional == SsidItem.AdditionalAuth.MacAddressFilterAllow ||
                        item.additional == SsidItem.AdditionalAuth.MacAddressFilterNGAuth ||
                        item.additional == SsidItem.AdditionalAuth.MacAddressFilterThenMacRadiusNGAuth)
                    {
                        // The number is padded to two digits, for example 3 gives "Filter03" and
                        // 12 gives "Filter12".
                        strArray = new string[] { "MACアドレスフィルター　", "Filter" + string.Format("{0:00}", item.macAddressFilter) };
                        listSsidDetail.Items.Add(new ListViewItem(strArray));
                    }
                }

                if (item.additional == SsidItem.AdditionalAuth.MacAddressFilterThenMacRadius ||
                    item.additional == SsidItem.AdditionalAuth.MacAddressFilterThenMacRadiusNGAuth ||
                    item.additional == SsidItem.AdditionalAuth.MacRadiusThenMacAddressFilter)
                {
                    strArray = new string[] { "MacRADIUSパスワードタイプ　", SsidItem.getMacRadiusTypeText(item.macRadiusType)};
                    listSsidDetail.Items.Add(new ListViewItem(strArray));

                    // The password row exists only for the Password type; an empty password is
                    // painted like the empty keys above.
                    if (item.macRadiusType == SsidItem.MacRadiusType.Password)
                    {
                        strArray = new string[] { "MacRADIUSパスワード　", item.macRadiusPassword};
                        listSsidDetail.Items.Add(new ListViewItem(strArray));

                        if (item.macRadiusPassword == string.Empty)
                        {
                            int editIndex = listSsidDetail.Items.Count - 1;
                            listSsidDetail.Items[editIndex].ForeColor = Color.White;
                            listSsidDetail.Items[editIndex].BackColor = Color.Red;
                        }
                    }
                }

                switch (item.additional)
                {
                    case SsidItem.AdditionalAuth.MacAddressFilterThenMacRadius:
                    case SsidItem.AdditionalAuth.MacAddressFilterThenMacRadiusNGAuth:
                    case SsidItem.AdditionalAuth.MacRadiusThenMacAddressFilter:
                        // When every AP supports MAC RADIUS, the row is red only for auth values
                        // from WpaEnterprise through Wpamixenterprise in the enum's declaration
                        // order.
                        if (apList.Find(x => !x.IsMacRadiusSupport) == null)
                        {
                            if (item.auth >= SsidItem.Auth.WpaEnterprise && item.auth <= SsidItem.Auth.Wpamixenterprise)
                            {
                                listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                            }
                        }
                        else
                        {
                            // When some AP lacks MAC RADIUS support, every auth value named in the
                            // groups below marks the row red; the groups all do the same thing.
                            switch (item.auth)
                            {
                                case SsidItem.Auth.Open:
                                case SsidItem.Auth.Owe:
                                case SsidItem.Auth.TransitionModeOn:
                                    listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                    listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                                    break;
                                case SsidItem.Auth.Wep:
                                case SsidItem.Auth.Ieee8021xeap:
                                case SsidItem.Auth.Wpa3P:
                                    listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                    listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                                    break;
                                case SsidItem.Auth.Wpa:
                                case SsidItem.Auth.Wpa2P:
                                case SsidItem.Auth.Wpamix:
                                case SsidItem.Auth.Wpa3or2P:
                                    listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                    listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                                    break;
                                case SsidItem.Auth.WpaEnterprise:
                                case SsidItem.Auth.Wpa2Enterprise:
                                case SsidItem.Auth.Wpa3Enterprise:
                                case SsidItem.Auth.Wpa3Enterprise192bit:
                                case SsidItem.Auth.Wpamixenterprise:
                                case SsidItem.Auth.Wpa2Wpa3Enterprise:
                                    listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                    listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                                    break;
                            }
                        }
                        break;
                    case SsidItem.AdditionalAuth.MacAddressFilter:
                    case SsidItem.AdditionalAuth.MacAddressFilterNGAuth:
                        // Deny-mode filtering is flagged only when some AP lacks it; Owe and
                        // TransitionModeOn are not named in the switch below, so with those modes
                        // the row stays unmarked.
                        if (apList.Find(x => !x.IsMacFiliterDenySupport) != null)
                        {
                            switch (item.auth)
                            {
                                case SsidItem.Auth.Open:
                                    listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                    listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                                    break;
                                case SsidItem.Auth.Wep:
                                case SsidItem.Auth.Ieee8021xeap:
                                case SsidItem.Auth.Wpa3P:
                                    listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                    listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                                    break;
                                case SsidItem.Auth.Wpa:
                                case SsidItem.Auth.Wpa2P:
                                case SsidItem.Auth.Wpamix:
                                case SsidItem.Auth.Wpa3or2P:
                                    listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                    listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                                    break;
                                case SsidItem.Auth.WpaEnterprise:
                                case SsidItem.Auth.Wpa2Enterprise:
                                case SsidItem.Auth.Wpa3Enterprise:
                                case SsidItem.Auth.Wpa3Enterprise192bit:
                                case SsidItem.Auth.Wpamixenterprise:
                                case SsidItem.Auth.Wpa2Wpa3Enterprise:
                                    listSsidDetail.Items[additionalRawIndex].ForeColor = Color.White;
                                    listSsidDetail.Items[additionalRawIndex].BackColor = Color.Red;
                                    break;
                            }
                        }
                        break;
                }

                // Columns are resized to fit the header text after all rows are in place.
                listSsidDetail.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// 指定したSSID以外のSSID名一覧を取得
        /// </summary>
        /// <param name="ignore">除外するSSID</param>
        /// <returns></returns>
        private string[] GetSsidNames(string ignore)
        {
            // Every entry whose name equals ignore is left out, including duplicates of that name;
            // all other names are returned in list order.
            List<string> names = new List<string>();
            foreach (SsidItem item in ssidList)
            {
                if (ignore != item.Ssid)
                    names.Add(item.Ssid);
            }
            return names.ToArray();
        }

        /// <summary>
        /// 設定内容のチェック
        /// </summary>
        private void buttonAction_Click(object sender, EventArgs e)
        {
            // Validation stops at the first SSID with a missing key or password, shows a message
            // and returns, so the form stays open for the user to fix it.
            foreach (SsidItem item in ssidList)
            {
                switch (item.auth)
                {
                    case SsidItem.Auth.Wep:
                        // Same rule as the red marking: a WEP SSID needs a non-empty key.
                        if (item.wep_key.Length == 0)
                        {
                            MessageBox.Show("SSID[" + item.Ssid + "]のWEPキーを設定してください。", "キー設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    case SsidItem.Auth.Ieee8021xeap:
                        break;
                    case SsidItem.Auth.Wpa:
                    case SsidItem.Auth.Wpamix:
                    case SsidItem.Auth.Wpa2P:
                    case SsidItem.Auth.Wpa3P:
                    case SsidItem.Auth.Wpa3or2P:
                        // The PSK modes checked here are the same ones GetSsidForeColor marks for
                        // an empty PSK.
                        if (item.wpa_psk.Length == 0)
                        {
                            MessageBox.Show("SSID[" + item.Ssid + "]のPSKを設定してください。", "キー設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        break;
                    case SsidItem.Auth.Wpa2Enterprise:
                        break;
                }

                if (item.additional == SsidItem.AdditionalAuth.MacAddressFilterThenMacRadius ||
                    item.additional == SsidItem.AdditionalAuth.MacAddressFilterThenMacRadiusNGAuth ||
                    item.additional == SsidItem.AdditionalAuth.MacRadiusThenMacAddressFilter)
                {
                    // Only the Password type of MAC RADIUS requires a password.
                    if (item.macRadiusType == SsidItem.MacRadiusType.Password && item.macRadiusPassword.Length == 0)
                    {
                        MessageBox.Show("SSID[" + item.Ssid + "]のMacRADIUSパスワードを設定してください。", "MacRADIUSパスワード設定エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Fields not supported by every AP are given sentinel values (-1 or Undefined).
                // This happens inside the loop, so items before a failing one are already changed
                // when the method returns early.
                if (!IsSSIDLoadBalancingSupport)
                    item.loadBalancing = -1;

                if (!IsWPAKeyRenewIntervalSupport)
                    item.keyRenewInterval = -1;

                if (!IsSeparatorEditSupport)
                    item.separater = SsidItem.Separetor.Undefined;

                if (!IsMacFilterSupport)
                    item.macAddressFilter = -1;
            }

            // With no SSIDs left the dialog ends as Cancel even though OK was pressed.
            if (ssidList.Count > 0)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;

            // DialogResult is set before Close so a caller using ShowDialog sees the chosen
            // result.
            this.Close();
            return;
        }

        /// <summary>
        /// dAPの場合eth0~4/wlan0~6/ath0~6の順で連番に並んでいるので
        /// 再度if番号を計算
        /// </summary>
        private void UpdateIfNumber()
        {
            // 6 GHz SSIDs get consecutive interface numbers from 60 (60, 61, 62, …) and index 1,
            // 2, 3, … in list order.
            var list = ssidList.FindAll((SsidItem item) => { return item.freq == SsidItem.Frequency.sixG; });
            for (int i = 0; i < list.Count; i++)
            {
                list[i].ifNumber = 60 + i;
                list[i].index = i + 1;
            }

            list = ssidList.FindAll((SsidItem item) => { return item.freq == SsidItem.Frequency.fiveG; });
            for (int i = 0; i < list.Count; i++)
            {
                // 5 GHz numbering: the first SSID gets 3, the second 5, then 5 + (i - 1), so four
                // SSIDs get 3, 5, 6, 7.
                switch (i)
                {
                    case 0:
                        list[i].ifNumber = 3;
                        break;
                    case 1:
                        list[i].ifNumber = 5;
                        break;
                    default:
                        list[i].ifNumber = 5 + (i - 1);
                        break;
                }
                // index is rewritten to position + 1 within the band, which keeps it equal to the
                // tree child position + 1 after an insert or removal.
                list[i].index = i + 1;
            }

            // The second and later 2.4 GHz SSIDs start at the device's IfBoundary2GHz value; with
            // a boundary of B, four SSIDs get 4, B, B + 1, B + 2.
            var beginIfNoStart2G = targetDevice.IfBoundary2GHz;
            list = ssidList.FindAll((SsidItem item) => { return item.freq == SsidItem.Frequency.twoPointfourG; });
            for (int i = 0; i < list.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        list[i].ifNumber = 4;
                        break;
                    case 1:
                        list[i].ifNumber = beginIfNoStart2G;
                        break;
                    default:
                        list[i].ifNumber = beginIfNoStart2G + (i - 1);
                        break;
                }
                list[i].index = i + 1;
            }

            // IF名のソート
            ssidList.Sort(delegate (SsidItem a, SsidItem b)
            {
                // A subtraction comparer: negative when a comes first, zero for equal numbers,
                // positive otherwise.
                return a.ifNumber - b.ifNumber;
            });
        }

        /// <summary>
        /// 周波数帯文字列から周波数帯を取得
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private SsidItem.Frequency GetFrequency(string text)
        {
            // The tree band labels are compared with the texts in freq_type_array; text that
            // matches none of them, such as an SSID name, falls back to 2.4 GHz.
            foreach (SsidItem.FrequencyItem item in SsidItem.freq_type_array)
            {
                if (item.text == text)
                    return item.freq;
            }
            return SsidItem.Frequency.twoPointfourG;
        }

        /// <summary>
        /// 周波数帯文字列からインデックスを算出
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private int GetFrequencyIndex(string text)
        {
            // Maps a band label to its top-level tree position, matching the add order in
            // UpdateSsidTree; anything not 6 or 5 GHz maps to 2.
            SsidItem.Frequency freq = GetFrequency(text);
            if (freq == SsidItem.Frequency.sixG)
                return 0;
            else if (freq == SsidItem.Frequency.fiveG)
                return 1;
            return 2;
        }

        /// <summary>
        /// 中止する
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Leaves the list returned by GetSsidList as edited, but reports Cancel to the caller.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// SSIDを選択した時に選択位置と設定内容表示を更新
        /// </summary>
        private void treeSsidList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // -1 means no SSID item matched the selection, for example when a band node is
            // selected.
            int ssid_index = -1;
            if (treeSsidList.SelectedNode.Level == 1)
            {
                SsidItem.Frequency freq = GetFrequency(treeSsidList.SelectedNode.Parent.Text);
                // The SSID is found by its band plus index equal to the node position + 1, the
                // mapping UpdateIfNumber keeps.
                ssid_index = ssidList.FindIndex((x) => { return x.index == treeSsidList.SelectedNode.Index + 1 && x.freq == freq; });
            }
            if (ssid_index > -1)
            {
                UpdateSsidDetailList(ssidList[ssid_index]);
                // Remembers the selection so SelectTree can select the same node again after the
                // tree is rebuilt.
                parent_index = GetFrequencyIndex(treeSsidList.SelectedNode.Parent.Text);
                child_index = treeSsidList.SelectedNode.Index;
            }
            else
            {
                parent_index = GetFrequencyIndex(treeSsidList.SelectedNode.Text);
                // For a band node, child_index points to its last child, or -1 when it has none,
                // so buttonNew_Click's increment lands on the newly appended SSID.
                child_index = treeSsidList.SelectedNode.Nodes.Count - 1;
                UpdateSsidDetailList(null);
            }
        }

        /// <summary>
        /// SSIDのダブルクリックで編集画面へ
        /// </summary>
        private void treeSsidList_DoubleClick(object sender, EventArgs e)
        {
            // A band node opens the add flow and an SSID node opens the edit flow, the same as the
            // buttons.
            if (treeSsidList.SelectedNode != null)
            {
                // 周波数帯ならば追加
                if (treeSsidList.SelectedNode.Level == 0)
                    buttonNew_Click(this, e);
                else
                    buttonEdit_Click(this, e);
            }
        }

        /// <summary>
        /// SSIDを新規追加する
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            if (treeSsidList.SelectedNode != null)
            {
                // The band is rejected by its label text, so an unsupported 6 or 5 GHz band cannot
                // get SSIDs even from one of its child nodes.
                if (!this.targetDevice.IsWireless6GHzSupport
                    && treeSsidList.SelectedNode.Text == SsidItem.getFrequencyText(SsidItem.Frequency.sixG))
                {
                    MessageBox.Show("無線 6GHzに対応していないモデル[" + this.targetDevice.ModelString + "]です。", "SSID追加エラー");
                    return;
                }

                if (!targetDevice.IsWireless5GHzSupport
                    && treeSsidList.SelectedNode.Text == SsidItem.getFrequencyText(SsidItem.Frequency.fiveG))
                {
                    MessageBox.Show("無線 5GHzに対応していないモデル[" + targetDevice.ModelString + "]です。", "SSID追加エラー");
                    return;
                }
                int index;
                DialogResult result;
                SsidItem item;

                // 周波数帯ならば追加
                if (treeSsidList.SelectedNode.Level == 0)
                {
                    // GetNodeCount(true) counts all descendants, which for a band node is the
                    // number of its SSIDs; the new SSID gets the next index at the end, for
                    // example 2 existing gives index 3.
                    index = treeSsidList.SelectedNode.GetNodeCount(true);
                    index++;
                    // max is compared with one band's count, so it limits SSIDs per band; with max
                    // 4 and 4 existing, index 5 is rejected.
                    if (index <= max)
                    {
                        // 新規
                        item = new SsidItem();
                        item.index = index;
                        item.freq = GetFrequency(treeSsidList.SelectedNode.Text);
                        item.additional = SsidItem.AdditionalAuth.None;
                        // 無効な状態では追加できない
                        if ((item.freq == SsidItem.Frequency.sixG && targetDevice.WirelessProps6.WirelessEnabled == ApItem.FunctionEnabled.Disable)
                            || (item.freq == SsidItem.Frequency.fiveG && targetDevice.WirelessProps5.WirelessEnabled == ApItem.FunctionEnabled.Disable)
                            || (item.freq == SsidItem.Frequency.twoPointfourG && targetDevice.WirelessProps2.WirelessEnabled == ApItem.FunctionEnabled.Disable))
                        {
                            MessageBox.Show("無効状態でSSIDの追加はできません。", "SSID追加エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("これ以上追加できません。", "SSID追加エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (treeSsidList.SelectedNode.Level == 1)
                {
                    SsidItem.Frequency freq = GetFrequency(treeSsidList.SelectedNode.Parent.Text);
                    // When an SSID node is selected, the new item is placed right after it by
                    // taking its index + 1.
                    index = ssidList.FindIndex((x) => { return x.index == treeSsidList.SelectedNode.Index + 1 && x.freq == freq; });
                    SsidItem current_ssid = ssidList[index];
                    if (treeSsidList.SelectedNode.Parent.GetNodeCount(true) + 1 <= max)
                    {
                        // 新規
                        item = new SsidItem();
                        item.index = current_ssid.index + 1;
                        item.freq = current_ssid.freq;
                        item.additional = SsidItem.AdditionalAuth.None;
                    }
                    else
                    {
                        MessageBox.Show("これ以上追加できません。", "SSID追加エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("追加するノードを選択してください。", "SSID追加エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The detail form edits the new item; it is disposed by hand because a form shown
                // with ShowDialog is not disposed when it closes.
                FormMultiSsidDetailSetting childForm1 = new FormMultiSsidDetailSetting(apList, item, targetDevice);
                result = childForm1.ShowDialog();
                childForm1.Dispose();

                if (result == DialogResult.OK)
                {
                    // If an item already has this band and index, the new one is inserted in front
                    // of it and takes its place; otherwise it is appended. For example, inserting
                    // after index 1 in a band with 1, 2, 3 puts the new item before the old index
                    // 2, and UpdateIfNumber then renumbers all four as 1 to 4.
                    index = ssidList.FindIndex(x => x.index == item.index && x.freq == item.freq);
                    if(index == -1)
                        ssidList.Add(item);
                    else
                        ssidList.Insert(index, item);
                    // Moves the stored selection onto the new SSID: from a child at position p to
                    // p + 1, or from a band node's last position (or -1) to the new last child.
                    child_index++;
                    // Renumbering must come before the rebuild so tree order and index agree, and
                    // SelectTree must come after it because it reads the new nodes.
                    UpdateIfNumber();
                    UpdateSsidTree();
                    SelectTree();
                }
            }
        }

        /// <summary>
        /// SSID設定内容変更の編集画面を表示する
        /// </summary>
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            if (treeSsidList.SelectedNode != null)
            {
                // SSID子ノードの場合
                if (treeSsidList.SelectedNode.Level == 1)
                {
                    SsidItem.Frequency freq = GetFrequency(treeSsidList.SelectedNode.Parent.Text);
                    // Find returns null if no item has this band and node position + 1 as its
                    // index.
                    SsidItem item = ssidList.Find((x) => { return x.index == treeSsidList.SelectedNode.Index + 1 && x.freq == freq; });
                    // 該当するSSIDが無ければNULLになるので
                    if (item != null)
                    {
                        FormMultiSsidDetailSetting childForm1 = new FormMultiSsidDetailSetting(apList, item, targetDevice);
                        // The dialog result is not checked; the tree and detail list are refreshed
                        // in every case, so any change made to the item by the child form is
                        // shown.
                        childForm1.ShowDialog(this);
                        childForm1.Dispose();
                        UpdateSsidTree();
                        UpdateSsidDetailList(item);
                        SelectTree();
                    }
                }
                else
                {
                    MessageBox.Show("編集するSSIDを選択してください。", "SSID選択", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// SSIDを削除する
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (treeSsidList.SelectedNode != null)
            {
                // SSID子ノードの場合
                if (treeSsidList.SelectedNode.Level == 1)
                {
                    SsidItem.Frequency freq = GetFrequency(treeSsidList.SelectedNode.Parent.Text);
                    int index = ssidList.FindIndex((x) => { return x.index == treeSsidList.SelectedNode.Index + 1 && x.freq == freq; });
                    if (index < 0)
                        return;
                    SsidItem current_ssid = ssidList[index];
                    // Removal is allowed only while the band holds more than one SSID, so a band
                    // that has SSIDs always keeps at least one.
                    if (ssidList.FindAll((x) => { return x.freq == current_ssid.freq; }).Count > 1)
                    {
                        ssidList.Remove(current_ssid);
                        UpdateIfNumber();
                        UpdateSsidTree();
                        // Selection moves to the previous sibling; deleting the first SSID gives
                        // -1, and SelectTree then selects the band node.
                        child_index--;
                        SelectTree();
                    }
                    else
                    {
                        MessageBox.Show("これ以上削除できません。", "SSID削除エラー", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("削除するSSIDを選択してください。", "SSID選択", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
