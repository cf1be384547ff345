/*
 * Builds a modal dialog that lists profile groups as check boxes so the user can pick which groups
 * to act on, and returns the picked group ids through SelGroupIdList. Init fills the tree from a
 * group query and records each group's dependency ids. Checking a group also checks its
 * dependencies, turns them gray and locks them, and unchecking releases them. The Gray fore color
 * is the shared marker that the check and select handlers read to block user changes. The chosen
 * sort order is read from the options database at start and written back when it changes or OK is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using BELVEVEX.Base;
using BELVEVEX.Controller;
using BELVEVEX.ResourceManager;
using BELVEVEX.DL.Interface;
using Tetra.Functional.Util;
using Pritatro.Common.Communication.TetraUtility;
using Tetra.ProfileHandler;

namespace Tetra.ProfileFeatures
{
    public partial class SelCpyNodeFrm : Form
    {
        /// <summary>
        /// Maps each listed group id to the ids it depends on; HandleDependency reads it, so every
        /// node Tag must be a key here.
        /// </summary>
        private readonly Dictionary<string, IList<string>> dicGroupDependency = new Dictionary<string, IList<string>>();
        /// <summary>
        /// Nodes in the order the group query returned them, used to rebuild the tree when Original
        /// Order is picked again.
        /// </summary>
        readonly ArrayList defTrvNodesOrder = new ArrayList();
        /// <summary>
        /// Fore color of an unlocked node, taken from the first node in Init; it is the default
        /// color if no group was listed.
        /// </summary>
        private Color sysForeColor;
        private BELVEVEXHelpProviderCps helpProvider;
        /// <summary>
        /// Section and key in the options database that hold the sort order as an enum member name,
        /// not its number.
        /// </summary>
        private static string OPTION_SORT_ORDER_SECTION = "OPTION_PROFILE_SECTION";
        private static string OPTION_SORT_KEY = "SortOrder";
        enum OPTION_SORT_ORDER
        {
            ORIGINAL_ORDER = 0,
            ALPHABET_ASCENDANT_ORDER = 1,
            ALPHABET_DESCENDANT_ORDER = 2
        }

        public SelCpyNodeFrm(string version, string model, IList<string> avaliableGroup, ProfileType profileType)
        {
            // The only constructor that lets the caller choose the profile type; the others use
            // DML3.
            Init(version, model, avaliableGroup, null ,profileType);
        }
        public SelCpyNodeFrm(string version, string model)
        {
            // A null group list lists every group the query returns.
            Init(version, model, null ,null, ProfileType.DML3);
        }
        public SelCpyNodeFrm(IDLDocument doc, IList<string> avaliableGroup)
        {
            Init(doc.RadioInfor.Version, doc.RadioInfor.Model, avaliableGroup, doc, ProfileType.DML3); 
        }
        
        public SelCpyNodeFrm(IProfileDocument profileDoc)
        {
            Init(profileDoc.RadioInfor.Version, profileDoc.RadioInfor.Model, profileDoc.GroupList, profileDoc, ProfileType.DML3);
        }

        /// <summary>
        /// Init sets the localized text, so a value set after construction replaces it.
        /// </summary>
        public string CpyBtnText
        {
            set { btnCpy.Text = value; }
            get { return btnCpy.Text; }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]
        public Label labelHint;

        /// <summary>
        /// Ids of the checked nodes, in the tree's current display order.
        /// </summary>
        public IList<string> SelGroupIdList
        {
            get 
            {
                List<string> selGroupIdList = new List<string>();
                foreach (TreeNode node in trvSelNode.Nodes)
                {
                    if (node.Checked)
                    {
                        selGroupIdList.Add(node.Tag.ToString());
                    }
                }
                return selGroupIdList;
            }
        }

        /// <summary>
        /// Every constructor funnels here; InitializeComponent has to run first because everything
        /// below touches the designer controls.
        /// </summary>
        private void Init(string version, string model, IList<string> avaliableGroupList, IDLDocument doc, ProfileType profileType)
        {
            InitializeComponent();
            if (helpProvider == null)
            {
                helpProvider = new BELVEVEXHelpProviderCps();
                helpProvider.SetHelpKeyword(this, "app0010001");
            }
            Icon icon = ResourceServiceSingleton.LanguageResource().GetIcon("Icon_App");
            Icon = icon;
            this.btnSelAll.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_Btn_SelAll");
            this.btnDeselAll.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_Btn_DeSelAll");
            this.btnCpy.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_btnCpy_text");
            this.btnCacel.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_btnCancel_text");
            this.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_Title_SelNode");
            this.radioBtnOriginalOrder.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_radioBtn_OriginalOrder");
            this.radioBtnAlphabetAscendant.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_radioBtn_AlphabetAscendant");
            this.radioBtnAlphabetDescendant.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_radioBtn_AlphabetDescendant");
            this.groupBoxSort.Text = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_form_GroupBoxSort");

            // GetValue runs in try/finally so a radio button is still chosen when the read throws;
            // the exception then still propagates out of the constructor.
            String sortOrder = String.Empty;
            try
            {
                sortOrder = OptionsDatabaseSingleton.Instance.GetValue(OPTION_SORT_ORDER_SECTION, OPTION_SORT_KEY);
            }
            finally
            {
                // Checking a radio button here raises CheckedChanged, which installs the sorter
                // before any node is added and saves the order; any unrecognized stored value
                // falls back to Original Order.
                if (sortOrder == OPTION_SORT_ORDER.ALPHABET_ASCENDANT_ORDER.ToString())
                {
                    radioBtnAlphabetAscendant.Checked = true;
                }
                else if (sortOrder == OPTION_SORT_ORDER.ALPHABET_DESCENDANT_ORDER.ToString())
                {
                    radioBtnAlphabetDescendant.Checked = true;
                }
                else
                {
                    radioBtnOriginalOrder.Checked = true;
                }
            }

            IProfileHandler profileHandler = ProfileHandlerFactory.CreateHandler(profileType);
            // Outside the ITM client the passed document is replaced by the active child window's
            // document.
            if (!WorkbenchSingleton.IsITMClient)
            {
                doc = ((IDLDocument)WorkbenchSingleton.Workbench.ActiveChildWindow.GetDocument());
            }
            IGroupQuery groupQuery = profileHandler.GetGroupQuery(version, model, ZeonUtility.IsZeonCodeplug(doc));
            foreach(KeyValuePair<string, string> kvp in groupQuery.GroupList)
            {
                string groupId = kvp.Key;
                string groupName = kvp.Value;

                // Without a list of available groups every group is shown; otherwise only listed
                // ids are.
                if (avaliableGroupList == null || avaliableGroupList.IndexOf(groupId) >= 0)
                {
                    TreeNode tn = new TreeNode(groupName);
                    tn.Tag = groupId;
                    trvSelNode.Nodes.Add(tn);
                    defTrvNodesOrder.Add(tn);
                    string tips = GenerateToolTips(groupId, groupQuery);
                    if (!string.IsNullOrEmpty(tips))
                    {
                        tn.ToolTipText = tips;
                    }

                    // Dictionary.Add throws if a group id repeats.
                    dicGroupDependency.Add(groupId, groupQuery.GetDependencyGroups(groupId));
                }
            }

            if (trvSelNode.Nodes.Count > 0)
            {
                sysForeColor = trvSelNode.Nodes[0].ForeColor;
            }
        }

        /// <summary>
        /// Setting Checked in code raises AfterCheck with Action Unknown, which that handler
        /// ignores, so dependencies are handled here directly.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in trvSelNode.Nodes)
            {
                if (!node.Checked)
                {
                    node.Checked = true;
                    HandleDependency(node);
                }
            }
            UpdateControlStatus();
        }

        /// <summary>
        /// Resetting colors unlocks every node; the programmatic unchecks do not go through
        /// HandleDependency.
        /// </summary>
        private void btnDeselAll_Click(object sender, EventArgs e)
        {
            foreach (TreeNode node in trvSelNode.Nodes)
            {
                node.ForeColor = sysForeColor;
                node.Checked = false;
            }
            UpdateControlStatus();
        }

        private void trvSelNode_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only user actions are handled; the Checked changes HandleDependency makes raise this
            // event again with Action Unknown, so this test keeps it from recursing.
            if (e.Action != TreeViewAction.Unknown)
            {
                HandleDependency(e.Node);
                UpdateControlStatus();
            }
        }

        /// <summary>
        /// Propagates a node's new check state to its dependencies, then, for an uncheck, repairs
        /// dependencies still owned by other checked groups.
        /// </summary>
        private void HandleDependency(TreeNode node)
        {
            HandleDependency(node, new Stack<TreeNode>());

            // Example: A and D both depend on B. Unchecking A unchecks B and restores its color;
            // rerunning D here checks and grays B again.
            if (node.Checked == false)
            {
                //check other group for uncheck thiss group
                foreach (TreeNode other in trvSelNode.Nodes)
                {
                    if (other.Checked && other.ForeColor != Color.Gray)
                    {
                        HandleDependency(other, new Stack<TreeNode>());
                    }
                }
            }
        }

        /// <summary>
        /// Recursively gives every group reachable through dependencies the check state of node,
        /// graying them when checked and restoring sysForeColor when not. depStack holds the nodes
        /// on the current recursion path, so a cycle such as A to B to A stops instead of looping.
        /// </summary>
        private void HandleDependency(TreeNode node, Stack<TreeNode> depStack)
        {
            Color bkColor = node.ForeColor;
            string groupId = node.Tag.ToString();
            IList<string> dependGroupIdList = dicGroupDependency[groupId];
            if (dependGroupIdList.Count >= 0)
            {
                foreach (TreeNode other in trvSelNode.Nodes)
                {
                    if (other != node)
                    {
                        string otherGroupId = other.Tag.ToString();
                        if (dependGroupIdList.IndexOf(otherGroupId) >= 0)
                        {
                            // The node is an ancestor in this chain and is already being handled.
                            if (depStack.Contains(other))
                            {
                                continue;
                            }

                            if (node.Checked)
                            {
                                other.ForeColor = Color.Gray;
                            }
                            else
                            {
                                other.ForeColor = sysForeColor;
                            }

                            if (other.Checked != node.Checked)
                            {
                                other.Checked = node.Checked;
                            }

                            depStack.Push(node);
                            HandleDependency(other, depStack);
                            depStack.Pop();
                        }
                    }
                }
            }
            // Restores the color node had on entry so that recursion through a cycle does not
            // leave it gray. Example: A depends on B and B on C; checking A grays B, the call for
            // B grays C and keeps B gray, and A keeps its own color.
            node.ForeColor = bkColor;
        }

        /// <summary>
        /// OK is enabled as soon as one node is checked and disabled when none are.
        /// </summary>
        private void UpdateControlStatus()
        {
            foreach (TreeNode node in trvSelNode.Nodes)
            {
                if (node.Checked)
                {
                    btnCpy.Enabled = true;
                    return;
                }
            }
            btnCpy.Enabled = false;
        }

        /// <summary>
        /// Gray nodes are locked by a checked group, so the user cannot toggle them; code changes
        /// arrive with Action Unknown and pass.
        /// </summary>
        private void trvSelNode_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.ForeColor == Color.Gray)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Gray nodes also cannot be selected, whatever caused the selection.
        /// </summary>
        private void trvSelNode_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.ForeColor == Color.Gray)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds a tooltip listing the names of a group's dependencies separated by commas, or a
        /// localized no-dependency text when there are none. Every dependency id must be a key of
        /// GroupList, or the lookup throws.
        /// </summary>
        private static string GenerateToolTips(string groupId, IGroupQuery groupQuery)
        {
            string tips = "";
            IList<string> deps = groupQuery.GetDependencyGroups(groupId);
            if (deps.Count == 0)
            {
                return ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_NoDependencyGroup");
            }

            IDictionary<string, string> grpNameList = groupQuery.GroupList;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string dependencyGroupIs = ResourceServiceSingleton.LanguageResource().GetString("__profileFeature_CopyWizard_DependencyGroup");
            sb.Append(dependencyGroupIs);
            foreach (string dep in deps)
            {
                sb.Append(grpNameList[dep]);
                if (dep != deps[deps.Count - 1])
                {
                    sb.Append(", ");
                }
            }

            tips = sb.ToString();

            return tips;
        }

        /// <summary>
        /// Both radio buttons of a change raise this event; only the newly checked one acts.
        /// </summary>
        private void radioBtnSortOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                if (radioBtnAlphabetAscendant.Checked)
                {
                    AlphabetAscendantSorter sorter = new AlphabetAscendantSorter();
                    trvSelNode.TreeViewNodeSorter = sorter;
                }
                else if (radioBtnAlphabetDescendant.Checked)
                {
                    AlphabetDescendantSorter sorter = new AlphabetDescendantSorter();
                    trvSelNode.TreeViewNodeSorter = sorter;
                }
                else
                {
                    // Removing the sorter does not undo an earlier sort, so the nodes are rebuilt
                    // from the saved query order.
                    trvSelNode.TreeViewNodeSorter = null;
                    trvSelNode.Sorted = false;
                    trvSelNode.Nodes.Clear();
                    foreach (TreeNode tn in defTrvNodesOrder)
                    {
                        trvSelNode.Nodes.Add(tn);
                    }
                }
                SaveSelectedOrder();
            }
        }

        /// <summary>
        /// Delegates the reordering to the shared handler, which already saves.
        /// </summary>
        private void radioBtnOriginalOrder_CheckedChanged(object sender, EventArgs e)
        {
            radioBtnSortOrder_CheckedChanged(sender, e);
            SaveSelectedOrder();
        }

        /// <summary>
        /// Saves the order and sets DialogResult, which closes the modal dialog with OK.
        /// </summary>
        private void btnCpy_Click(object sender, EventArgs e)
        {
            SaveSelectedOrder();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Stores the enum member name of the checked radio button, matching the string compare in
        /// Init, and saves the options database at once.
        /// </summary>
        private void SaveSelectedOrder()
        {
            String strOrderValue = String.Empty;
            if (radioBtnOriginalOrder.Checked)
            {
                strOrderValue = OPTION_SORT_ORDER.ORIGINAL_ORDER.ToString();
            }
            else if (radioBtnAlphabetAscendant.Checked)
            {
                strOrderValue = OPTION_SORT_ORDER.ALPHABET_ASCENDANT_ORDER.ToString();
            }
            else
            {
                strOrderValue = OPTION_SORT_ORDER.ALPHABET_DESCENDANT_ORDER.ToString();
            }
            OptionsDatabaseSingleton.Instance.SetValue(OPTION_SORT_ORDER_SECTION, OPTION_SORT_KEY, strOrderValue);
            OptionsDatabaseSingleton.Instance.Save();
        }

        /// <summary>
        /// TreeView that drops a left double-click on a node's check box so the native control
        /// never processes it; all other messages pass through.
        /// </summary>
        class TreeViewNoBug : TreeView
        {
            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                int LButtonDblClk = 0x0203;
                if (m.Msg == LButtonDblClk)
                {
                    // The Point constructor takes x from the low word and y from the high word of
                    // LParam.
                    var info = this.HitTest(new Point((int)m.LParam));
                    if (info != null && info.Location == TreeViewHitTestLocations.StateImage)
                    {
                        m.Result = IntPtr.Zero;
                        return;
                    }
                }
                base.WndProc(ref m);
            }
        }
    }

    /// <summary>
    /// Orders nodes by text, ignoring case, under the current culture; both arguments must be
    /// TreeNodes, since a failed cast gives null.
    /// </summary>
    public class AlphabetAscendantSorter : IComparer
    {

        public int Compare(Object x, Object y)
        {
            TreeNode tn1 = x as TreeNode;
            TreeNode tn2 = y as TreeNode;
            return String.Compare(tn1.Text, tn2.Text, true, System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    /// The same comparison with the arguments swapped, giving descending order.
    /// </summary>
    public class AlphabetDescendantSorter : IComparer
    {

        public int Compare(Object x, Object y)
        {
            TreeNode tn1 = x as TreeNode;
            TreeNode tn2 = y as TreeNode;
            return String.Compare(tn2.Text, tn1.Text, true, System.Globalization.CultureInfo.CurrentCulture);
        }
    }

}
