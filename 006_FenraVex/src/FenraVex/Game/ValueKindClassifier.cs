/*
 * Maps a UIValue's key to a ValueKind: Primary or Secondary for the two matching keys, and None
 * for a null value, a node without a key, or any other key.
 */
using FenraVex.State;

namespace FenraVex.Game
{
    internal static class ValueKindClassifier
    {
        internal const uint PrimaryKey = 34679342u;
        internal const uint SecondaryKey = 187823921u;
        internal const uint TertiaryKey = 199900179u;

        public static ValueKind Classify(UIValue value)
        {
            // Checked first so that a keyless node never reaches the switch.
            if (value is null || !value.Key.HasValue) return ValueKind.None;

            switch (value.Key.Value)
            {
                case PrimaryKey:
                    return ValueKind.Primary;
                case SecondaryKey:
                    return ValueKind.Secondary;
                default:
                    return ValueKind.None;
            }
        }
    }
}
