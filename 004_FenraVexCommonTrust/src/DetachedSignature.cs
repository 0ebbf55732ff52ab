using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace FenraVex.Common.Trust
{
    /// <summary>
    /// RSASSA-PKCS1-v1_5 over SHA-256 — the signature an author's public key makes, and the one
    /// the bundle manifest and entitlements are checked with. One primitive, one place.
    /// </summary>
    public static class DetachedSignature
    {
        /// <summary>
        /// True when <paramref name="signature"/> is the RSASSA-PKCS1-v1_5 / SHA-256 signature
        /// over <paramref name="content"/>, made with the private half of the key
        /// <paramref name="publicKeyPem"/> carries. Never throws: a key that will not import, or
        /// bytes that are no key at all, are simply not a match.
        /// </summary>
        public static bool Verify(byte[] content, byte[] signature, string publicKeyPem)
        {
            // Empty content is allowed through, because a signature over zero bytes is still a
            // valid thing to check. Only an empty signature or a missing key is rejected up front.
            if (content == null || signature == null || signature.Length == 0 || string.IsNullOrWhiteSpace(publicKeyPem))
            {
                return false;
            }

            try
            {
                using (RSA rsa = RSA.Create())
                {
                    // Trimming lets a PEM read from a file with surrounding whitespace or a
                    // trailing newline still import.
                    rsa.ImportFromPem(publicKeyPem.Trim().AsSpan());
                    return rsa.VerifyData(content, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                }
            }
            catch (ArgumentException)
            {
                // PEM that will not parse: not a key this verifier accepts.
                return false;
            }
            catch (CryptographicException)
            {
                // A key of a size or in a form this build does not support: not accepted.
                return false;
            }
        }

        /// <summary>
        /// The key that verifies <paramref name="signature"/> over <paramref name="content"/>,
        /// or null when none of them does. The key itself is what the caller needs to keep:
        /// which of the keys signed it is the only thing that says which trust tier the signed
        /// thing belongs in.
        /// </summary>
        public static string VerifyAny(byte[] content, byte[] signature, IReadOnlyList<string> publicKeyPems)
        {
            // The keys are tried in list order and the first one that verifies is returned, so the
            // order of the list decides which key is reported.
            if (publicKeyPems == null)
            {
                return null;
            }

            for (int i = 0; i < publicKeyPems.Count; i++)
            {
                if (Verify(content, signature, publicKeyPems[i]))
                {
                    return publicKeyPems[i];
                }
            }

            return null;
        }
    }
}
