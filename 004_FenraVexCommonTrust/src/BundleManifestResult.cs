namespace FenraVex.Common.Trust
{
    /// <summary>
    /// The outcome of checking a plugin's bundle manifest — whether the resource files it
    /// ships are the ones its author says they ship.
    /// </summary>
    public sealed class BundleManifestResult
    {
        /// <summary>
        /// Ok and Failed are the only shown ways to build a result, and each one fills exactly one
        /// of Manifest or FailureReason.
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>Present only when <see cref="IsValid"/> is true.</summary>
        public BundleManifest Manifest { get; set; }

        /// <summary>A human-readable reason. Present only when <see cref="IsValid"/> is false.</summary>
        public string FailureReason { get; set; }

        public static BundleManifestResult Ok(BundleManifest manifest)
        {
            return new BundleManifestResult { IsValid = true, Manifest = manifest };
        }

        public static BundleManifestResult Failed(string reason)
        {
            return new BundleManifestResult { IsValid = false, FailureReason = reason };
        }
    }
}
