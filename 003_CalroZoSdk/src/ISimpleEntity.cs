using System.Text.Json.Serialization;
using CalroZo.Sdk.Properties;

#nullable enable

namespace CalroZo.Sdk;

/// <summary>
/// The light view of an entity: its ids, weenie properties, location and state.
/// </summary>
public interface ISimpleEntity
{
    [JsonPropertyName("id")]
    ulong InstanceId { get; }

    [JsonPropertyName("owner")]
    ulong? OwnerId { get; }

    [JsonPropertyName("did")]
    uint? WeenieId { get; }

    [JsonIgnore]
    IPropertyCollection? WeeniePropertyCollection { get; }

    [JsonPropertyName("location")]
    ILocation? Location { get; }

    [JsonIgnore]
    EntityState EntityState { get; }
}
