/*
 * Nullable uint property written under JSON "value"; IEnumProperty builds on it.
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IUInt32Property : IProperty
    {
        [JsonPropertyName("value")]
        uint? UInt32Value { get; }
    }

}
