/*
 * The short names the obfuscated readers in src/_ use for the client: the scanned address set
 * (null until it is set), the current character id, the server time and the map info read through
 * it. The reads follow NativeProvider.ReadCurrentCharacterId, ReadServerTimestamp and ReadMapInfo.
 */
namespace 줅;

internal static class 죩
{
    private static volatile 죪 addresses;

    public static 죪 죮() => addresses;

    /// <summary>Sets the address set the readers use, once the signature scan has made it.</summary>
    public static void 줅(죪 scanned) => addresses = scanned;

    /// <summary>The current character's id; zero while there is none or the address is unknown.</summary>
    public static unsafe ulong 죺()
    {
        var current = addresses;
        if (current == null || current.죰 == UIntPtr.Zero)
            return 0ul;
        return (ulong)*(long*)current.죰;
    }

    /// <summary>The server time; zero while its address is unknown.</summary>
    public static unsafe double 좨()
    {
        var current = addresses;
        if (current == null || current.죗 == UIntPtr.Zero)
            return 0d;
        return *(double*)current.죗;
    }

    /// <summary>The current map info; null while its address is unknown or the map pointer is not readable.</summary>
    public static CalroZo.Sdk.IMapInfo 좦()
    {
        var current = addresses;
        if (current == null || current.좿 == UIntPtr.Zero)
            return null;
        nint mapInfo = 죑.죛((nint)current.좿);
        mapInfo = mapInfo == 0 ? 0 : 죑.죛(mapInfo + 64);
        mapInfo = mapInfo == 0 ? 0 : 죑.죛(mapInfo + 256);
        if (mapInfo == 0 || !죑.줅(mapInfo - 1, 1L))
            return null;
        return new global::죛.MapInfo(mapInfo);
    }
}
