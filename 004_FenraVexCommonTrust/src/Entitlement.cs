using System;
using System.Globalization;

namespace FenraVex.Common.Trust
{
    /// <summary>
    /// The signed grant one plugin's tier rests on.
    /// </summary>
    public sealed class Entitlement
    {
        public string Serial { get; set; }

        /// <summary>
        /// The plugin this grant is for, as its [PluginId] value. Not checked on a personal
        /// entitlement, because a personal one is a file of its own rather than one of a
        /// plugin's files.
        /// </summary>
        public string PluginId { get; set; }

        /// <summary>The plugin's display name, recorded for a human reading the file — the check is on the id.</summary>
        public string PluginName { get; set; }

        public string AuthorId { get; set; }
        public string AuthorName { get; set; }

        /// <summary>
        /// The fingerprint of the author key this grant was issued against, which is what fixes
        /// the grant to one author's key.
        /// </summary>
        public string AuthorKeyFingerprint { get; set; }

        /// <summary>
        /// The tier the grant gives, such as official or personal.
        /// </summary>
        public string Tier { get; set; }

        /// <summary>The SDK floor the grant rests on — carried for the record.</summary>
        public string SdkFloor { get; set; }

        /// <summary>Issuance date, UTC, ISO 8601. Optional.</summary>
        public string NotBefore { get; set; }

        /// <summary>Expiry date, UTC, ISO 8601. Required on a personal grant; optional elsewhere.</summary>
        public string NotAfter { get; set; }

        /// <summary>The machine identity hash a personal grant is bound to.</summary>
        public string MachineId { get; set; }
    }

    /// <summary>
    /// The policy that turns a verified <see cref="Entitlement"/> into an answer.
    /// </summary>
    public static class EntitlementGate
    {
        /// <summary>
        /// Whether the grant is inside its date window. A grant with neither date set is always
        /// inside one. Expiry is enforced only on a personal grant.
        /// </summary>
        public static EntitlementGateResult CheckWindow(Entitlement entitlement, DateTime utcNow)
        {
            // Tier names are compared ordinally and are case-sensitive: "Personal" is not treated
            // as the personal tier.
            bool personalTier = string.Equals(entitlement.Tier, "personal", StringComparison.Ordinal);

            if (!string.IsNullOrWhiteSpace(entitlement.NotBefore))
            {
                DateTime notBefore;
                if (!TryParseUtc(entitlement.NotBefore, out notBefore))
                {
                    return EntitlementGateResult.Refuse("Entitlement carries an unreadable notBefore date");
                }

                // The comparison is exact to the tick, so a grant becomes valid at the instant it
                // states and not earlier.
                if (utcNow < notBefore)
                {
                    return EntitlementGateResult.Refuse(
                        "Entitlement is not valid yet (valid from " + entitlement.NotBefore + ")");
                }
            }

            // A non-personal grant with no expiry is allowed here, even though notBefore has
            // already been checked.
            if (string.IsNullOrWhiteSpace(entitlement.NotAfter))
            {
                if (personalTier)
                {
                    return EntitlementGateResult.Refuse("Personal entitlement carries no expiry date");
                }

                return EntitlementGateResult.Allow();
            }

            DateTime notAfter;
            // An unreadable expiry date refuses every tier, including the ones whose expiry is
            // otherwise never enforced.
            if (!TryParseUtc(entitlement.NotAfter, out notAfter))
            {
                return EntitlementGateResult.Refuse("Entitlement carries an unreadable notAfter date");
            }

            // Past expiry is allowed for the non-personal tiers. The expiry only matters for them
            // in that it has to parse.
            if (personalTier && utcNow > notAfter)
            {
                return EntitlementGateResult.Refuse("Personal entitlement expired on " + entitlement.NotAfter);
            }

            return EntitlementGateResult.Allow();
        }

        /// <summary>
        /// Whether a personal grant is for this machine. Anything that is not personal is
        /// allowed through — the other tiers are not bound to a machine.
        /// </summary>
        public static EntitlementGateResult CheckMachine(Entitlement entitlement, string thisMachineIdHash)
        {
            if (!string.Equals(entitlement.Tier, "personal", StringComparison.Ordinal))
            {
                return EntitlementGateResult.Allow();
            }

            if (string.IsNullOrWhiteSpace(entitlement.MachineId))
            {
                return EntitlementGateResult.Refuse("Personal entitlement names no machine");
            }

            if (string.IsNullOrWhiteSpace(thisMachineIdHash))
            {
                // Failing closed here is a choice, not an oversight: a personal grant with no
                // machine reading against it cannot be shown to belong here.
                return EntitlementGateResult.Refuse("This machine's identity could not be read");
            }

            // The comparison ignores case, so a machine id written as upper- or lower-case hex
            // still matches.
            if (!string.Equals(entitlement.MachineId, thisMachineIdHash, StringComparison.OrdinalIgnoreCase))
            {
                return EntitlementGateResult.Refuse("Personal entitlement was issued for another machine");
            }

            return EntitlementGateResult.Allow();
        }

        /// <summary>
        /// Whether the grant is for the plugin at hand. A personal grant is its own file and
        /// carries no id of its own to compare — see <see cref="Entitlement.PluginId"/> — so it
        /// passes here.
        /// </summary>
        public static EntitlementGateResult CheckPluginId(Entitlement entitlement, string declaredPluginId)
        {
            if (string.Equals(entitlement.Tier, "personal", StringComparison.Ordinal))
            {
                return EntitlementGateResult.Allow();
            }

            // A non-personal grant must name a plugin; an empty id is refused and is never treated
            // as a wildcard.
            if (string.IsNullOrWhiteSpace(entitlement.PluginId))
            {
                return EntitlementGateResult.Refuse("Entitlement names no plugin");
            }

            // Both sides are GUIDs, and the case a hand wrote one in is not a reason to call it
            // another plugin — so they are compared as values. An id that is not a GUID at all
            // is refused plainly.
            Guid entitled;
            if (!Guid.TryParse(entitlement.PluginId, out entitled))
            {
                return EntitlementGateResult.Refuse("Entitlement carries an unreadable pluginId");
            }

            Guid declared;
            if (!Guid.TryParse(declaredPluginId, out declared))
            {
                return EntitlementGateResult.Refuse("This assembly declares an unreadable [PluginId]");
            }

            // Comparing parsed GUIDs makes both case and braces irrelevant, so "{ABC…}" and "abc…"
            // count as the same plugin.
            if (entitled != declared)
            {
                return EntitlementGateResult.Refuse("Entitlement is for a different plugin (" + entitlement.PluginId + ")");
            }

            return EntitlementGateResult.Allow();
        }

        /// <summary>
        /// Whether the key that signed the plugin assembly is the author key this grant was
        /// issued against. A grant naming another author's key does not get to say anything
        /// about a plugin that another author's key signed.
        /// </summary>
        public static EntitlementGateResult CheckAuthorKey(Entitlement entitlement, string signerFingerprint)
        {
            // Unlike the other checks, this one applies to every tier, personal included.
            if (string.IsNullOrWhiteSpace(signerFingerprint))
            {
                return EntitlementGateResult.Refuse("The signing key of this file could not be determined");
            }

            // If the grant has no fingerprint it never matches, because the signer fingerprint has
            // already been required to be non-blank.
            if (!string.Equals(entitlement.AuthorKeyFingerprint, signerFingerprint, StringComparison.OrdinalIgnoreCase))
            {
                return EntitlementGateResult.Refuse("Signed by a key that is not the entitled author's");
            }

            return EntitlementGateResult.Allow();
        }

        private static bool TryParseUtc(string value, out DateTime result)
        {
            // With AssumeUniversal, a date with no zone is read as UTC. AdjustToUniversal then
            // converts a date with an offset, such as "+02:00", back to UTC, so comparing it with
            // utcNow is like for like.
            return DateTime.TryParse(
                value,
                CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                out result);
        }
    }

    /// <summary>
    /// Whether an entitlement lets a plugin have its tier.
    /// </summary>
    public sealed class EntitlementGateResult
    {
        public bool Allowed { get; set; }

        /// <summary>Present only when <see cref="Allowed"/> is false.</summary>
        public string Reason { get; set; }

        public static EntitlementGateResult Allow()
        {
            return new EntitlementGateResult { Allowed = true };
        }

        public static EntitlementGateResult Refuse(string reason)
        {
            return new EntitlementGateResult { Allowed = false, Reason = reason };
        }
    }
}
