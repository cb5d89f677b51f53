// Stand-in for DevExpress.XtraGrid.GridControl: shows its main view's columns over the data source's rows in a WinForms DataGridView, with a summary footer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows a view's columns and rows through a WinForms DataGridView in virtual mode. Rebuild
    /// reads the rows from the data source and adds one grid column for each visible GridColumn, in
    /// VisibleIndex order. It also sorts a row order list kept on the view. The grid's cell events
    /// then ask the view for values, push edits back and raise the view's events, and a row handle
    /// is a position in that sorted order. A single summary label and an optional navigator strip
    /// sit below the grid.
    /// </summary>
    public class ViewRepositoryCollection : System.Collections.ObjectModel.Collection<BaseView>
    {
        readonly GridControl grid;
        internal ViewRepositoryCollection(GridControl grid) { this.grid = grid; }
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        protected override void InsertItem(int index, BaseView item) { base.InsertItem(index, item); if (item.GridControl == null) item.GridControl = grid; }
    }

    public class NavigatorButtonClickEventArgs : EventArgs
    {
        public NavigatorButtonClickEventArgs(NavigatorButton button) { Button = button; }
        public NavigatorButton Button { get; }
        public bool Handled { get; set; }
    }
    public delegate void NavigatorButtonClickEventHandler(object sender, NavigatorButtonClickEventArgs e);

    /// <summary>The grid's record navigator: a strip of buttons that move the focused row, append and remove rows.</summary>
    public class EmbeddedNavigator : FlowLayoutPanel
    {
        public EmbeddedNavigator() { Height = 24; Dock = DockStyle.Bottom; Visible = false; WrapContents = false; }
        public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public string TextStringFormat { get; set; } = "Record {0} of {1}";
        public string ToolTip { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick;
        internal bool RaiseButtonClick(NavigatorButton b) { var e = new NavigatorButtonClickEventArgs(b); ButtonClick?.Invoke(this, e); return !e.Handled; }
    }
    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton("|<");
        public NavigatorButton PrevPage { get; } = new NavigatorButton("<<");
        public NavigatorButton Prev { get; } = new NavigatorButton("<");
        public NavigatorButton Next { get; } = new NavigatorButton(">");
        public NavigatorButton NextPage { get; } = new NavigatorButton(">>");
        public NavigatorButton Last { get; } = new NavigatorButton(">|");
        public NavigatorButton Append { get; } = new NavigatorButton("+");
        public NavigatorButton Remove { get; } = new NavigatorButton("-");
        public NavigatorButton Edit { get; } = new NavigatorButton("Edit");
        public NavigatorButton EndEdit { get; } = new NavigatorButton("OK");
        public NavigatorButton CancelEdit { get; } = new NavigatorButton("Cancel");
        internal NavigatorButton[] All => new[] { First, PrevPage, Prev, Next, NextPage, Last, Append, Remove, Edit, EndEdit, CancelEdit };
    }
    public class NavigatorButton
    {
        internal NavigatorButton(string glyph) { Glyph = glyph; }
        internal string Glyph { get; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Hint { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>The grid: shows MainView's visible columns over DataSource's rows, keeps the focused row and raises the view's events.</summary>
    public class GridControl : Control, ISupportInitialize, DevExpress.XtraPrinting.IPrintable, DevExpress.XtraPrinting.Native.ITextTable
    {
        public const int InvalidRowHandle = int.MinValue;

        ToolTipController toolTipController;
        /// <summary>The tool tips shown over the grid (the controller asks for the text under the mouse).</summary>
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Attach(this); } }

        internal readonly DataGridView Grid = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window,
            AllowUserToResizeRows = false, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
        };
        /// <summary>
        /// All summaries go into this one right-aligned label, joined by spaces, such as "Total: 12
        /// Count: 3". DevExpress instead shows each summary in the footer cell under its own
        /// column.
        /// </summary>
        readonly Label footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleRight, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
        object dataSource; string dataMember = "";
        BaseView mainView;
        bool initializing, rebuilding, syncingFocus;
        IBindingList watched;
        readonly List<GridColumn> shown = new List<GridColumn>();

        public GridControl()
        {
            Size = new Size(400, 200);
            ViewCollection = new ViewRepositoryCollection(this);
            Controls.Add(Grid);
            Controls.Add(footer);
            Grid.CellValueNeeded += OnCellValueNeeded;
            Grid.CellValuePushed += OnCellValuePushed;
            Grid.CurrentCellChanged += (s, e) => SyncFocusFromGrid();
            Grid.SelectionChanged += (s, e) => { if (!rebuilding) View?.RaiseSelectionChanged(); };
            Grid.ColumnHeaderMouseClick += OnHeaderClick;
            Grid.CellFormatting += OnCellFormatting;
            Grid.CellContentClick += OnCellContentClick;
            Grid.CellMouseClick += (s, e) => { if (e.Clicks < 2) OnCellMouseClick(s, e); };
            // A double click is a row click with Clicks 2, as the lists that open the clicked row read it.
            Grid.CellMouseDoubleClick += (s, e) => OnCellMouseClick(s, new DataGridViewCellMouseEventArgs(e.ColumnIndex, e.RowIndex, e.X, e.Y, new MouseEventArgs(e.Button, 2, e.X, e.Y, e.Delta)));
            Grid.CellBeginEdit += (s, e) => { if (View != null && !View.RaiseShowingEditor()) e.Cancel = true; else if (ColumnAt(e.ColumnIndex) is GridColumn c) GView?.RaiseCustomRowCellEditForEditing(e.RowIndex, c); };
            Grid.CellEndEdit += (s, e) => View?.RaiseHiddenEditor();
            Grid.RowValidating += (s, e) => { if (!rebuilding && dirtyRows.Contains(e.RowIndex) && View != null && !View.RaiseValidateRow(e.RowIndex)) e.Cancel = true; };
            Grid.RowValidated += (s, e) => { if (!rebuilding && View != null && dirtyRows.Remove(e.RowIndex)) View.RaiseRowUpdated(e.RowIndex); };
            // The edited row is validated too when the grid loses the focus, as the view does (Mono's grid validates rows only on a row change).
            Grid.Leave += (s, e) =>
            {
                int r = Grid.CurrentCellAddress.Y;
                if (rebuilding || View == null || !dirtyRows.Contains(r)) return;
                Grid.EndEdit();
                if (View.RaiseValidateRow(r) && dirtyRows.Remove(r)) View.RaiseRowUpdated(r);
            };
            Grid.DataError += (s, e) => { e.ThrowException = false; View?.RaiseInvalidValueException(new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs(e.Exception?.Message, e.Exception, null)); };
            Grid.CurrentCellDirtyStateChanged += (s, e) => { if (Grid.CurrentCell is DataGridViewCheckBoxCell) Grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            // A click on the rows is a click on the grid control as well as on its view.
            Grid.Click += (s, e) => { View?.RaiseClick(e); OnClick(e); };
            // The grid's double click carries the mouse (DXMouseEventArgs), where the view's CalcHitInfo finds the row.
            Grid.DoubleClick += (s, e) =>
            {
                var p = Grid.PointToClient(MousePosition);
                var dx = new DXMouseEventArgs((e as MouseEventArgs)?.Button ?? MouseButtons.Left, 2, p.X, p.Y, 0);
                View?.RaiseDoubleClick(dx); OnDoubleClick(dx);
            };
            Grid.KeyDown += (s, e) => { ProcessGridKey?.Invoke(this, e); if (e.Handled) return; View?.RaiseKeyDown(e); if (!e.Handled) OnKeyDown(e); };
            Controls.Add(EmbeddedNavigator);
            Grid.KeyUp += (s, e) => View?.RaiseKeyUp(e);
            Grid.KeyPress += (s, e) => View?.RaiseKeyPress(e);
            Grid.MouseDown += (s, e) => { View?.RaiseMouseDown(e); OnMouseDown(e); };
            Grid.MouseUp += OnGridMouseUp;
            Grid.MouseMove += (s, e) => View?.RaiseMouseMove(e);
            Grid.MouseEnter += (s, e) => View?.RaiseMouseEnter(e);
            Grid.MouseLeave += (s, e) => View?.RaiseMouseLeave(e);
            Grid.GotFocus += (s, e) => View?.RaiseGotFocus(e);
            Grid.LostFocus += (s, e) => View?.RaiseLostFocus(e);
        }
        readonly HashSet<int> dirtyRows = new HashSet<int>();

        ColumnView View => mainView as ColumnView;
        GridView GView => mainView as GridView;

        [DefaultValue(null)]
        public object DataSource { get => dataSource; set { dataSource = value; Rebuild(); mainView?.RaiseDataSourceChanged(); } }
        public string DataMember { get => dataMember; set { dataMember = value ?? ""; Rebuild(); } }
        public BaseView MainView
        {
            get => mainView;
            set { mainView = value; if (value != null) { if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.GridControl = this; } Rebuild(); }
        }
        /// <summary>
        /// The setter ignores its value and the getter always returns the main view; DevExpress's
        /// setter moves the focus to the given view.
        /// </summary>
        public BaseView FocusedView { get => mainView; set { } }
        public ViewRepositoryCollection ViewCollection { get; }
        public ViewRepositoryCollection Views => ViewCollection;
        /// <summary>
        /// The level tree is kept, but Rebuild fills the grid only from MainView, so no detail
        /// views appear under master rows as they do in DevExpress.
        /// </summary>
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public bool ShowOnlyPredefinedDetails { get; set; }
        public bool UseEmbeddedNavigator { get; set; }
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public bool ServerMode { get; set; }
        public event KeyEventHandler ProcessGridKey;
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public object MenuManager { get; set; }
        internal bool IsEditing => Grid.IsCurrentCellInEditMode;
        internal object EditingValue { get => Grid.CurrentCell?.EditedFormattedValue; set { if (Grid.CurrentCell != null) Grid.CurrentCell.Value = value; } }
        internal int TopRow { get => Grid.FirstDisplayedScrollingRowIndex; set { if (value >= 0 && value < Grid.RowCount) Grid.FirstDisplayedScrollingRowIndex = value; } }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Rebuild(); }
        public void BeginUpdate() { initializing = true; }
        public void EndUpdate() { initializing = false; Rebuild(); }
        bool forced;
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Rebuild(); }
        public void RefreshDataSource() => Rebuild();
        /// <summary>
        /// The name is ignored and a GridView is always created. DevExpress creates the kind of
        /// view the name stands for, such as a card view.
        /// </summary>
        public BaseView CreateView(string name) => new GridView(this);

        /// <summary>Reloads rows and columns from the data source and the main view.</summary>
        internal void Rebuild()
        {
            var view = View;
            if (initializing || rebuilding || view == null || view.IsInitializing || !(IsHandleCreated || forced)) return;
            rebuilding = true;
            try
            {
                Watch();
                view.rows = RowReader.GetList(dataSource, dataMember);
                if (view.Columns.Count == 0 && view.OptionsBehavior.AutoPopulateColumns && dataSource != null)
                {
                    view.BeginUpdate(); view.PopulateColumns(dataSource); view.EndInitQuiet();
                }
                BuildColumns(view);
                SortRows(view);
                Grid.RowCount = 0;
                Grid.RowCount = view.order.Count;
                ApplyOptions(view);
                UpdateFooter();
                view.RaiseRowCountChanged();
            }
            finally { rebuilding = false; }
            int h = view.order.Count > 0 ? Math.Max(0, Math.Min(view.FocusedRowHandle < 0 ? 0 : view.FocusedRowHandle, view.order.Count - 1)) : InvalidRowHandle;
            if (h >= 0) ShowRow(h);
            view.SetFocusedFromGrid(h);
        }

        void Watch()
        {
            var list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IBindingList;
            if (ReferenceEquals(list, watched)) return;
            if (watched != null) watched.ListChanged -= OnListChanged;
            watched = list;
            if (watched != null) watched.ListChanged += OnListChanged;
        }
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (rebuilding || IsDisposed) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && View != null) { Grid.InvalidateRow(View.GetRowHandle(e.NewIndex)); UpdateFooter(); return; }
            if (InvokeRequired) BeginInvoke((Action)Rebuild); else Rebuild();
        }

        void BuildColumns(ColumnView view)
        {
            Grid.Columns.Clear();
            shown.Clear();
            foreach (var c in view.Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn dc;
                var edit = c.ColumnEdit;
                // Only check editors, button editors with a hidden text editor and picture editors
                // get a matching grid column. Any other editor, such as a lookup or date edit,
                // becomes a plain text box column here, where DevExpress shows that editor's own
                // in-place control.
                if (edit is RepositoryItemCheckEdit cke) dc = new DataGridViewCheckBoxColumn { ThreeState = cke.AllowGrayed };
                else if (edit is RepositoryItemButtonEdit be && be.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor)
                    dc = new DataGridViewButtonColumn { Text = be.Buttons.Count > 0 ? be.Buttons[0].GlyphText() : "...", UseColumnTextForButtonValue = be.Buttons.Count > 0 && be.Buttons[0].Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph && !string.IsNullOrEmpty(be.Buttons[0].Caption) };
                else if (edit is RepositoryItemPictureEdit) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                else dc = new DataGridViewTextBoxColumn();
                dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : "";
                dc.Name = c.Name ?? c.FieldName;
                dc.Width = Math.Max(20, c.Width);
                dc.MinimumWidth = Math.Max(2, c.MinWidth);
                dc.Tag = c;
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                dc.ReadOnly = !view.OptionsBehavior.Editable || view.OptionsBehavior.ReadOnly || c.ReadOnly || (edit != null && edit.ReadOnly);
                // Frozen is always false whatever the column's Fixed says, so a fixed column
                // scrolls with the others. DevExpress keeps it at the left or right edge.
                dc.Frozen = false;
                dc.ToolTipText = c.ToolTip;
                c.AppearanceCell.ApplyTo(dc.DefaultCellStyle);
                c.AppearanceHeader.ApplyTo(dc.HeaderCell.Style);
                if (c.SortOrder != ColumnSortOrder.None) dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                Grid.Columns.Add(dc);
                shown.Add(c);
            }
        }

        void SortRows(ColumnView view)
        {
            var idx = Enumerable.Range(0, view.rows.Count).ToList();
            var sorts = view.Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex < 0 ? int.MaxValue : c.SortIndex).ToList();
            if (sorts.Count > 0)
            {
                IOrderedEnumerable<int> q = null;
                foreach (var c in sorts)
                {
                    var col = c;
                    Func<int, object> key = i => SortKey(view.GetValue(view.rows[i], i, col));
                    bool desc = c.SortOrder == ColumnSortOrder.Descending;
                    q = q == null ? (desc ? idx.OrderByDescending(key, KeyComparer.Instance) : idx.OrderBy(key, KeyComparer.Instance))
                                  : (desc ? q.ThenByDescending(key, KeyComparer.Instance) : q.ThenBy(key, KeyComparer.Instance));
                }
                idx = q.ToList();
            }
            view.order = idx;
        }
        static object SortKey(object v) => v is IComparable ? v : v?.ToString();
        sealed class KeyComparer : IComparer<object>
        {
            public static readonly KeyComparer Instance = new KeyComparer();
            public int Compare(object a, object b)
            {
                if (a == null) return b == null ? 0 : -1;
                if (b == null) return 1;
                if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
                try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); } catch { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
            }
        }

        internal void Resort()
        {
            var view = View;
            if (view == null || rebuilding) return;
            object focused = view.GetFocusedRow();
            SortRows(view);
            foreach (DataGridViewColumn dc in Grid.Columns)
                if (dc.Tag is GridColumn c) dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            Grid.Invalidate();
            int h = focused == null ? view.FocusedRowHandle : view.order.FindIndex(i => ReferenceEquals(view.rows[i], focused));
            if (h >= 0) { ShowRow(h); view.SetFocusedFromGrid(h); }
        }

        void ApplyOptions(ColumnView view)
        {
            var g = view as GridView;
            bool editable = view.OptionsBehavior.Editable && !view.OptionsBehavior.ReadOnly;
            Grid.ReadOnly = !editable;
            Grid.SelectionMode = editable && !view.OptionsSelection.MultiSelect ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = view.OptionsSelection.MultiSelect;
            Grid.RowHeadersVisible = view.OptionsView.ShowIndicator;
            Grid.ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
            Grid.AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (view.OptionsView.ColumnAutoWidth) foreach (DataGridViewColumn dc in Grid.Columns) { dc.FillWeight = Math.Max(1, ((GridColumn)dc.Tag).Width); dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; }
            Grid.AutoSizeRowsMode = view.OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            if (g != null)
            {
                g.Appearance.Row.ApplyTo(Grid.DefaultCellStyle);
                g.Appearance.HeaderPanel.ApplyTo(Grid.ColumnHeadersDefaultCellStyle);
                if (view.OptionsView.EnableAppearanceEvenRow) g.Appearance.EvenRow.ApplyTo(Grid.AlternatingRowsDefaultCellStyle);
                if (!g.Appearance.Empty.BackColor.IsEmpty) Grid.BackgroundColor = g.Appearance.Empty.BackColor;
                if (g.RowHeight > 0) Grid.RowTemplate.Height = g.RowHeight;
            }
            footer.Visible = view.OptionsView.ShowFooter;
            BuildNavigator(view);
        }

        void BuildNavigator(ColumnView view)
        {
            var nav = EmbeddedNavigator;
            nav.Visible = UseEmbeddedNavigator;
            if (!UseEmbeddedNavigator) return;
            nav.Controls.Clear();
            foreach (var b in nav.Buttons.All)
            {
                if (!b.Visible) continue;
                var nb = b;
                var btn = new Button { Text = b.Glyph, Width = b.Glyph.Length > 2 ? 50 : 26, Height = 22, Enabled = b.Enabled, Margin = new Padding(1), TabStop = false };
                btn.Click += (s, e) => { if (nav.RaiseButtonClick(nb)) Navigate(view, nb); };
                nav.Controls.Add(btn);
            }
            nav.Controls.Add(navText);
            UpdateNavigatorText();
        }
        readonly Label navText = new Label { AutoSize = true, Padding = new Padding(4, 5, 0, 0) };
        void UpdateNavigatorText() { var v = View; if (v != null && UseEmbeddedNavigator) navText.Text = string.Format(EmbeddedNavigator.TextStringFormat ?? "", Math.Max(0, v.FocusedRowHandle + 1), v.RowCount); }
        void Navigate(ColumnView v, NavigatorButton b)
        {
            var bs = EmbeddedNavigator.Buttons;
            int page = Math.Max(1, Grid.DisplayedRowCount(false));
            if (b == bs.First) v.MoveFirst();
            else if (b == bs.Last) v.MoveLast();
            else if (b == bs.Prev) v.MovePrev();
            else if (b == bs.Next) v.MoveNext();
            else if (b == bs.PrevPage) v.MoveBy(-page);
            else if (b == bs.NextPage) v.MoveBy(page);
            else if (b == bs.Append) v.AddNewRow();
            else if (b == bs.Remove) v.DeleteRow(v.FocusedRowHandle);
            else if (b == bs.Edit) v.ShowEditor();
            else if (b == bs.EndEdit) v.UpdateCurrentRow();
            else if (b == bs.CancelEdit) v.CancelUpdateCurrentRow();
            UpdateNavigatorText();
        }

        void UpdateFooter()
        {
            var view = View;
            if (view == null || !footer.Visible) return;
            var parts = new List<string>();
            foreach (var c in view.Columns)
                foreach (var s in c.Summary)
                    if (s.SummaryType != SummaryItemType.None) parts.Add((c.Visible ? c.GetCaption() + ": " : "") + s.GetDisplayText(view.CalcSummary(s), false));
            footer.Text = string.Join("    ", parts);
        }

        GridColumn ColumnAt(int index) => index >= 0 && index < shown.Count ? shown[index] : null;

        void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var view = View; var c = ColumnAt(e.ColumnIndex);
            if (view == null || c == null || !view.IsValidRowHandle(e.RowIndex)) return;
            object v = view.GetRowCellValue(e.RowIndex, c);
            var edit = GView?.RaiseCustomRowCellEdit(e.RowIndex, c) ?? c.ColumnEdit;
            var col = Grid.Columns[e.ColumnIndex];
            if (col is DataGridViewCheckBoxColumn cbc)
            {
                bool on = edit is RepositoryItemCheckEdit ce ? ce.IsChecked(v) : v is bool b && b;
                if (cbc.ThreeState) e.Value = on ? CheckState.Checked : (v == null || edit is RepositoryItemCheckEdit ge && ge.ValueGrayed != null && Equals(v, ge.ValueGrayed)) ? CheckState.Indeterminate : CheckState.Unchecked;
                else e.Value = on;
            }
            else if (col is DataGridViewImageColumn) e.Value = v is byte[] bytes && bytes.Length > 0 ? SafeImage(bytes) : v as Image;
            else if (col is DataGridViewButtonColumn) e.Value = v?.ToString() ?? (((DataGridViewButtonColumn)col).Text);
            else e.Value = edit != null && edit != c.ColumnEdit ? edit.GetDisplayText(v) : view.GetDisplayText(view.order[e.RowIndex], c, v);
        }
        static Image SafeImage(byte[] bytes) { try { return Image.FromStream(new System.IO.MemoryStream(bytes)); } catch (ArgumentException) { return null; } }

        void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var view = View; var c = ColumnAt(e.ColumnIndex);
            if (view == null || c == null || !view.IsValidRowHandle(e.RowIndex)) return;
            object old = view.GetRowCellValue(e.RowIndex, c);
            object v = e.Value;
            if (c.ColumnEdit is RepositoryItemCheckEdit ce) v = v is CheckState cs ? (cs == CheckState.Checked ? ce.ValueChecked : cs == CheckState.Unchecked ? ce.ValueUnchecked : ce.ValueGrayed) : v is bool b && b ? ce.ValueChecked : ce.ValueUnchecked;
            else if (c.ColumnEdit is RepositoryItemLookUpEditBase lk && lk.DataSource != null)
            {
                foreach (var r in lk.GetRows()) if (lk.GetRowDisplay(r) == v?.ToString()) { v = lk.GetRowValue(r); break; }
            }
            else if (v is string s)
            {
                var t = old?.GetType() ?? PropertyType(view, c);
                if (t != null && t != typeof(string))
                {
                    if (s.Trim().Length == 0) v = null;
                    else
                    {
                        var u = Nullable.GetUnderlyingType(t) ?? t;
                        try { v = u.IsEnum ? Enum.Parse(u, s) : Convert.ChangeType(s.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, "").Trim(), u); }
                        catch (Exception ex) { view.RaiseInvalidValueException(new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs(ex.Message, ex, s)); return; }
                    }
                }
            }
            dirtyRows.Add(e.RowIndex);
            var be = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(v);
            view.RaiseValidatingEditor(be);
            if (!be.Valid) { if (!string.IsNullOrEmpty(be.ErrorText)) MessageBox.Show(be.ErrorText); return; }
            view.RaiseCellEdited(e.RowIndex, c, be.Value);
            UpdateFooter();
        }
        static Type PropertyType(ColumnView view, GridColumn c)
        {
            object row = view.GetRow(0);
            if (row == null || string.IsNullOrEmpty(c.FieldName) || c.FieldName.Contains(".")) return null;
            return TypeDescriptor.GetProperties(row).Find(c.FieldName, true)?.PropertyType;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var view = View; var c = ColumnAt(e.ColumnIndex);
            if (view == null || c == null || !view.IsValidRowHandle(e.RowIndex)) return;
            object v = null; bool haveValue = false;
            foreach (var rule in view.FormatRules)
            {
                if (!rule.Enabled || rule.Rule == null) continue;
                if (!(rule.ApplyToRow || rule.Column == c || rule.ColumnApplyTo == c)) continue;
                object rv = rule.Column != null ? view.GetRowCellValue(e.RowIndex, rule.Column) : null;
                if (rule.Rule.Matches(rv)) rule.Rule.Appearance.ApplyTo(e.CellStyle);
            }
            foreach (var fc in view.FormatConditions)
            {
                if (!fc.Enabled || !(fc.ApplyToRow || fc.Column == c)) continue;
                if (!haveValue && fc.Column != null) { v = view.GetRowCellValue(e.RowIndex, fc.Column); haveValue = true; }
                if (fc.Column != null && fc.Matches(v)) fc.Appearance.ApplyTo(e.CellStyle);
            }
            var g = GView;
            if (g != null && g.HasRowStyle)
            {
                var rs = new RowStyleEventArgs(e.RowIndex, new AppearanceObject(), Grid.Rows[e.RowIndex].Selected ? GridRowCellState.Selected : GridRowCellState.Default);
                g.RaiseRowStyle(rs);
                rs.Appearance.ApplyTo(e.CellStyle);
                if (!rs.Appearance.BackColor.IsEmpty) e.CellStyle.SelectionBackColor = ControlPaint.Dark(rs.Appearance.BackColor, 0.1f);
                var cs = new RowCellStyleEventArgs(e.RowIndex, c, new AppearanceObject(), view.GetRowCellValue(e.RowIndex, c));
                g.RaiseRowCellStyle(cs);
                cs.Appearance.ApplyTo(e.CellStyle);
                var cd = new RowCellCustomDrawEventArgs(e.RowIndex, c, cs.CellValue, e.Value as string);
                g.RaiseCustomDrawCell(cd);
                cd.Appearance.ApplyTo(e.CellStyle);
                if (e.Value is string) e.Value = cd.DisplayText;
            }
        }

        void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var c = ColumnAt(e.ColumnIndex);
            if (c?.ColumnEdit is RepositoryItemButtonEdit be && Grid.Columns[e.ColumnIndex] is DataGridViewButtonColumn && be.Buttons.Count > 0)
            {
                SetFocusFromUser(e.RowIndex);
                be.RaiseButtonClick(View, be.Buttons[0]);
            }
        }

        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var g = GView;
            if (g == null || e.RowIndex < 0) return;
            var me = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            var c = ColumnAt(e.ColumnIndex);
            g.RaiseRowCellClick(new RowCellClickEventArgs(me, e.RowIndex, c, c == null ? null : g.GetRowCellValue(e.RowIndex, c)));
            g.RaiseRowClick(new RowClickEventArgs(me, e.RowIndex) { HitInfo = new GridHitInfo { RowHandle = e.RowIndex, Column = c, HitTest = GridHitTest.RowCell, View = g } });
        }

        void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            View?.RaiseMouseUp(e);
            OnMouseUp(e);
            var g = GView;
            if (g == null || e.Button != MouseButtons.Right) return;
            var hit = HitTest(g, e.Location);
            var menu = new DevExpress.XtraGrid.Menu.GridViewMenu(g);
            var args = new PopupMenuShowingEventArgs(hit.InRow ? GridMenuType.Row : hit.InColumn ? GridMenuType.Column : GridMenuType.User, menu, hit);
            if (g.RaisePopupMenuShowing(args) && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.ShowPopup(Grid, e.Location);
        }

        void OnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var view = View; var c = ColumnAt(e.ColumnIndex);
            if (view == null || c == null || e.Button != MouseButtons.Left) return;
            if (!view.OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            // Each click clears the sort of all other columns. DevExpress keeps those sorts when
            // Shift is held and adds this column to them.
            var next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            view.BeginUpdate();
            foreach (var other in view.Columns) if (other != c) { other.SortOrder = ColumnSortOrder.None; }
            c.SortIndex = 0;
            c.SortOrder = next;
            view.EndInitQuiet();
            Resort();
        }

        void SyncFocusFromGrid()
        {
            if (rebuilding || syncingFocus || View == null) return;
            int h = Grid.CurrentCell?.RowIndex ?? InvalidRowHandle;
            View.SetFocusedColumnFromGrid(ColumnAt(Grid.CurrentCell?.ColumnIndex ?? -1));
            View.SetFocusedFromGrid(h < 0 ? InvalidRowHandle : h);
            UpdateNavigatorText();
        }
        void SetFocusFromUser(int row) { if (row >= 0 && row < Grid.RowCount) { ShowRow(row); View?.SetFocusedFromGrid(row); } }

        /// <summary>Moves the DataGridView's current cell to the view's focused row.</summary>
        internal void ShowFocusedRow()
        {
            var view = View;
            if (view == null || rebuilding) return;
            ShowRow(view.FocusedRowHandle);
        }
        void ShowRow(int h)
        {
            if (h < 0 || h >= Grid.RowCount || Grid.ColumnCount == 0) return;
            syncingFocus = true;
            try
            {
                int col = Math.Max(0, shown.IndexOf(View?.FocusedColumn));
                if (col >= Grid.ColumnCount || !Grid.Columns[col].Visible) col = 0;
                if (Grid.CurrentCell == null || Grid.CurrentCell.RowIndex != h || Grid.CurrentCell.ColumnIndex != col) Grid.CurrentCell = Grid.Rows[h].Cells[col];
                if (!Grid.MultiSelect) { Grid.ClearSelection(); Grid.Rows[h].Selected = true; }
            }
            catch (InvalidOperationException) { }
            finally { syncingFocus = false; }
        }

        internal void RefreshRowView(int rowHandle) { if (rowHandle >= 0 && rowHandle < Grid.RowCount) Grid.InvalidateRow(rowHandle); UpdateFooter(); }
        internal void EndEdit() { if (Grid.IsCurrentCellInEditMode) Grid.EndEdit(); }
        internal void BeginEdit() => Grid.BeginEdit(true);
        internal void CancelEdit() => Grid.CancelEdit();
        internal void ScrollTo(int h) { if (h >= 0 && h < Grid.RowCount) { try { Grid.FirstDisplayedScrollingRowIndex = h; } catch (InvalidOperationException) { } } }
        internal void BestFit() => Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        internal int[] SelectedHandles()
        {
            var set = new SortedSet<int>();
            foreach (DataGridViewRow r in Grid.SelectedRows) set.Add(r.Index);
            foreach (DataGridViewCell c in Grid.SelectedCells) set.Add(c.RowIndex);
            if (set.Count == 0 && View != null && View.FocusedRowHandle >= 0) set.Add(View.FocusedRowHandle);
            return set.ToArray();
        }
        internal void SelectHandle(int h, bool select) { if (h >= 0 && h < Grid.RowCount) Grid.Rows[h].Selected = select; }

        /// <summary>Adds a row to a data source that allows it, then raises InitNewRow for it.</summary>
        internal void AddNewRow()
        {
            var list = ListBindingHelper.GetList(dataSource, dataMember);
            object added = null;
            if (list is IBindingList bl && bl.AllowNew) added = bl.AddNew();
            else if (list is IList l && !l.IsFixedSize && !l.IsReadOnly)
            {
                var t = ListBindingHelper.GetListItemType(list);
                if (t != null && t.GetConstructor(Type.EmptyTypes) != null) { added = Activator.CreateInstance(t); l.Add(added); }
            }
            if (added is ICancelAddNew can) { }
            Rebuild();
            var view = View;
            if (view == null || added == null) return;
            int h = view.order.FindIndex(i => ReferenceEquals(view.rows[i], added));
            if (h >= 0) { view.FocusedRowHandle = h; GView?.RaiseInitNewRow(h); RefreshRowView(h); }
            // The new row's edit is ended right after InitNewRow, so the row is committed at once.
            // In DevExpress it stays a new row that the user can still cancel.
            if (added is IEditableObject eo) eo.EndEdit();
        }
        internal void DeleteRow(object row)
        {
            var list = ListBindingHelper.GetList(dataSource, dataMember) as IList;
            if (list == null || list.IsReadOnly || list.IsFixedSize) return;
            if (row is System.Data.DataRowView drv) drv.Delete(); else list.Remove(row);
            Rebuild();
        }

        internal GridHitInfo HitTest(BaseView view, Point pt)
        {
            var ht = Grid.HitTest(pt.X, pt.Y);
            var info = new GridHitInfo { HitPoint = pt, View = view, RowHandle = ht.RowIndex >= 0 ? ht.RowIndex : InvalidRowHandle, Column = ColumnAt(ht.ColumnIndex) };
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell: info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                default: info.HitTest = footer.Visible && pt.Y > Height - footer.Height ? GridHitTest.Footer : GridHitTest.EmptyRow; break;
            }
            return info;
        }

        /// <summary>The shown texts: a caption line and one line per row.</summary>
        public List<string[]> GetTextTable()
        {
            if (!IsHandleCreated && !forced) { forced = true; Rebuild(); }
            var view = View; var table = new List<string[]>();
            if (view == null) return table;
            table.Add(shown.Select(c => c.GetCaption()).ToArray());
            for (int h = 0; h < view.order.Count; h++) table.Add(shown.Select(c => view.GetDisplayText(view.order[h], c, view.GetRowCellValue(h, c))).ToArray());
            return table;
        }
        public void ExportToXlsx(string path) => DevExpress.XtraPrinting.Native.TextOutput.WriteTable(path, GetTextTable());
        /// <summary>
        /// The export options are ignored here, while DevExpress applies them to the file.
        /// </summary>
        public void ExportToXlsx(string path, DevExpress.XtraPrinting.XlsxExportOptions options) => ExportToXlsx(path);
        public void ExportToPdf(string path) => DevExpress.XtraPrinting.Native.TextOutput.WriteTable(path, GetTextTable());
        public void Print() => DevExpress.XtraPrinting.Native.TextOutput.Print(Text, DevExpress.XtraPrinting.Native.TextOutput.TableLines(GetTextTable()));
        public void ShowPrintPreview() => DevExpress.XtraPrinting.Native.TextOutput.Preview(Text, DevExpress.XtraPrinting.Native.TextOutput.TableLines(GetTextTable()), false);
        /// <summary>
        /// This does the same as Print here; DevExpress's PrintDialog shows the Print dialog first.
        /// </summary>
        public void PrintDialog() => Print();
    }
}
