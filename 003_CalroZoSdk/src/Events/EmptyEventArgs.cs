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
            // Returns a plain object, not an EmptyEventArgs, so casting the clone to
            // EmptyEventArgs fails.
            return new object();
        }
    }
}
