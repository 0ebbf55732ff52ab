using FenraVex.Common.Configuration;
using FenraVex.Common.Trust;
using Xunit;

namespace FenraVex.Common.Tests;

/// <summary>One test per job of the trust library.</summary>
public class TrustJobTests
{
    [Fact]
    public void Gate_allows_an_entitled_signed_bundle_and_its_manifest_resolves_the_bundle_files()
    {
        using var fixture = new TrustFixture();
        fixture.WriteRevocations(RevocationStores.BundledPath(fixture.BinaryDirectory), 1,
            new RevocationEntry { Serial = "FV-9999", Mode = RevocationModes.Hard });

        PluginTrustVerdict verdict = fixture.Gate().Evaluate(fixture.DllPath, "{" + TrustFixture.PluginId.ToUpperInvariant() + "}");

        Assert.True(verdict.Allowed, verdict.Reason);
        Assert.Equal("FV-0001", verdict.Entitlement.Serial);
        var gate = new ManifestGate(verdict.Manifest, verdict.PluginFolder);
        Assert.True(gate.IsResolvable(fixture.DependencyPath));
        Assert.False(gate.IsResolvable(Path.Combine(fixture.PluginFolder, "Foo.pem")));
    }

    [Fact]
    public void Revocation_store_takes_the_newer_list_and_an_unusable_list_refuses_every_plugin()
    {
        using var fixture = new TrustFixture();
        string bundled = RevocationStores.BundledPath(fixture.BinaryDirectory);
        string refreshed = RevocationStores.RefreshedPath(fixture.DataDirectory);
        fixture.WriteRevocations(bundled, 3, new RevocationEntry { Serial = "OLD-1", Mode = RevocationModes.Hard });
        fixture.WriteRevocations(refreshed, 5, new RevocationEntry { AuthorId = "AUTHOR-2", Mode = RevocationModes.Hard });

        RevocationStore store = fixture.Revocations();
        Assert.True(store.IsUsable);
        Assert.Equal(5, store.HighWaterMark);
        Assert.True(store.Check("any", "author-2", null).IsRevoked);
        Assert.False(store.Check("OLD-1", "author-1", null).IsRevoked);

        // Putting an older list back, even a correctly signed one, does not undo sequence 5.
        File.Delete(bundled);
        fixture.WriteRevocations(refreshed, 4);
        store.Reload();
        Assert.False(store.IsUsable);
        PluginTrustVerdict verdict = fixture.Gate(store).Evaluate(fixture.DllPath, TrustFixture.PluginId);
        Assert.False(verdict.Allowed);
        Assert.Contains("older than one FenraVex has already accepted (sequence 5)", verdict.Reason);
    }

    [Fact]
    public void Dndpl_requirement_refuses_versions_outside_the_accepted_range()
    {
        Assert.Null(DndplRequirement.RefusalFor("1.4.2.0"));
        Assert.Null(DndplRequirement.RefusalFor("1, 0, 0, 0"));
        Assert.Contains("older", DndplRequirement.RefusalFor("0.9.12.0"));
        Assert.Contains("newer", DndplRequirement.RefusalFor("2.0.0.0"));
        Assert.Contains(DndplRequirement.Describe(), DndplRequirement.RefusalFor(null));
        Assert.Equal(new Version(1, 2, 3, 4), DndplRequirement.Parse("1.2.3.4 (release)"));
    }

    [Fact]
    public void Data_root_is_local_app_data_for_an_installed_layout_and_the_parent_folder_otherwise()
    {
        string root = Directory.CreateTempSubdirectory("fv-root-").FullName;
        try
        {
            string current = Directory.CreateDirectory(Path.Combine(root, "app", "current")).FullName;
            Assert.Equal(Path.Combine(root, "app"), DhDataRoot.For(current));

            File.WriteAllText(Path.Combine(root, "app", "Update.exe"), string.Empty);
            Assert.Equal(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), DhDataRoot.FolderName),
                DhDataRoot.For(current + Path.DirectorySeparatorChar));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}
