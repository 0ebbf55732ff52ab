namespace FenraVex.Common.Trust
{
    /// <summary>
    /// Deals with the question "are this plugin's resource files what its author shipped" —
    /// whether each file the code loads is listed in a manifest signed with the author's key.
    /// </summary>
    public sealed class BundleManifestVerifier
    {
        private readonly string _authorPem;

        /// <param name="authorPem">The author key that signed the plugin's code, as PEM — the one
        /// the manifest must answer to. Null or empty fails every verify closed.</param>
        public BundleManifestVerifier(string authorPem)
        {
            _authorPem = authorPem;
        }

        /// <summary>
        /// Verifies a manifest's signature with the author key and reads what it lists. The
        /// bytes that are verified are the very bytes that are parsed — parse first and verify
        /// the parsed object, and a file written twice splits into two identities.
        /// </summary>
        public BundleManifestResult Verify(byte[] manifestBytes, byte[] signatureBytes)
        {
            // This check comes before any of the input checks, so a verifier with no key refuses
            // everything, even a well-formed input.
            if (string.IsNullOrWhiteSpace(_authorPem))
            {
                return BundleManifestResult.Failed("There is no author public key to check the bundle manifest against");
            }

            if (manifestBytes == null || manifestBytes.Length == 0)
            {
                return BundleManifestResult.Failed("This plugin ships no bundle manifest");
            }

            if (signatureBytes == null || signatureBytes.Length == 0)
            {
                return BundleManifestResult.Failed("This plugin's bundle manifest carries no signature");
            }

            // The signature is checked before parsing, so bytes from an unverified file never
            // reach the JSON reader.
            if (!DetachedSignature.Verify(manifestBytes, signatureBytes, _authorPem))
            {
                return BundleManifestResult.Failed("This plugin's bundle manifest signature does not match its author key");
            }

            BundleManifest manifest = BundleManifestReader.Parse(manifestBytes);
            if (manifest == null)
            {
                return BundleManifestResult.Failed("This plugin's bundle manifest could not be read");
            }

            // Only an exact match is accepted. A lower version is refused just as a higher one is,
            // and 0 (a manifest with no version field) is refused as well.
            if (manifest.FormatVersion != BundleManifestReader.CurrentFormatVersion)
            {
                // A bundle manifest from a format this build cannot check is refused rather
                // than half-checked.
                return BundleManifestResult.Failed(
                    "This plugin's bundle manifest format version (" + manifest.FormatVersion +
                    ") is not one this FenraVex understands");
            }

            return BundleManifestResult.Ok(manifest);
        }
    }
}
