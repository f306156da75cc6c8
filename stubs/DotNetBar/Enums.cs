// Stand-in for DevComponents.DotNetBar (commercial UI library): the enums the callers name, with the values they use.
// Written from the callers only; most values are accepted and stored, a few steer the stand-in's layout or painting.
using System;

namespace DevComponents.DotNetBar
{
    public enum eAlertAnimation { None, BottomToTop, TopToBottom, LeftToRight, RightToLeft }
    public enum eBackgroundImagePosition { Stretch, Center, Tile, TopLeft, TopRight, BottomLeft, BottomRight }
    public enum eBallonStyle { Balloon, Alert, Office2007Alert }
    public enum eBarImageSize { Default, Medium, Large }
    public enum eBarType { Toolbar, MenuBar, StatusBar, DockWindow }
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = Left | Right | Top | Bottom }
    public enum eBorderType { None, SingleLine, DoubleLine, Sunken, Raised, Etched, Bump }
    public enum eButtonColor { Flat, BlueWithBackground, OrangeWithBackground, BlueOrb, Office2007WithBackground }
    public enum eButtonImageListSelection { NotSet, Default, Medium, Large }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eButtonTextAlignment { Center, Left, Right }
    public enum eCheckBoxPosition { Left, Right, Top, Bottom }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eColorSchemePart { None, Custom, BarBackground, BarBackground2, BarDockedBorder, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Windows7, StyleManagerControlled }
    public enum eGrabHandleStyle { None, Office2003, ResizeHandle }
    public enum eGradientType { Linear, Radial }
    public enum eHotTrackingStyle { Default, None, Color, Image }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Center, Far }
    // Both spellings occur in the callers (src/FrmPacsCrisisValue.cs and src/FrmPacsWjz.cs write ToolBar).
    public enum eLayoutType { Toolbar, ToolBar = Toolbar, TaskList, DockContainer }
    public enum eMenuVisibility { VisibleAlways, AlwaysVisible = VisibleAlways, VisibleIfRecentlyUsed }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePersonalizedMenus { Disabled, None = Disabled, DisplayOnHover, DisplayOnClick, Both }
    public enum ePopupAnimation { None, SystemDefault, Random, Fade, Slide, Unfold }
    public enum ePopupSide { Default, Left, Right, Top, Bottom }
    public enum ePopupType { Menu, List, ToolBar, Container }
    public enum eRenderMode { Global, Instance, System, Custom }
    public enum eShortcut { None, AltDown }
    public enum eStyleBackgroundImage { Stretch, Center, Tile }
    public enum eStyleBorderType { None, Solid, Dash, Dot }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eStyleTextTrimming { None, Character, EllipsisCharacter, EllipsisWord, Word }
    public enum eTabCloseButtonPosition { Left, Right }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineNoNavigationBox }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eTabStripStyle { Flat, Office2003, OneNote, VS2005, OutlookFolderTree, Office2007Document }
    public enum eTipPosition { Top, Bottom, Left, Right }
    public enum eTitleImagePosition { Left, Right, Center }
    public enum eWatermarkBehavior { HideOnFocus, HideNonEmpty }
}

namespace DevComponents.DotNetBar.Controls
{
    public enum ePanelColorTable { Default, Red, Green, Yellow, Magenta }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short, Time, Custom }
    public enum eHorizontalAlignment { Left, Center, Right }
    [Flags] public enum eInputFieldNavigation { None = 0, Tab = 1, Arrows = 2, Enter = 4 }
    public enum eTextAlignment { Left, Center, Right }
}
