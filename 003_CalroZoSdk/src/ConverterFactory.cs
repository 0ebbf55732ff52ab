using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk;

/// <summary>
/// Hands IProperty and the property classes to SystemConverter, so a property declared as IProperty
/// is written with the fields of its typed interface; the typed interfaces keep the default converter.
/// </summary>
public class ConverterFactory : JsonConverterFactory
{
    public override bool CanConvert(Type typeToConvert)
        => typeToConvert == typeof(IProperty) || (!typeToConvert.IsInterface && typeof(IProperty).IsAssignableFrom(typeToConvert));

    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        => (JsonConverter)Activator.CreateInstance(typeof(SystemConverter<>).MakeGenericType(typeToConvert), options);
}
