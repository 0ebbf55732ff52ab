/*
 * String property written under the JSON key "value".
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IStringProperty : IProperty
    {

        [JsonPropertyName("value")]
        string StringValue { get; }
    }
}
