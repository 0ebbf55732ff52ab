using System;
using System.Collections.Generic;
using System.IO;
using logger = log4net.ILog;
using log4net;
using FenraVex.Common.Configuration;


namespace FenraVex.Common.Trust;

/// <summary>
/// Decides whether a plugin library may load, from its folder's entitlement, the revocation list,
/// the bundle manifest, and the library's signature.
/// </summary>
public sealed class PluginTrustGate : IPluginTrustGate
{
    /// <summary>Records that both copies of a duplicated manifest id are refused.</summary>
    public const bool DuplicatesAreBothRefused = true;

    private static readonly logger _log = LogManager.GetLogger("PluginTrust");

    private readonly EntitlementResolver _resolver;
    private readonly RevocationStore _revocations;
    private readonly string _dataDirectory;
    private readonly string _machineIdHash;
    private readonly DateTime _utcNow;

    /// <summary>
    /// Builds a gate with every input supplied, so a test can decide the clock, the machine, and
    /// the issuer set without touching the real machine or the shipped keys.
    /// </summary>
    public PluginTrustGate(
        string dataDirectory,
        IReadOnlyList<string> issuerPems,
        string machineIdHash,
        DateTime utcNow,
        RevocationStore revocations)
    {
        _dataDirectory = dataDirectory;
        _machineIdHash = machineIdHash;
        _utcNow = utcNow;
        _revocations = revocations;
        _resolver = new EntitlementResolver(new EntitlementVerifier(issuerPems));
    }

    /// <summary>Builds the gate the loader uses at runtime.</summary>
    public static PluginTrustGate ForRuntime(string binaryDirectory)
    {
        if (IssuerKeys.HasPlaceholders)
        {
            _log.Warn("FenraVex is running with placeholder issuer keys. No real entitlement can verify against this build.");
        }

        var dataDirectory = DhDataRoot.For(binaryDirectory);
        var revocations = RevocationStores.Loaded(binaryDirectory, dataDirectory);
        if (!revocations.IsUsable)
        {
            _log.Error(revocations.FailureReason);
        }

        return new PluginTrustGate(
            dataDirectory,
            IssuerKeys.All,
            MachineIdentity.Current(),
            DateTime.UtcNow,
            revocations);
    }

    /// <summary>Builds the loader's revocation reader.</summary>
    public static RevocationStore NewRevocationStore(string dataDirectory)
    {
        return RevocationStores.New(dataDirectory);
    }

    /// <inheritdoc/>
    public PluginTrustVerdict Evaluate(string dllPath, string declaredPluginId)
    {
        // The folder, not the file, is what the entitlement, manifest and revocation checks are
        // keyed on, so two libraries in one folder share one entitlement.
        var pluginFolder = Path.GetDirectoryName(dllPath);

        // Each check below returns on its first refusal, so a verdict carries exactly one reason,
        // from the earliest check that failed.
        var resolved = _resolver.ForPluginFolder(pluginFolder, _dataDirectory);
        if (!resolved.IsValid)
        {
            return PluginTrustVerdict.Refuse(resolved.FailureReason, pluginFolder);
        }

        var entitlement = resolved.Entitlement;

        // Revocation is checked before the window and the machine, so a revoked entitlement is
        // reported as revoked even when it has also expired or names another machine.
        var revocation = CheckRevocation(entitlement, resolved.IssuerKeyFingerprint);
        if (!revocation.Allowed)
        {
            return PluginTrustVerdict.Refuse(revocation.Reason, pluginFolder);
        }

        var window = EntitlementGate.CheckWindow(entitlement, _utcNow);
        if (!window.Allowed)
        {
            return PluginTrustVerdict.Refuse(window.Reason, pluginFolder);
        }

        var machine = EntitlementGate.CheckMachine(entitlement, _machineIdHash);
        if (!machine.Allowed)
        {
            return PluginTrustVerdict.Refuse(machine.Reason, pluginFolder);
        }

        var manifest = CheckManifest(entitlement, pluginFolder);
        if (!manifest.IsValid)
        {
            return PluginTrustVerdict.Refuse(manifest.FailureReason, pluginFolder);
        }

        // The signature is checked before the signer is read, so the author comparison below only
        // ever runs on bytes that match their signature.
        if (!AuthenticodeVerifier.IsSignatureValid(dllPath))
        {
            return PluginTrustVerdict.Refuse("This file's contents do not match its signature", pluginFolder);
        }

        // Null when the signing certificate cannot be read; the author check then receives null
        // rather than an exception.
        var signerFingerprint = SignerFingerprint(dllPath);
        var author = EntitlementGate.CheckAuthorKey(entitlement, signerFingerprint);
        if (!author.Allowed)
        {
            return PluginTrustVerdict.Refuse(author.Reason, pluginFolder);
        }

        // The id check comes last, after every signature, so a library cannot name another
        // plugin's id and be judged under that plugin's entitlement.
        var pluginId = EntitlementGate.CheckPluginId(entitlement, declaredPluginId);
        if (!pluginId.Allowed)
        {
            return PluginTrustVerdict.Refuse(pluginId.Reason, pluginFolder);
        }

        return PluginTrustVerdict.Allow(entitlement, pluginFolder, manifest.Manifest);
    }

    /// <summary>
    /// Reports whether the revocation list refuses this entitlement, resolving the two modes.
    /// </summary>
    /// <remarks>
    /// <c>superseded</c> is the soft mode: it is logged and the installed copy keeps running. Any
    /// other match refuses.
    /// </remarks>
    private EntitlementGateResult CheckRevocation(Entitlement entitlement, string issuerKeyFingerprint)
    {
        // A missing store refuses rather than allowing, so a gate built without a list authorizes
        // nothing.
        if (_revocations == null)
        {
            return EntitlementGateResult.Refuse("FenraVex could not read its revocation list.");
        }

        // An unusable store refuses every plugin, with the store's own reason passed through to
        // the player.
        if (!_revocations.IsUsable)
        {
            return EntitlementGateResult.Refuse(_revocations.FailureReason);
        }

        var match = _revocations.Check(
            entitlement.Serial,
            entitlement.AuthorId,
            issuerKeyFingerprint,
            entitlement.PluginId);

        if (!match.IsRevoked)
        {
            return EntitlementGateResult.Allow();
        }

        // Ordinal comparison here, while the store matches modes ignoring case; Check always hands
        // back the constant itself, so the two agree.
        if (string.Equals(match.Mode, RevocationModes.Superseded, StringComparison.Ordinal))
        {
            _log.Warn(entitlement.Serial + " has been superseded; the installed copy keeps running. " + match.Reason);
            return EntitlementGateResult.Allow();
        }

        return EntitlementGateResult.Refuse(match.Reason);
    }

    /// <summary>
    /// Verifies the bundle manifest and every file it names, so a refusal still carries a reason.
    /// </summary>
    private BundleManifestResult CheckManifest(Entitlement entitlement, string pluginFolder)
    {
        // Every bundle file is named after the folder: a folder "Foo" needs Foo.pem, Foo.manifest
        // and Foo.manifest.sig.
        var folderName = new DirectoryInfo(pluginFolder).Name;
        string authorPem;
        byte[] manifestText;
        byte[] manifestSignature;
        string pemKeyFingerprint;

        try
        {
            var pemPath = Path.Combine(pluginFolder, folderName + ".pem");
            if (!File.Exists(pemPath))
            {
                return BundleManifestResult.Failed("This plugin ships no " + folderName + ".pem, so its bundle manifest cannot be checked");
            }

            authorPem = File.ReadAllText(pemPath);
            // A missing manifest or signature is read as null and left for the verifier to refuse,
            // so the refusal comes from one place.
            manifestText = ReadIfPresent(Path.Combine(pluginFolder, folderName + ".manifest"));
            manifestSignature = ReadIfPresent(Path.Combine(pluginFolder, folderName + ".manifest.sig"));
        }
        catch (Exception ex)
        {
            _log.Warn("Could not read the bundle manifest in " + pluginFolder + ".", ex);
            return BundleManifestResult.Failed("This plugin's bundle manifest could not be read");
        }

        // The key the manifest is checked with has to be the author key the entitlement names.
        pemKeyFingerprint = PublicKeyFingerprint.FromPem(authorPem);
        // Bound before verifying, so a bundle cannot ship its own key and sign its own manifest
        // with it.
        var bindsToEntitlement = EntitlementGate.CheckAuthorKey(entitlement, pemKeyFingerprint);
        if (!bindsToEntitlement.Allowed)
        {
            // A null or blank fingerprint means the .pem was unreadable as a key, which gets its
            // own wording apart from a key that is simply the wrong one.
            return BundleManifestResult.Failed(string.IsNullOrWhiteSpace(pemKeyFingerprint)
                ? "This plugin's " + folderName + ".pem could not be read as a public key, so its bundle manifest cannot be checked"
                : "This plugin's bundle manifest is signed with a key that is not the entitled author's");
        }

        var verifier = new BundleManifestVerifier(authorPem);
        return verifier.Verify(manifestText, manifestSignature);
    }

    private static byte[] ReadIfPresent(string path)
    {
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }

    /// <summary>
    /// Reads the fingerprint of the certificate that signed the library, so the author check
    /// compares against what signed the bytes rather than against anything carried alongside them.
    /// </summary>
    private static string SignerFingerprint(string dllPath)
    {
        try
        {
            // CreateFromSignedFile throws when the file has no embedded signature; the catch below
            // turns that into a null fingerprint. It reads signed files on Windows only; elsewhere
            // the verifier's own reading gives the signer, or null.
            using (var certificate = OperatingSystem.IsWindows()
                       ? new System.Security.Cryptography.X509Certificates.X509Certificate2(
                           System.Security.Cryptography.X509Certificates.X509Certificate.CreateFromSignedFile(dllPath))
                       : AuthenticodeVerifier.SignerCertificate(dllPath))
            {
                return PublicKeyFingerprint.FromCertificate(certificate);
            }
        }
        catch (Exception ex)
        {
            _log.Warn("Could not read the signing certificate of " + dllPath + ".", ex);
            return null;
        }
    }
}
