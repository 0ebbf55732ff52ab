/*
 * Byte-valued property, written as a plain number under the JSON key "value".
 */
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IByteProperty : IProperty
    {
        [JsonPropertyName("value")]
        byte ByteValue { get; }
    }

}
