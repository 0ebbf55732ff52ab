using System;

namespace CalroZo.Sdk.Events
{
    /// <summary>
    /// The event associated with the MouseEvents class.
    /// </summary>
    public class MouseEvent : ICloneable
    {
        private MouseEventType eventType;
        /// <summary>
        /// Starts with all control keys false, so ControlKeys is not null unless a caller sets it
        /// to null.
        /// </summary>
        private ControlKeyArgs keyFlags = new ControlKeyArgs();
        private short x;
        private short y;
        private int wheelDistance;
        /// <summary>
        /// The type of mouse event.
        /// </summary>
        public MouseEventType EventType
        {
            get { return this.eventType; }
            set { this.eventType = value; }
        }
        /// <summary>
        /// Control keys pressed.
        /// </summary>
        public ControlKeyArgs ControlKeys
        {
            get => keyFlags;
            set => keyFlags = value;
        }
        /// <summary>
        /// Mouse x point.
        /// </summary>
        public short X
        {
            get { return this.x; }
            set { this.x = value; }
        }
        /// <summary>
        /// Mouse y point.
        /// </summary>
        public short Y
        {
            get { return this.y; }
            set { this.y = value; }
        }
        /// <summary>
        /// The distance to scroll when the EventType == <see cref="MouseEventType.Wheel"/>. Normally this is 120 * client scrollbar tick count.
        /// </summary>
        public int WheelDistance
        {
            get { return this.wheelDistance; }
            set { this.wheelDistance = value; }
        }

        /// <inheritdoc />
        public object Clone()
        {
            // The control keys are cloned so the copy does not share ControlKeyArgs with the
            // original; Clone throws if ControlKeys was set to null.
            var ret = new MouseEvent()
            {
                EventType = EventType,
                ControlKeys = (ControlKeyArgs)ControlKeys.Clone(),
                X = X,
                Y = Y,
                WheelDistance = WheelDistance
            };
            return ret;
        }

        /// <summary>
        /// Create a left-click event.
        /// </summary>
        public static MouseEvent LeftClick => new MouseEvent() { EventType = MouseEventType.LeftButtonClick };
    }
}
