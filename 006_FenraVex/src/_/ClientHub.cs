/*
 * The short names the obfuscated readers in src/_ use for the client: the scanned address set
 * (null until it is set), and the current character id, the server time and the map info, read
 * through the client's memory as the game side hands it in (DdoClient.Memory: in the client,
 * NativeProvider's ReadCurrentCharacterId, ReadServerTimestamp and ReadMapInfo).
 */
using FenraVex.Ddo.Game;

namespace 줅;

internal static class ClientHub
{
    private static volatile ClientAddressSet addresses;

    public static ClientAddressSet 죮() => addresses;

    /// <summary>Sets the address set the readers use, once the signature scan has made it.</summary>
    public static void 줅(ClientAddressSet scanned) => addresses = scanned;

    /// <summary>The current character's id; zero while there is none or the client cannot be read.</summary>
    public static ulong 죺() => DdoClient.CurrentCharacterId;

    /// <summary>The server time; zero while the client cannot be read.</summary>
    public static double 좨() => DdoClient.Memory?.ReadServerTimestamp() ?? 0d;

    /// <summary>The current map info; null while the client cannot be read.</summary>
    public static CalroZo.Sdk.IMapInfo 좦() => DdoClient.Memory?.ReadMapInfo();

    /// <summary>Forgets the provider's cached character name, so the next ask loads it again.</summary>
    public static void 죂() => NativeProvider.ClearCharacterNameCache();
}
