/*
 * The client-memory reads the obfuscated readers in src/_ call under short names: the pointer
 * stored at an address, and the readability check, both through the Ddo layer's MemoryGuard.
 */
namespace 줅;

internal static unsafe class 죑
{
    /// <summary>The pointer stored at the address, or zero when the address is zero or not readable.</summary>
    public static nint 죛(nint address)
    {
        if (address == 0 || !줅(address, sizeof(nint)))
            return 0;
        return *(nint*)address;
    }

    public static bool 줅(nint address, long size) => FenraVex.Ddo.Interop.MemoryGuard.IsReadable(address, size);
}
