/*
 * Color property with optional float channels. A null channel is still written as JSON null, since
 * none of r, g, b or a skips nulls.
 */
using System.Text.Json.Serialization;
using CalroZo.Sdk.Imaging;

namespace CalroZo.Sdk.Properties
{

    public interface IColorProperty : IProperty
    {
        [JsonPropertyName("r")]
        float? Red { get; }

        [JsonPropertyName("g")]
        float? Green { get; }

        [JsonPropertyName("b")]
        float? Blue { get; }

        [JsonPropertyName("a")]
        float? Alpha { get; }
    }
}
