using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="FileType" />
/// </summary>
public class FileTypeNullableJsonConverter : JsonConverter<FileType?>
{
    /// <summary>
    /// Returns a FileType from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override FileType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        FileType? result = reader.GetString() switch
        {
            string value => FileTypeValueConverter.FromStringOrDefault(value),
            _ => null
        };

        if (result == null)
            throw new JsonException();

        return (FileType)result;
    }

    /// <summary>
    /// Writes the FileType to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="fileType"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, FileType? fileType, JsonSerializerOptions options)
    {
        writer.WriteStringValue(fileType?.ToString() ?? "null");
    }
}
