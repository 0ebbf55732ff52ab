/*
 * World position property made of a region, landblock coordinates, a cell, an instance, a heading,
 * an offset and a rotation, with Has flags marking which parts are present. The flags stay out of
 * JSON while the non-nullable fields are always written, so the JSON output alone does not show
 * which parts the flags mark.
 */
using System.Numerics;
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IPositionProperty : IProperty
    {
        [JsonIgnore]
        bool HasRegion { get; }
        [JsonIgnore]
        bool HasInhibitRegion { get; }
        [JsonIgnore]
        bool HasBlockCoord { get; }
        [JsonIgnore]
        bool HasCell { get; }
        [JsonIgnore]
        bool HasInstance { get; }
        [JsonIgnore]
        bool HasOffset { get; }
        [JsonIgnore]
        bool HasInhibitCell { get; }
        [JsonIgnore]
        bool HasRotation { get; }

        [JsonPropertyName("region")]
        byte Region { get; }

        [JsonPropertyName("lbX")]
        byte BlockX { get; }

        [JsonPropertyName("lbY")]
        byte BlockY { get; }

        [JsonPropertyName("cell")]
        ushort Cell { get; }

        [JsonPropertyName("heading")]
        float Heading { get; }

        [JsonPropertyName("instanceNum")]
        ushort Instance { get; }

        /// <summary>
        /// Offset and Rotation are the only nullable parts, and they are dropped from JSON when
        /// null.
        /// </summary>
        [JsonPropertyName("offset")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        Vector3? Offset { get; }

        [JsonPropertyName("rotation")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        Quaternion? Rotation { get; }
    }
}
