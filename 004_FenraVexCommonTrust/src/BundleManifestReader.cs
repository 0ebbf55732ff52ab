using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace FenraVex.Common.Trust
{
    /// <summary>
    /// Reads, writes and normalises the bundle manifest — the author's own list of the
    /// resource files their plugin is built <i>from</i>.
    /// </summary>
    public static class BundleManifestReader
    {
        /// <summary>
        /// The manifest format this FenraVex understands. A higher number means an
        /// author has moved to something this build cannot check, and <see cref="Parse"/> will
        /// return what was read — refusal is the verifier's decision, not the reader's.
        /// </summary>
        public const int CurrentFormatVersion = 1;

        /// <summary>
        /// Parses a manifest's raw bytes. Returns null when they are not a manifest at all:
        /// empty, not JSON, or not JSON of the right shape.
        /// </summary>
        public static BundleManifest Parse(byte[] json)
        {
            // An empty file is treated the same as one that is not a manifest, so callers only
            // have to check for null.
            if (json == null || json.Length == 0)
            {
                return null;
            }

            try
            {
                // Decoding bytes that are not valid UTF-8 does not throw here; they become
                // replacement characters, and the JSON reader then refuses or accepts the result.
                string text = Encoding.UTF8.GetString(json);

                // A manifest saved by an editor on Windows is often UTF-8 with a byte-order
                // mark, which JSON.NET reads as part of the first character rather than as
                // an encoding signature.
                if (text.Length > 0 && text[0] == '\uFEFF')
                {
                    text = text.Substring(1);
                }

                // JSON.NET returns null for the literal "null" and for empty text, so both are
                // checked for below.
                BundleManifest manifest = JsonConvert.DeserializeObject<BundleManifest>(text);
                if (manifest == null)
                {
                    return null;
                }

                // A manifest with no entries list is one with nothing in it, not a manifest
                // that opts the plugin out of the check.
                if (manifest.Entries == null)
                {
                    // After this, Entries is never null on a manifest returned from here.
                    manifest.Entries = new List<BundleManifestEntry>();
                }

                return manifest;
            }
            catch (JsonException)
            {
                // A malformed document or a value of the wrong type is treated as "not a manifest"
                // rather than thrown to the caller.
                return null;
            }
            catch (ArgumentException)
            {
                // This catches the argument errors that can come out of decoding or deserialising;
                // they are handled the same way as malformed JSON.
                return null;
            }
        }

        /// <summary>
        /// Serialises a manifest the way it is signed and written: paths in the one
        /// normalised form, digests upper-cased, entries sorted by path, compact — so the
        /// same inputs are the same bytes, and the signature over them is a signature over
        /// the thing itself rather than over the editor's layout.
        /// </summary>
        public static string Serialize(BundleManifest manifest)
        {
            if (manifest == null)
            {
                return null;
            }

            var normalised = new List<BundleManifestEntry>();
            if (manifest.Entries != null)
            {
                foreach (BundleManifestEntry entry in manifest.Entries)
                {
                    // Null entries are dropped, so a list of [null, a] serialises the same way as
                    // [a].
                    if (entry == null)
                    {
                        continue;
                    }

                    normalised.Add(new BundleManifestEntry
                    {
                        Path = NormalizePath(entry.Path),
                        Sha256 = entry.Sha256 == null ? null : entry.Sha256.ToUpperInvariant()
                    });
                }
            }

            // An ordinal sort does not depend on culture, so every machine produces the same byte
            // order. For example, "B.png" sorts before "a.png" because 'B' is 0x42 and 'a' is
            // 0x61.
            normalised.Sort((BundleManifestEntry left, BundleManifestEntry right) =>
                string.Compare(left.Path, right.Path, StringComparison.Ordinal));

            // Only these three fields are copied across; any other member on the manifest is not
            // part of what gets signed.
            BundleManifest normalisedManifest = new BundleManifest
            {
                FormatVersion = manifest.FormatVersion,
                PluginName = manifest.PluginName,
                Entries = normalised
            };

            return JsonConvert.SerializeObject(normalisedManifest, Formatting.None);
        }

        /// <summary>
        /// The SHA-256 of a file's bytes, as the upper-case hex string a manifest carries.
        /// Returns null only when the content is null.
        /// </summary>
        public static string Sha256Hex(byte[] content)
        {
            if (content == null)
            {
                return null;
            }

            byte[] digest = SHA256.HashData(content);
            // Convert.ToHexString returns upper-case hex, 64 characters for a 32-byte digest,
            // which matches the upper-casing that Serialize applies.
            return Convert.ToHexString(digest);
        }

        /// <summary>
        /// A resource path in the one form the manifest keys on: forward slashes, no
        /// leading './' or '/'. The manifest's own paths, the signed content's paths and
        /// the lookup path must all pass through here or three spellings of the same file
        /// would be three different facts.
        /// </summary>
        public static string NormalizePath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }

            // Trim runs after the slash replacement and before the prefix loops, so " ./a" is
            // reduced to "a".
            string normalised = path.Replace('\\', '/').Trim();
            // The loop strips repeated prefixes, so "././a/b" becomes "a/b".
            while (normalised.StartsWith("./", StringComparison.Ordinal))
            {
                normalised = normalised.Substring(2);
            }

            // Leading slashes are removed last, so "./" followed by "/x" still ends up as "x".
            // Inner segments such as "a/../b" are left as they are.
            return normalised.TrimStart('/');
        }
    }
}
