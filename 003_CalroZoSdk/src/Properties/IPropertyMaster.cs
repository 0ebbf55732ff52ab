/*
 * Central lookup for strings (by string id within a string table file), property definitions and
 * names, collections and wstates by file id, and enum types. It also builds single properties and
 * builds collections from an id-keyed dictionary.
 */
using System.Collections.Generic;

namespace CalroZo.Sdk.Properties
{
    public interface IPropertyMaster
    {
        string GetString(uint stringId, uint stringTableFileId);
        IStringEntry GetStringEntry(uint stringId, uint stringTableFileId);
        IPropertyDefinition GetPropertyDefinition(uint propertyId);
        string GetSafePropertyName(uint propertyId);
        IProperty CreateInstance(uint propertyId, object value = null);

        IPropertyCollection GetPropertyCollection(uint fileId);

        IPropertyCollection GetWState(uint fileId);

        IPropertyCollection CreatePropertyCollection(Dictionary<uint, IProperty> properties);

        System.Type GetEnumType(uint propertyId);
    }
}
