// Stand-in for DevExpress.XtraRichEdit: a rich text editor on a WinForms RichTextBox; the document API covers caret position, ranges and RTF text.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }
    public enum RichEditViewType { Simple, Draft, PrintLayout }
    public enum DocumentLayoutUnit { Document, Twip, Pixel, Point }
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml, Mht, WordML, OpenDocument, Doc }

    public class NumberingOptions { public DocumentCapability Simple { get; set; } public DocumentCapability MultiLevel { get; set; } public DocumentCapability Bulleted { get; set; } }
    public class DocumentCapabilitiesOptions
    {
        public DocumentCapability Tables { get; set; }
        public DocumentCapability TabSymbol { get; set; }
        public DocumentCapability Sections { get; set; }
        public DocumentCapability ParagraphTabs { get; set; }
        public DocumentCapability ParagraphStyle { get; set; }
        public DocumentCapability ParagraphFormatting { get; set; }
        public NumberingOptions Numbering { get; } = new NumberingOptions();
        public DocumentCapability InlinePictures { get; set; }
        public DocumentCapability Hyperlinks { get; set; }
        public DocumentCapability HeadersFooters { get; set; }
        public DocumentCapability CharacterStyle { get; set; }
        public DocumentCapability CharacterFormatting { get; set; }
    }
    public class DocumentSaveOptions { public DocumentFormat DefaultFormat { get; set; } public DocumentFormat CurrentFormat { get; set; } }
    public class RichEditBehaviorOptions { public DocumentCapability SaveAs { get; set; } public DocumentCapability Save { get; set; } public DocumentCapability Printing { get; set; } public DocumentCapability Open { get; set; } }
    /// <summary>
    /// These options are only stored and nothing in this stub reads them, so setting a capability
    /// to Disabled or Hidden leaves the editor unchanged. In DevExpress the same setting turns that
    /// feature off.
    /// </summary>
    public class RichEditControlOptions
    {
        public DocumentCapabilitiesOptions DocumentCapabilities { get; } = new DocumentCapabilitiesOptions();
        public DocumentSaveOptions DocumentSaveOptions { get; } = new DocumentSaveOptions();
        public RichEditBehaviorOptions Behavior { get; } = new RichEditBehaviorOptions();
    }

    /// <summary>A rich text editor on a WinForms RichTextBox.</summary>
    public class RichEditControl : RichTextBox
    {
        public RichEditControl() { Document = new DevExpress.XtraRichEdit.API.Native.Document(this); TextChanged += (s, e) => ContentChanged?.Invoke(this, EventArgs.Empty); }
        public event EventHandler ContentChanged;
        public object MenuManager { get; set; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public DevExpress.XtraRichEdit.API.Native.Document Document { get; }
        public RichEditViewType ActiveViewType { get; set; }
        public DocumentLayoutUnit LayoutUnit { get; set; }
        public string RtfText { get => Rtf; set { if (string.IsNullOrEmpty(value)) Text = ""; else if (value.TrimStart().StartsWith("{\\rtf")) Rtf = value; else Text = value; } }
        /// <summary>
        /// The setter strips every tag and keeps the bare text, and the getter returns plain text
        /// with no markup. DevExpress instead imports and exports the HTML's formatting.
        /// </summary>
        public string HtmlText { get => Text; set => Text = value == null ? "" : System.Text.RegularExpressions.Regex.Replace(value, "<[^>]+>", ""); }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    using System.Windows.Forms;
    public class DocumentPosition
    {
        readonly int pos;
        internal DocumentPosition(int pos) { this.pos = pos; }
        public int ToInt() => pos;
        public override string ToString() => pos.ToString();
    }
    public class DocumentRange
    {
        internal DocumentRange(int start, int length) { Start = new DocumentPosition(start); Length = length; End = new DocumentPosition(start + length); }
        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length { get; }
    }
    /// <summary>The editor's document: its text, ranges and caret position.</summary>
    public class Document
    {
        readonly RichTextBox box;
        internal Document(RichTextBox box) { this.box = box; }
        public DocumentPosition CaretPosition { get => new DocumentPosition(box.SelectionStart); set { box.SelectionStart = Math.Min(value?.ToInt() ?? 0, box.TextLength); box.SelectionLength = 0; } }
        public DocumentRange Range => new DocumentRange(0, box.TextLength);
        public string Text { get => box.Text; set => box.Text = value; }
        public DocumentPosition CreatePosition(int start) => new DocumentPosition(start);
        public DocumentRange CreateRange(int start, int length) => new DocumentRange(Math.Max(0, start), Math.Max(0, Math.Min(length, box.TextLength - Math.Max(0, start))));
        /// <summary>The RTF of a range, taken from a scratch box holding that part of the text.</summary>
        public string GetRtfText(DocumentRange range)
        {
            using (var tmp = new RichTextBox { Rtf = box.Rtf })
            {
                int end = range.Start.ToInt() + range.Length;
                if (end < tmp.TextLength) { tmp.Select(end, tmp.TextLength - end); tmp.SelectedText = ""; }
                if (range.Start.ToInt() > 0) { tmp.Select(0, range.Start.ToInt()); tmp.SelectedText = ""; }
                return tmp.Rtf;
            }
        }
    }
}

namespace DevExpress.XtraRichEdit.Model { internal static class Namespace { } }
