/*
 * String reference property, flagged as literal or not, with a table, a key and insertion counts.
 * Key and table are dropped from JSON when null, while Text is always written as "value". GetText
 * resolves the text using a property master, an optional weenie id and a property collection.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IStringInfoProperty : IProperty
    {
        [JsonIgnore]
        bool HasDevStrings { get; }

        [JsonIgnore]
        byte Insertion { get; }

        [JsonIgnore]
        bool IsLiteral { get; }

        [JsonPropertyName("key")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        uint? Key { get; }

        [JsonIgnore]
        byte NumInsertions { get; }

        [JsonPropertyName("table")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        uint? Table { get; }

        [JsonPropertyName("value")]
        string Text { get; }

        string GetText(IPropertyMaster propertyMaster, uint? weenieId, IPropertyCollection propertyCollection);
    }
}
