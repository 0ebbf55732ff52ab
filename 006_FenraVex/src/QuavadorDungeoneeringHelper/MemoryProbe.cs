/*
 * The helper's readability check of client memory: the Ddo layer's MemoryGuard under its short name.
 */
namespace QuavadorDungeoneeringHelper;

internal static class 죑
{
    public static bool 죗(nint address, long size) => FenraVex.Ddo.Interop.MemoryGuard.IsReadable(address, size);
}
