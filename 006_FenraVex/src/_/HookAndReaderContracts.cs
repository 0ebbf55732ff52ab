/*
 * Contracts the client's mouse hook and the WSL readers are written against: the mouse-hook
 * handler (window message with the hook's state, low-level mouse data, the cursor hot spot and
 * whether the handler takes part), the base of the readers the WSL router dispatches, and the
 * stored version table a version cross-check reads with its four outcomes.
 */
using CalroZo.Sdk.Windows;

namespace 죮
{
    /// <summary>Receives the client's mouse messages from its hook.</summary>
    internal interface IMouseHookListener
    {
        void 줅(ref global::죭.좙 state, uint message, POINT point);

        void 줅(MSLLHOOKSTRUCT_INPROC hookData);

        /// <summary>The cursor hot spot.</summary>
        POINT 죗();

        /// <summary>Whether the handler takes part.</summary>
        bool 줅();
    }
}

namespace 줅
{
    /// <summary>Base of the readers the WSL router dispatches by their type.</summary>
    internal abstract class 좾 { }

    /// <summary>Outcome of a version cross-check.</summary>
    internal enum VersionCheckResult
    {
        /// <summary>The stored value is trusted or matches the looked-up one.</summary>
        줅,
        /// <summary>No value is stored for the key pair.</summary>
        죗,
        /// <summary>No value could be looked up to compare with.</summary>
        죮,
        /// <summary>The stored and the looked-up value differ.</summary>
        죛,
    }

    /// <summary>The stored version table: the entry kept for a key pair.</summary>
    internal interface 죖
    {
        bool 줅(ushort first, ushort second, out 죖.Entry entry);

        /// <summary>A stored version: its value and whether it is authoritative.</summary>
        internal interface Entry
        {
            ulong 죮();

            bool 죛();
        }
    }
}
