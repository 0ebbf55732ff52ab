using System.IO;

namespace FenraVex.Common.Trust;

/// <summary>
/// Builds the two-location revocation store the loader uses, from the game folder that ships it
/// and the data folder that can accept a refreshed copy.
/// </summary>
public static class RevocationStores
{
    private const string TrustFolder = "trust";

    private const string FileName = "revocations.json";

    /// <summary>Computes the path the shipped, signed list lives at.</summary>
    public static string BundledPath(string binaryDirectory)
    {
        return Path.Combine(binaryDirectory, TrustFolder, FileName);
    }

    /// <summary>Computes the path a refreshed list would be written to.</summary>
    public static string RefreshedPath(string dataDirectory)
    {
        return Path.Combine(dataDirectory, TrustFolder, FileName);
    }

    /// <summary>Creates a store wired to the official keys and the registry high-water mark.</summary>
    public static RevocationStore New(string dataDirectory)
    {
        // Only the official keys verify a list; IssuerKeys.All, used for entitlements, is not used
        // here.
        return new RevocationStore(IssuerKeys.Official, new RegistryRevocationHighWater(dataDirectory));
    }

    /// <summary>Loads a store from its two default locations.</summary>
    public static RevocationStore Loaded(string binaryDirectory, string dataDirectory)
    {
        var store = New(dataDirectory);
        // The bundled copy sits beside the binaries and the refreshed one under the data folder,
        // both as trust\revocations.json.
        store.Load(BundledPath(binaryDirectory), RefreshedPath(dataDirectory));
        return store;
    }
}
