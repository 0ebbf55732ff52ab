/*
 * Nullable double property written under the JSON key "value", including when it is null.
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IDoubleProperty : IProperty
    {
        [JsonPropertyName("value")]
        double? DoubleValue { get; }
    }
}
