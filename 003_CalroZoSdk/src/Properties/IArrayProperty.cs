/*
 * An array property is both a single property and a collection of properties, so it can sit in a
 * parent collection and be queried like one. Its members repeat those of IPropertyCollection with
 * identical signatures, so an implementing class satisfies both interfaces with one member unless
 * it implements them explicitly.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CalroZo.Sdk.Properties
{

    public interface IArrayProperty : IProperty, IPropertyCollection
    {
        [JsonPropertyName("properties")]
        IReadOnlyList<IProperty> Properties { get; }

        IReadOnlyList<T> OfType<T>(uint? propertyId = null);

        /// <summary>
        /// These value getters return nullable types, so callers must handle a null result.
        /// </summary>
        uint? GetUInt32PropertyValue(uint propertyId);
        int? GetInt32PropertyValue(uint propertyId);
        long? GetInt64PropertyValue(uint propertyId);
        float? GetFloatPropertyValue(uint propertyId);
        double? GetDoublePropertyValue(uint propertyId);
        byte? GetBytePropertyValue(uint propertyId);

        IProperty GetProperty(uint propertyId);
        IInt32Property GetInt32Property(uint propertyId);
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
