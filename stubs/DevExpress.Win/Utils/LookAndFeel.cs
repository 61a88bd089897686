// Stand-in for the DevExpress UI (LookAndFeel, Skins, UserSkins), written for this project: skin names are
// accepted and change nothing; skin colours are the system colours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
    public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public event EventHandler StyleChanged;
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string SkinName { get; set; } = "DevExpress Style";
        public string ActiveSkinName => UseDefaultLookAndFeel && this != Default ? Default.SkinName : SkinName;
        public ActiveLookAndFeelStyle ActiveStyle => (ActiveLookAndFeelStyle)Style;
        public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; StyleChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// Empty in this stub: in DevExpress this returns the look and feel to its default style,
        /// while here Style, SkinName and UseDefaultLookAndFeel keep their current values.
        /// </summary>
        public void SetDefaultStyle() { }
        /// <summary>
        /// Also empty here, whereas DevExpress restores the default look and feel settings.
        /// </summary>
        public void Reset() { }
    }

}

namespace DevExpress.Skins
{
    using DevExpress.LookAndFeel;

    public enum SkinProductId { Common, Editors, Bars, Ribbon, Docking, Grid, Tab, NavBar, Reports, Scheduler }
    public enum CommonColors { ControlText, DisabledControl, DisabledText, Control, Window, WindowText, HighlightText, Highlight, Info, InfoText, HotTrackedColor, Critical, Warning, Question, Information }

    public class SkinColors
    {
        public Color GetColor(CommonColors color)
        {
            switch (color)
            {
                case CommonColors.ControlText: return SystemColors.ControlText;
                case CommonColors.DisabledControl: return SystemColors.Control;
                case CommonColors.DisabledText: return SystemColors.GrayText;
                case CommonColors.Window: return SystemColors.Window;
                case CommonColors.WindowText: return SystemColors.WindowText;
                case CommonColors.Highlight: return SystemColors.Highlight;
                case CommonColors.HighlightText: return SystemColors.HighlightText;
                case CommonColors.Info: return SystemColors.Info;
                case CommonColors.InfoText: return SystemColors.InfoText;
                case CommonColors.HotTrackedColor: return SystemColors.HotTrack;
                case CommonColors.Critical: return Color.Red;
                case CommonColors.Warning: return Color.Orange;
                default: return SystemColors.Control;
            }
        }
        /// <summary>
        /// Any name gives SystemColors.Control in this stub; DevExpress looks the name up among the
        /// skin's own colours.
        /// </summary>
        public Color GetColor(string name) => SystemColors.Control;
    }

    public class SkinPaddingEdges { public int Left { get; set; } public int Top { get; set; } public int Right { get; set; } public int Bottom { get; set; } }
    public class SkinBorder
    {
        public Color Left { get; set; } = SystemColors.ControlDark;
        public Color Top { get; set; } = SystemColors.ControlDark;
        public Color Right { get; set; } = SystemColors.ControlDark;
        public Color Bottom { get; set; } = SystemColors.ControlDark;
    }
    public class SkinColor
    {
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public Color BorderColor { get; set; } = SystemColors.ControlDark;
        public Font Font { get; set; }
    }
    public class SkinImage { public Image Image { get; set; } }
    public class SkinElementInfo { public Image Image { get; set; } }

    public class SkinElement
    {
        public SkinElement(string name)
        {
            ElementName = name;
            if (name == CommonSkins.SkinSelection) { Color.BackColor = SystemColors.Highlight; Color.ForeColor = SystemColors.HighlightText; }
        }
        public string ElementName { get; }
        public SkinColor Color { get; } = new SkinColor();
        public SkinBorder Border { get; } = new SkinBorder();
        public SkinElementInfo ActualInfo { get; } = new SkinElementInfo();
        public SkinImage Image { get; } = new SkinImage();
        public SkinPaddingEdges ContentMargins { get; } = new SkinPaddingEdges();
    }

    public class Skin
    {
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public Skin(string name) { Name = name; }
        public string Name { get; }
        public SkinColors Colors { get; } = new SkinColors();
        public SkinElement this[string elementName]
        {
            get
            {
                if (!elements.TryGetValue(elementName, out var e)) elements[elementName] = e = new SkinElement(elementName);
                return e;
            }
        }
        public Color TranslateColor(Color color) => color;
        public Color GetSystemColor(Color color) => color;
        public override string ToString() => Name;
    }

    public class SkinContainer
    {
        public SkinContainer(string name) { SkinName = name; }
        public string SkinName { get; }
        public Skin GetSkin(SkinProductId product) => SkinManager.Default.GetSkin(product, SkinName);
    }

    public class SkinContainerCollection : IEnumerable<SkinContainer>
    {
        internal readonly List<SkinContainer> list = new List<SkinContainer>();
        public int Count => list.Count;
        public SkinContainer this[int index] => list[index];
        public SkinContainer this[string name] => list.FirstOrDefault(s => s.SkinName == name);
        public IEnumerator<SkinContainer> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();
        SkinManager()
        {
            foreach (var n in new[] { "DevExpress Style", "Office 2019 Colorful", "Office 2016 Colorful", "Seven Classic", "Visual Studio 2013 Light", "The Bezier" })
                Skins.list.Add(new SkinContainer(n));
        }
        public SkinContainerCollection Skins { get; } = new SkinContainerCollection();
        public void RegisterSkin(string name) { if (Skins[name] == null) Skins.list.Add(new SkinContainer(name)); }
        public Skin GetSkin(SkinProductId product, string skinName)
        {
            string key = product + "/" + skinName;
            if (!skins.TryGetValue(key, out var s)) skins[key] = s = new Skin(skinName);
            return s;
        }
        public Skin GetSkin(SkinProductId product, UserLookAndFeel lookAndFeel) => GetSkin(product, (lookAndFeel ?? UserLookAndFeel.Default).ActiveSkinName);
        public static SkinElement GetSkinElement(SkinProductId product, UserLookAndFeel lookAndFeel, string elementName)
            => Default.GetSkin(product, lookAndFeel)[elementName];
        public static bool AllowFormSkins { get; private set; }
        public static void EnableFormSkins() { AllowFormSkins = true; }
        /// <summary>
        /// Empty in this stub, and unlike EnableFormSkins it leaves AllowFormSkins unchanged; in
        /// DevExpress it turns on skinning for MDI child forms.
        /// </summary>
        public static void EnableMdiFormSkins() { }
    }

    public static class CommonSkins
    {
        public const string SkinSelection = "Selection";
        public const string SkinTextBorder = "TextBorder";
        public const string SkinLabel = "Label";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.Default.GetSkin(SkinProductId.Common, lookAndFeel);
    }
    public static class BarSkins
    {
        public const string SkinStatusBar = "StatusBar";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.Default.GetSkin(SkinProductId.Bars, lookAndFeel);
    }
    public static class RibbonSkins
    {
        public const string SkinStatusBarBackground = "StatusBarBackground";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.Default.GetSkin(SkinProductId.Ribbon, lookAndFeel);
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register()
        {
            foreach (var n in new[] { "Caramel", "Coffee", "Liquid Sky", "London Liquid Sky", "Glass Oceans", "Stardust", "Money Twins", "Lilian", "iMaginary", "Black", "Blue", "Darkroom", "Foggy", "Seven", "Sharp", "Springtime", "Summer 2008", "Valentine", "Xmas 2008 Blue", "McSkin", "Pumpkin", "Office 2010 Blue", "Office 2010 Black", "Office 2010 Silver" })
                DevExpress.Skins.SkinManager.Default.RegisterSkin(n);
        }
    }
}
