using System.Collections.Generic;
using Newtonsoft.Json;

namespace FenraVex.Common.Trust
{
    /// <summary>
    /// Deals with one question: "is this entitlement file one that one of my keys signed?"
    /// </summary>
    public sealed class EntitlementVerifier
    {
        private readonly IReadOnlyList<string> _issuerPems;
        private readonly IReadOnlyList<string> _officialPems;

        /// <summary>
        /// Verifies against the official issuer keys compiled into this assembly.
        /// </summary>
        public EntitlementVerifier(IReadOnlyList<string> issuerPems)
            : this(issuerPems, IssuerKeys.Official)
        {
        }

        /// <summary>
        /// Verifies against <paramref name="issuerPems"/> — the keys that may sign an
        /// entitlement at all — and separately says which of those keys are the <i>official</i>
        /// ones an <c>official</c>-tier entitlement must also be signed by. A verifier built
        /// without official keys refuses an official-tier entitlement outright.
        /// </summary>
        public EntitlementVerifier(IReadOnlyList<string> issuerPems, IReadOnlyList<string> officialPems)
        {
            // A null issuer list makes VerifyAny return null, so every Verify call then fails.
            _issuerPems = issuerPems;
            _officialPems = officialPems;
        }

        /// <summary>
        /// Verifies an entitlement file's signature and reads what it says. The signature is
        /// over the file's bytes, so the bytes that are verified are the very bytes that are
        /// parsed — parsing a re-serialised copy instead would let two different byte
        /// sequences verify as the same grant.
        /// </summary>
        public EntitlementResult Verify(byte[] entitlementBytes, byte[] signatureBytes)
        {
            if (entitlementBytes == null || entitlementBytes.Length == 0)
            {
                return EntitlementResult.Failed("Entitlement file was empty");
            }

            if (signatureBytes == null || signatureBytes.Length == 0)
            {
                return EntitlementResult.Failed("Entitlement carries no signature");
            }

            // The issuer signature is checked before the JSON is read, so nothing inside an
            // unsigned file can affect which path is taken.
            string verifyingPem = DetachedSignature.VerifyAny(entitlementBytes, signatureBytes, _issuerPems);
            if (verifyingPem == null)
            {
                return EntitlementResult.Failed("Entitlement was not signed by a FenraVex issuer key");
            }

            Entitlement entitlement;
            try
            {
                // The verified bytes are decoded to JSON text by SignedJson before reading.
                entitlement = JsonConvert.DeserializeObject<Entitlement>(
                    SignedJson.Decode(entitlementBytes));
            }
            catch (JsonException)
            {
                return EntitlementResult.Failed("Entitlement could not be read");
            }

            if (entitlement == null)
            {
                return EntitlementResult.Failed("Entitlement could not be read");
            }

            if (string.IsNullOrWhiteSpace(entitlement.Serial))
            {
                return EntitlementResult.Failed("Entitlement carries no serial");
            }

            if (string.IsNullOrWhiteSpace(entitlement.AuthorKeyFingerprint))
            {
                return EntitlementResult.Failed("Entitlement carries no author key fingerprint");
            }

            if (string.IsNullOrWhiteSpace(entitlement.AuthorId))
            {
                return EntitlementResult.Failed("Entitlement carries no author id");
            }

            // Any tier that Tiers does not know is refused here, so the tier checks in the gate
            // only ever see tiers it recognises.
            if (!Tiers.IsKnown(entitlement.Tier))
            {
                return EntitlementResult.Failed("Entitlement carries an unrecognised tier '" + entitlement.Tier + "'");
            }

            // Being signed by any issuer key is not enough for the official tier: the key that
            // verified the file must also be in the official list.
            if (string.Equals(entitlement.Tier, "official", System.StringComparison.Ordinal) &&
                !IsOfficialKey(verifyingPem))
            {
                return EntitlementResult.Failed("Entitlement claims the official tier but was not signed by an official issuer key");
            }

            return EntitlementResult.Ok(entitlement, verifyingPem);
        }

        /// <summary>
        /// Keys are compared by fingerprint rather than by their PEM text, so the same key written
        /// with different line breaks still counts as official.
        /// </summary>
        private bool IsOfficialKey(string verifyingPem)
        {
            if (_officialPems == null)
            {
                return false;
            }

            string fingerprint = PublicKeyFingerprint.FromPem(verifyingPem);
            // If the fingerprint of the verifying key cannot be worked out, the key is treated as
            // not official, instead of matching an official key whose fingerprint also failed.
            if (string.IsNullOrWhiteSpace(fingerprint))
            {
                return false;
            }

            for (int i = 0; i < _officialPems.Count; i++)
            {
                if (string.Equals(
                    PublicKeyFingerprint.FromPem(_officialPems[i]),
                    fingerprint,
                    System.StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
