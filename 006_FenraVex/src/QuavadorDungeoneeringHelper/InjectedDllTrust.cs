/*
 * Checks once, on a background thread after a random delay, that the loaded dndpl.dll module comes
 * from a file whose Authenticode signature passes WinVerifyTrust and whose signing RSA key matches
 * a pinned hash. StartVerification launches the thread. VerifyLoadedModule finds the module base,
 * VerifyMappedImage turns it into the backing file path, and VerifyFile checks the signature and
 * the key. Any false result or exception along that path sets the shared volatile flag that
 * TamperDetected reads. Nothing here clears the flag once it is set.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using log4net;
using Microsoft.Win32.SafeHandles;

namespace QuavadorDungeoneeringHelper;

internal static class InjectedDllTrust {
    private static readonly ILog Log = LogManager.GetLogger("DdoComProvider");
    /// <summary>
    /// Domain label mixed into the hashed material, so an anchor only matches hashes computed with
    /// this exact prefix.
    /// </summary>
    private static readonly byte[] Domain = Encoding.ASCII.GetBytes("DH5/late/1");

    /// <summary>
    /// Accepted values of SHA-256(Domain followed by SHA-256 of the SubjectPublicKeyInfo). Each one
    /// is 32 bytes, the SHA-256 length, so FixedTimeEquals can match it.
    /// </summary>
    private static readonly byte[][] Anchors = [
        [0x76, 0xF3, 0xE7, 0xC1, 0xFE, 0x4D, 0x78, 0xFD,
            0x64, 0x05, 0x73, 0xC1, 0x35, 0xB6, 0xA0, 0x4D,
            0xC4, 0x63, 0xC0, 0xDF, 0x14, 0x20, 0xCF, 0x9A,
            0x30, 0x4C, 0xCB, 0x80, 0xF8, 0x92, 0x32, 0x02,
        ],
    ];

    /// <summary>
    /// Volatile because the verification thread writes it and other threads read it through
    /// TamperDetected without a lock.
    /// </summary>
    private static volatile bool _tampered;

    [DllImport("wintrust.dll", EntryPoint = "WinVerifyTrust", ExactSpelling = true)]
    private static extern int WinVerifyTrust(
        nint hwnd,
        ref Guid action,
        ref WIN_TRUST_DATA data);

    [DllImport("kernel32.dll", EntryPoint = "K32GetMappedFileNameW", ExactSpelling = true, CharSet = CharSet.Unicode)]
    private static extern int GetMappedFileName(
        nint process,
        nint address,
        [Out] char[] fileName,
        int size);

    public static bool TamperDetected => _tampered;

    /// <summary>
    /// Returns at once, and the check runs 180 to 479 seconds later because Random.Next excludes
    /// its upper bound. It is a background thread, so if the process exits first the check never
    /// runs and the flag stays false.
    /// </summary>
    public static void StartVerification() {
        TimeSpan delay = TimeSpan.FromSeconds(System.Random.Shared.Next(180, 480));
        Thread thread = new(() => {
            Thread.Sleep(delay);
            try {
                if (!VerifyLoadedModule()) {
                    _tampered = true;
                }
            } catch (Exception) {
                _tampered = true;
            }
        });
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Uses the first module whose file name equals dndpl.dll, ignoring case. If no such module is
    /// loaded it returns false, which StartVerification records as tampering.
    /// </summary>
    private static bool VerifyLoadedModule() {
        foreach (ProcessModule module in Process.GetCurrentProcess().Modules) {
            if (!string.Equals(Path.GetFileName(module.FileName), "dndpl.dll", StringComparison.OrdinalIgnoreCase)) {
                continue;
            }
            return VerifyMappedImage(module.BaseAddress);
        }
        return false;
    }

    /// <summary>
    /// Asks the kernel for the file backing the image mapped at address, instead of reusing the
    /// file name the module list reports.
    /// </summary>
    internal static bool VerifyMappedImage(nint address) {
        char[] buffer = new char[1024];
        // -1 is the pseudo-handle for the current process. A result of 0 means the call failed,
        // and a result that nearly fills the buffer may be truncated, so both are rejected.
        int length = GetMappedFileName(new(-1), address, buffer, buffer.Length);
        if (length == 0 || length >= buffer.Length - 1) {
            return false;
        }
        return VerifyFile(ToWin32Path(new string(buffer, 0, length)));
    }

    /// <summary>
    /// Mapped-file names come back as NT device paths such as \Device\HarddiskVolume3\x.dll, and
    /// the \\?\GLOBALROOT prefix makes them openable by Win32 file APIs. A \??\ prefix is stripped
    /// instead, so \??\C:\x.dll becomes C:\x.dll.
    /// </summary>
    internal static string ToWin32Path(string path) {
        if (!path.StartsWith("\\??\\", StringComparison.Ordinal)) {
            return "\\\\?\\GLOBALROOT" + path;
        }
        return path.Substring(4);
    }

    internal static bool VerifyFile(string path) {
        byte[] publicKey;
        // The handle stays open with read-only sharing across both the signature check and the
        // certificate read, so no other opener can write the file between them.
        using (SafeFileHandle image = File.OpenHandle(path, FileMode.Open, FileAccess.Read, FileShare.Read, FileOptions.None)) {
            if (!VerifyAuthenticode(path, image)) {
                return false;
            }

            // CreateFromSignedFile takes the signer certificate from the file's signature. A
            // certificate without an RSA key yields null and fails the check.
            using (X509Certificate2 primary = new(X509Certificate.CreateFromSignedFile(path))) {
                using System.Security.Cryptography.RSA? rsa = System.Security.Cryptography.X509Certificates.RSACertificateExtensions.GetRSAPublicKey(primary);
                if (rsa == null) {
                    return false;
                }
                publicKey = rsa.ExportSubjectPublicKeyInfo();
            }
        }

        // material is the Domain bytes followed by the 32-byte SHA-256 of the key's
        // SubjectPublicKeyInfo, and its own SHA-256 is compared with each anchor.
        byte[] material = new byte[Domain.Length + 32];
        Domain.CopyTo(material, 0);
        SHA256.HashData(publicKey).CopyTo(material, Domain.Length);
        byte[] hash = SHA256.HashData(material);
        // Every anchor is compared and the results are ORed with no early exit, so the time taken
        // does not depend on which anchor matches, if any.
        bool accepted = false;
        for (int i = 0; i < Anchors.Length; i++) {
            accepted |= CryptographicOperations.FixedTimeEquals(hash, Anchors[i]);
        }
        return accepted;
    }

    /// <summary>
    /// Calls WinVerifyTrust twice with the same data: first the verify action, then the close
    /// action, which releases the state the verify call left in StateData.
    /// </summary>
    private static bool VerifyAuthenticode(string path, SafeFileHandle image) {
        SUBJECT_FILE_INFO fileInfo = new() {
            cbStruct = (uint)Marshal.SizeOf<SUBJECT_FILE_INFO>(),
            FilePath = path,
            ObjectHandle = image.DangerousGetHandle(),
        };
        // pUnion needs the file-info structure in unmanaged memory. The finally block frees it
        // even if a WinVerifyTrust call throws.
        nint fileInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf<SUBJECT_FILE_INFO>());
        try {
            Marshal.StructureToPtr(fileInfo, fileInfoPtr, fDeleteOld: false);
            WIN_TRUST_DATA data = new() {
                cbStruct = (uint)Marshal.SizeOf<WIN_TRUST_DATA>(),
                UIChoice = 2, // WTD_UI_NONE
                UnionChoice = 1, // WTD_CHOICE_FILE
                pUnion = fileInfoPtr,
                StateAction = 1, // WTD_STATEACTION_VERIFY
            };
            Guid action = new(0x00AAC56B, 0xCD44, 0x11D0, 0x8C, 0xC2, 0x00, 0xC0, 0x4F, 0xC2, 0x95, 0xEE);
            int r = WinVerifyTrust(nint.Zero, ref action, ref data);

            // r is captured before the close call, so the close call's return value does not
            // affect the outcome.
            data.StateAction = 2; // WTD_STATEACTION_CLOSE
            WinVerifyTrust(nint.Zero, ref action, ref data);
            return r == 0 || r == unchecked((int)0x800B0104) || r == unchecked((int)0x800B0109) || r == unchecked((int)0x800B010A);
        } finally {
            Marshal.FreeHGlobal(fileInfoPtr);
        }
    }

    /// <summary>
    /// Managed mirror of the native trust-data structure. Field order and types must match the
    /// native layout, since it is passed by reference and cbStruct carries its marshaled size.
    /// </summary>
    private struct WIN_TRUST_DATA {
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
        public string? URLReference;
        public uint ProvFlags;
        public uint UIContext;
        public nint SignatureSettings;
    }

    /// <summary>
    /// Mirror of the native file-info structure that pUnion points to. FilePath is marshaled as a
    /// pointer to a wide string.
    /// </summary>
    private struct SUBJECT_FILE_INFO {
        public uint cbStruct;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string? FilePath;
        public nint ObjectHandle;
        public nint KeyIdentifier;
    }
}
