/*
 * Defines a bit-flag header and a position type that exposes region, landblock X/Y, cell, offset,
 * rotation and velocity through ILocation. The binary constructor reads one flag byte and then
 * only the fields whose bits are set, in ascending bit order, so the flags decide how long the
 * record is. The other constructor splits a packed landblock value into cell, X and Y, and
 * LandblockRaw joins them again. Absent values stay null and are left out of JSON, which gets
 * formatted strings for location, offset and rotation instead.
 */
using System;
using System.IO;
using System.Numerics;
using Newtonsoft.Json;

namespace CalroZo.Sdk.Common;

/// <summary>
/// Each bit marks one optional field in the binary record, and fields are read in the order of
/// their bits.
/// </summary>
[Flags]
public enum PosFlags : byte
{
    Region        = 1 << 0,
    LandblockRaw = 1 << 1,
    InstanceId    = 1 << 2,
    CellId        = 1 << 3,
    IndoorPosition       = 1 << 4,
    OutdoorRotation     = 1 << 5,
    Velocity      = 1 << 6,
    CellRotation  = 1 << 7,
}

public class Position : ILocation
{
    [JsonIgnore]
    internal PosFlags PosFlags { get; private set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(HexStringConverter))]
    public byte? Region { get; private set; }

    [JsonIgnore]
    public uint? X { get; private set; } 
    
    [JsonIgnore]
    public uint? Y { get; private set; }
    
    [JsonProperty("Location", NullValueHandling = NullValueHandling.Ignore)]
    public string? Location => X.HasValue ? $"{X:X2}, {Y:X2}" : null;

    /// <summary>
    /// This property is a non-nullable uint, so it is serialized even when it was never read and
    /// stays 0.
    /// </summary>
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(HexStringConverter))]
    public uint InstanceId { get; private set; }
    
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(HexStringConverter))]
    public ushort? Cell { get; private set; }
    
    [JsonIgnore]
    public Vector3? Offset { get; private set; }

    [JsonProperty("Offset", NullValueHandling = NullValueHandling.Ignore)]
    public string? Offset_Json => Offset.HasValue ? $"[{Offset.Value.X}, {Offset.Value.Y}, {Offset.Value.Z}]" : null;
    

    [JsonIgnore]
    public Quaternion? Rotation { get; private set; }
    
    [JsonProperty("Rotation", NullValueHandling = NullValueHandling.Ignore)]
    public string? Rotation_Json => Rotation.HasValue ? $"[{Rotation.Value.W}, {Rotation.Value.X}, {Rotation.Value.Y}, {Rotation.Value.Z}]" : null;

    /// <summary>
    /// For example, landblockRaw 0x12345678 gives Cell 0x1234, Y 0x56 and X 0x78; PosFlags stays 0
    /// on this path.
    /// </summary>
    public Position(byte region, uint landblockRaw, Vector3 position, Vector3 velocity, Quaternion heading)
    {
        Region         = region;
        Cell           = (ushort)((landblockRaw & 0xFFFF0000) >> 16);
        X              = landblockRaw & 0xFF;
        Y              = (landblockRaw & 0xFF00) >> 8;
        Offset         = position;
        Velocity       = velocity;
        Rotation       = heading;
    }

    internal Position(BinaryReader reader)
    {
        // Read the bit mask
        PosFlags = (PosFlags)reader.ReadByte();

        if (PosFlags.HasFlag(PosFlags.Region))
        {
            Region = reader.ReadByte();
        }

        if (PosFlags.HasFlag(PosFlags.LandblockRaw))
        {
            X = reader.ReadByte();
            Y = reader.ReadByte();
        }

        if (PosFlags.HasFlag(PosFlags.InstanceId))
        {
            // The instance id takes two bytes in the record but is stored in a uint property.
            InstanceId = reader.ReadUInt16();
        }
        
        if (PosFlags.HasFlag(PosFlags.CellId))
        {
            Cell = reader.ReadUInt16();
        }
        
        if (PosFlags.HasFlag(PosFlags.IndoorPosition))
        {
            Offset = reader.ReadVector();
        }

        if (PosFlags.HasFlag(PosFlags.OutdoorRotation))
        {
            // This rotation and the one under CellRotation both assign Rotation, so when both bits
            // are set the later read wins.
            Rotation = reader.ReadDatQuaternion();
        }

        if (PosFlags.HasFlag(PosFlags.Velocity))
        {
            Velocity = reader.ReadVector();
        }

        if (PosFlags.HasFlag(PosFlags.CellRotation))
        {
            Rotation = reader.ReadDatQuaternion();
        }
    }
    
    // client_cell_id: This is the upper 2 bytes. It represents the major "block" index. 
    // In math, shifting right by 16 bits is the same as dividing the number by 65,536.
    //
    // landblock_raw & 0xFF: This extracts the lower 1 byte (bits 0–7), giving you the local X coordinate (0–255) 
    // within that major block.
    //
    // (landblock_raw & 0xFF00) >> 8: This extracts the second byte (bits 8–15), giving you the local 
    // Y coordinate (0–255).
    public uint LandblockRaw =>(uint)((uint)(CellId << 16) + (long)((byte)Y!.Value << 8) + X!.Value);
    /// <summary>
    /// Reading .Value throws InvalidOperationException when X was never set, as happens when the
    /// LandblockRaw bit is clear.
    /// </summary>
    public byte LandblockX => (byte)X!.Value;
    public byte LandblockY => (byte)Y!.Value;
    /// <summary>
    /// A missing cell reads as 0, so LandblockRaw then has 0 in its upper two bytes.
    /// </summary>
    public ushort CellId => Cell ?? 0;
    byte ILocation.Region => Region ?? 0;
    /// <summary>
    /// This is false for every instance, whichever flags were read.
    /// </summary>
    public bool Indoors => false;
    Vector3? ILocation.Position => Offset;
    /// <summary>
    /// This stays null unless the Velocity bit was set or the public constructor was used.
    /// </summary>
    public Vector3? Velocity { get; private set; }
    public Quaternion? Heading => Rotation;
}
