using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="WukongModVariant" />
/// </summary>
public class WukongModVariantJsonConverter : JsonConverter<WukongModVariant>
{
    /// <summary>
    /// Returns a WukongModVariant from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override WukongModVariant Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        WukongModVariant? result = reader.GetString() switch
        {
            string value => WukongModVariantValueConverter.FromStringOrDefault(value),
            _ => null
        };

        if (result == null)
            throw new JsonException();

        return (WukongModVariant)result;
    }

    /// <summary>
    /// Writes the WukongModVariant to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wukongModVariant"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, WukongModVariant wukongModVariant, JsonSerializerOptions options)
    {
        writer.WriteStringValue(wukongModVariant.ToString());
    }
}
