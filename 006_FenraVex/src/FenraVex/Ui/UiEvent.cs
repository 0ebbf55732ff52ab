/*
 * Mutable record of a UI event: a window id, control ids, an event name, an optional mouse event
 * type and two mouse positions, with Clone returning a new UiEvent built from these values.
 */
using System;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Windows;

namespace FenraVex.Ui
{
    internal class UiEvent : IUiEvent, ICloneable
    {
        public uint UiElementWindowId { get; set; }
        public uint[] UiElementControlIds { get; set; }
        public string Event { get; set; }
        public MouseEventType? MouseEventType { get; set; }
        public POINT MouseClientLocation { get; set; }
        public POINT MouseWindowLocation { get; set; }

        public object Clone()
        {
            // The control-id array is assigned by reference, so the clone and the original share
            // one array and a change to its elements shows in both.
            return new UiEvent
            {
                UiElementWindowId = UiElementWindowId,
                UiElementControlIds = UiElementControlIds,
                Event = Event,
                MouseEventType = MouseEventType,
                MouseClientLocation = MouseClientLocation,
                MouseWindowLocation = MouseWindowLocation,
            };
        }
    }
}
