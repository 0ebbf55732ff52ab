using System.Security.Cryptography;
using System.Text;
using FenraVex.Common.Trust;
using Newtonsoft.Json;

namespace FenraVex.Common.Tests;

/// <summary>
/// A plugin folder "Foo" laid out as a signed bundle, with an issuer key and an author key that
/// this test run creates and that exist nowhere else.
/// </summary>
internal sealed class TrustFixture : IDisposable
{
    public const string PluginId = "3f2b8c1e-6a4d-4e2f-9b7a-1c5d8e9f0a21";
    public static readonly DateTime Now = new DateTime(2026, 6, 1, 0, 0, 0, DateTimeKind.Utc);
    public static readonly string ThisMachine = MachineIdentity.Hash("test-machine-guid");

    public readonly RSA Issuer = RSA.Create(2048);
    public readonly RSA Author = RSA.Create(2048);
    public readonly string Root;
    public readonly string BinaryDirectory;
    public readonly string DataDirectory;
    public readonly string PluginFolder;
    public readonly string DllPath;
    public readonly string DependencyPath;
    private readonly string _highWaterKey = @"Software\FenraVexTests\" + Guid.NewGuid().ToString("N");

    public TrustFixture()
    {
        Root = Directory.CreateTempSubdirectory("fv-trust-").FullName;
        BinaryDirectory = Directory.CreateDirectory(Path.Combine(Root, "bin")).FullName;
        DataDirectory = Root;
        PluginFolder = Directory.CreateDirectory(Path.Combine(Root, "plugins", "Foo")).FullName;
        DllPath = Path.Combine(PluginFolder, "Foo.dll");
        DependencyPath = Path.Combine(PluginFolder, "Foo.Dep.dll");

        File.WriteAllText(DependencyPath, "dependency bytes");
        SignDll(Author);
        File.WriteAllText(Path.Combine(PluginFolder, "Foo.pem"), Author.ExportSubjectPublicKeyInfoPem());
        WriteManifest();
        WriteSigned(Path.Combine(PluginFolder, "Foo.entitlement"), Grant("community"), Issuer);
    }

    public string IssuerPem => Issuer.ExportSubjectPublicKeyInfoPem();

    /// <summary>The gate the way the host builds it, over this run's issuer key.</summary>
    public PluginTrustGate Gate(RevocationStore revocations = null)
    {
        return new PluginTrustGate(DataDirectory, new[] { IssuerPem }, ThisMachine, Now, revocations ?? Revocations());
    }

    /// <summary>A store reading the bundled and refreshed lists from their usual places.</summary>
    public RevocationStore Revocations()
    {
        var store = new RevocationStore(new[] { IssuerPem }, new RegistryRevocationHighWater(DataDirectory, _highWaterKey));
        store.Load(RevocationStores.BundledPath(BinaryDirectory), RevocationStores.RefreshedPath(DataDirectory));
        return store;
    }

    public Entitlement Grant(string tier)
    {
        return new Entitlement
        {
            Serial = "FV-0001",
            PluginId = PluginId,
            PluginName = "Foo",
            AuthorId = "author-1",
            AuthorName = "Test Author",
            AuthorKeyFingerprint = PublicKeyFingerprint.FromPem(Author.ExportSubjectPublicKeyInfoPem()),
            Tier = tier,
            NotBefore = "2026-01-01T00:00:00Z",
            NotAfter = tier == "personal" ? "2026-12-31T00:00:00Z" : null,
            MachineId = tier == "personal" ? ThisMachine : null
        };
    }

    /// <summary>Replaces the plugin's own grant with a personal machine entitlement.</summary>
    public void UseMachineEntitlement(Action<Entitlement> change)
    {
        File.Delete(Path.Combine(PluginFolder, "Foo.entitlement"));
        File.Delete(Path.Combine(PluginFolder, "Foo.entitlement.sig"));
        Entitlement grant = Grant("personal");
        change(grant);
        WriteSigned(Path.Combine(DataDirectory, EntitlementResolver.MachineFileName), grant, Issuer);
    }

    public void WriteRevocations(string path, long sequence, params RevocationEntry[] entries)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        WriteSigned(path, new RevocationList { Sequence = sequence, Entries = entries.ToList() }, Issuer);
    }

    public void SignDll(RSA key)
    {
        File.WriteAllBytes(DllPath, TestAuthenticode.Sign(File.ReadAllBytes(typeof(PluginTrustGate).Assembly.Location), key));
    }

    public static void WriteSigned(string path, object value, RSA key)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
        File.WriteAllBytes(path, bytes);
        File.WriteAllBytes(path + ".sig", key.SignData(bytes, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    }

    private void WriteManifest()
    {
        var manifest = new BundleManifest
        {
            FormatVersion = BundleManifestReader.CurrentFormatVersion,
            PluginName = "Foo",
            Entries = new List<BundleManifestEntry>
            {
                new BundleManifestEntry { Path = "Foo.dll", Sha256 = BundleManifestReader.Sha256Hex(File.ReadAllBytes(DllPath)) },
                new BundleManifestEntry { Path = "./Foo.Dep.dll", Sha256 = BundleManifestReader.Sha256Hex(File.ReadAllBytes(DependencyPath)) }
            }
        };
        byte[] bytes = Encoding.UTF8.GetBytes(BundleManifestReader.Serialize(manifest));
        File.WriteAllBytes(Path.Combine(PluginFolder, "Foo.manifest"), bytes);
        File.WriteAllBytes(Path.Combine(PluginFolder, "Foo.manifest.sig"), Author.SignData(bytes, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
    }

    public void Dispose()
    {
        Issuer.Dispose();
        Author.Dispose();
        Directory.Delete(Root, true);
    }
}
