/*
 * Nullable long property written under the JSON key "value", including when it is null.
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IInt64Property : IProperty
    {
        [JsonPropertyName("value")]
        long? Int64Value { get; }
    }
}
