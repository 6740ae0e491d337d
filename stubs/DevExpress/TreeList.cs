// Stand-in for DevExpress's TreeList control, written from the callers in this project: a WinForms
// TreeView whose nodes carry values (the first is shown), sorted by text when the column says so,
// with a Ctrl+click multi-selection that raises SelectionChanged on each change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A WinForms TreeView doing a tree list's work: AppendNode adds a node showing its first
    /// value, and each selection change, by mouse, keyboard, deletion or clearing, goes through
    /// SelectNodes, which repaints the old and new nodes of _selection, exposed read-only as
    /// Selection, and raises SelectionChanged.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private readonly List<TreeListNode> _selection = new List<TreeListNode>();

        public TreeList()
        {
            Columns = new TreeListColumnCollection();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsView = new TreeListOptionsView();
            Nodes = new TreeListNodes(this);
            Selection = new TreeListMultiSelection(_selection);
        }

        public event EventHandler SelectionChanged;

        public TreeListColumnCollection Columns { get; private set; }

        public TreeListOptionsBehavior OptionsBehavior { get; private set; }

        public TreeListOptionsSelection OptionsSelection { get; private set; }

        public TreeListOptionsView OptionsView { get; private set; }

        /// <summary>
        /// The top-level nodes.
        /// </summary>
        public new TreeListNodes Nodes { get; private set; }

        /// <summary>
        /// The selected nodes.
        /// </summary>
        public TreeListMultiSelection Selection { get; private set; }

        /// <summary>
        /// Adds a node showing nodeData[0] under parentNode, or at the top when it is null.
        /// </summary>
        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode)
        {
            Sorted = Columns.Any(column => column.SortOrder == SortOrder.Ascending);
            var node = new TreeListNode(nodeData);
            (parentNode == null ? base.Nodes : parentNode.Nodes).Add(node);
            return node;
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        public void DeleteSelectedNodes()
        {
            foreach (TreeListNode node in _selection)
                node.Remove();
            SelectNodes(new TreeListNode[0]);
        }

        public void DeleteNode(TreeListNode node)
        {
            node.Remove();
            SelectNodes(_selection.Where(each => each != node).ToList());
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// A click selects the node alone; with Ctrl held and MultiSelect on, it adds or removes it.
        /// </summary>
        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            var node = (TreeListNode)e.Node;
            // Only Ctrl+click extends the selection here, while DevExpress's TreeList with
            // MultiSelect also selects a range on Shift+click.
            if (OptionsSelection.MultiSelect && (ModifierKeys & Keys.Control) != 0)
                SelectNodes(_selection.Contains(node) ? _selection.Where(each => each != node).ToList() : _selection.Concat(new[] { node }).ToList());
            else
                SelectNodes(new[] { node });
            base.OnNodeMouseClick(e);
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // A Ctrl+click leaves the focused node where it is.
            e.Cancel = (ModifierKeys & Keys.Control) != 0;
            base.OnBeforeSelect(e);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByKeyboard)
                SelectNodes(new[] { (TreeListNode)e.Node });
            base.OnAfterSelect(e);
        }

        internal void SelectNodes(IList<TreeListNode> nodes)
        {
            foreach (TreeListNode node in _selection)
            {
                node.BackColor = Color.Empty;
                node.ForeColor = Color.Empty;
            }
            _selection.Clear();
            _selection.AddRange(nodes);
            foreach (TreeListNode node in _selection)
            {
                node.BackColor = SystemColors.Highlight;
                node.ForeColor = SystemColors.HighlightText;
            }
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The top-level nodes of a tree list; clearing them clears the selection too.
    /// </summary>
    public class TreeListNodes : IEnumerable
    {
        private readonly TreeList _treeList;

        internal TreeListNodes(TreeList treeList)
        {
            _treeList = treeList;
        }

        public void Clear()
        {
            ((TreeView)_treeList).Nodes.Clear();
            _treeList.SelectNodes(new TreeListNode[0]);
        }

        public IEnumerator GetEnumerator()
        {
            return ((TreeView)_treeList).Nodes.GetEnumerator();
        }
    }

    public class TreeListMultiSelection : ReadOnlyCollection<TreeListNode>
    {
        internal TreeListMultiSelection(IList<TreeListNode> nodes)
            : base(nodes)
        {
        }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            Add(column);
            return column;
        }
    }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Stored but never read in this stub, so node text cannot be edited, while in DevExpress
        /// Editable lets cells be edited in place.
        /// </summary>
        public bool Editable { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; }

        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        /// <summary>
        /// Never read in this stub: a node shows only its first value, whatever the columns say.
        /// </summary>
        public bool Visible { get; set; }

        public SortOrder SortOrder { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A tree list node; node[i] is its i-th value.
    /// </summary>
    public class TreeListNode : TreeNode
    {
        private readonly object[] _values;

        public TreeListNode(object[] values)
            : base(Convert.ToString(values[0]))
        {
            _values = values;
        }

        public object this[int columnIndex]
        {
            get { return _values[columnIndex]; }
        }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        public TreeListNode ParentNode
        {
            get { return Parent as TreeListNode; }
        }
    }
}
