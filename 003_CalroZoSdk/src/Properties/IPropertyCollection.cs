/*
 * Collection of properties with an optional collection id and owner id, queried by property id
 * through nullable value getters and typed property getters. The did and owner fields are left out
 * of JSON when null. Name has no JsonPropertyName, so the serializer's naming policy decides its
 * key.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IPropertyCollection
    {
        [JsonPropertyName("did")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        uint? PropertyCollectionId { get; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        [JsonPropertyName("owner")]
        ulong? OwnerId { get; }

        string Name { get; }

        [JsonPropertyName("properties")]
        IReadOnlyList<IProperty> Properties { get; }

        uint? GetUInt32PropertyValue(uint propertyId);
        int? GetInt32PropertyValue(uint propertyId);
        long? GetInt64PropertyValue(uint propertyId);
        float? GetFloatPropertyValue(uint propertyId);
        double? GetDoublePropertyValue(uint propertyId);
        byte? GetBytePropertyValue(uint propertyId);

        /// <summary>
        /// The typed getters cover the common property kinds; GetProperty&lt;T&gt; accepts any
        /// IProperty type, such as IColorProperty, which has no dedicated getter.
        /// </summary>
        IProperty GetProperty(uint propertyId);
        IInt64Property GetInt64Property(uint propertyId);
        IInt32Property GetInt32Property(uint propertyId);
        /// <summary>
        /// Despite its name, GetPropertyIdProperty returns an IUInt32Property.
        /// </summary>
        IUInt32Property GetPropertyIdProperty(uint propertyId);
        IEnumProperty GetEnumProperty(uint propertyId);
        IStringInfoProperty GetStringInfoProperty(uint propertyId);
        IStringProperty GetStringProperty(uint propertyId);
        IBitFieldProperty GetBitFieldProperty(uint propertyId);
        IPositionProperty GetPositionProperty(uint propertyId);
        IVectorProperty GetVectorProperty(uint propertyId);
        IArrayProperty GetArrayProperty(uint propertyId);
        T GetProperty<T>(uint propertyId) where T : IProperty;
    }
}
