/*
 * Vector property whose Vector3 value is written as "value" and dropped from JSON when null.
 */
using System.Numerics;
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IVectorProperty : IProperty
    {
        [JsonPropertyName("value")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        Vector3? VectorValue { get; }
    }
}
