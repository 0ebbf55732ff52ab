namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Events;
using CalroZo.Sdk.Windows;

/// <summary>
/// An incoming UI event message: the raising window/control hierarchy plus an optional
/// mouse details block.
/// </summary>
public interface IUiEvent : ICloneable
{
    /// <summary>
    /// The definition id of the window that raised the event.
    /// </summary>
    uint UiElementWindowId { get; }

    /// <summary>
    /// The control hierarchy down to and including the raising control.
    /// </summary>
    uint[] UiElementControlIds { get; }

    /// <summary>
    /// The name of the event raised by the control.
    /// </summary>
    string Event { get; }

    /// <summary>
    /// Null when the event carried no mouse details block.
    /// </summary>
    MouseEventType? MouseEventType { get; }
    /// <summary>
    /// Both points carry data only when MouseEventType is not null.
    /// </summary>
    POINT MouseClientLocation { get; }
    POINT MouseWindowLocation { get; }
}
