/*
 * Carries the IDs and property collection of one script event in readonly fields set once by the
 * constructor and exposed through get-only properties; Clone builds a new instance from those same
 * values.
 */
using System;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo
{
    /// <summary>
    /// Arguments of a script event.
    /// </summary>
    public class ScriptEventArgs : ICloneable
    {
        private readonly uint fxId;
        /// <summary>
        /// Filled from the secondaryFxId constructor parameter and returned by SecondaryFxId.
        /// </summary>
        private readonly uint perspectiveEffectId;
        private readonly ulong scriptSourceIid;
        private readonly ulong scriptTargetIid;
        private readonly IPropertyCollection properties;

        public ScriptEventArgs(uint fxId, uint secondaryFxId, ulong scriptSourceIid, ulong scriptTargetIid,
                               IPropertyCollection properties)
        {
            this.fxId = fxId;
            this.perspectiveEffectId = secondaryFxId;
            this.scriptSourceIid = scriptSourceIid;
            this.scriptTargetIid = scriptTargetIid;
            this.properties = properties;
        }

        public uint FxId => fxId;

        public uint SecondaryFxId => perspectiveEffectId;

        public ulong ScriptSourceIid => scriptSourceIid;

        public ulong ScriptTargetIid => scriptTargetIid;

        public IPropertyCollection Properties => properties;

        /// <summary>
        /// Shallow copy: the clone holds the same IPropertyCollection reference, so any change made
        /// through that collection shows in both objects.
        /// </summary>
        public object Clone()
        {
            return new ScriptEventArgs(this.FxId, this.SecondaryFxId, this.ScriptSourceIid, this.ScriptTargetIid,
                                       this.Properties);
        }
    }
}
