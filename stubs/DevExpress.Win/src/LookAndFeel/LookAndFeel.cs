// Stand-in for DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.UserSkins: skin names kept, each skin a small set of WinForms system colours.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Look-and-feel settings; the skin name is kept and picks the colours of the stand-in skins.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public event EventHandler StyleChanged;
        string skinName = "Blue";
        public string SkinName { get => UseDefaultLookAndFeel && this != Default ? Default.SkinName : skinName; set { skinName = value; StyleChanged?.Invoke(this, EventArgs.Empty); } }
        public string ActiveSkinName => SkinName;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public void SetSkinStyle(string skinName) { UseDefaultLookAndFeel = false; SkinName = skinName; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}

namespace DevExpress.Skins
{
    using DevExpress.LookAndFeel;

    public class SkinColor
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
    }

    public class SkinElement
    {
        public SkinElement(string name, SkinColor color) { Name = name; Color = color; }
        public string Name { get; }
        public SkinColor Color { get; }
    }

    /// <summary>A skin: named elements with their colours.</summary>
    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public Skin(string name) { Name = name; }
        public string Name { get; }
        public SkinElement this[string name]
        {
            get
            {
                if (!elements.TryGetValue(name, out var e))
                {
                    bool header = name.Contains("Header") || name.Contains("Footer") || name.Contains("Border");
                    e = new SkinElement(name, new SkinColor
                    {
                        ForeColor = SystemColors.ControlText,
                        BackColor = header ? SystemColors.Control : SystemColors.Window,
                        BackColor2 = header ? SystemColors.ControlLight : SystemColors.Window,
                    });
                    elements[name] = e;
                }
                return e;
            }
        }
    }

    public abstract class SkinsBase
    {
        static readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();
        protected static Skin Get(string kind, UserLookAndFeel lf)
        {
            string key = kind + "/" + (lf ?? UserLookAndFeel.Default).ActiveSkinName;
            if (!skins.TryGetValue(key, out var s)) skins[key] = s = new Skin(key);
            return s;
        }
    }

    public class CommonSkins : SkinsBase
    {
        public const string SkinForm = "Form", SkinButton = "Button", SkinGroupPanel = "GroupPanel", SkinTextBorder = "TextBorder", SkinLabel = "Label";
        public static Skin GetSkin(UserLookAndFeel lf) => Get("Common", lf);
    }
    public class GridSkins : SkinsBase
    {
        public const string SkinHeader = "Header", SkinGridRow = "GridRow", SkinGridEvenRow = "GridEvenRow", SkinFooterPanel = "FooterPanel", SkinBorder = "Border", SkinGridOddRow = "GridOddRow";
        public static Skin GetSkin(UserLookAndFeel lf) => Get("Grid", lf);
    }

    public class SkinElementInfo : DevExpress.Utils.Drawing.ObjectInfoArgs
    {
        public SkinElementInfo(SkinElement element) { Element = element; }
        public SkinElementInfo(SkinElement element, Rectangle bounds) { Element = element; Bounds = bounds; }
        public SkinElement Element { get; }
        public int ImageIndex { get; set; }
    }

    /// <summary>Fills the element's bounds with its skin colour.</summary>
    public class SkinElementPainter : DevExpress.Utils.Drawing.ObjectPainter
    {
        public static SkinElementPainter Default { get; } = new SkinElementPainter();
        public override void DrawObject(DevExpress.Utils.Drawing.ObjectInfoArgs e)
        {
            if (e is SkinElementInfo info && e.Cache != null)
                e.Cache.FillRectangle(info.Element.Color.BackColor, info.Bounds);
        }
    }

    public class SkinContainer
    {
        public SkinContainer(string name) { SkinName = name; }
        public string SkinName { get; }
    }

    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        public List<SkinContainer> Skins { get; } = new List<SkinContainer>
        {
            new SkinContainer("Blue"), new SkinContainer("Black"), new SkinContainer("Caramel"), new SkinContainer("Money Twins"),
            new SkinContainer("Office 2007 Blue"), new SkinContainer("Office 2019 Colorful"), new SkinContainer("The Bezier"), new SkinContainer("DevExpress Style"),
        };
    }
}

namespace DevExpress.UserSkins { internal static class Namespace { } }
