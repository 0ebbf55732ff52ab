namespace CalroZo.Sdk.Events;

/// <summary>
/// Values are declared alphabetically, so the numeric value of each member shifts if a new member
/// is inserted.
/// </summary>
public enum MouseEventType
{
    /// <summary>
    /// The first member is 0, so a default-initialised MouseEventType reads as Activate.
    /// </summary>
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
    WheelHorizontal
}
