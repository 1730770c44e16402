// Stand-in for DevComponents DotNetBar: style objects, enums, managers and other components that only keep
// their values (cosmetic settings, localisation texts, shortcuts); nothing here changes what the program does.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eBorderType { SingleLine }
    public enum eButtonColor { BlueOrb, BlueWithBackground, Flat, Office2007WithBackground, OrangeWithBackground }
    public enum eButtonStyle { ImageAndText }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart { BarBackground, ItemCheckedBackground, ItemPressedBackground2, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Rounded, Square }
    public enum eDotNetBarStyle { Metro, Office2003, Office2007, Office2010, StyleManagerControlled }
    public enum eImagePosition { Left, Top }
    public enum eMenuVisibility { VisibleAlways }
    public enum eShortcut { CtrlA, CtrlC, CtrlV, CtrlX, CtrlY, CtrlZ, Del, F1, Ins }
    public enum eSliderLabelPosition { Left, Right, Top }
    public enum eSplitterStyle { Office2007 }
    public enum eStyle { Office2010Blue, Windows7Blue }
    public enum eStyleBorderType { Solid }
    public enum eStyleTextAlignment { Center, Near }

    /// <summary>Colours, borders and corners of a control part; kept, not drawn.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>PanelEx style; kept, not drawn.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; set; } = new ColorEx();
        public ColorEx BackColor2 { get; set; } = new ColorEx();
        public ColorEx BorderColor { get; set; } = new ColorEx();
        public ColorEx ForeColor { get; set; } = new ColorEx();
        public eBorderType Border { get; set; }
        public DashStyle BorderDashStyle { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>Texts of the ribbon's own menus (quick access toolbar customising, which the stand-in does not offer).</summary>
    public class RibbonLocalization
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    public class ShortcutsCollection : System.Collections.Generic.List<eShortcut> { }

    public class RibbonTabItemGroupCollection : System.Collections.Generic.List<RibbonTabItemGroup> { }

    public class StyleManager : Component
    {
        public StyleManager(IContainer p0) { if (p0 != null) p0.Add(this); }
        /// <summary>
        /// Only kept: setting ManagerStyle restyles nothing here. The library's StyleManager
        /// recolours every control whose style is StyleManagerControlled.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
    }

    public class SuperTooltip : Component
    {
        public Font DefaultFont { get; set; }
        public Size MinimumTooltipSize { get; set; }
    }

    public class Command : Component
    {
        public Command(IContainer p0) { if (p0 != null) p0.Add(this); }
    }

    /// <summary>Docking manager of floating bars; the program defines no bars, so it only keeps its dock sites.</summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager(IContainer p0) { if (p0 != null) p0.Add(this); }
        /// <summary>
        /// The shortcuts listed here are only kept. The library's manager hands these keys on to
        /// the focused control even when a bar item uses the same shortcut.
        /// </summary>
        public ShortcutsCollection AutoDispatchShortcuts { get; } = new ShortcutsCollection();
        public bool EnableFullSizeDock { get; set; }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
    }

    /// <summary>An edge of the form where bars would dock: a plain container.</summary>
    public class DockSite : Control { }
}

namespace DevComponents.Editors
{
    /// <summary>An entry of a combo box; the combo box shows its Text.</summary>
    public class ComboItem : Component
    {
        public string Text { get; set; }
        public override string ToString() { return Text ?? ""; }
    }
}

// Namespaces the program names only in using directives; a namespace exists in an assembly only through a type.
namespace DevComponents.AdvTree { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Rendering { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.SuperGrid { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.SuperGrid.Style { internal static class NamespaceMarker { } }
namespace DevComponents.Tree { internal static class NamespaceMarker { } }
namespace DevComponents.WinForms.Input { internal static class NamespaceMarker { } }
