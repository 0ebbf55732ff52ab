/*
 * Nullable int property written under JSON "value"; ReferencedObject is never serialized.
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IInt32Property : IProperty
    {
        [JsonPropertyName("value")]
        int? Int32Value { get; }

        [JsonIgnore]
        string ReferencedObject { get; }
    }
}
