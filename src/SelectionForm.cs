/*
 * Shows named selections in a plain TreeView and the items of the chosen one in a DevExpress
 * TreeList, where top-level nodes are type groups and leaves are items. The Presenter setter wires
 * in a SelectionPresenter and hands it this view; it must be set before OnLoad, GetSmartPartInfo
 * or any button, since those use it without a null check. Choosing a list node raises AfterSelect,
 * which refills the item tree through the presenter. The chosen node's Text is the name passed to
 * the presenter, while its Name is the key used for duplicate checks and renames. EnableButtons
 * keeps the list-level buttons disabled while no selection exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.Infrastructure.Interface;

namespace LANNOLOR.Amelia.Tools.SelectionUI
{
    /// <summary>
    /// Interface of selection add-in.
    /// </summary>
    [SmartPart]
    public partial class SelectionForm : UserControl, ISelectionView, ISmartPartInfoProvider
    {

        #region Private Fields
        /// <summary>
        /// Set only through the Presenter setter; stays null until then.
        /// </summary>
        private SelectionPresenter _presenter;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor, initializes components.
        /// </summary>
        public SelectionForm()
        {
            // Initialize controls.
            InitializeComponent();

            // The designer defines no columns, so one is added here; DeleteSelectedItems reads
            // node[0] from it, and the ascending sort orders items and groups by their text.
            var column = selectionTreeList.Columns.Add();
            column.Visible = true;
            column.SortOrder = SortOrder.Ascending;

            // Multi-select lets several groups and items be marked at once for
            // DeleteSelectedItems; with editing off, node text cannot be changed in place.
            selectionTreeList.OptionsBehavior.Editable = false;
            selectionTreeList.OptionsSelection.EnableAppearanceFocusedRow = true;
            selectionTreeList.OptionsSelection.MultiSelect = true;

            selectionTreeList.SelectionChanged += SelectionTreeList_SelectionChanged;
            // Run once by hand so buttonDeleteItems starts disabled, because nothing is marked
            // yet.
            SelectionTreeList_SelectionChanged(this, EventArgs.Empty);

            // Captions come from resources and replace the literal texts set by the designer.
            buttonImport.Text = Properties.Resources.SelectionForm_Import_from_file;
            buttonClearHighlight.Text = Properties.Resources.SelectionForm_Clear_all_highlights;
            buttonHighlight.Text = Properties.Resources.SelectionForm_Highlight;
            buttonDeleteList.Text = Properties.Resources.SelectionForm_Delete_selection;
            buttonRetrieve.Text = Properties.Resources.SelectionForm_Transfer_to_map;
            buttonUpdate.Text = Properties.Resources.SelectionForm_Update_from_map;
            labelSelectionLists.Text = Properties.Resources.SelectionForm_Selections;
            labelSelectionItems.Text = Properties.Resources.SelectionForm_Items_selection_list;
            buttonInsert.Text = Properties.Resources.SelectionForm_Add_selection;
            buttonDeleteItems.Text = Properties.Resources.SelectionForm_Delete_items;
            buttonEditSelection.Text = Properties.Resources.SelectionForm_Edit_selection;
        }
        #endregion

        #region Public Methods and Properties

        /// <summary>
        /// Presenter.
        /// </summary>
        [CreateNew]
        public SelectionPresenter Presenter
        {
            set
            {
                // With [CreateNew], the ObjectBuilder container creates the presenter and calls
                // this setter; the presenter then gets this view back as its View.
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Implementation of ISmartPartInfoProvider interface.
        /// </summary>
        /// <param name="smartPartInfoType">Type of info provider.</param>
        /// <returns>Info provider.</returns>
        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Delegates fully to the presenter and fails if it has not yet been injected.
            return _presenter.GetSmartPartInfo(smartPartInfoType);
        }

        /// <summary>
        /// Updates treeview when a change has occured.
        /// </summary>
        public void UpdateSelectionTreeView()
        {
            // With no list chosen, the item tree is left as it is rather than cleared.
            if (listTreeView.SelectedNode == null)
                return;

            // The Begin/EndUnboundLoad pair holds off TreeList updates while the tree is cleared
            // and the presenter adds nodes into the passed control; ExpandAll opens every group
            // before loading ends.
            selectionTreeList.BeginUnboundLoad();
            selectionTreeList.Nodes.Clear();
            _presenter.PopulateSelectionTree(listTreeView.SelectedNode.Text, selectionTreeList);
            selectionTreeList.ExpandAll();
            selectionTreeList.EndUnboundLoad();
        }

        /// <summary>
        /// Clears the two tree views.
        /// </summary>
        public void ClearSelection()
        {
            listTreeView.Nodes.Clear();
            selectionTreeList.Nodes.Clear();
        }

        /// <summary>
        /// Populates the controls.
        /// </summary>
        public void LoadSelection()
        {
            // Merges rather than replaces: Add(key, text) sets Name to the selection name, so
            // ContainsKey skips names already shown. For example, nodes {A, B} with presenter
            // names {B, C} end as {A, B, C}. New names are appended without sorting.
            List<string> selectionList = _presenter.GetSelectionList();

            foreach (string selectionName in selectionList)
            {
                if (!listTreeView.Nodes.ContainsKey(selectionName)) // to prevent adding a node twice
                {
                    listTreeView.Nodes.Add(selectionName, selectionName);
                }
            }

            if (listTreeView.Nodes.Count > 0)
            {
                // If Nodes[0] was already selected, AfterSelect does not fire and the item tree is
                // not refreshed here.
                listTreeView.SelectedNode = listTreeView.Nodes[0];
                EnableButtons(true);
            }
            else
            {
                EnableButtons(false);
            }
        }

        /// <summary>
        /// OnLoad event handler.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The presenter is told the view is ready before its selection list is read.
            _presenter.OnViewReady();

            // Unlike LoadSelection, names are added without a duplicate check and the list is then
            // sorted alphabetically.
            List<string> selectionList = _presenter.GetSelectionList();
            foreach (string selectionName in selectionList)
                listTreeView.Nodes.Add(selectionName, selectionName);

            listTreeView.Sort();

            if (listTreeView.Nodes.Count > 0)
            {
                // Clearing the selection first makes assigning Nodes[0] a real change, so
                // AfterSelect fires and the item tree gets filled for the first list.
                listTreeView.SelectedNode = null;
                listTreeView.SelectedNode = listTreeView.Nodes[0];
                EnableButtons(true);
            }
            else
            {
                EnableButtons(false);
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Gets called when selection changes in the selection tree list.
        /// </summary>
        private void SelectionTreeList_SelectionChanged(object sender, EventArgs e)
        {
            // Selection may be null; delete is enabled only when at least one node is marked.
            buttonDeleteItems.Enabled = selectionTreeList.Selection != null && selectionTreeList.Selection.Count > 0;
        }

        /// <summary>
        /// ButtonImport, imports the selection from file.
        /// </summary>
        private void ButtonImport_Click(object sender, EventArgs e)
        {
            // Each list-level handler shows the OneSelection message and stops when no list node
            // is chosen.
            if (listTreeView.SelectedNode == null)
            {
                MessageBox.Show(Properties.Resources.OneSelection);
                return;
            }

            // The item tree is reloaded afterwards so imported items show up.
            _presenter.ImportSelection(listTreeView.SelectedNode.Text);
            UpdateSelectionTreeView();

        }

        /// <summary>
        /// ButtonUpdate, updates the selection according to the data in the map.
        /// </summary>
        private void ButtonUpdate_Click(object sender, EventArgs e)
        {
            if (listTreeView.SelectedNode == null)
            {
                MessageBox.Show(Properties.Resources.OneSelection);
                return;
            }

            // Reloaded for the same reason, since the map may have changed the selection's items.
            _presenter.UpdateSelection(listTreeView.SelectedNode.Text);
            UpdateSelectionTreeView();
        }

        /// <summary>
        /// ButtonRetrieve, retrieves the selection from the selection list.
        /// </summary>
        private void ButtonRetrieve_Click(object sender, EventArgs e)
        {
            if (listTreeView.SelectedNode == null)
            {
                MessageBox.Show(Properties.Resources.OneSelection);
                return;
            }

            // Only the map is affected, so the item tree is not reloaded.
            _presenter.RetrieveSelection(listTreeView.SelectedNode.Text);
        }

        /// <summary>
        /// ButtonDeleteList, deletes the selection from the list of available selections.
        /// </summary>
        private void ButtonDeleteList_Click(object sender, EventArgs e)
        {
            if (listTreeView.SelectedNode == null)
            {
                MessageBox.Show(Properties.Resources.OneSelection);
                return;
            }

            // The chosen name is put into the confirmation text; answering No leaves everything
            // unchanged.
            if (MessageBox.Show(string.Format(Properties.Resources.DeleteConfirmPattern, listTreeView.SelectedNode.Text), "",
                                MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // The presenter deletes first; then the item tree is cleared and the list node removed
            // so the view matches.
            _presenter.DeleteSelection(listTreeView.SelectedNode.Text);
            selectionTreeList.Nodes.Clear();
            listTreeView.Nodes.Remove(listTreeView.SelectedNode);
            // Buttons are disabled only after the last list is gone.
            if (listTreeView.Nodes.Count == 0)
                EnableButtons(false);
        }

        /// <summary>
        /// ButtonHighlight, highlights the currently selected selection on the map.
        /// </summary>
        private void ButtonHighlight_Click(object sender, EventArgs e)
        {
            if (listTreeView.SelectedNode == null)
            {
                MessageBox.Show(Properties.Resources.OneSelection);
                return;
            }
            _presenter.HighlightSelection(listTreeView.SelectedNode.Text);
        }

        /// <summary>
        /// ButtonClearHighlight, clears all highlighted items from all selections.
        /// </summary>
        private void ButtonClearHighlight_Click(object sender, EventArgs e)
        {
            if (listTreeView.SelectedNode == null)
            {
                MessageBox.Show(Properties.Resources.OneSelection);
                return;
            }

            // Only the chosen selection's name is passed to the presenter.
            _presenter.RemoveHighlightSelection(listTreeView.SelectedNode.Text);
        }

        /// <summary>
        /// Updates the selection tree, when new selection is made.
        /// </summary>
        private void ListTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (listTreeView.SelectedNode == null)
                return;

            UpdateSelectionTreeView();
        }

        /// <summary>
        /// Checks if a selection with the specified name exist already.
        /// </summary>
        /// <param name="nodeName">The name of the node to be added or changed.</param>
        /// <param name="newName">The new name of the node to be added or changed.</param>
        /// <returns>True if the name is unique.</returns>
        private bool CheckUniqueName(string nodeName, string newName)
        {
            // Returns false when any node other than the one whose Name is nodeName already has
            // newName as its text, compared case-sensitively. With Selection_1 and Selection_2,
            // renaming Selection_1 to "Selection_2" fails, while keeping its own text passes.
            // ButtonAdd_Click passes an empty nodeName, so every node counts.
            foreach (TreeNode node in listTreeView.Nodes)
            {
                if (node.Text == newName && node.Name != nodeName)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Renames an existing selection.
        /// </summary>
        private void ListTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // WinForms gives a null Label when the edit was cancelled or the text was left
            // unchanged.
            if (e.Label == null)
                return;
            if (!CheckUniqueName(e.Node.Name, e.Label))
            {
                MessageBox.Show(Properties.Resources.SelectionNameExists);
                // Cancelling the edit keeps the node's old text after the message.
                e.CancelEdit = true;
                e.Node.EndEdit(true);
                return;
            }

            // The presenter renames by the old Name first; then Text and Name are both set to the
            // new label, so ContainsKey and CheckUniqueName keep matching later.
            _presenter.RenameSelection(e.Node.Name, e.Label);
            e.Node.Text = e.Label;
            e.Node.Name = e.Label;
        }

        /// <summary>
        /// Enables/disables buttons except ButtonAdd, which is always enabled.
        /// </summary>
        /// <param name="enable">True to enable the buttons, else to disable.</param>
        private void EnableButtons(bool enable)
        {
            // buttonInsert stays enabled, and buttonDeleteItems is left to
            // SelectionTreeList_SelectionChanged.
            buttonClearHighlight.Enabled = enable;
            buttonDeleteList.Enabled = enable;
            buttonEditSelection.Enabled = enable;
            buttonHighlight.Enabled = enable;
            buttonImport.Enabled = enable;
            buttonRetrieve.Enabled = enable;
            buttonUpdate.Enabled = enable;
        }

        private void ListTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 starts in-place renaming, which works because LabelEdit is on; the key is marked
            // handled even when no node is chosen.
            if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                if (listTreeView.SelectedNode == null)
                    return;
                listTreeView.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// ButtonAdd, adds a new selection to the selectio treeview.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // Tries Selection_1, Selection_2 and so on, taking the first unused name; with
            // Selection_1 and Selection_3 present, Selection_2 is added. Selecting the new node
            // raises AfterSelect, which loads its items through the presenter.
            string selectionName = "Selection_";
            // numbering
            for (int i = 1; ; i++)
            {
                if (CheckUniqueName("", selectionName + i))
                {
                    listTreeView.SelectedNode = listTreeView.Nodes.Add(selectionName + i, selectionName + i);
                    break;
                }
            }
            EnableButtons(true);
            // Empty selection added
        }

        #endregion

        private void SelectionTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete runs the same path as the Delete items button.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                DeleteSelectedItems();
            }
        }

        private void ButtonDeleteItems_Click(object sender, EventArgs e)
        {
            DeleteSelectedItems();
        }

        private void DeleteSelectedItems()
        {
            if (selectionTreeList.Selection == null)
                return;

            // Maps group text to item texts for the presenter. A marked group adds all its
            // children; a marked leaf adds itself under its parent's text. For example, marking
            // group Road (children r1, r2) and also r1 gives Road: [r1, r2] and a count of 2,
            // because r1 is skipped.
            var selectionFeatureDictionary = new Dictionary<string, List<string>>();
            int numberOfFeatures = 0;
            foreach (TreeListNode node in selectionTreeList.Selection)
            {
                if (node.HasChildren)
                {
                    string type = node[0].ToString();
                    if (!selectionFeatureDictionary.ContainsKey(type))
                        selectionFeatureDictionary[type] = new List<string>();
                    foreach (TreeListNode childNode in node.Nodes)
                    {
                        selectionFeatureDictionary[type].Add(childNode[0].ToString());
                        numberOfFeatures++;
                    }
                }
                else
                { // no children - only feature
                    // A leaf whose group is also selected is already collected with the group.
                    if (selectionTreeList.Selection.Contains(node.ParentNode))
                        continue;
                    string type = node.ParentNode[0].ToString();
                    if (!selectionFeatureDictionary.ContainsKey(type))
                        selectionFeatureDictionary[type] = new List<string>();
                    selectionFeatureDictionary[type].Add(node[0].ToString());
                    numberOfFeatures++;
                }
            }

            if (MessageBox.Show(string.Format(Properties.Resources.DeleteConfirmItemsPattern, listTreeView.SelectedNode.Text, numberOfFeatures), "", MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // The wait cursor is shown only while the presenter deletes the items.
            Cursor = Cursors.WaitCursor;
            _presenter.DeleteSelectionItem(listTreeView.SelectedNode.Text, selectionFeatureDictionary);
            Cursor = Cursors.Default;

            // Remove marked selection items
            selectionTreeList.DeleteSelectedNodes();
            // After the marked nodes are removed, top-level groups left with no items are
            // collected first and then deleted, so the Nodes collection is not changed while it is
            // being enumerated.
            var nodesTobeDeleted = new List<TreeListNode>();
            // Find nodes without children
            foreach (TreeListNode node in selectionTreeList.Nodes)
            {
                if (!node.HasChildren)
                    nodesTobeDeleted.Add(node);
            }
            // delete nodes without children
            foreach (TreeListNode node in nodesTobeDeleted)
            {
                selectionTreeList.DeleteNode(node);
            }
        }

        private void ButtonEditSelection_Click(object sender, EventArgs e)
        {
            if (listTreeView.SelectedNode == null)
                return;

            // The editor works on the presenter's DataTables for the chosen selection name and is
            // disposed when the block ends.
            using (EditorSelectionForm selectionForm = new EditorSelectionForm(_presenter.DataTables, listTreeView.SelectedNode.Text))
            {
                if (DialogResult.OK == selectionForm.ShowDialog())
                {
                    // Only an OK result refreshes the items and fires the global UpdateSelection
                    // topic with the m_Selection table to its subscribers.
                    UpdateSelectionTreeView();
                    _presenter.WorkItem.EventTopics["UpdateSelection"].Fire(this,
                        new EventArgs<IMUTable>(_presenter.DataTables["m_Selection"]),
                        null, PublicationScope.Global); // call map view
                }
            }
        }

    }
}
