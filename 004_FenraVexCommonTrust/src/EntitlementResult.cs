namespace FenraVex.Common.Trust
{
    /// <summary>
    /// The outcome of verifying an entitlement file — whether its issuer signature is one the
    /// caller trusts, and what the grant says.
    /// </summary>
    public sealed class EntitlementResult
    {
        public bool IsValid { get; set; }

        /// <summary>Present only when <see cref="IsValid"/> is true.</summary>
        public Entitlement Entitlement { get; set; }

        /// <summary>A human-readable reason. Present only when <see cref="IsValid"/> is false.</summary>
        public string FailureReason { get; set; }

        /// <summary>
        /// The PEM of the issuer key that verified the signature, when there was one.
        /// </summary>
        public string VerifyingKeyPem { get; set; }
        /// <summary>
        /// This is worked out from VerifyingKeyPem when Ok is called. It is null on a failed
        /// result.
        /// </summary>
        public string VerifyingKeyFingerprint { get; set; }

        public static EntitlementResult Ok(Entitlement entitlement, string verifyingKeyPem)
        {
            return new EntitlementResult
            {
                IsValid = true,
                Entitlement = entitlement,
                VerifyingKeyPem = verifyingKeyPem,
                VerifyingKeyFingerprint = PublicKeyFingerprint.FromPem(verifyingKeyPem)
            };
        }

        public static EntitlementResult Failed(string reason)
        {
            return new EntitlementResult { IsValid = false, FailureReason = reason };
        }
    }
}
