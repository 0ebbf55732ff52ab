using System.Numerics;
using System.Text.Json.Serialization;
using CalroZo.Sdk;

namespace FenraVex.Ddo.Models;

/// <summary>
/// Represents the world position, orientation, and velocity of an object or entity within the game world.
/// </summary>
///
/// <remarks>The Location class encapsulates information about where an object is, how it is oriented, and how it
/// is moving in the game environment. It provides properties for position, velocity, and heading, as well as
/// region-specific data such as landblocks and cell identifiers. Property setters are internal, so the location
/// data can only be changed from within this assembly.</remarks>
internal class Location : ILocation
{
    /// <summary>
    /// Default constructor for JSON deserialization. Properties will be set via reflection/attributes.
    /// </summary>
    private Location()
    {
    }

    /// <summary>
    /// Creates a Location instance from IPC position snapshot data.
    /// </summary>
    ///
    /// <param name="positionIpc">The IPC position snapshot.</param>
    internal Location(죛.죱 positionIpc)
    {
        Region = positionIpc.dkn;
        // Store the full legacy 32-bit landblock token, including instance bits.
        LandblockRaw = positionIpc.dko;
        LandblockX = positionIpc.죗;
        LandblockY = positionIpc.죮;

        // Indoor/outdoor + instance
        Indoors = positionIpc.dkp >= 0x100;
        CellId = positionIpc.dkp;
        InstanceId = positionIpc.dkq;

        // Position and orientation
        Position = positionIpc.dkr.줅();
        Velocity = positionIpc.dkt.줅();
        Heading = positionIpc.dks.줅();
    }

    /// <summary>
    /// Creates a Location instance from IPC physics snapshot data.
    /// Populates position, heading, and velocity; derives landblock fields.
    /// </summary>
    ///
    /// <param name="physicsInfo">The IPC physics snapshot.</param>
    internal Location(죛.죹 physicsInfo)
    {
        // The physics snapshot stores the region in a wider field, and the cast keeps only its low
        // eight bits.
        Region = (byte)physicsInfo.줅;
        // Full legacy 32-bit token including the instance field.
        LandblockRaw = physicsInfo.죗;
        LandblockX = physicsInfo.dkc;
        LandblockY = physicsInfo.dkd;

        // Indoor/outdoor
        Indoors = physicsInfo.dke >= 0x100;

        // Instance data
        CellId = physicsInfo.dke;
        InstanceId = physicsInfo.죮;

        // Position and orientation
        Position = physicsInfo.dkf;
        Velocity = physicsInfo.dkk;
        Heading = physicsInfo.dkj;
    }

    /// <summary>
    /// Creates a Location instance from IPC generic point snapshot data.
    /// Populates position, heading, and velocity; derives landblock fields.
    /// </summary>
    ///
    /// <param name="pmInfo">The IPC generic point.</param>
    internal Location(죭.죌 pmInfo)
    {
        // Landblock information
        LandblockRaw = pmInfo.dqs;
        LandblockX = pmInfo.dqt;
        LandblockY = pmInfo.죗;

        // Indoor/outdoor
        Indoors = pmInfo.dqu >= 0x100;

        // Instance data
        InstanceId = pmInfo.dqv;
        CellId = pmInfo.dqu;

        /*
         * Physics info
        */
        // Position
        Position = pmInfo.dqw;

        // Orientation
        Heading = pmInfo.dqx;

        // Velocity - not available, but required by the object model
        Velocity = Vector3.Zero;
    }

    /// <summary>
    /// Refreshes the live position, heading, and landblock fields from an IPC generic-point snapshot.
    /// Region is intentionally left alone since it does not appear in an in-flight point.
    /// </summary>
    ///
    /// <param name="pmInfo">The latest IPC generic point.</param>
    internal void Update(죭.죌 pmInfo)
    {
        // Sets the same fields as the generic-point constructor, so the two methods must be kept
        // in step; Region is left as it was.
        LandblockRaw = pmInfo.dqs;
        LandblockX = pmInfo.dqt;
        LandblockY = pmInfo.죗;

        // Indoor/outdoor
        Indoors = pmInfo.dqu >= 0x100;

        // Instance data
        InstanceId = pmInfo.dqv;
        CellId = pmInfo.dqu;

        /*
         * Physics info
        */
        // Position
        Position = pmInfo.dqw;
        // Orientation
        Heading = pmInfo.dqx;

        // Velocity - not available, but required by the object model
        Velocity = Vector3.Zero;
    }

    #region ID-properties

    /// <summary>
    /// The game world region.
    /// </summary>
    [JsonPropertyName("region")]
    public byte Region { get; internal set; }

    /// <summary>
    /// The landblock region/identifier containing this location.
    /// </summary>
    [JsonPropertyName("landblock")]
    public uint LandblockRaw { get; internal set; }

    /// <summary>
    /// The landblock X coordinate.
    /// </summary>
    [JsonPropertyName("lbX")]
    public byte LandblockX { get; internal set; }

    /// <summary>
    /// The landblock Y coordinate.
    /// </summary>
    [JsonPropertyName("lbY")]
    public byte LandblockY { get; internal set; }

    /// <summary>
    /// The cell (room/area) identifier within the landblock.
    /// </summary>
    [JsonPropertyName("cell")]
    public ushort CellId { get; internal set; }

    /// <summary>
    /// Indicates whether the location is indoors.
    /// </summary>
    [JsonPropertyName("indoors")]
    public bool Indoors { get; internal set; }

    /// <summary>
    /// The instance identifier for dungeons/instanced zones.
    /// </summary>
    [JsonPropertyName("iid")]
    public uint InstanceId { get; internal set; }

    #endregion

    #region physics-data

    /// <summary>
    /// The 3D position in the game world.
    /// </summary>
    [JsonPropertyName("position")]
    public Vector3? Position { get; internal set; }

    /// <summary>
    /// The 3D velocity (speed and direction of movement).
    /// </summary>
    [JsonPropertyName("velocity")]
    public Vector3? Velocity { get; internal set; }

    /// <summary>
    /// The orientation/rotation (heading/facing direction).
    /// </summary>
    [JsonPropertyName("heading")]
    public Quaternion? Heading { get; internal set; }

    #endregion

    #region hashing

    /// <summary>
    /// Hashes only the landblock token, position and heading, so changes in velocity, cell, region
    /// or instance alone do not alter the hash. Equals is not overridden, so equality still
    /// compares references.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(LandblockRaw, Position?.GetHashCode(), Heading?.GetHashCode());

    #endregion
}
