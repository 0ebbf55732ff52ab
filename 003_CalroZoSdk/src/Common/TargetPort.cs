/*
 * Reads one script target port from a binary stream and exposes it for JSON output. LoadList reads
 * a port count and then builds each TargetPort in turn. Each constructor reads a port type byte.
 * It checks that byte against the ports allowed for the given script node type and reads any
 * string or int metadata. It may then verify a repeated UInt32 copy of the port type. It ends by
 * reading a flag that says whether a nested ScriptTarget follows.
 */
using Newtonsoft.Json;
using System.IO;
using CalroZo.Sdk.Properties;
using ScriptPortType = CalroZo.Sdk.Data.ScriptLinkType;

namespace CalroZo.Sdk.Common;

public class TargetPort
{
    /// <summary>
    /// Kept out of JSON so that only the readable PortTypeName form is written.
    /// </summary>
    [JsonIgnore]
    public int PortType { get; private set; }

    /// <summary>
    /// Order = int.MinValue makes this the first property written in the JSON.
    /// </summary>
    [JsonProperty("PortType", NullValueHandling = NullValueHandling.Ignore, Order = int.MinValue)]
    public string? PortTypeName
    {
        get
        {
            // Enum.GetName returns null when no member has this value. In that case the raw number
            // is used, so a port type of 99 with no matching member serializes as "99".
            string? portName = Enum.GetName(typeof(ScriptPortType), PortType);
            return portName ?? $"{PortType}";
        }
    }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string? StringMetadata { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public int? IntMetadata { get; private set; }

    public ScriptTarget? Target { get; private set; }

    /// <summary>
    /// Every read happens here in stream order, so the reader must sit on the port type byte when
    /// this is called. The fromScriptTarget flag changes the layout only for node type 20 with port
    /// 4 and node type 24 with port 1.
    /// </summary>
    public TargetPort(BinaryReader reader, int scriptNodeType, IPropertyMaster propertyMaster, bool fromScriptTarget)
    {
        PortType = reader.ReadByte();
        bool hasIntMarker = true;
        // Position minus one points back at the port type byte that was just read.
        Console.WriteLine($"Script node type: {scriptNodeType} port type: {PortType} position: {reader.BaseStream.Position - 1}");

        // A pair of node type and port type that is not listed throws. Example: node type 7 with
        // port 32 reads an Int32 of metadata and keeps the marker check, while port 21 reads
        // nothing more.
        switch (scriptNodeType)
        {
            // string metadata
            case 26:
                if (PortType != 4)
                    throw UnknownPort(reader, scriptNodeType);
                // The marker check stays enabled here, so a UInt32 equal to the port type follows
                // the string.
                StringMetadata = reader.ReadDatString();
                break;

            // int metadata
            case 20:
                if (PortType == 4)
                {
                    // When called from a script target, this port carries neither the Int32
                    // metadata nor the marker.
                    if (fromScriptTarget)
                        hasIntMarker = false;
                    else
                        IntMetadata = reader.ReadInt32();
                }
                else if (PortType == 19)
                    hasIntMarker = false;
                else
                    throw UnknownPort(reader, scriptNodeType);
                break;
            case 7:
                switch (PortType)
                {
                    case 1:
                    case 4:
                    case 20:
                    case 21:
                        hasIntMarker = false;
                        break;
                    case 32:
                        IntMetadata = reader.ReadInt32();
                        break;
                    default:
                        throw UnknownPort(reader, scriptNodeType);
                }
                break;
            case 40:
                switch (PortType)
                {
                    case 4:
                        IntMetadata = reader.ReadInt32();
                        break;
                    case 19:
                        hasIntMarker = false;
                        break;
                    default:
                        throw UnknownPort(reader, scriptNodeType);
                }
                break;
            case 24:
                switch (PortType)
                {
                    case 1:
                        // This is the reverse of node type 20: metadata and marker are present
                        // only when fromScriptTarget is true.
                        if (fromScriptTarget)
                            IntMetadata = reader.ReadInt32();
                        else
                            hasIntMarker = false;
                        break;
                    case 4:
                    case 14:
                    case 20:
                    case 21:
                        hasIntMarker = false;
                        break;
                    default:
                        throw UnknownPort(reader, scriptNodeType);
                }
                break;

            // no metadata
            case 4:
            case 6:
            case 15:
            case 16:
            case 30:
            case 31:
            case 35:
            case 37:
            case 45:
            case 53:
            case 57:
            case 65:
                if (PortType != 4)
                    throw UnknownPort(reader, scriptNodeType);
                hasIntMarker = false;
                break;
            case 46:
            case 47:
                if (PortType != 4 && PortType != 14)
                    throw UnknownPort(reader, scriptNodeType);
                hasIntMarker = false;
                break;
            case 39:
                if (PortType != 4 && PortType != 11)
                    throw UnknownPort(reader, scriptNodeType);
                hasIntMarker = false;
                break;
            case 34:
                if (PortType != 4 && PortType != 29)
                    throw UnknownPort(reader, scriptNodeType);
                hasIntMarker = false;
                break;
            case 19:
                if (PortType != 30 && PortType != 31)
                    throw UnknownPort(reader, scriptNodeType);
                hasIntMarker = false;
                break;
            case 25:
            case 64:
                if (PortType != 1)
                    throw UnknownPort(reader, scriptNodeType);
                hasIntMarker = false;
                break;

            default:
                throw UnknownPort(reader, scriptNodeType);
        }

        // This is reached only by the cases that read metadata. The stream repeats the port type
        // as a UInt32, and a mismatch shows that the layout was misread. For example, port 32
        // needs the marker to read 32.
        if (hasIntMarker)
        {
            uint intMarker = reader.ReadUInt32();
            if (PortType != intMarker)
                throw new InvalidDataException($"Expected port type 0x{PortType:X2} but read 0x{intMarker:X} at position: {reader.BaseStream.Position}");
        }

        // A single boolean decides whether a nested ScriptTarget is loaded with the same node type
        // and property master.
        if (reader.ReadBoolean()) // has target
        {
            Target = ScriptTarget.Load(reader, scriptNodeType, propertyMaster);
        }
    }

    /// <summary>
    /// This returns the exception rather than throwing it, so each call site can write "throw" and
    /// the compiler sees that the branch ends.
    /// </summary>
    private InvalidDataException UnknownPort(BinaryReader reader, int scriptNodeType)
    {
        return new InvalidDataException($"Unknown script type {scriptNodeType} 0x{PortType:X2} position: {reader.BaseStream.Position}");
    }

    /// <summary>
    /// Reads an Int32 count and then that many ports back to back. Each port is read with the same
    /// node type and fromScriptTarget value.
    /// </summary>
    public static List<TargetPort> LoadList(BinaryReader reader, int scriptNodeType, IPropertyMaster propertyMaster, bool fromScriptTarget)
    {
        int targetPortCount = reader.ReadInt32();
        List<TargetPort> result = new(targetPortCount); // can only be 0, 1, 2 or 3
        if (targetPortCount <= 3)
        {
            for (int j = 0; j < targetPortCount; j++)
            {
                Console.WriteLine($"Target port {j + 1}/{targetPortCount} position: {reader.BaseStream.Position}");
                result.Add(new TargetPort(reader, scriptNodeType, propertyMaster, fromScriptTarget));
            }
        }
        else
        {
            // Position minus four points back at the count that was rejected.
            throw new InvalidDataException($"Invalid number of target ports {targetPortCount} at position: {reader.BaseStream.Position - 4}");
        }
        return result;
    }
}
