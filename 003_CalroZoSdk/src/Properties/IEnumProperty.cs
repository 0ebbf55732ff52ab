/*
 * Enum property that keeps its number in the inherited UInt32Value and adds the enum type name and
 * value name, each left out of JSON when null.
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IEnumProperty : IUInt32Property, IProperty
    {

        [JsonPropertyName("sdkEnum")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        string EnumType { get; }


        [JsonPropertyName("enumValue")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        string EnumString { get; }
    }

}
