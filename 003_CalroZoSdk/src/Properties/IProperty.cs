/*
 * Base of every property. The id and name come first in JSON through orders -100 and -99, ahead of
 * the default order 0, while the raw forms, Value and Type stay out.
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IProperty
    {
        [JsonPropertyOrder(-100)]
        [JsonPropertyName("id")]
        uint PropertyId { get; }

        [JsonPropertyOrder(-99)]
        [JsonPropertyName("name")]
        string PropertyName { get; }

        [JsonIgnore]
        byte[] Raw { get; }

        [JsonIgnore]
        uint RawUInt32 { get; }

        [JsonIgnore]
        object Value { get; }

        [JsonIgnore]
        string Type { get; }

        IProperty Clone();
    }
}
