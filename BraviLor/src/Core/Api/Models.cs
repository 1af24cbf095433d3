using System.Text.Json;
using System.Text.Json.Serialization;

namespace BraviLor.Core.Api;

[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record IconObject
{
    [JsonConstructor]
    public IconObject(string filename, string original, string thumb_128x128, string thumb_256x256, string thumb_64x64)
    {
        Filename = filename;
        Original = original;
        Thumb_64x64 = thumb_64x64;
        Thumb_128x128 = thumb_128x128;
        Thumb_256x256 = thumb_256x256;
    }

    [JsonPropertyName("filename")]
    public string Filename { get; init; }

    [JsonPropertyName("original")]
    public string Original { get; init; }

    [JsonPropertyName("thumb_64x64")]
    public string Thumb_64x64 { get; init; }

    [JsonPropertyName("thumb_128x128")]
    public string Thumb_128x128 { get; init; }

    [JsonPropertyName("thumb_256x256")]
    public string Thumb_256x256 { get; init; }

}

[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record ImageObject
{
    [JsonConstructor]
    public ImageObject(string filename, string original, string thumb_1280x720, string thumb_320x180)
    {
        Filename = filename;
        Original = original;
        Thumb_320x180 = thumb_320x180;
        Thumb_1280x720 = thumb_1280x720;
    }

    [JsonPropertyName("filename")]
    public string Filename { get; init; }

    [JsonPropertyName("original")]
    public string Original { get; init; }

    [JsonPropertyName("thumb_320x180")]
    public string Thumb_320x180 { get; init; }

    [JsonPropertyName("thumb_1280x720")]
    public string Thumb_1280x720 { get; init; }

}

[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record AgreementVersionObject
{
    [JsonConstructor]
    public AgreementVersionObject(object adjacent_versions, string changelog, System.Nullable<int> date_added, System.Nullable<int> date_live, System.Nullable<int> date_updated, string description, System.Nullable<int> id, System.Nullable<bool> is_active, System.Nullable<bool> is_latest, string name, System.Nullable<int> type, UserObject user)
    {
        Id = id;
        Is_active = is_active;
        Is_latest = is_latest;
        Type = type;
        User = user;
        Date_added = date_added;
        Date_updated = date_updated;
        Date_live = date_live;
        Name = name;
        Changelog = changelog;
        Description = description;
        Adjacent_versions = adjacent_versions;
    }

    [JsonPropertyName("id")]
    public System.Nullable<int> Id { get; init; }

    [JsonPropertyName("is_active")]
    public System.Nullable<bool> Is_active { get; init; }

    [JsonPropertyName("is_latest")]
    public System.Nullable<bool> Is_latest { get; init; }

    [JsonPropertyName("type")]
    public System.Nullable<int> Type { get; init; }

    [JsonPropertyName("user")]
    public UserObject User { get; init; }

    [JsonPropertyName("date_added")]
    public System.Nullable<int> Date_added { get; init; }

    [JsonPropertyName("date_updated")]
    public System.Nullable<int> Date_updated { get; init; }

    [JsonPropertyName("date_live")]
    public System.Nullable<int> Date_live { get; init; }

    [JsonPropertyName("name")]
    public string Name { get; init; }

    [JsonPropertyName("changelog")]
    public string Changelog { get; init; }

    [JsonPropertyName("description")]
    public string Description { get; init; }

    [JsonPropertyName("adjacent_versions")]
    public object Adjacent_versions { get; init; }

}

[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record KeyValuePairObject
{
    [JsonConstructor]
    public KeyValuePairObject(string key, string value)
    {
        Key = key;
        Value = value;
    }

    [JsonPropertyName("key")]
    public string Key { get; init; }

    [JsonPropertyName("value")]
    public string Value { get; init; }
}
