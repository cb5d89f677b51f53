// Stand-in for DevExpress.XtraTreeList: a tree list on a WinForms TreeView; nodes come from the data source (key and parent fields) or AppendNode, their text from the visible columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A tree list node: its record, its values and its place among its siblings.</summary>
    public class TreeListNode
    {
        internal readonly TreeNode view;
        internal object record;
        internal object[] values;
        internal TreeListNode(TreeList owner, TreeListNode parent) { TreeList = owner; view = new TreeNode { Tag = this }; }
        public TreeList TreeList { get; }
        public TreeListNodes Nodes => new TreeListNodes(TreeList, view.Nodes);
        public int Id => TreeList.AllNodes.IndexOf(this);
        public int Level => view.Level;
        /// <summary>
        /// Visible is only stored, and the node stays in the tree whatever it is set to. In
        /// DevExpress a hidden node is not shown.
        /// </summary>
        public bool Visible { get; set; } = true;
        public bool Checked { get => view.Checked; set => view.Checked = value; }
        /// <summary>
        /// Setting Selected to false does nothing here. Only one node can be selected at a time
        /// because the TreeView has no multi-selection, so OptionsSelection.MultiSelect has no
        /// effect, unlike in DevExpress.
        /// </summary>
        public bool Selected { get => view.IsSelected; set { if (value) view.TreeView.SelectedNode = view; } }
        public object Tag { get; set; }
        public TreeListNode NextVisibleNode => view.NextVisibleNode?.Tag as TreeListNode;
        public TreeListNode PrevVisibleNode => view.PrevVisibleNode?.Tag as TreeListNode;
        public object GetValue(TreeListColumn column) => GetValue(column.FieldName, TreeList.Columns.IndexOf(column));
        public object GetValue(string fieldName) => GetValue(fieldName, TreeList.Columns.IndexOf(TreeList.Columns.ColumnByFieldName(fieldName)));
        public object GetValue(int columnIndex) => GetValue(columnIndex >= 0 && columnIndex < TreeList.Columns.Count ? TreeList.Columns[columnIndex].FieldName : null, columnIndex);
        object GetValue(string field, int index) => values != null ? (index >= 0 && index < values.Length ? values[index] : null) : RowReader.GetValue(record, field);
        public void SetValue(TreeListColumn column, object value) { if (values != null) { int i = TreeList.Columns.IndexOf(column); if (i >= 0 && i < values.Length) values[i] = value; } else RowReader.SetValue(record, column.FieldName, value); TreeList.UpdateText(this); }
        public string GetDisplayText(TreeListColumn column) => GetValue(column)?.ToString() ?? "";
        public string GetDisplayText(string fieldName) => GetValue(fieldName)?.ToString() ?? "";
        public void ExpandAll() => view.ExpandAll();
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly TreeList owner; readonly TreeNodeCollection nodes;
        internal TreeListNodes(TreeList owner, TreeNodeCollection nodes) { this.owner = owner; this.nodes = nodes; }
        public int Count => nodes.Count;
        public TreeListNode this[int index] => (TreeListNode)nodes[index].Tag;
        /// <summary>
        /// Clearing any node collection, even a node's child nodes, also empties the whole AllNodes
        /// list, so every remaining node's Id becomes -1. In DevExpress, clearing a child
        /// collection affects only those children.
        /// </summary>
        public void Clear() { nodes.Clear(); owner.AllNodes.Clear(); }
        public void Remove(TreeListNode node) => nodes.Remove(node.view);
        public IEnumerator<TreeListNode> GetEnumerator() { foreach (TreeNode n in nodes) yield return (TreeListNode)n.Tag; }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }
    public class TreeListColumn : Component
    {
        bool visible; int visibleIndex = -1;
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string FieldNameSort { get; set; }
        public bool Visible { get => visible; set { visible = value; if (value && visibleIndex < 0) visibleIndex = 0; } }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; visible = value >= 0; } }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; } = -1;
        public FormatInfo Format { get; } = new FormatInfo();
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public DevExpress.XtraTreeList.Data.UnboundColumnType UnboundType { get; set; }
        public string GetCaption() => string.IsNullOrEmpty(Caption) ? FieldName : Caption;
    }
    public class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
        public TreeListColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);
    }
}

namespace DevExpress.XtraTreeList.Data { public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object } }

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public class BeforeFocusNodeEventArgs : EventArgs
    {
        public BeforeFocusNodeEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
        public bool CanFocus { get; set; } = true;
    }
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public class NodeEventArgs : EventArgs { public NodeEventArgs(TreeListNode node) { Node = node; } public TreeListNode Node { get; } }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public enum HitInfoType { None, Cell, Column, Row, Button, Empty }
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public DevExpress.XtraTreeList.Columns.TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Point MousePoint { get; internal set; }
        public bool InRow => Node != null;
    }

    public class TreeListOptionsView
    {
        public bool ShowIndentAsRowStyle { get; set; }
        public bool ShowVertLines { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public DevExpress.XtraTreeList.ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
    }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    /// <summary>
    /// Editable and AutoPopulateColumns are only stored: cells are never edited in place and no
    /// columns are created from the data source. DevExpress edits by default and creates missing
    /// columns from the data fields.
    /// </summary>
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } public bool AutoPopulateColumns { get; set; } = true; }
    public class TreeListOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool MultiSelect { get; set; } }
    public class TreeListOptionsLayout { public bool AddNewColumns { get; set; } = true; }
    public class TreeListAppearances { public AppearanceObject Row { get; } = new AppearanceObject(); public AppearanceObject HeaderPanel { get; } = new AppearanceObject(); public AppearanceObject EvenRow { get; } = new AppearanceObject(); }

    /// <summary>The tree list: a WinForms TreeView of nodes whose text is their visible columns' values.</summary>
    public class TreeList : Control, ISupportInitialize, DevExpress.XtraPrinting.IPrintable, DevExpress.XtraPrinting.Native.ITextTable
    {
        readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, FullRowSelect = true };
        object dataSource; bool initializing, unbound;
        internal readonly List<TreeListNode> AllNodes = new List<TreeListNode>();
        TreeListNode focused;
        IBindingList watched;
        public TreeList()
        {
            Size = new Size(200, 200);
            Controls.Add(tree);
            tree.BeforeSelect += (s, e) =>
            {
                var args = new BeforeFocusNodeEventArgs(focused, e.Node?.Tag as TreeListNode);
                BeforeFocusNode?.Invoke(this, args);
                if (!args.CanFocus) e.Cancel = true;
            };
            tree.AfterSelect += (s, e) => SetFocused(e.Node?.Tag as TreeListNode);
            tree.DoubleClick += (s, e) => OnDoubleClick(e);
            tree.Click += (s, e) => OnClick(e);
            tree.MouseDown += (s, e) => OnMouseDown(e);
            tree.MouseUp += (s, e) => OnMouseUp(e);
            tree.KeyDown += (s, e) => OnKeyDown(e);
            tree.AfterCheck += (s, e) => AfterCheckNode?.Invoke(this, new NodeEventArgs(e.Node.Tag as TreeListNode));
        }
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public TreeListNodes Nodes => new TreeListNodes(this, tree.Nodes);
        public object DataSource { get => dataSource; set { dataSource = value; RefreshDataSource(); } }
        public string DataMember { get; set; }
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public object RootValue { get; set; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
        public TreeListAppearances Appearance { get; } = new TreeListAppearances();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event NodeEventHandler AfterCheckNode;
        public TreeListNode FocusedNode { get => focused; set { if (value != null) tree.SelectedNode = value.view; else { tree.SelectedNode = null; SetFocused(null); } } }
        public DevExpress.XtraTreeList.Columns.TreeListColumn FocusedColumn { get; set; }
        void SetFocused(TreeListNode node)
        {
            if (focused == node) return;
            var old = focused; focused = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }
        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; RefreshDataSource(); }
        public void BeginUpdate() => tree.BeginUpdate();
        public void EndUpdate() => tree.EndUpdate();
        public void BeginUnboundLoad() { unbound = true; tree.BeginUpdate(); }
        public void EndUnboundLoad() { tree.EndUpdate(); }
        public void ExpandAll() => tree.ExpandAll();
        public object GetDataRecordByNode(TreeListNode node) => node == null ? null : node.record ?? (object)node.values;
        /// <summary>
        /// Only two kinds of hit are told apart, Cell over a node and Empty elsewhere, and Column
        /// is never set. DevExpress also reports column headers, expand buttons and the column that
        /// was hit.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point pt) { var n = tree.GetNodeAt(tree.PointToClient(PointToScreen(pt))); return new TreeListHitInfo { Node = n?.Tag as TreeListNode, MousePoint = pt, HitInfoType = n == null ? HitInfoType.Empty : HitInfoType.Cell }; }

        /// <summary>Adds a node with column values under the parent (null for the top level).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var n = new TreeListNode(this, parentNode) { Tag = tag };
            if (nodeData is object[] arr) n.values = arr; else n.record = nodeData;
            UpdateText(n);
            (parentNode == null ? tree.Nodes : parentNode.view.Nodes).Add(n.view);
            AllNodes.Add(n);
            return n;
        }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId >= 0 && parentNodeId < AllNodes.Count ? AllNodes[parentNodeId] : null);

        internal void UpdateText(TreeListNode n)
        {
            var cols = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            // The display texts of all visible columns are joined, in VisibleIndex order, into one
            // TreeView label. DevExpress shows each column in its own cell under column headers.
            // With no visible column the label is the record's ToString, which is empty for a node
            // added with an object array.
            n.view.Text = cols.Count == 0 ? (n.record?.ToString() ?? "") : string.Join("  |  ", cols.Select(c => c.Format.GetDisplayText(n.GetValue(c))));
        }

        /// <summary>Builds the nodes from the data source's rows, nesting each under the row whose key is its parent value.</summary>
        public void RefreshDataSource()
        {
            if (initializing || unbound && dataSource == null) return;
            var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, DataMember ?? "") as IBindingList;
            if (!ReferenceEquals(list, watched)) { if (watched != null) watched.ListChanged -= OnListChanged; watched = list; if (watched != null) watched.ListChanged += OnListChanged; }
            tree.BeginUpdate();
            try
            {
                tree.Nodes.Clear(); AllNodes.Clear(); focused = null;
                if (dataSource == null) return;
                var rows = RowReader.GetList(dataSource, DataMember ?? "").Cast<object>().ToList();
                var sortCol = Columns.FirstOrDefault(c => !string.IsNullOrEmpty(c.FieldNameSort));
                // Rows are sorted ascending by the first column that has a FieldNameSort, whatever
                // that column's SortOrder is. In DevExpress a column sorts only when its SortOrder
                // is set.
                if (sortCol != null) rows = rows.OrderBy(r => RowReader.GetValue(r, sortCol.FieldNameSort) as IComparable).ToList();
                var byKey = new Dictionary<object, TreeListNode>();
                var made = new List<(object row, TreeListNode node)>();
                foreach (var r in rows)
                {
                    var n = new TreeListNode(this, null) { };
                    n.record = r; UpdateText(n);
                    var key = RowReader.GetValue(r, KeyFieldName);
                    if (key != null && !byKey.ContainsKey(key)) byKey[key] = n;
                    made.Add((r, n));
                    AllNodes.Add(n);
                }
                foreach (var (row, node) in made)
                {
                    var parentKey = RowReader.GetValue(row, ParentFieldName);
                    if (parentKey != null && !Equals(parentKey, RootValue) && byKey.TryGetValue(parentKey, out var p) && p != node) p.view.Nodes.Add(node.view);
                    else tree.Nodes.Add(node.view);
                }
            }
            finally { tree.EndUpdate(); }
            if (tree.Nodes.Count > 0) tree.SelectedNode = tree.Nodes[0];
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { if (!IsDisposed) RefreshDataSource(); }
        public List<string[]> GetTextTable() => AllNodes.Select(n => new[] { new string(' ', 2 * n.Level) + n.view.Text }).ToList();
    }
}
