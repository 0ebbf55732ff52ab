/*
 * Bit-field property with raw bytes, flag-name strings, and flag tests by long mask or by enum
 * value. In JSON, Raw is written as a base64 "raw" field and RawValue is skipped.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IBitFieldProperty : IProperty
    {
        [JsonIgnore]
        long? RawValue { get; }

        [JsonPropertyName("raw")]
        byte[] Raw { get; }

        [JsonPropertyName("sdkEnum")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        string EnumType { get; }

        bool HasFlag(long flag);

        bool HasEnumFlag(uint flagEnumValue);

        [JsonPropertyName("values")]
        List<string> Values { get; }
    }
}
