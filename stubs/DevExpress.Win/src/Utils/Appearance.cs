// Stand-in for DevExpress.Utils appearance and format types: kept settings, applied to WinForms controls where they have the equivalent.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum GroupStyle { Default, Light, Card, Title, Inherited }
    public enum GroupElementLocation { Default, AfterText, BeforeText }
    public enum SvgImageColorizationMode { Default, None, Full, CommonPalette }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
        public IFormatProvider Format { get; set; }
        public void Assign(FormatInfo info) { FormatString = info.FormatString; FormatType = info.FormatType; Format = info.Format; }
        public bool IsEmpty => FormatType == FormatType.None && string.IsNullOrEmpty(FormatString);

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (!string.IsNullOrEmpty(FormatString) && value is IFormattable f)
            {
                try
                {
                    string fs = FormatString;
                    if (fs.Contains("{")) return string.Format(Format ?? CultureInfo.CurrentCulture, fs, value);
                    return f.ToString(fs, Format ?? CultureInfo.CurrentCulture);
                }
                catch (FormatException) { }
            }
            return value.ToString();
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        public ContentAlignment ToContentAlignment()
        {
            int h = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (v * 4 + h));
        }
        public DataGridViewContentAlignment ToGridAlignment() => (DataGridViewContentAlignment)(int)ToContentAlignment();
        public HorizontalAlignment ToHorizontal() => HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseImageAlign { get; set; }
    }

    /// <summary>Colours, font and text options of a visual element.</summary>
    public class AppearanceObject
    {
        Font font; Color foreColor, backColor;
        public event EventHandler Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlign { get; set; }
        /// <summary>
        /// FontSizeDelta and FontStyleDelta are only stored here and never change Font or what
        /// ApplyTo sets, whereas DevExpress applies them on top of the font it resolves.
        /// </summary>
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        /// <summary>
        /// Assign here copies only the colours, font, border colour, the three colour and font use
        /// flags and the text options; image, image alignment, gradient and the font deltas stay as
        /// they were, whereas DevExpress copies the whole appearance.
        /// </summary>
        public void Assign(AppearanceObject a)
        {
            font = a.font; foreColor = a.foreColor; backColor = a.backColor; BackColor2 = a.BackColor2; BorderColor = a.BorderColor;
            Options.UseFont = a.Options.UseFont; Options.UseForeColor = a.Options.UseForeColor; Options.UseBackColor = a.Options.UseBackColor;
            TextOptions.HAlignment = a.TextOptions.HAlignment; TextOptions.VAlignment = a.TextOptions.VAlignment; TextOptions.WordWrap = a.TextOptions.WordWrap;
            OnChanged();
        }
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Copies the set colours and font to a WinForms control.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (font != null) c.Font = font;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (!backColor.IsEmpty && backColor.A == 255) c.BackColor = backColor;
        }
        public void ApplyTo(DataGridViewCellStyle s)
        {
            if (font != null) s.Font = font;
            if (!foreColor.IsEmpty) s.ForeColor = foreColor;
            if (!backColor.IsEmpty) s.BackColor = backColor;
            if (TextOptions.HAlignment != HorzAlignment.Default) s.Alignment = TextOptions.ToGridAlignment();
            if (TextOptions.WordWrap == WordWrap.Wrap) s.WrapMode = DataGridViewTriState.True;
        }
    }
    public class SerializableAppearanceObject : AppearanceObject { }

    public class PointFloat
    {
        public PointFloat() { }
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons b, int clicks, int x, int y, int delta) : base(b, clicks, x, y, delta) { }
        public bool Handled { get; set; }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
    }
}
