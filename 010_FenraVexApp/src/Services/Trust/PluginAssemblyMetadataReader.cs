/*
 * Reads plugin identity and display data from a plugin assembly's raw bytes through its PE
 * metadata, without loading the assembly. Read wraps the bytes in a PEReader and asks
 * FindPluginType for the first type definition that carries the plugin-id attribute name from
 * AppStrings. It then adds the assembly-level description and version and, when the type declared
 * an icon name, the bytes of the matching embedded resource. GetAttributeTypeName turns each
 * attribute constructor into a namespace-qualified name for matching, and argument values come
 * from decoding attribute blobs through AttributeTypeProvider. Unreadable, non-managed or
 * plugin-less input yields null.
 */
using System.Reflection.Metadata;
using FenraVex.App.Resources;

namespace FenraVex.App.Services.Trust;

/// <summary>
/// 플러그인 어셈블리에서 읽어 낸 정보다.
/// </summary>
public sealed class PluginAssemblyMetadata
{
    public string PluginId { get; set; }

    public string PluginName { get; set; }

    public string IconResourceName { get; set; }

    /// <summary>
    /// 아이콘 리소스의 원본 바이트다.
    /// </summary>
    public byte[] IconData { get; set; }

    public string StandaloneApp { get; set; }

    public string StandaloneAppArgument { get; set; }

    public string Remarks { get; set; }

    public string Description { get; set; }

    public string Version { get; set; }
}

/// <summary>
/// 어셈블리 바이트를 로드하지 않고 메타데이터만 읽어 플러그인 정보를 꺼낸다.
/// </summary>
public static class PluginAssemblyMetadataReader
{
    private const string PluginIdAttribute = "CalroZo.Sdk.PluginIdAttribute";
    private const string PluginNameAttribute = "CalroZo.Sdk.PluginNameAttribute";
    private const string PluginIconAttribute = "CalroZo.Sdk.PluginIconAttribute";
    private const string PluginStandaloneAppAttribute = "CalroZo.Sdk.PluginStandaloneAppAttribute";
    private const string AssemblyDescriptionAttribute = "System.Reflection.AssemblyDescriptionAttribute";
    private const string AssemblyInformationalVersionAttribute = "System.Reflection.AssemblyInformationalVersionAttribute";

    /// <summary>
    /// Returns null for null or empty input, for images without CLR metadata, and when no type
    /// carries the plugin-id attribute. Parsing errors raised as BadImageFormatException,
    /// InvalidOperationException or IOException also give null; any other exception reaches the
    /// caller. The stream and PEReader are disposed on return, and IconData survives this because
    /// BlobReader.ReadBytes returns a new array.
    /// </summary>
    public static PluginAssemblyMetadata Read(byte[] assemblyBytes)
    {
        if (assemblyBytes == null || assemblyBytes.Length == 0)
        {
            return null;
        }

        try
        {
            using System.IO.MemoryStream stream = new System.IO.MemoryStream(assemblyBytes, writable: false);
            using System.Reflection.PortableExecutable.PEReader peReader = new System.Reflection.PortableExecutable.PEReader(stream);
            if (!peReader.HasMetadata)
            {
                return null;
            }

            System.Reflection.Metadata.MetadataReader reader = peReader.GetMetadataReader();
            PluginAssemblyMetadata metadata = FindPluginType(reader);
            if (metadata == null)
            {
                return null;
            }

            // Description and Version come from assembly-level attributes, so they describe the
            // whole file rather than the plugin type found above.
            metadata.Description = GetAssemblyAttributeValue(reader, AppStrings.DescriptionAttributeName());
            metadata.Version = GetVersion(reader);
            if (!string.IsNullOrWhiteSpace(metadata.IconResourceName))
            {
                metadata.IconData = ReadResource(peReader, reader, metadata.IconResourceName);
            }

            return metadata;
        }
        catch (System.BadImageFormatException)
        {
            return null;
        }
        catch (System.InvalidOperationException)
        {
            return null;
        }
        catch (System.IO.IOException)
        {
            return null;
        }
    }

    /// <summary>
    /// Walks type definitions in metadata order and returns the first one carrying the plugin-id
    /// attribute; later plugin types are ignored. Name, icon and standalone-app values are held in
    /// locals and copied in after the attribute loop, so they are kept whatever their order
    /// relative to the id attribute. The locals are reset for each type, so values from a type
    /// without the id attribute never reach the result. If one type repeats an attribute, the last
    /// value wins.
    /// </summary>
    private static PluginAssemblyMetadata FindPluginType(System.Reflection.Metadata.MetadataReader reader)
    {
        foreach (System.Reflection.Metadata.TypeDefinitionHandle typeDefinition in reader.TypeDefinitions)
        {
            System.Reflection.Metadata.TypeDefinition definition = reader.GetTypeDefinition(typeDefinition);
            PluginAssemblyMetadata metadata = null;
            string pluginName = null;
            string iconResourceName = null;
            string standaloneApp = null;
            string standaloneAppArgument = null;
            foreach (System.Reflection.Metadata.CustomAttributeHandle customAttribute in definition.GetCustomAttributes())
            {
                System.Reflection.Metadata.CustomAttribute attribute = reader.GetCustomAttribute(customAttribute);
                string attributeTypeName = GetAttributeTypeName(reader, attribute);
                if (attributeTypeName == AppStrings.PluginIdAttributeName())
                {
                    metadata = new PluginAssemblyMetadata
                    {
                        PluginId = GetFirstArgument(attribute)
                    };
                }
                else if (attributeTypeName == AppStrings.PluginNameAttributeName())
                {
                    pluginName = GetFirstArgument(attribute);
                }
                else if (attributeTypeName == AppStrings.PluginIconAttributeName())
                {
                    iconResourceName = GetFirstArgument(attribute);
                }
                else if (attributeTypeName == AppStrings.StandaloneAppAttributeName())
                {
                    standaloneApp = GetFirstArgument(attribute);
                    standaloneAppArgument = GetNamedArgument(attribute, AppStrings.StandaloneAppArgumentName());
                }
            }

            if (metadata != null)
            {
                metadata.PluginName = pluginName;
                metadata.IconResourceName = iconResourceName;
                metadata.StandaloneApp = standaloneApp;
                metadata.StandaloneAppArgument = standaloneAppArgument;
                return metadata;
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the first positional string argument of the first assembly-level attribute whose
    /// full name equals target. A module without an assembly definition has no assembly attributes
    /// and gives null.
    /// </summary>
    private static string GetAssemblyAttributeValue(System.Reflection.Metadata.MetadataReader reader, string target)
    {
        if (!reader.IsAssembly)
        {
            return null;
        }

        foreach (System.Reflection.Metadata.CustomAttributeHandle customAttribute in reader.GetAssemblyDefinition().GetCustomAttributes())
        {
            System.Reflection.Metadata.CustomAttribute attribute = reader.GetCustomAttribute(customAttribute);
            if (GetAttributeTypeName(reader, attribute) == target)
            {
                return GetFirstArgument(attribute);
            }
        }

        return null;
    }

    /// <summary>
    /// Prefers the informational version with any '+' build suffix removed, and falls back to the
    /// assembly definition version. For example, "2.1.0+9f3c" becomes "2.1.0". If there is no '+'
    /// (IndexOf gives -1) or it is the first character (index 0), the whole string is returned, so
    /// "+9f3c" is not cut down to an empty string.
    /// </summary>
    private static string GetVersion(System.Reflection.Metadata.MetadataReader reader)
    {
        string informationalVersion = GetAssemblyAttributeValue(reader, AppStrings.InformationalVersionAttributeName());
        if (!string.IsNullOrWhiteSpace(informationalVersion))
        {
            int plusIndex = informationalVersion.IndexOf('+');
            if (plusIndex <= 0)
            {
                return informationalVersion;
            }

            return informationalVersion.Substring(0, plusIndex);
        }

        if (!reader.IsAssembly)
        {
            return null;
        }

        System.Version version = reader.GetAssemblyDefinition().Version;
        if (version == null || version == new System.Version(0, 0, 0, 0))
        {
            return null;
        }

        return version.ToString();
    }

    /// <summary>
    /// Finds the first manifest resource stored in this file whose name ends with fileName,
    /// ignoring case, and reads its bytes from the CLR resources directory. Suffix matching lets a
    /// declared "icon.png" find "Plugin.Assets.icon.png". Only the first match is tried: if its
    /// offset or length is out of range, the method returns null without looking further.
    /// </summary>
    private static byte[] ReadResource(System.Reflection.PortableExecutable.PEReader peReader, System.Reflection.Metadata.MetadataReader reader, string fileName)
    {
        System.Reflection.PortableExecutable.CorHeader corHeader = peReader.PEHeaders.CorHeader;
        if (corHeader == null || corHeader.ResourcesDirectory.Size <= 0)
        {
            return null;
        }

        foreach (System.Reflection.Metadata.ManifestResourceHandle manifestResource in reader.ManifestResources)
        {
            System.Reflection.Metadata.ManifestResource resource = reader.GetManifestResource(manifestResource);
            // A nil Implementation marks a resource embedded in this file; linked files and
            // resources held in other assemblies are skipped.
            if (resource.Implementation.IsNil && reader.GetString(resource.Name).EndsWith(fileName, System.StringComparison.OrdinalIgnoreCase))
            {
                System.Reflection.PortableExecutable.PEMemoryBlock sectionData = peReader.GetSectionData(corHeader.ResourcesDirectory.RelativeVirtualAddress);
                // The directory size can claim more bytes than the section holds, so the smaller
                // of the two bounds every read below.
                int usableLength = System.Math.Min(sectionData.Length, corHeader.ResourcesDirectory.Size);
                // Each resource starts with a 4-byte length prefix, so the offset must leave at
                // least 4 bytes; with usableLength 100, offset 97 is rejected.
                if (resource.Offset < 0 || resource.Offset > usableLength - 4)
                {
                    return null;
                }

                System.Reflection.Metadata.BlobReader blobReader = sectionData.GetReader((int)resource.Offset, usableLength - (int)resource.Offset);
                int resourceLength = blobReader.ReadInt32();
                // The length prefix is checked against the bytes left after reading it. With
                // usableLength 100 and offset 10, the reader spans 90 bytes and 86 remain, so a
                // length of 86 is accepted and 87 returns null.
                if (resourceLength < 0 || resourceLength > blobReader.RemainingBytes)
                {
                    return null;
                }

                return blobReader.ReadBytes(resourceLength);
            }
        }

        return null;
    }

    /// <summary>
    /// Decodes the attribute blob and returns its first positional argument only if it is a string;
    /// no arguments or a non-string value give null.
    /// </summary>
    private static string GetFirstArgument(System.Reflection.Metadata.CustomAttribute attribute)
    {
        System.Reflection.Metadata.CustomAttributeValue<string> customAttributeValue = attribute.DecodeValue(new AttributeTypeProvider());
        if (customAttributeValue.FixedArguments.Length == 0)
        {
            return null;
        }

        return customAttributeValue.FixedArguments[0].Value as string;
    }

    /// <summary>
    /// Returns the first named argument, field or property, whose name matches exactly and
    /// case-sensitively; a missing or non-string argument gives null.
    /// </summary>
    private static string GetNamedArgument(System.Reflection.Metadata.CustomAttribute attribute, string name)
    {
        System.Reflection.Metadata.CustomAttributeValue<string> customAttributeValue = attribute.DecodeValue(new AttributeTypeProvider());
        foreach (System.Reflection.Metadata.CustomAttributeNamedArgument<string> namedArgument in customAttributeValue.NamedArguments)
        {
            if (namedArgument.Name == name)
            {
                return namedArgument.Value as string;
            }
        }

        return null;
    }

    /// <summary>
    /// Resolves the attribute constructor to its declaring type's namespace-qualified name. A
    /// MemberReference constructor is read through its parent TypeReference; a MethodDefinition
    /// constructor is read from the type defined in this assembly. A parent that is not a
    /// TypeReference, or any other handle kind, gives null, which matches no expected name.
    /// </summary>
    private static string GetAttributeTypeName(System.Reflection.Metadata.MetadataReader reader, System.Reflection.Metadata.CustomAttribute attribute)
    {
        if (attribute.Constructor.Kind == System.Reflection.Metadata.HandleKind.MemberReference)
        {
            System.Reflection.Metadata.MemberReference memberReference = reader.GetMemberReference((System.Reflection.Metadata.MemberReferenceHandle)attribute.Constructor);
            if (memberReference.Parent.Kind != System.Reflection.Metadata.HandleKind.TypeReference)
            {
                return null;
            }

            System.Reflection.Metadata.TypeReference typeReference = reader.GetTypeReference((System.Reflection.Metadata.TypeReferenceHandle)memberReference.Parent);
            return reader.GetString(typeReference.Namespace) + AppStrings.NamespaceSeparator() + reader.GetString(typeReference.Name);
        }

        if (attribute.Constructor.Kind == System.Reflection.Metadata.HandleKind.MethodDefinition)
        {
            System.Reflection.Metadata.MethodDefinition methodDefinition = reader.GetMethodDefinition((System.Reflection.Metadata.MethodDefinitionHandle)attribute.Constructor);
            System.Reflection.Metadata.TypeDefinition typeDefinition = reader.GetTypeDefinition(methodDefinition.GetDeclaringType());
            return reader.GetString(typeDefinition.Namespace) + AppStrings.NamespaceSeparator() + reader.GetString(typeDefinition.Name);
        }

        return null;
    }

    /// <summary>
    /// Minimal provider that DecodeValue needs. Callers read only argument values, never the type
    /// strings returned here: definitions and references all map to one fixed name, and primitives
    /// map to their type code's name. Every enum is decoded as Int32, and no type is reported as
    /// System.Type.
    /// </summary>
    private sealed class AttributeTypeProvider : System.Reflection.Metadata.ICustomAttributeTypeProvider<string>, System.Reflection.Metadata.ISimpleTypeProvider<string>, System.Reflection.Metadata.ISZArrayTypeProvider<string>
    {
        public string GetPrimitiveType(System.Reflection.Metadata.PrimitiveTypeCode typeCode)
        {
            return typeCode.ToString();
        }

        public string GetSystemType()
        {
            return AppStrings.SystemTypeName();
        }

        public string GetSZArrayType(string elementType)
        {
            return elementType + AppStrings.ArraySuffix();
        }

        public string GetTypeFromDefinition(System.Reflection.Metadata.MetadataReader reader, System.Reflection.Metadata.TypeDefinitionHandle handle, byte rawTypeKind)
        {
            return AppStrings.UnknownTypeName();
        }

        public string GetTypeFromReference(System.Reflection.Metadata.MetadataReader reader, System.Reflection.Metadata.TypeReferenceHandle handle, byte rawTypeKind)
        {
            return AppStrings.UnknownTypeName();
        }

        public string GetTypeFromSerializedName(string name)
        {
            return name;
        }

        public System.Reflection.Metadata.PrimitiveTypeCode GetUnderlyingEnumType(string type)
        {
            return System.Reflection.Metadata.PrimitiveTypeCode.Int32;
        }

        public bool IsSystemType(string type)
        {
            return false;
        }
    }
}
