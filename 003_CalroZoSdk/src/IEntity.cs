#region Using Directives

using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using CalroZo.Sdk.Properties;
using System.Text.Json.Serialization;

#endregion

#nullable enable

namespace CalroZo.Sdk;

public interface IEntity : ISimpleEntity
{
    [JsonPropertyOrder(-6)]
    [JsonPropertyName("properties")]
    IPropertyCollection InstanceProperties { get; }

    /// <summary>
    /// Asynchronously request and update the properties of the object.
    /// </summary>
    Task UpdateAsync();

    /// <summary>
    /// Request a specific property.
    /// </summary>
    /// <param name="propertyIds">The ids of the properties to request.</param>
    Task UpdateProperties(IEnumerable<uint> propertyIds);

    [JsonPropertyOrder(-9)]
    [JsonPropertyName("name")]
    string? Name { get; }

    /// <summary>
    /// Gets the combined property collection. Property data is given priority over instance data.
    /// </summary>
    /// <returns>IPropertyCollection</returns>
    IPropertyCollection GetCombinedPropertyCollection();

    IProperty? GetProperty(uint propertyId);

    [JsonPropertyName("detailedProperties")]
    IPropertyCollection DetailedProperties { get; }

    [JsonIgnore]
    int? HitPoints_Current { get; }

    [JsonIgnore]
    int? HitPoints_Max { get; }

    [JsonIgnore]
    int? HitPoints_Temp { get; }

    [JsonIgnore]
    int? SpellPoints_Current { get; }

    [JsonIgnore]
    int? SpellPoints_Max { get; }

    [JsonIgnore]
    int? SpellPoints_Temp { get; }

    [JsonIgnore]
    int? Ki_Current { get; }

    [JsonIgnore]
    int? Ki_Max { get; }

    string Serialize() => JsonSerializer.Serialize(this);
}
