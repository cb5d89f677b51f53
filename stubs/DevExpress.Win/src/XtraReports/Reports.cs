// Stand-in for DevExpress.XtraReports (and DevExpress.DataAccess): a plain stand-in for the report engine; a report keeps its bands, controls and bound expressions, CreateDocument fills their texts from the data source, and preview, print and export use those texts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.UI
{
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    /// <summary>A binding of a control's property to an expression such as [Field].</summary>
    public class ExpressionBinding
    {
        public ExpressionBinding() { }
        public ExpressionBinding(string propertyName, string expression) : this("BeforePrint", propertyName, expression) { }
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; set; }
        public string PropertyName { get; set; }
        public string Expression { get; set; }
    }
    public class ExpressionBindingCollection : List<ExpressionBinding>
    {
        public void AddRange(ExpressionBinding[] items) => base.AddRange(items);
    }
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) { PropertyName = propertyName; DataSource = dataSource; DataMember = dataMember; }
        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString) : this(propertyName, dataSource, dataMember) { FormatString = formatString; }
        public string PropertyName { get; }
        public object DataSource { get; }
        public string DataMember { get; }
        public string FormatString { get; set; }
    }
    public class XRBindingCollection : List<XRBinding>
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember) { var b = new XRBinding(propertyName, dataSource, dataMember); Add(b); return b; }
        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString) { var b = new XRBinding(propertyName, dataSource, dataMember, formatString); Add(b); return b; }
        public XRBinding this[string propertyName] => this.FirstOrDefault(b => b.PropertyName == propertyName);
    }


    /// <summary>A report control: its text, position, size and bindings; CreateDocument fills the text.</summary>
    public class XRControl : Component
    {
        public XRControl() { Controls = new XRControlCollection(this); }
        public string Name { get; set; }
        public virtual string Text { get; set; } = "";
        public string TextFormatString { get; set; }
        public string NullValueText { get; set; }
        public PointFloat LocationFloat { get; set; } = new PointFloat(0, 0);
        public Point Location { get => new Point((int)LocationFloat.X, (int)LocationFloat.Y); set => LocationFloat = new PointFloat(value.X, value.Y); }
        public SizeF SizeF { get; set; } = new SizeF(100, 23);
        public Size Size { get => Size.Round(SizeF); set => SizeF = value; }
        public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public int Height { get => (int)HeightF; set => HeightF = value; }
        public int Width { get => (int)WidthF; set => WidthF = value; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public DevExpress.Drawing.DXFont Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; }
        public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public event EventHandler<CancelEventArgs> BeforePrint;
        public event EventHandler AfterPrint;
        public XtraReport Report { get { var p = this; while (p != null && !(p is XtraReport)) p = p.Parent; return p as XtraReport; } }
        public Band Band { get { var p = Parent; while (p != null && !(p is Band)) p = p.Parent; return p as Band; } }

        /// <summary>Fills the bound properties from a row, raises BeforePrint, and returns the control's text (empty when cancelled or hidden).</summary>
        internal virtual string Fill(object row)
        {
            foreach (var b in ExpressionBindings)
                if (b.PropertyName == "Text") Text = ReportExpression.Evaluate(b.Expression, row, TextFormatString, NullValueText);
                else if (b.PropertyName == "Visible") { var v = ReportExpression.Value(b.Expression, row); if (v is bool vb) Visible = vb; }
            foreach (var b in DataBindings)
                if (b.PropertyName == "Text")
                {
                    object v = RowReader.GetValue(b.DataSource ?? row, b.DataMember?.Contains(".") == true && b.DataSource == null ? b.DataMember.Substring(b.DataMember.IndexOf('.') + 1) : b.DataMember) ?? RowReader.GetValue(row, b.DataMember);
                    Text = ReportExpression.Format(v, b.FormatString ?? TextFormatString, NullValueText);
                }
            var e = new CancelEventArgs();
            BeforePrint?.Invoke(this, e);
            AfterPrint?.Invoke(this, EventArgs.Empty);
            if (e.Cancel || !Visible) return "";
            return OwnText();
        }
        internal virtual string OwnText() => Text ?? "";
    }

    public class XRControlCollection : List<XRControl>
    {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        public new void Add(XRControl c) { c.Parent = owner; base.Add(c); }
        public void AddRange(XRControl[] controls) { foreach (var c in controls) Add(c); }
        public XRControl this[string name] => this.FirstOrDefault(c => c.Name == name);
    }

    public class XRLabel : XRControl
    {
        /// <summary>
        /// The Summary is stored but never evaluated in this stub, so the label shows only its
        /// bound text, unlike XtraReports, where a label with a running summary prints the computed
        /// aggregate.
        /// </summary>
        public XRSummary Summary { get; set; } = new XRSummary();
    }
    public class XRSummary { public SummaryFunc Func { get; set; } public string FormatString { get; set; } }
    public enum SummaryFunc { Sum, Avg, Count, Min, Max, RecordNumber, Custom }

    /// <summary>Page information: the page number or the date, in the format string.</summary>
    public class XRPageInfo : XRLabel
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
        public int StartPageNumber { get; set; } = 1;
        internal override string OwnText()
        {
            string fmt = TextFormatString ?? Format;
            switch (PageInfo)
            {
                case PageInfo.DateTime: return string.IsNullOrEmpty(fmt) ? DateTime.Now.ToString() : string.Format(fmt.Contains("{") ? fmt : "{0:" + fmt + "}", DateTime.Now);
                case PageInfo.UserName: return Environment.UserName;
                case PageInfo.Number: return StartPageNumber.ToString();
                // The total page count is always 1 and the page number is always StartPageNumber
                // in this stub, unlike XtraReports, which prints the real current page and page
                // count on each page.
                case PageInfo.NumberOfTotal: return string.IsNullOrEmpty(fmt) ? StartPageNumber + " / 1" : string.Format(fmt, StartPageNumber, 1);
                default: return Text ?? "";
            }
        }
    }

    public class XRPictureBox : XRControl
    {
        public DevExpress.XtraPrinting.Drawing.ImageSource ImageSource { get; set; }
        public Image Image { get => ImageSource?.Image; set => ImageSource = value == null ? null : new DevExpress.XtraPrinting.Drawing.ImageSource(value); }
        public string ImageUrl { get; set; }
        public ImageSizeMode Sizing { get; set; }
        /// <summary>
        /// Only a placeholder text is produced for a picture in this stub, unlike XtraReports,
        /// which draws the image in the document.
        /// </summary>
        internal override string OwnText() => ImageSource != null || !string.IsNullOrEmpty(ImageUrl) ? "[image]" : "";
    }

    /// <summary>A band: its controls are filled and laid out as lines, top to bottom.</summary>
    public class Band : XRControl
    {
        public Band() { SizeF = new SizeF(650, 100); }
        public virtual BandKind BandKind => BandKind.Detail;
        internal IEnumerable<string> FillLines(object row)
        {
            var e = new CancelEventArgs();
            if (!Visible) yield break;
            var items = new List<(float y, float x, string text)>();
            foreach (var c in Controls) { string t = c.Fill(row); if (!string.IsNullOrEmpty(t)) items.Add((c.LocationFloat.Y, c.LocationFloat.X, t)); }
            foreach (var line in items.GroupBy(i => (int)(i.y / 12)).OrderBy(g => g.Key))
                yield return string.Join("  ", line.OrderBy(i => i.x).Select(i => i.text));
        }
    }
    public enum BandKind { TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, DetailReport, GroupFooter, ReportFooter, PageFooter, BottomMargin, SubBand }
    public class TopMarginBand : Band { public override BandKind BandKind => BandKind.TopMargin; }
    public class BottomMarginBand : Band { public override BandKind BandKind => BandKind.BottomMargin; }
    public class PageHeaderBand : Band { public override BandKind BandKind => BandKind.PageHeader; }
    public class PageFooterBand : Band { public override BandKind BandKind => BandKind.PageFooter; }
    public class DetailBand : Band { public override BandKind BandKind => BandKind.Detail; }

    public class BandCollection : List<Band>
    {
        readonly XtraReportBase owner;
        public BandCollection(XtraReportBase owner) { this.owner = owner; }
        public new void Add(Band b) { b.Parent = owner; base.Add(b); }
        public void AddRange(Band[] bands) { foreach (var b in bands) Add(b); }
        public Band this[BandKind kind] => this.FirstOrDefault(b => b.BandKind == kind);
    }

    /// <summary>A report or detail report: bands over the rows of its data source.</summary>
    public class XtraReportBase : Band
    {
        public XtraReportBase() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        internal IEnumerable<string> Render(object parentRow)
        {
            object src = DataSource is DevExpress.DataAccess.ObjectBinding.ObjectDataSource ods ? ods.DataSource : DataSource;
            IList rows;
            if (src == null && parentRow != null && !string.IsNullOrEmpty(DataMember)) rows = RowReader.GetValue(parentRow, DataMember) as IList ?? new object[0];
            else if (src is Type) rows = new object[0];
            else rows = src == null ? new object[] { parentRow } : RowReader.GetList(src, this is DetailReportBand ? DataMember : DataMember);
            object first = rows.Count > 0 ? rows[0] : parentRow;
            foreach (var kind in new[] { BandKind.TopMargin, BandKind.ReportHeader, BandKind.PageHeader })
                foreach (var b in Bands.Where(x => x.BandKind == kind)) foreach (var l in b.FillLines(first)) yield return l;
            object last = first;
            foreach (var row in rows)
            {
                last = row;
                foreach (var b in Bands.Where(x => x.BandKind == BandKind.GroupHeader)) foreach (var l in b.FillLines(row)) yield return l;
                foreach (var b in Bands.Where(x => x.BandKind == BandKind.Detail)) foreach (var l in b.FillLines(row)) yield return l;
                foreach (var d in Bands.OfType<DetailReportBand>()) foreach (var l in d.Render(row)) yield return l;
                foreach (var b in Bands.Where(x => x.BandKind == BandKind.GroupFooter)) foreach (var l in b.FillLines(row)) yield return l;
            }
            foreach (var kind in new[] { BandKind.ReportFooter, BandKind.PageFooter, BandKind.BottomMargin })
                foreach (var b in Bands.Where(x => x.BandKind == kind)) foreach (var l in b.FillLines(last)) yield return l;
        }
    }
    public class DetailReportBand : XtraReportBase
    {
        public override BandKind BandKind => BandKind.DetailReport;
        public int Level { get; set; }
    }
    public class ComponentStorageCollection : List<IComponent> { public void AddRange(IComponent[] items) => base.AddRange(items); }

    /// <summary>A report: CreateDocument fills its bands from DataSource into text lines that preview, print and export use.</summary>
    public class XtraReport : XtraReportBase, ISupportInitialize
    {
        readonly PrintingSystem ps = new PrintingSystem();
        bool created;
        public XtraReport() { }
        public override BandKind BandKind => BandKind.Detail;
        public PrintingSystemBase PrintingSystem => ps;
        public string DisplayName { get => ps.DocumentName; set => ps.DocumentName = value ?? ""; }
        public string Version { get; set; }
        public DevExpress.Drawing.DXMargins Margins { get; set; } = new DevExpress.Drawing.DXMargins(100, 100, 100, 100);
        public DevExpress.Drawing.Printing.DXPaperKind PaperKind { get; set; } = DevExpress.Drawing.Printing.DXPaperKind.Letter;
        public bool Landscape { get; set; }
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public string PrinterName { get; set; }
        public bool RollPaper { get; set; }
        public DefaultPrinterSettingsUsing DefaultPrinterSettingsUsing { get; } = new DefaultPrinterSettingsUsing();
        public ComponentStorageCollection ComponentStorage { get; } = new ComponentStorageCollection();
        public ReportUnit ReportUnit { get; set; }
        public DevExpress.XtraReports.Localization.LocalizationItemCollection LocalizationItems { get; } = new DevExpress.XtraReports.Localization.LocalizationItemCollection();
        public PageList Pages => ps.Pages;
        public new event EventHandler<CancelEventArgs> BeforePrint;
        public event EventHandler DataSourceDemanded;

        /// <summary>Fills every band from the data source into the document's lines.</summary>
        public void CreateDocument()
        {
            DataSourceDemanded?.Invoke(this, EventArgs.Empty);
            var e = new CancelEventArgs();
            BeforePrint?.Invoke(this, e);
            ps.SetLines(e.Cancel ? new string[0] : Render(null).ToList());
            created = true;
        }
        /// <summary>
        /// The buildPagesInBackground argument is ignored and the document is always built
        /// synchronously in this stub, unlike XtraReports, which can build pages in the background
        /// when it is true.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground) => CreateDocument();
        void Ensure() { if (!created) CreateDocument(); }
        public void ShowPreview() { Ensure(); TextOutput.Preview(DisplayName, ps.Lines, false); }
        public void ShowPreviewDialog() { Ensure(); TextOutput.Preview(DisplayName, ps.Lines, true); }
        public void Print() { Ensure(); ps.Print(PrinterName); }
        public void Print(string printerName) { Ensure(); ps.Print(string.IsNullOrEmpty(printerName) ? PrinterName : printerName); }
        public DialogResult PrintDialog() { Ensure(); return ps.PrintDlg(); }
        public void ExportToPdf(string path) { Ensure(); ps.ExportToPdf(path); }
        /// <summary>
        /// The export options are ignored in this stub, unlike XtraReports, which applies the given
        /// PdfExportOptions to the exported file.
        /// </summary>
        public void ExportToPdf(string path, PdfExportOptions options) => ExportToPdf(path);
        public void ExportToPdf(Stream stream) { Ensure(); ps.ExportToPdf(stream); }
        public void ExportToPdf(Stream stream, PdfExportOptions options) => ExportToPdf(stream);
        public void ExportToXlsx(string path) { Ensure(); ps.ExportToXlsx(path); }
        public void ExportToXlsx(string path, XlsxExportOptions options) => ExportToXlsx(path);
        public void ExportToXlsx(Stream stream) { Ensure(); TextOutput.WriteLines(stream, ps.Lines); }
        public void ExportToXlsx(Stream stream, XlsxExportOptions options) => ExportToXlsx(stream);
        public void ExportToImage(Stream stream, System.Drawing.Imaging.ImageFormat format) { Ensure(); TextOutput.WriteImage(stream, ps.Lines, format); }
        /// <summary>
        /// The stream is never read and a new empty report is returned in this stub, unlike
        /// XtraReports, which restores the saved report layout from the stream.
        /// </summary>
        public static XtraReport FromStream(Stream stream, bool loadState) => new XtraReport();
        public new void BeginInit() { }
        public new void EndInit() { }
    }
    public class DefaultPrinterSettingsUsing { public bool UseLandscape { get; set; } public bool UsePaperKind { get; set; } public bool UseMargins { get; set; } }
    public enum ReportUnit { HundredthsOfAnInch, TenthsOfAMillimeter, Pixels }

    /// <summary>Previews and prints a report.</summary>
    public class ReportPrintTool : IDisposable
    {
        public ReportPrintTool(XtraReport report) { Report = report; }
        public ReportPrintTool(XtraReport report, bool createDocument) { Report = report; if (createDocument) report.CreateDocument(); }
        public XtraReport Report { get; }
        public PrintingSystemBase PrintingSystem => Report.PrintingSystem;
        public void ShowPreview() => Report.ShowPreview();
        /// <summary>
        /// The look-and-feel argument is ignored in this stub, unlike XtraReports, which applies it
        /// to the preview window.
        /// </summary>
        public void ShowPreview(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) => Report.ShowPreview();
        public void Print() => Report.Print();
        public void Print(string printerName) => Report.Print(printerName);
        public DialogResult? PrintDialog() => Report.PrintDialog();
        public void Dispose() { }
    }

    public static class XtraReportPreviewExtensions
    {
        public static void ShowPreview(this XtraReport report, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) => report.ShowPreview();
        public static void Print(this XtraReport report, string printerName, int copies) { for (int i = 0; i < Math.Max(1, copies); i++) report.Print(printerName); }
    }

    /// <summary>Evaluates the simple report expressions: [Field] paths, quoted text and + between them.</summary>
    internal static class ReportExpression
    {
        static readonly Regex Field = new Regex(@"\[([^\]]+)\]");
        public static object Value(string expr, object row)
        {
            if (string.IsNullOrWhiteSpace(expr)) return null;
            var m = Regex.Match(expr.Trim(), @"^\[([^\]]+)\]$");
            if (m.Success) return Get(row, m.Groups[1].Value);
            return Evaluate(expr, row, null, null);
        }
        /// <summary>
        /// Any [Parameters.x] reference gives null in this stub, so it prints as the null text,
        /// unlike XtraReports, which evaluates it to the report parameter's value.
        /// </summary>
        static object Get(object row, string path) => path.StartsWith("Parameters.") ? null : RowReader.GetValue(row, path.Replace("].[", "."));
        public static string Evaluate(string expr, object row, string format, string nullText)
        {
            if (string.IsNullOrWhiteSpace(expr)) return "";
            var m = Regex.Match(expr.Trim(), @"^\[([^\]]+)\]$");
            if (m.Success) return Format(Get(row, m.Groups[1].Value), format, nullText);
            var fs = Regex.Match(expr.Trim(), @"^FormatString\('([^']*)'\s*,\s*(.+)\)$", RegexOptions.IgnoreCase);
            if (fs.Success) return Format(Value(fs.Groups[2].Value, row), fs.Groups[1].Value, nullText);
            var parts = Regex.Split(expr, @"\s\+\s");
            return string.Concat(parts.Select(p =>
            {
                p = p.Trim();
                if (p.Length >= 2 && p[0] == '\'' && p[p.Length - 1] == '\'') return p.Substring(1, p.Length - 2).Replace("''", "'");
                return Field.Replace(p, x => Format(Get(row, x.Groups[1].Value), null, nullText));
            }));
        }
        public static string Format(object v, string format, string nullText)
        {
            if (v == null || v == DBNull.Value) return nullText ?? "";
            if (string.IsNullOrEmpty(format)) return v.ToString();
            try { return format.Contains("{") ? string.Format(format, v) : (v is IFormattable f ? f.ToString(format, null) : v.ToString()); } catch (FormatException) { return v.ToString(); }
        }
    }
}

namespace DevExpress.XtraReports.Parameters { internal static class Namespace { } }

namespace DevExpress.XtraReports.Localization
{
    public class LocalizationItem
    {
        public LocalizationItem(object component, string culture, string propertyName, object value) { Component = component; Culture = culture; PropertyName = propertyName; Value = value; }
        public object Component { get; }
        public string Culture { get; }
        public string PropertyName { get; }
        public object Value { get; }
    }
    public class LocalizationItemCollection : List<LocalizationItem>
    {
        public void AddRange(LocalizationItem[] items) => base.AddRange(items);
    }
}

namespace DevExpress.XtraReports.Serialization { internal static class Namespace { } }
namespace DevExpress.XtraReports.UserDesigner { internal static class Namespace { } }

namespace DevExpress.DataAccess.ObjectBinding
{
    /// <summary>An object data source: DataSource is the object, list or type whose rows a report shows.</summary>
    public class ObjectDataSource : Component, ISupportInitialize, IListSource
    {
        public ObjectDataSource() { }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Fill does nothing in this stub, unlike the DevExpress ObjectDataSource, which retrieves
        /// its data when Fill is called.
        /// </summary>
        public void Fill() { }
        public bool ContainsListCollection => false;
        public IList GetList() => DataSource is Type ? new object[0] : RowReader.GetList(DataSource);
    }
}

namespace DevExpress.DataAccess.Excel { internal static class Namespace { } }
