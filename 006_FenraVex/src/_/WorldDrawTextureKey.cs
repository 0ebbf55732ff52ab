using System.Collections.Generic;

namespace 줅;

/// <summary>
/// Texture identity key: a 64-bit FNV-1a hash over the low byte of each value.
/// </summary>
internal static class WorldDrawTextureKey
{
    public static ulong Compute(IReadOnlyList<ushort> values)
    {
        var hash = 1469598103934665603UL;
        for (var i = 0; i < values.Count; i++)
        {
            hash ^= (byte)values[i];
            hash *= 1099511628211UL;
        }

        return hash;
    }
}
