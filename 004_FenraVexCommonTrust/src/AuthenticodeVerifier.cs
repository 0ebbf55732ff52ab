using System;
using System.Formats.Asn1;
using System.IO;
using System.Reflection.PortableExecutable;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace FenraVex.Common.Trust;

/// <summary>
/// Checks that a library's embedded Authenticode signature matches its bytes. Who signed it is
/// not decided here: the gate compares the signer's key with the entitled author's key, so a
/// certificate chain that ends at an untrusted root is not a refusal.
/// </summary>
public static class AuthenticodeVerifier
{
    private const string SpcIndirectDataOid = "1.3.6.1.4.1.311.2.1.4";
    private const ushort PkcsSignedDataCertificateType = 0x0002;

    /// <summary>True when the file carries an embedded signature that matches its contents.</summary>
    public static bool IsSignatureValid(string path)
    {
        if (string.IsNullOrEmpty(path) || !File.Exists(path))
        {
            return false;
        }

        if (OperatingSystem.IsWindows())
        {
            return WinVerifyTrustAccepts(path);
        }

        using (X509Certificate2 signer = SignerCertificate(path))
        {
            return signer != null;
        }
    }

    /// <summary>
    /// Where Windows' Authenticode is not available: the signing certificate of a file whose
    /// embedded PKCS#7 signature verifies and whose signed image digest equals the file's own;
    /// null for an unsigned, tampered or unreadable file.
    /// </summary>
    internal static X509Certificate2 SignerCertificate(string path)
    {
        try
        {
            byte[] image = File.ReadAllBytes(path);
            PEHeaders headers;
            using (var stream = new MemoryStream(image, false))
            {
                headers = new PEHeaders(stream);
            }

            PEHeader optional = headers.PEHeader;
            if (optional == null)
            {
                return null;
            }

            // The certificate table's "address" is a file offset, and it is left out of the hash.
            int tableOffset = optional.CertificateTableDirectory.RelativeVirtualAddress;
            int tableSize = optional.CertificateTableDirectory.Size;
            if (tableOffset <= 0 || tableSize < 8 || (long)tableOffset + tableSize > image.Length)
            {
                return null;
            }

            // WIN_CERTIFICATE: dwLength, wRevision, wCertificateType, then the PKCS#7 bytes.
            int length = BitConverter.ToInt32(image, tableOffset);
            ushort type = BitConverter.ToUInt16(image, tableOffset + 6);
            if (type != PkcsSignedDataCertificateType || length <= 8 || length > tableSize)
            {
                return null;
            }

            var cms = new SignedCms();
            cms.Decode(image.AsSpan(tableOffset + 8, length - 8));
            if (cms.ContentInfo.ContentType.Value != SpcIndirectDataOid || cms.SignerInfos.Count != 1)
            {
                return null;
            }

            // Signature and signed attributes against the signer's own key; the chain is not
            // what makes a signer acceptable here.
            cms.CheckSignature(verifySignatureOnly: true);

            if (!ReadSignedDigest(cms.ContentInfo.Content, out HashAlgorithmName algorithm, out byte[] signedDigest))
            {
                return null;
            }

            byte[] actual = ImageDigest(image, headers, tableOffset, tableSize, algorithm);
            if (!CryptographicOperations.FixedTimeEquals(actual, signedDigest))
            {
                return null;
            }

            X509Certificate2 signer = cms.SignerInfos[0].Certificate;
            return signer == null ? null : new X509Certificate2(signer);
        }
        catch (Exception ex) when (ex is CryptographicException || ex is BadImageFormatException
                                   || ex is IOException || ex is UnauthorizedAccessException
                                   || ex is ArgumentException || ex is AsnContentException)
        {
            return null;
        }
    }

    /// <summary>Reads SpcIndirectDataContent: { data, DigestInfo { algorithm, digest } }.</summary>
    private static bool ReadSignedDigest(byte[] content, out HashAlgorithmName algorithm, out byte[] digest)
    {
        algorithm = default;
        digest = null;
        AsnReader indirect = new AsnReader(content, AsnEncodingRules.BER).ReadSequence();
        indirect.ReadEncodedValue();
        AsnReader digestInfo = indirect.ReadSequence();
        string oid = digestInfo.ReadSequence().ReadObjectIdentifier();
        digest = digestInfo.ReadOctetString();
        return HashAlgorithmName.TryFromOid(oid, out algorithm);
    }

    /// <summary>
    /// The Authenticode image digest: every byte of the file except the checksum, the
    /// certificate table's directory entry and the certificate table itself.
    /// </summary>
    private static byte[] ImageDigest(byte[] image, PEHeaders headers, int tableOffset, int tableSize, HashAlgorithmName algorithm)
    {
        int checksumOffset = headers.PEHeaderStartOffset + 64;
        int directoryOffset = headers.PEHeaderStartOffset + (headers.PEHeader.Magic == PEMagic.PE32Plus ? 144 : 128);
        using (var hash = IncrementalHash.CreateHash(algorithm))
        {
            hash.AppendData(image, 0, checksumOffset);
            hash.AppendData(image, checksumOffset + 4, directoryOffset - checksumOffset - 4);
            hash.AppendData(image, directoryOffset + 8, tableOffset - directoryOffset - 8);
            hash.AppendData(image, tableOffset + tableSize, image.Length - tableOffset - tableSize);
            return hash.GetHashAndReset();
        }
    }

    /// <summary>
    /// WinVerifyTrust's verdict. Chain results (untrusted root, chaining) are accepted like the
    /// host's own library check does; a missing signature or a bad digest is not.
    /// </summary>
    private static bool WinVerifyTrustAccepts(string path)
    {
        var fileInfo = new WINTRUST_FILE_INFO
        {
            cbStruct = (uint)Marshal.SizeOf<WINTRUST_FILE_INFO>(),
            pcwszFilePath = path
        };
        nint fileInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf<WINTRUST_FILE_INFO>());
        try
        {
            Marshal.StructureToPtr(fileInfo, fileInfoPtr, false);
            var data = new WINTRUST_DATA
            {
                cbStruct = (uint)Marshal.SizeOf<WINTRUST_DATA>(),
                UIChoice = 2, // WTD_UI_NONE
                UnionChoice = 1, // WTD_CHOICE_FILE
                pUnion = fileInfoPtr,
                StateAction = 1 // WTD_STATEACTION_VERIFY
            };
            // WINTRUST_ACTION_GENERIC_VERIFY_V2
            var action = new Guid(0x00AAC56B, 0xCD44, 0x11D0, 0x8C, 0xC2, 0x00, 0xC0, 0x4F, 0xC2, 0x95, 0xEE);
            int result = WinVerifyTrust(nint.Zero, ref action, ref data);
            data.StateAction = 2; // WTD_STATEACTION_CLOSE
            WinVerifyTrust(nint.Zero, ref action, ref data);
            return result == 0
                || result == unchecked((int)0x800B0104)
                || result == unchecked((int)0x800B0109)
                || result == unchecked((int)0x800B010A);
        }
        catch (Exception)
        {
            return false;
        }
        finally
        {
            Marshal.FreeHGlobal(fileInfoPtr);
        }
    }

    [DllImport("wintrust.dll", EntryPoint = "WinVerifyTrust", ExactSpelling = true)]
    private static extern int WinVerifyTrust(nint hwnd, ref Guid action, ref WINTRUST_DATA data);

    [StructLayout(LayoutKind.Sequential)]
    private struct WINTRUST_DATA
    {
        public uint cbStruct;
        public nint pPolicyCallbackData;
        public nint pSIPClientData;
        public uint UIChoice;
        public uint RevocationChecks;
        public uint UnionChoice;
        public nint pUnion;
        public uint StateAction;
        public nint StateData;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string URLReference;
        public uint ProvFlags;
        public uint UIContext;
        public nint SignatureSettings;
    }

    [StructLayout(LayoutKind.Sequential)]
    private struct WINTRUST_FILE_INFO
    {
        public uint cbStruct;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string pcwszFilePath;
        public nint hFile;
        public nint pgKnownSubject;
    }
}
