/*
 * Mouse event kinds, numbered implicitly from Activate = 0 through WheelHorizontal = 20, plus
 * alias names that reuse those numbers.
 */
namespace CalroZo.Sdk.Events;

/// <summary>
/// Reordering or inserting among the first 21 members renumbers every later member and its aliases;
/// WheelHorizontal is 20 only because it is declared 21st.
/// </summary>
public enum MouseEventType
{
    Activate,
    LeftButtonClick,
    LeftButtonDown,
    LeftButtonDoubleClick,
    LeftButtonUp,
    MiddleButtonClick,
    MiddleButtonDown,
    MiddleButtonDoubleClick,
    MiddleButtonUp,
    MouseHover,
    MouseLeave,
    MouseMove,
    NonClientHover,
    NonClientLeave,
    NonClientMove,
    RightButtonClick,
    RightButtonDown,
    RightButtonDoubleClick,
    RightButtonUp,
    Wheel,
    WheelHorizontal,

    // The Win32 message names the host and plugins use for the same events.
    LeftClick = LeftButtonClick,
    LeftDown = LeftButtonDown,
    /// <summary>
    /// LButtonDown is a second alias of LeftButtonDown, so three names share one value, and
    /// Enum.ToString or Enum.GetName may return any of them.
    /// </summary>
    LButtonDown = LeftButtonDown,
    LeftUp = LeftButtonUp,
    LeftDoubleClick = LeftButtonDoubleClick,
    MiddleClick = MiddleButtonClick,
    MiddleDown = MiddleButtonDown,
    MiddleUp = MiddleButtonUp,
    MiddleDoubleClick = MiddleButtonDoubleClick,
    RightClick = RightButtonClick,
    RightDown = RightButtonDown,
    RightUp = RightButtonUp,
    RightDoubleClick = RightButtonDoubleClick,
    NcMouseMove = NonClientMove,
    NcMouseLeave = NonClientLeave,
    NcMouseHover = NonClientHover,
    VScroll = Wheel,
    HScroll = WheelHorizontal,
}
