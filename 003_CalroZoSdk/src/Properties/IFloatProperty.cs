/*
 * Nullable float property written under the JSON key "value", including when it is null.
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IFloatProperty : IProperty
    {
        [JsonPropertyName("value")]
        float? FloatValue { get; }
    }
}
