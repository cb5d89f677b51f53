// Stand-in for DevExpress.Utils components (tool tips, image collections, menus, table panel, painting helpers) built on WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipItem { public string Text { get; set; } }

    /// <summary>A tool tip made of items; its text is the items' texts joined.</summary>
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public override string ToString() => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control c, Point p) { SelectedControl = c; ControlMousePosition = p; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows tool tips through a WinForms ToolTip; asks GetActiveObjectInfo for the text under the mouse.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        /// <summary>
        /// AllowHtmlText and ToolTipType are kept but unused: the plain WinForms ToolTip shows the
        /// text as it is, tags included, while DevExpress renders HTML tags and the chosen tip
        /// style.
        /// </summary>
        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }

        internal void Attach(Control c)
        {
            if (c == null) return;
            c.MouseMove += (s, e) =>
            {
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(c, e.Location);
                GetActiveObjectInfo?.Invoke(this, args);
                string text = args.Info?.Text;
                if (tip.GetToolTip(c) != (text ?? "")) tip.SetToolTip(c, text);
            };
        }
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public class ImageCollectionStreamer { }

    /// <summary>The images of an ImageCollection, each with an optional key name (the designer names them even when their image is missing).</summary>
    public class Images : List<Image>
    {
        readonly Dictionary<int, string> keys = new Dictionary<int, string>();
        public void SetKeyName(int index, string name) { keys[index] = name; }
        public Image this[string name] { get { foreach (var k in keys) if (k.Value == name && k.Key < Count) return this[k.Key]; return null; } }
    }

    /// <summary>A list of images, as a WinForms ImageList holds them.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public Images Images { get; } = new Images();
        /// <summary>
        /// Setting ImageStream here puts nothing into Images, whereas in DevExpress the streamer
        /// carries the collection's serialized images and fills it.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) { Caption = caption; if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public event EventHandler Click;
        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
        internal ToolStripItem ToToolStrip()
        {
            var t = new ToolStripMenuItem(Caption, Image) { Enabled = Enabled, Visible = Visible, Tag = this };
            t.Click += (s, e) => PerformClick();
            return t;
        }
    }
    public class DXMenuItemCollection : List<DXMenuItem> { }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem : DevExpress.Utils.DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) : base(caption) { }
        public DXMenuItem(string caption, EventHandler click) : base(caption, click) { }
        public DXMenuItem(string caption, EventHandler click, Image image) : base(caption, click, image) { }
    }
    public class DXMenuItemCollection : List<DevExpress.Utils.DXMenuItem> { }

    /// <summary>A popup menu shown as a WinForms ContextMenuStrip.</summary>
    public class DXPopupMenu : DevExpress.Utils.DXMenuItem
    {
        public DXPopupMenu() { }
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
        public ContextMenuStrip CreateStrip()
        {
            var strip = new ContextMenuStrip();
            // BeginGroup is not turned into a separator here, unlike DevExpress, which draws a
            // separator line before such an item.
            foreach (var i in Items) strip.Items.Add(i.ToToolStrip());
            return strip;
        }
        public void ShowPopup(Control control, Point pos) => CreateStrip().Show(control, pos);
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG image kept as its bytes; nothing draws it here.</summary>
    [Serializable]
    public class SvgImage
    {
        public byte[] Data { get; set; }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.DragDrop { internal static class Namespace { } }

namespace DevExpress.Utils.Animation
{
    public enum WaitingAnimatorType { Default, Line, Ring, Bar, Bars, DoubleHelix }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps the Graphics of a paint event.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        public void FillRectangle(Brush b, Rectangle r) => Graphics.FillRectangle(b, r);
        public void FillRectangle(Color c, Rectangle r) { using (var b = new SolidBrush(c)) Graphics.FillRectangle(b, r); }
        public void DrawString(string s, Font f, Brush b, Rectangle r, StringFormat sf) => Graphics.DrawString(s, f, b, r, sf);
        /// <summary>
        /// Dispose has nothing to release here, since the Color overload of FillRectangle makes and
        /// frees its brush on each call; the DevExpress cache keeps its pens and brushes until it
        /// is disposed.
        /// </summary>
        public void Dispose() { }
    }
    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
    }
    public abstract class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e) { }
        /// <summary>Draws the element's background over its bounds.</summary>
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e)
        {
            e.Cache = cache;
            painter.DrawObject(e);
        }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { Absolute, Relative, Auto }

    public class TablePanelColumn
    {
        public TablePanelColumn() { }
        public TablePanelColumn(TablePanelEntityStyle style, float width) { Style = style; Width = width; }
        public TablePanelEntityStyle Style { get; set; }
        public float Width { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class TablePanelRow
    {
        public TablePanelRow() { }
        public TablePanelRow(TablePanelEntityStyle style, float height) { Style = style; Height = height; }
        public TablePanelEntityStyle Style { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>A table of rows and columns, laid out by a WinForms TableLayoutPanel.</summary>
    public class TablePanel : TableLayoutPanel, ISupportInitialize
    {
        public TablePanelColumnCollection Columns { get; }
        public TablePanelRowCollection Rows { get; }
        public TablePanel()
        {
            Columns = new TablePanelColumnCollection(this);
            Rows = new TablePanelRowCollection(this);
        }
        public void SetColumn(Control c, int column) => base.SetColumn(c, column);
        public void SetRow(Control c, int row) => base.SetRow(c, row);
        public void SetColumnSpan(Control c, int span) => base.SetColumnSpan(c, span);
        public void SetRowSpan(Control c, int span) => base.SetRowSpan(c, span);
        static SizeType ToSizeType(TablePanelEntityStyle s) => s == TablePanelEntityStyle.Absolute ? SizeType.Absolute : s == TablePanelEntityStyle.Relative ? SizeType.Percent : SizeType.AutoSize;
        internal void Rebuild()
        {
            ColumnStyles.Clear(); RowStyles.Clear();
            ColumnCount = Math.Max(1, Columns.Count); RowCount = Math.Max(1, Rows.Count);
            foreach (var c in Columns) ColumnStyles.Add(new ColumnStyle(ToSizeType(c.Style), c.Visible ? c.Width : 0));
            foreach (var r in Rows) RowStyles.Add(new RowStyle(ToSizeType(r.Style), r.Visible ? r.Height : 0));
        }
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { Rebuild(); ResumeLayout(); }
    }
    public class TablePanelColumnCollection : List<TablePanelColumn>
    {
        readonly TablePanel owner;
        internal TablePanelColumnCollection(TablePanel owner) { this.owner = owner; }
        public new void AddRange(IEnumerable<TablePanelColumn> items) { base.AddRange(items); owner.Rebuild(); }
        public new void Add(TablePanelColumn item) { base.Add(item); owner.Rebuild(); }
    }
    public class TablePanelRowCollection : List<TablePanelRow>
    {
        readonly TablePanel owner;
        internal TablePanelRowCollection(TablePanel owner) { this.owner = owner; }
        public new void AddRange(IEnumerable<TablePanelRow> items) { base.AddRange(items); owner.Rebuild(); }
        public new void Add(TablePanelRow item) { base.Add(item); owner.Rebuild(); }
    }
}

// Namespaces the code names in using directives only.
namespace DevExpress.Utils.MVVM { internal static class Namespace { } }
namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> source, System.Action<T> action)
        {
            foreach (var item in source) action(item);
        }
    }
}
namespace DevExpress.XtraEditors.ViewInfo { internal static class Namespace { } }
namespace DevExpress.XtraEditors.Filtering { internal static class Namespace { } }
namespace DevExpress.XtraGrid.Rows { internal static class Namespace { } }
namespace DevExpress.XtraGrid.Views.Grid.Handler { internal static class Namespace { } }
namespace DevExpress.XtraGrid.Native { internal static class Namespace { } }
namespace DevExpress.Charts { internal static class Namespace { } }
namespace DevExpress.Charts.Native { internal static class Namespace { } }
namespace DevExpress.Printing { internal static class Namespace { } }
