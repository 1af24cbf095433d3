using System.CodeDom.Compiler;
namespace BraviLor.Core.Api;

#nullable enable

/// <summary>
/// A collection of guide tags.
/// </summary>
[GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record GetGuideTags
{
    [global::System.Text.Json.Serialization.JsonConstructor]
    public GetGuideTags(System.Collections.Generic.ICollection<GuideTagObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
    {
        Data = data;
        Result_count = result_count;
        Result_offset = result_offset;
        Result_limit = result_limit;
        Result_total = result_total;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("data")]
    public System.Collections.Generic.ICollection<GuideTagObject> Data { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_count")]
    public int? Result_count { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_offset")]
    public int? Result_offset { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_limit")]
    public int? Result_limit { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_total")]
    public int? Result_total { get; init; }
}

[GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record UpdateGameMediaResponse
{
    [global::System.Text.Json.Serialization.JsonConstructor]
    public UpdateGameMediaResponse(int? code, string? message)
    {
        Code = code;
        Message = message;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("code")]
    public int? Code { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("message")]
    public string? Message { get; init; }
}

/// <summary>
/// A collection of game tag options.
/// </summary>
[GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record GetGameTagOptions
{
    [global::System.Text.Json.Serialization.JsonConstructor]
    public GetGameTagOptions(System.Collections.Generic.ICollection<GameTagOptionObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
    {
        Data = data;
        Result_count = result_count;
        Result_offset = result_offset;
        Result_limit = result_limit;
        Result_total = result_total;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("data")]
    public System.Collections.Generic.ICollection<GameTagOptionObject> Data { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_count")]
    public int? Result_count { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_offset")]
    public int? Result_offset { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_limit")]
    public int? Result_limit { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_total")]
    public int? Result_total { get; init; }
}

/// <summary>
/// A collection of mod comments.
/// </summary>
[GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record GetModComments
{
    [global::System.Text.Json.Serialization.JsonConstructor]
    public GetModComments(System.Collections.Generic.ICollection<CommentObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
    {
        Data = data;
        Result_count = result_count;
        Result_offset = result_offset;
        Result_limit = result_limit;
        Result_total = result_total;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("data")]
    public System.Collections.Generic.ICollection<CommentObject> Data { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_count")]
    public int? Result_count { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_offset")]
    public int? Result_offset { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_limit")]
    public int? Result_limit { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_total")]
    public int? Result_total { get; init; }
}

/// <summary>
/// A collection of mod file dependencies.
/// </summary>
[GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record GetModDependencies
{
    [global::System.Text.Json.Serialization.JsonConstructor]
    public GetModDependencies(System.Collections.Generic.ICollection<ModDependenciesObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
    {
        Data = data;
        Result_count = result_count;
        Result_offset = result_offset;
        Result_limit = result_limit;
        Result_total = result_total;
    }

    [global::System.Text.Json.Serialization.JsonPropertyName("data")]
    public System.Collections.Generic.ICollection<ModDependenciesObject> Data { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_count")]
    public int? Result_count { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_offset")]
    public int? Result_offset { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_limit")]
    public int? Result_limit { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("result_total")]
    public int? Result_total { get; init; }
}
