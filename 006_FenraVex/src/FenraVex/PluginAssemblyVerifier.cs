/*
 * Inspects an assembly's metadata with System.Reflection.Metadata, without loading it, and decides
 * whether it may be loaded. IsSafe is the entry point. In HostAssembly mode, an assembly whose
 * public key token is listed and whose strong-name signature verifies passes at once. Otherwise
 * the assembly is rejected if it has UnverifiableCodeAttribute (Plugin mode only), a P/Invoke with
 * a listed name, or a reference to a listed type or member. HasPluginId and GetPluginId scan type
 * attributes for the plugin id attribute. GetAttributeTypeName supplies attribute names to those
 * two methods and to IsUnverifiable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Security.Cryptography;

namespace FenraVex;

internal static class PluginAssemblyVerifier
{
    /// <summary>
    /// Plugin mode also rejects assemblies marked unverifiable. HostAssembly mode skips that check
    /// and allows the trusted-key shortcut.
    /// </summary>
    public enum VerificationMode
    {
        Plugin = 0,

        /// <summary>
        /// HostAssembly mode accepts at once any assembly whose public key token is in
        /// TrustedPublicKeyTokens and whose strong-name signature verifies.
        /// </summary>
        HostAssembly = 1
    }

    /// <summary>
    /// Pairs a full type name with a member name. ReferencesForbiddenApi compares both by ordinal
    /// equality.
    /// </summary>
    private sealed class MemberSignature
    {
        private readonly string typeName;

        private readonly string memberName;

        internal MemberSignature(string a, string b)
        {
            typeName = a;
            memberName = b;
        }

        internal string TypeName => typeName;

        internal string MemberName => memberName;
    }

    /// <summary>
    /// Minimal decoder used only to read the plugin id attribute's arguments. Primitives become
    /// their enum name, type handles become empty strings and enums are read as Int32. GetPluginId
    /// relies only on the decoded value of a string argument.
    /// </summary>
    private sealed class StringTypeProvider : ICustomAttributeTypeProvider<string>, ISimpleTypeProvider<string>,
        ISZArrayTypeProvider<string>
    {
        public string GetPrimitiveType(PrimitiveTypeCode a)
        {
            return a.ToString();
        }

        public string GetSystemType()
        {
            return "System.Type";
        }

        public string GetSZArrayType(string a)
        {
            return a + "[]";
        }

        public string GetTypeFromDefinition(MetadataReader a, TypeDefinitionHandle b, byte g)
        {
            return "";
        }

        public string GetTypeFromReference(MetadataReader a, TypeReferenceHandle b, byte g)
        {
            return "";
        }

        public string GetTypeFromSerializedName(string a)
        {
            return a;
        }

        /// <summary>
        /// Every enum argument is decoded as Int32.
        /// </summary>
        public PrimitiveTypeCode GetUnderlyingEnumType(string a)
        {
            return PrimitiveTypeCode.Int32;
        }

        public bool IsSystemType(string a)
        {
            return false;
        }
    }

    /// <summary>
    /// HostAssemblyResolver appends this to the file path in its error log.
    /// </summary>
    public const string SecurityViolationMessage = "plugin violates FenraVex security constraints";

    private const string UnverifiableCodeAttributeName = "System.Security.UnverifiableCodeAttribute";

    /// <summary>
    /// Compared against the namespace-plus-name string built by GetAttributeTypeName.
    /// </summary>
    private const string PluginIdAttributeName = "CalroZo.Sdk.PluginIdAttribute";

    /// <summary>
    /// Compared case-insensitively against both the imported entry-point name and the managed
    /// method name of each P/Invoke method.
    /// </summary>
    private static readonly string[] ForbiddenPInvokeNames =
    [
        "ReadProcessMemory", "WriteProcessMemory", "OpenProcess", "VirtualAllocEx", "VirtualProtectEx",
        "CreateRemoteThread", "NtReadVirtualMemory", "NtWriteVirtualMemory", "SetWindowsHookExA",
        "SetWindowsHookExW", "LoadLibraryA", "LoadLibraryW", "LoadLibraryExA", "LoadLibraryExW",
        "GetProcAddress"
    ];

    /// <summary>
    /// Compared ordinally against every type reference. A bare reference to one of these types,
    /// even with no call on it, causes rejection.
    /// </summary>
    private static readonly string[] ForbiddenTypeNames =
    [
        "System.Runtime.Loader.AssemblyLoadContext", "System.Runtime.InteropServices.NativeLibrary",
        "System.Reflection.Emit.DynamicMethod", "System.Reflection.Emit.ILGenerator",
        "System.Reflection.Emit.AssemblyBuilder", "System.Reflection.Emit.MethodBuilder",
        "System.Reflection.Emit.TypeBuilder"
    ];

    /// <summary>
    /// Members are matched by type and name alone, through member references whose parent is a type
    /// reference, so every overload of each listed method counts.
    /// </summary>
    private static readonly MemberSignature[] ForbiddenMembers =
    [
        new MemberSignature("System.Runtime.InteropServices.Marshal", "GetDelegateForFunctionPointer"),
        new MemberSignature("System.Reflection.Assembly", "Load"), new MemberSignature("System.Reflection.Assembly", "LoadFile"),
        new MemberSignature("System.Reflection.Assembly", "LoadFrom"), new MemberSignature("System.Reflection.Assembly", "UnsafeLoadFrom")
    ];

    /// <summary>
    /// Lowercase hex strings, compared ordinally with the token that HasTrustedPublicKey computes.
    /// </summary>
    private static readonly string[] TrustedPublicKeyTokens =
    [
        "b03f5f7f11d50a3a", "b77a5c561934e089", "7cec85d7bea7798e", "31bf3856ad364e35", "cc7b13ffcd2ddd51"
    ];

    /// <summary>
    /// The 16-byte ECMA standard key (token b77a5c561934e089) holds no RSA key: an assembly carrying it
    /// is signed with this one (token b03f5f7f11d50a3a) in its place.
    /// </summary>
    private static readonly byte[] EcmaStandardKeySigningKey = Convert.FromHexString(
        "002400000480000094000000060200000024000052534131000400000100010007D1FA57C4AED9F0A32E84AA0FAEFD0D" +
        "E9E8FD6AEC8F87FB03766C834C99921EB23BE79AD9D5DCC1DD9AD236132102900B723CF980957FC4E177108FC607774F" +
        "29E8320E92EA05ECE4E821C0A5EFE8F1645C4C0C93C1AB99285D622CAA652C1DFAD63D745D6F2DE5F17E5EAF0FC4963D" +
        "261C8A12436518206DC093344D5AD293");

    /// <summary>
    /// Saves the stream position and restores it in finally, and the PEReader is opened with
    /// LeaveOpen, so the caller's stream stays open and can be read again from where it was. An
    /// image without metadata passes, and a BadImageFormatException fails. The first failing check
    /// returns false.
    /// </summary>
    public static bool IsSafe(Stream a, VerificationMode b = VerificationMode.Plugin)
    {
        long position = a.Position;
        try
        {
            using PEReader pEReader = new PEReader(a, PEStreamOptions.LeaveOpen);
            if (!pEReader.HasMetadata)
            {
                return true;
            }

            MetadataReader metadataReader = pEReader.GetMetadataReader();
            // The trusted-key shortcut is taken before every other check, so those assemblies are
            // never scanned for P/Invokes or forbidden APIs; a key whose signature does not verify
            // is scanned like any other.
            if (b == VerificationMode.HostAssembly && HasTrustedPublicKey(metadataReader) &&
                HasValidStrongNameSignature(pEReader, metadataReader))
            {
                return true;
            }

            // This check runs only in Plugin mode. A host assembly marked unverifiable still goes
            // on to the P/Invoke and reference checks.
            if (b == VerificationMode.Plugin && IsUnverifiable(metadataReader))
            {
                return false;
            }

            if (UsesForbiddenPInvoke(metadataReader))
            {
                return false;
            }

            if (ReferencesForbiddenApi(metadataReader))
            {
                return false;
            }
        }
        catch (BadImageFormatException)
        {
            return false;
        }
        finally
        {
            a.Position = position;
        }

        return true;
    }

    /// <summary>
    /// Returns true at the first custom attribute, on any type definition, whose type name equals
    /// the plugin id attribute name. A missing file, an image without metadata, a malformed image,
    /// or an I/O or access error all give false.
    /// </summary>
    public static bool HasPluginId(string a)
    {
        if (!File.Exists(a))
        {
            return false;
        }

        try
        {
            using FileStream stream = new FileStream(a, FileMode.Open, FileAccess.Read);
            using PEReader pEReader = new PEReader(stream);
            if (!pEReader.HasMetadata)
            {
                return false;
            }

            MetadataReader metadataReader = pEReader.GetMetadataReader();
            foreach (TypeDefinitionHandle typeDefinition in metadataReader.TypeDefinitions)
            {
                TypeDefinition typeDefinition2 = metadataReader.GetTypeDefinition(typeDefinition);
                foreach (CustomAttributeHandle customAttribute in typeDefinition2.GetCustomAttributes())
                {
                    CustomAttribute customAttribute2 = metadataReader.GetCustomAttribute(customAttribute);
                    if (GetAttributeTypeName(metadataReader, customAttribute2) == PluginIdAttributeName)
                    {
                        return true;
                    }
                }
            }
        }
        catch (BadImageFormatException)
        {
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }

        return false;
    }

    /// <summary>
    /// Runs the same scan as HasPluginId, but decodes each matching attribute. A match with no
    /// fixed arguments is skipped and the search continues. The first match that has arguments ends
    /// the search. Returns null in the cases where HasPluginId returns false, and also when
    /// decoding throws InvalidOperationException.
    /// </summary>
    public static string GetPluginId(string a)
    {
        if (!File.Exists(a))
        {
            return null;
        }

        try
        {
            using FileStream stream = new FileStream(a, FileMode.Open, FileAccess.Read);
            using PEReader pEReader = new PEReader(stream);
            if (!pEReader.HasMetadata)
            {
                return null;
            }

            MetadataReader metadataReader = pEReader.GetMetadataReader();
            foreach (TypeDefinitionHandle typeDefinition in metadataReader.TypeDefinitions)
            {
                TypeDefinition typeDefinition2 = metadataReader.GetTypeDefinition(typeDefinition);
                foreach (CustomAttributeHandle customAttribute in typeDefinition2.GetCustomAttributes())
                {
                    CustomAttribute customAttribute2 = metadataReader.GetCustomAttribute(customAttribute);
                    if (GetAttributeTypeName(metadataReader, customAttribute2) != PluginIdAttributeName)
                    {
                        continue;
                    }

                    CustomAttributeValue<string> customAttributeValue =
                        customAttribute2.DecodeValue(new StringTypeProvider());
                    if (customAttributeValue.FixedArguments.Length != 0)
                    {
                        // When the first argument is not a string, "as string" gives null, and the
                        // search still stops here.
                        return customAttributeValue.FixedArguments[0].Value as string;
                    }
                }
            }
        }
        catch (BadImageFormatException)
        {
        }
        catch (InvalidOperationException)
        {
        }
        catch (IOException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }

        return null;
    }

    /// <summary>
    /// Computes the public key token from the SHA-1 hash of the full public key blob, taking the
    /// last 8 hash bytes in reverse order as lowercase hex. A nil or empty key returns false.
    /// </summary>
    private static bool HasTrustedPublicKey(MetadataReader a)
    {
        AssemblyDefinition assemblyDefinition = a.GetAssemblyDefinition();
        if (assemblyDefinition.PublicKey.IsNil)
        {
            return false;
        }

        byte[] blobBytes = a.GetBlobBytes(assemblyDefinition.PublicKey);
        if (blobBytes.Length == 0)
        {
            return false;
        }

        byte[] array;
        using (SHA1 sHA = SHA1.Create())
        {
            array = sHA.ComputeHash(blobBytes);
        }

        char[] array2 = new char[16];
        for (int i = 0; i < 8; i++)
        {
            // i = 0 takes the final hash byte. With a 20-byte hash, indexes 19 down to 12 fill the
            // 16 characters.
            byte b = array[array.Length - 1 - i];
            // The high nibble comes first and the low nibble second, so a byte 0x3a becomes "3"
            // then "a".
            array2[i * 2] = "0123456789abcdef"[b >> 4];
            array2[i * 2 + 1] = "0123456789abcdef"[b & 0xF];
        }

        string b2 = new string(array2);
        string[] array3 = TrustedPublicKeyTokens;
        foreach (string value in array3)
        {
            if (string.Equals(b2, value, StringComparison.Ordinal))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The hash covers the headers up to the end of the section table, with the checksum and the
    /// certificate table entry read as zero, then each section's raw data without the signature
    /// blob; the blob is the little-endian PKCS#1 signature of that hash under the assembly's key.
    /// </summary>
    private static bool HasValidStrongNameSignature(PEReader a, MetadataReader b)
    {
        // Only a key of exactly 16 bytes is swapped; a key of any other length is used as given.
        byte[] key = b.GetBlobBytes(b.GetAssemblyDefinition().PublicKey);
        if (key.Length == 16)
        {
            key = EcmaStandardKeySigningKey;
        }

        DirectoryEntry signatureDirectory = a.PEHeaders.CorHeader.StrongNameSignatureDirectory;
        // Rejects keys too short to hold the 32-byte header read below, images with no signature
        // directory, and a directory whose address maps into no section.
        if (key.Length < 32 || signatureDirectory.Size == 0 ||
            !a.PEHeaders.TryGetDirectoryOffset(signatureDirectory, out int signatureOffset))
        {
            return false;
        }

        try
        {
            // The 32-bit little-endian value at offset 4 of the key blob picks the hash. For
            // example, 0x800C selects SHA-256. Any value not listed falls back to SHA-1.
            HashAlgorithmName hashName = BitConverter.ToInt32(key, 4) switch
            {
                0x800C => HashAlgorithmName.SHA256,
                0x800D => HashAlgorithmName.SHA384,
                0x800E => HashAlgorithmName.SHA512,
                _ => HashAlgorithmName.SHA1
            };
            byte[] image = a.GetEntireImage().GetContent().ToArray();
            int optionalHeader = a.PEHeaders.PEHeaderStartOffset;
            // The headers end after the optional header and the section table, at 40 bytes per
            // section header. With an optional header of 224 bytes starting at 152 and 3 sections,
            // the slice is image[..496].
            byte[] headers = image[..(optionalHeader + a.PEHeaders.CoffHeader.SizeOfOptionalHeader +
                a.PEHeaders.CoffHeader.NumberOfSections * 40)];
            // Zeroes the 4-byte CheckSum at offset 64 of the optional header. Only the sliced copy
            // is changed; image keeps its bytes.
            Array.Clear(headers, optionalHeader + 64, 4);
            // The certificate table is data directory 4, an 8-byte entry at offset 144 in PE32+
            // and 128 in PE32.
            Array.Clear(headers, optionalHeader + (a.PEHeaders.PEHeader.Magic == PEMagic.PE32Plus ? 144 : 128), 8);
            using IncrementalHash hash = IncrementalHash.CreateHash(hashName);
            hash.AppendData(headers);
            int signatureEnd = signatureOffset + signatureDirectory.Size;
            // Sections are hashed in header order, from their raw file data. When the signature
            // lies wholly inside a section, the bytes before it are hashed and hashing resumes
            // right after it.
            foreach (SectionHeader section in a.PEHeaders.SectionHeaders)
            {
                int start = section.PointerToRawData;
                int end = start + section.SizeOfRawData;
                if (signatureOffset >= start && signatureEnd <= end)
                {
                    hash.AppendData(image, start, signatureOffset - start);
                    start = signatureEnd;
                }

                hash.AppendData(image, start, end - start);
            }

            // The key blob holds the bit length at 24, the exponent at 28 and the modulus from 32,
            // all little-endian.
            int modulusLength = BitConverter.ToInt32(key, 24) / 8;
            // The bit length divided by 8 gives the modulus size. For example, 1024 bits gives 128
            // bytes, taken as key[32..160].
            byte[] modulus = key[32..(32 + modulusLength)];
            byte[] exponent = key[28..32];
            byte[] signature = image[signatureOffset..signatureEnd];
            // RSAParameters takes big-endian values, while the key blob and the signature are
            // little-endian, so all three are reversed.
            Array.Reverse(modulus);
            Array.Reverse(exponent);
            Array.Reverse(signature);
            using RSA rsa = RSA.Create();
            // Leading zeros are trimmed from the exponent. For example, bytes stored as 01 00 01
            // 00 reverse to 00 01 00 01 and trim to 01 00 01.
            rsa.ImportParameters(new RSAParameters { Modulus = modulus, Exponent = exponent.AsSpan().TrimStart((byte)0).ToArray() });
            return rsa.VerifyHash(hash.GetHashAndReset(), signature, hashName, RSASignaturePadding.Pkcs1);
        }
        catch (Exception exception) when (exception is CryptographicException || exception is ArgumentException)
        {
            return false;
        }
    }

    /// <summary>
    /// Opens the file and passes the stream to the stream overload. A path that does not exist
    /// returns true without any check.
    /// </summary>
    public static bool IsSafe(string a, VerificationMode b = VerificationMode.Plugin)
    {
        if (!File.Exists(a))
        {
            return true;
        }

        using FileStream stream = new FileStream(a, FileMode.Open, FileAccess.Read);
        return IsSafe(stream, b);
    }

    /// <summary>
    /// Walks every custom attribute in the metadata, not only those on the assembly, so the
    /// attribute on any type or member counts.
    /// </summary>
    private static bool IsUnverifiable(MetadataReader a)
    {
        foreach (CustomAttributeHandle customAttribute in a.CustomAttributes)
        {
            CustomAttribute customAttribute2 = a.GetCustomAttribute(customAttribute);
            if (GetAttributeTypeName(a, customAttribute2) == UnverifiableCodeAttributeName)
            {
                return true;
            }
        }

        return false;
    }

    private static bool UsesForbiddenPInvoke(MetadataReader a)
    {
        foreach (MethodDefinitionHandle methodDefinition in a.MethodDefinitions)
        {
            MethodDefinition methodDefinition2 = a.GetMethodDefinition(methodDefinition);
            // Only methods flagged as P/Invoke implementations are checked.
            if ((methodDefinition2.Attributes & MethodAttributes.PinvokeImpl) == 0)
            {
                continue;
            }

            MethodImport import = methodDefinition2.GetImport();
            // A nil import name leaves null, so only the managed name can match. Both names are
            // compared because the entry point can differ from the managed method name.
            string strB = import.Name.IsNil ? null : a.GetString(import.Name);
            string strA = a.GetString(methodDefinition2.Name);
            string[] array = ForbiddenPInvokeNames;
            foreach (string strB2 in array)
            {
                if (string.Equals(strB, strB2, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(strA, strB2, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Makes two passes: type references by full name, then member references by parent type and
    /// name. Member references whose parent is not a type reference are not compared.
    /// </summary>
    private static bool ReferencesForbiddenApi(MetadataReader a)
    {
        foreach (TypeReferenceHandle typeReference in a.TypeReferences)
        {
            string a2 = GetFullName(a, a.GetTypeReference(typeReference));
            string[] array = ForbiddenTypeNames;
            foreach (string value in array)
            {
                if (string.Equals(a2, value, StringComparison.Ordinal))
                {
                    return true;
                }
            }
        }

        foreach (MemberReferenceHandle memberReference in a.MemberReferences)
        {
            MemberReference memberReference2 = a.GetMemberReference(memberReference);
            if (memberReference2.Parent.Kind == HandleKind.TypeReference)
            {
                TypeReference typeReference2 = a.GetTypeReference((TypeReferenceHandle)memberReference2.Parent);
                string strA = GetFullName(a, typeReference2);
                string strA2 = a.GetString(memberReference2.Name);
                MemberSignature[] array2 = ForbiddenMembers;
                foreach (MemberSignature obj in array2)
                {
                    if (string.Equals(strA, obj.TypeName, StringComparison.Ordinal) &&
                        string.Equals(strA2, obj.MemberName, StringComparison.Ordinal))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// A nested type reference has an empty namespace here, so only its simple name is returned.
    /// </summary>
    private static string GetFullName(MetadataReader a, TypeReference b)
    {
        string @string = a.GetString(b.Namespace);
        string string2 = a.GetString(b.Name);
        if (!string.IsNullOrEmpty(@string))
        {
            return @string + "." + string2;
        }

        return string2;
    }

    /// <summary>
    /// Unlike GetFullName, this always inserts the dot, so a type with no namespace gives ".Name".
    /// A constructor referenced through a member reference uses its parent type reference, and one
    /// defined in the same assembly uses its declaring type. Any other handle kind gives null.
    /// </summary>
    private static string GetAttributeTypeName(MetadataReader a, CustomAttribute b)
    {
        if (b.Constructor.Kind == HandleKind.MemberReference)
        {
            MemberReference memberReference =
                a.GetMemberReference((MemberReferenceHandle)b.Constructor);
            if (memberReference.Parent.Kind != HandleKind.TypeReference)
            {
                return null;
            }

            TypeReference typeReference = a.GetTypeReference((TypeReferenceHandle)memberReference.Parent);
            return a.GetString(typeReference.Namespace) + "." + a.GetString(typeReference.Name);
        }

        if (b.Constructor.Kind == HandleKind.MethodDefinition)
        {
            MethodDefinition methodDefinition =
                a.GetMethodDefinition((MethodDefinitionHandle)b.Constructor);
            TypeDefinition typeDefinition = a.GetTypeDefinition(methodDefinition.GetDeclaringType());
            return a.GetString(typeDefinition.Namespace) + "." + a.GetString(typeDefinition.Name);
        }

        return null;
    }
}
