#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 612 // Disable "CS0612 '...' is obsolete"
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ...
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"
#pragma warning disable 8604 // Disable "CS8604 Possible null reference argument for parameter"
#pragma warning disable 8625 // Disable "CS8625 Cannot convert null literal to non-nullable reference type"

namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record AdminEditModStatusRequest
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public AdminEditModStatusRequest(string reason, int? status)
        {
            Status = status;
            Reason = reason;
        }

        [System.Text.Json.Serialization.JsonPropertyName("status")]
        public int? Status { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("reason")]
        public string Reason { get; init; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record AdminEditModPriceRequest
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public AdminEditModPriceRequest(int? price)
        {
            Price = price;
        }

        [System.Text.Json.Serialization.JsonPropertyName("price")]
        public int? Price { get; init; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record AddGameMediaRequest
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public AddGameMediaRequest(System.Collections.Generic.ICollection<string> redirect_uris)
        {
            Redirect_uris = redirect_uris;
        }

        [System.Text.Json.Serialization.JsonPropertyName("redirect_uris")]
        public System.Collections.Generic.ICollection<string> Redirect_uris { get; init; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record AddGuideRequest
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public AddGuideRequest(int? community_options, int? date_live, string description, byte[] logo, string name, string name_id, int? status, string summary, System.Collections.Generic.ICollection<string> tags)
        {
            Name = name;
            Summary = summary;
            Description = description;
            Logo = logo;
            Date_live = date_live;
            Status = status;
            Community_options = community_options;
            Tags = tags;
            Name_id = name_id;
        }

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        [System.ComponentModel.DataAnnotations.StringLength(70)]
        public string Name { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("summary")]
        [System.ComponentModel.DataAnnotations.StringLength(250, MinimumLength = 20)]
        public string Summary { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("description")]
        [System.ComponentModel.DataAnnotations.StringLength(150000)]
        public string Description { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("logo")]
        public byte[] Logo { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_live")]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int? Date_live { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("status")]
        public int? Status { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("community_options")]
        public int? Community_options { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("tags")]
        [System.ComponentModel.DataAnnotations.MaxLength(7)]
        public System.Collections.Generic.ICollection<string> Tags { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("name_id")]
        public string Name_id { get; init; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record EditGuideRequest
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public EditGuideRequest(int? date_live, string description, object logo, string name, string summary)
        {
            Name = name;
            Summary = summary;
            Description = description;
            Logo = logo;
            Date_live = date_live;
        }

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("summary")]
        public string Summary { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("logo")]
        public object Logo { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_live")]
        public int? Date_live { get; init; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GetGuides
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public GetGuides(System.Collections.Generic.ICollection<GuideObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
        {
            Data = data;
            Result_count = result_count;
            Result_offset = result_offset;
            Result_limit = result_limit;
            Result_total = result_total;
        }

        [System.Text.Json.Serialization.JsonPropertyName("data")]
        public System.Collections.Generic.ICollection<GuideObject> Data { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("result_count")]
        public int? Result_count { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("result_offset")]
        public int? Result_offset { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("result_limit")]
        public int? Result_limit { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("result_total")]
        public int? Result_total { get; init; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record SteamAuthenticationRequest
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public SteamAuthenticationRequest(string appdata)
        {
            Appdata = appdata;
        }

        [System.Text.Json.Serialization.JsonPropertyName("appdata")]
        public string Appdata { get; init; }
    }
}
