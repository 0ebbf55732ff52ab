using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace FenraVex.Common.Trust;

/// <summary>
/// Computes the stable identity of a public key from its SubjectPublicKeyInfo encoding.
/// </summary>
/// <remarks>
/// The SPKI encoding is used rather than any serialization of the key object, because it is the
/// form defined for a public key and it can also be read back out of an X509 certificate, so one
/// encoding serves both the entitlement's author key and a signer certificate.
/// </remarks>
public static class PublicKeyFingerprint
{
    /// <summary>
    /// Computes the fingerprint of a PEM-encoded public key.
    /// </summary>
    /// <remarks>
    /// Returns null rather than throwing when the PEM is malformed or holds something that is not
    /// a public key, so a caller that has already failed an entitlement check can record the fact
    /// without a second exception path.
    /// </remarks>
    public static string FromPem(string pemText)
    {
        if (string.IsNullOrWhiteSpace(pemText))
        {
            return null;
        }

        try
        {
            // Only RSA keys are imported; a PEM holding any other key type fails the import and
            // yields null.
            using (var key = RSA.Create())
            {
                // Surrounding whitespace is trimmed first, so a .pem with extra blank lines still
                // imports.
                key.ImportFromPem(pemText.Trim().AsSpan());
                return Hash(key.ExportSubjectPublicKeyInfo());
            }
        }
        catch (ArgumentException)
        {
            return null;
        }
        catch (CryptographicException)
        {
            return null;
        }
    }

    /// <summary>Computes the fingerprint of a certificate's public key.</summary>
    public static string FromCertificate(X509Certificate2 cert)
    {
        if (cert == null)
        {
            return null;
        }

        try
        {
            // Null for a certificate whose key is not RSA, which yields a null fingerprint instead
            // of an exception.
            using (var key = cert.GetRSAPublicKey())
            {
                if (key == null)
                {
                    return null;
                }

                return Hash(key.ExportSubjectPublicKeyInfo());
            }
        }
        catch (CryptographicException)
        {
            return null;
        }
    }

    private static string Hash(byte[] subjectPublicKeyInfo)
    {
        // Upper-case hex of a SHA-256 digest: always 64 characters for any key.
        return Convert.ToHexString(SHA256.HashData(subjectPublicKeyInfo));
    }
}
