using System.Security.Cryptography;
using FenraVex.Common.Trust;
using Xunit;

namespace FenraVex.Common.Tests;

/// <summary>The refusals of <see cref="PluginTrustGate.Evaluate"/>, in the order the gate checks.</summary>
public class GateRefusalTests
{
    private static string Refusal(TrustFixture fixture, string pluginId = TrustFixture.PluginId)
    {
        PluginTrustVerdict verdict = fixture.Gate().Evaluate(fixture.DllPath, pluginId);
        Assert.False(verdict.Allowed);
        Assert.Null(verdict.Entitlement);
        return verdict.Reason;
    }

    [Fact]
    public void Entitlement_not_signed_by_a_trusted_issuer_key_is_refused()
    {
        using var fixture = new TrustFixture();
        using RSA stranger = RSA.Create(2048);
        TrustFixture.WriteSigned(Path.Combine(fixture.PluginFolder, "Foo.entitlement"), fixture.Grant("community"), stranger);

        Assert.Equal("Entitlement was not signed by a FenraVex issuer key", Refusal(fixture));

        // The gate the loader builds at runtime trusts only the baked keys, never a test's own.
        using var testSigned = new TrustFixture();
        PluginTrustVerdict runtime = PluginTrustGate.ForRuntime(testSigned.BinaryDirectory).Evaluate(testSigned.DllPath, TrustFixture.PluginId);
        Assert.Equal("Entitlement was not signed by a FenraVex issuer key", runtime.Reason);
    }

    [Fact]
    public void Revoked_serial_is_refused_before_its_window_and_a_superseded_one_still_loads()
    {
        using var fixture = new TrustFixture();
        fixture.UseMachineEntitlement(grant => grant.NotAfter = "2026-02-01T00:00:00Z");
        string list = RevocationStores.RefreshedPath(fixture.DataDirectory);
        fixture.WriteRevocations(list, 2, new RevocationEntry { Serial = "fv-0001", Mode = RevocationModes.Hard });
        Assert.Contains("(FV-0001) has been revoked", Refusal(fixture));

        using var current = new TrustFixture();
        current.WriteRevocations(RevocationStores.RefreshedPath(current.DataDirectory), 2,
            new RevocationEntry { Serial = "FV-0001", Mode = RevocationModes.Superseded, ReplacedBySerial = "FV-0002" });
        Assert.True(current.Gate().Evaluate(current.DllPath, TrustFixture.PluginId).Allowed);
    }

    [Fact]
    public void Expired_personal_entitlement_is_refused()
    {
        using var fixture = new TrustFixture();
        fixture.UseMachineEntitlement(grant => grant.NotAfter = "2026-05-31T23:59:59Z");

        Assert.Equal("Personal entitlement expired on 2026-05-31T23:59:59Z", Refusal(fixture));
    }

    [Fact]
    public void Personal_entitlement_for_another_machine_is_refused()
    {
        using var fixture = new TrustFixture();
        fixture.UseMachineEntitlement(grant => grant.MachineId = MachineIdentity.Hash("another-machine"));

        Assert.Equal("Personal entitlement was issued for another machine", Refusal(fixture));
    }

    [Fact]
    public void Tampered_manifest_is_refused_and_a_tampered_bundle_file_does_not_resolve()
    {
        using var fixture = new TrustFixture();
        var gate = new ManifestGate(fixture.Gate().Evaluate(fixture.DllPath, TrustFixture.PluginId).Manifest, fixture.PluginFolder);
        File.AppendAllText(fixture.DependencyPath, "!");
        Assert.False(gate.IsResolvable(fixture.DependencyPath));

        string manifest = Path.Combine(fixture.PluginFolder, "Foo.manifest");
        File.WriteAllText(manifest, File.ReadAllText(manifest).Replace("Foo.Dep.dll", "Foo.Evil.dll"));
        Assert.Equal("This plugin's bundle manifest signature does not match its author key", Refusal(fixture));
    }

    [Fact]
    public void Unsigned_or_modified_library_is_refused()
    {
        using var fixture = new TrustFixture();
        byte[] signed = File.ReadAllBytes(fixture.DllPath);
        signed[0x300] ^= 0x01;
        File.WriteAllBytes(fixture.DllPath, signed);
        Assert.Equal("This file's contents do not match its signature", Refusal(fixture));

        File.Copy(typeof(PluginTrustGate).Assembly.Location, fixture.DllPath, true);
        Assert.Equal("This file's contents do not match its signature", Refusal(fixture));
    }

    [Fact]
    public void Library_signed_by_another_key_than_the_entitled_author_is_refused()
    {
        using var fixture = new TrustFixture();
        using RSA other = RSA.Create(2048);
        fixture.SignDll(other);

        Assert.Equal("Signed by a key that is not the entitled author's", Refusal(fixture));
    }

    [Fact]
    public void Library_declaring_another_plugin_id_is_refused()
    {
        using var fixture = new TrustFixture();

        Assert.Equal("Entitlement is for a different plugin (" + TrustFixture.PluginId + ")",
            Refusal(fixture, Guid.NewGuid().ToString()));
    }
}
