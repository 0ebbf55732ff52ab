using System;

namespace CalroZo.Sdk.Events
{
    /// <summary>
    /// Represents an empty/null event.
    /// </summary>
    public class EmptyEventArgs : ICloneable
    {
        /// <inheritdoc />
        public object Clone()
        {
            // Returns a new EmptyEventArgs, so the clone can be cast to
            // EmptyEventArgs.
            return new EmptyEventArgs();
        }
    }
}
