using System.Formats.Asn1;
using System.Reflection.PortableExecutable;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace FenraVex.Common.Tests;

/// <summary>
/// Embeds an Authenticode signature (PKCS#7 SignedData over SpcIndirectDataContent) in a PE
/// image, made with a key the test created, the way a plugin author's signing tool does.
/// </summary>
internal static class TestAuthenticode
{
    private const string SpcIndirectDataOid = "1.3.6.1.4.1.311.2.1.4";

    public static byte[] Sign(byte[] unsigned, RSA key)
    {
        using X509Certificate2 cert = new CertificateRequest("CN=Test Plugin Author", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));

        byte[] image = new byte[(unsigned.Length + 7) & ~7];
        unsigned.CopyTo(image, 0);
        var headers = new PEHeaders(new MemoryStream(image));
        int checksum = headers.PEHeaderStartOffset + 64;
        int directory = headers.PEHeaderStartOffset + (headers.PEHeader.Magic == PEMagic.PE32Plus ? 144 : 128);
        using var hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
        hash.AppendData(image, 0, checksum);
        hash.AppendData(image, checksum + 4, directory - checksum - 4);
        hash.AppendData(image, directory + 8, image.Length - directory - 8);

        byte[] pkcs7 = SignedData(IndirectData(hash.GetHashAndReset()), cert, key);
        int tableSize = (8 + pkcs7.Length + 7) & ~7;
        byte[] signed = new byte[image.Length + tableSize];
        image.CopyTo(signed, 0);
        BitConverter.GetBytes(image.Length).CopyTo(signed, directory);
        BitConverter.GetBytes(tableSize).CopyTo(signed, directory + 4);
        BitConverter.GetBytes(8 + pkcs7.Length).CopyTo(signed, image.Length);
        BitConverter.GetBytes((ushort)0x0200).CopyTo(signed, image.Length + 4);
        BitConverter.GetBytes((ushort)0x0002).CopyTo(signed, image.Length + 6);
        pkcs7.CopyTo(signed, image.Length + 8);
        return signed;
    }

    private static byte[] IndirectData(byte[] imageDigest)
    {
        var w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        {
            using (w.PushSequence())
            {
                w.WriteObjectIdentifier("1.3.6.1.4.1.311.2.1.15"); // SpcPeImageData
                using (w.PushSequence())
                {
                    w.WriteBitString(ReadOnlySpan<byte>.Empty);
                    using (w.PushSequence(new Asn1Tag(TagClass.ContextSpecific, 0)))
                    using (w.PushSequence(new Asn1Tag(TagClass.ContextSpecific, 2)))
                    {
                        w.WriteCharacterString(UniversalTagNumber.BMPString, "<<<Obsolete>>>", new Asn1Tag(TagClass.ContextSpecific, 0));
                    }
                }
            }

            using (w.PushSequence())
            {
                Sha256(w);
                w.WriteOctetString(imageDigest);
            }
        }

        return w.Encode();
    }

    private static byte[] SignedData(byte[] indirect, X509Certificate2 cert, RSA key)
    {
        // PKCS#7: the message digest covers the content without its outer tag and length.
        AsnDecoder.ReadSequence(indirect, AsnEncodingRules.DER, out int offset, out int length, out _);
        var attributes = new AsnWriter(AsnEncodingRules.DER);
        using (attributes.PushSetOf())
        {
            using (attributes.PushSequence())
            {
                attributes.WriteObjectIdentifier("1.2.840.113549.1.9.3");
                using (attributes.PushSetOf()) { attributes.WriteObjectIdentifier(SpcIndirectDataOid); }
            }

            using (attributes.PushSequence())
            {
                attributes.WriteObjectIdentifier("1.2.840.113549.1.9.4");
                using (attributes.PushSetOf()) { attributes.WriteOctetString(SHA256.HashData(indirect.AsSpan(offset, length))); }
            }
        }

        byte[] signedAttributes = attributes.Encode();
        byte[] signature = key.SignData(signedAttributes, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        signedAttributes[0] = 0xA0; // [0] IMPLICIT inside SignerInfo

        var w = new AsnWriter(AsnEncodingRules.DER);
        using (w.PushSequence())
        {
            w.WriteObjectIdentifier("1.2.840.113549.1.7.2");
            using (w.PushSequence(new Asn1Tag(TagClass.ContextSpecific, 0)))
            using (w.PushSequence())
            {
                w.WriteInteger(1);
                using (w.PushSetOf()) { Sha256(w); }
                using (w.PushSequence())
                {
                    w.WriteObjectIdentifier(SpcIndirectDataOid);
                    using (w.PushSequence(new Asn1Tag(TagClass.ContextSpecific, 0))) { w.WriteEncodedValue(indirect); }
                }

                using (w.PushSequence(new Asn1Tag(TagClass.ContextSpecific, 0))) { w.WriteEncodedValue(cert.RawData); }
                using (w.PushSetOf())
                using (w.PushSequence())
                {
                    w.WriteInteger(1);
                    using (w.PushSequence())
                    {
                        w.WriteEncodedValue(cert.IssuerName.RawData);
                        w.WriteInteger(cert.SerialNumberBytes.Span);
                    }

                    Sha256(w);
                    w.WriteEncodedValue(signedAttributes);
                    using (w.PushSequence())
                    {
                        w.WriteObjectIdentifier("1.2.840.113549.1.1.1");
                        w.WriteNull();
                    }

                    w.WriteOctetString(signature);
                }
            }
        }

        return w.Encode();
    }

    private static void Sha256(AsnWriter w)
    {
        using (w.PushSequence())
        {
            w.WriteObjectIdentifier("2.16.840.1.101.3.4.2.1");
            w.WriteNull();
        }
    }
}
