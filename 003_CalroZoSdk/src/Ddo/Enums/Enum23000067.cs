/*
 * Names uint codes for entries such as Button, ListBox and Viewport, from Button at 1 to Awesomium
 * at 24, with Undef at 0. The numbering has gaps at 5, 9 and 21 to 23. A value such as 5 cast to
 * this type therefore formats as "5" instead of a name.
 */
using System.ComponentModel;

namespace CalroZo.Sdk.Ddo.Enums;

[CalroZo.Sdk.Properties.EnumSource(587202663u)]
public enum Enum23000067 : uint
{
    [Description("Undef")]
    Undef = 0,
    [Description("Button")]
    Button = 1,
    [Description("Dragbar")]
    Dragbar = 2,
    [Description("Field")]
    Field = 3,
    [Description("ListBox")]
    ListBox = 4,
    [Description("Menu")]
    Menu = 6,
    [Description("Meter")]
    Meter = 7,
    [Description("Panel")]
    Panel = 8,
    [Description("ResizeBar")]
    ResizeBar = 10,
    [Description("Scrollbar")]
    Scrollbar = 11,
    [Description("Text")]
    Text = 12,
    [Description("Tree")]
    Tree = 13,
    [Description("Viewport")]
    Viewport = 14,
    [Description("Browser")]
    Browser = 15,
    [Description("Scrollable")]
    Scrollable = 16,
    [Description("ComboBox")]
    ComboBox = 17,
    [Description("Frame")]
    Frame = 18,
    [Description("ColorPicker")]
    ColorPicker = 19,
    [Description("GroupBox")]
    GroupBox = 20,
    [Description("Awesomium")]
    Awesomium = 24,
}
