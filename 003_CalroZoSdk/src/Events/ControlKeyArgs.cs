using System;

namespace CalroZo.Sdk.Events
{
    /// <summary>
    /// Args for determining if control, shift, alt, or win keys are pressed.
    /// </summary>
    public class ControlKeyArgs : ICloneable
    {
        /// <summary>
        /// Fields are readonly and set only by the constructor, so instances cannot change after
        /// creation.
        /// </summary>
        private readonly bool control;
        private readonly bool shift;
        private readonly bool alt;

        /// <summary>Creates a new instance of the <see cref="ControlKeyArgs"/> class.</summary>
        public ControlKeyArgs()
        {
        }


        /// <summary>Creates a new instance of the <see cref="ControlKeyArgs"/> class.</summary>
        /// <param name="control">Control key state.</param>
        /// <param name="shift">Shift key state.</param>
        /// <param name="alt">Alt key state.</param>
        /// <param name="win">Win key state.</param>
        public ControlKeyArgs(bool control, bool shift, bool alt, bool win = false)
        {
            // Win has no backing field and is set through its get-only auto property.
            this.control = control;
            this.shift = shift;
            this.alt = alt;
            this.Win = win;
        }

        /// <summary>Get the state of the control key.</summary>
        public bool Control => this.control;

        /// <summary>Get the state of the shift key.</summary>
        public bool Shift => this.shift;

        /// <summary>Get the state of the alt key.</summary>
        public bool Alt => this.alt;

        /// <summary>Get the state of the win (windows) key.</summary>
        public bool Win { get; } = false;

        /// <inheritdoc />
        public object Clone()
        {
            // Copies all four flags, including Win.
            return new ControlKeyArgs(Control, Shift, Alt, Win);
        }
    }
}
