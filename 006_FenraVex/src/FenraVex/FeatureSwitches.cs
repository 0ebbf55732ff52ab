namespace FenraVex
{
    /// <summary>
    /// These are const, so their values are copied into each call site at compile time. Changing
    /// one takes effect only after recompiling the code that reads it, and branches guarded by a
    /// false switch are compiled away.
    /// </summary>
    internal static class FeatureSwitches
    {
        public const bool DebugMode = false;
        public const bool UseHooks = true;
        public const bool UseOverlay = true;
        public const bool UseNotifications = true;
    }
}
