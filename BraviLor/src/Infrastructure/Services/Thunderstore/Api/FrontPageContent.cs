namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

using System = global::System;

/// <summary>
/// Page Detail Content
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public partial class FrontPageContent
{
    [global::System.Text.Json.Serialization.JsonPropertyName("communities")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public global::System.Collections.Generic.ICollection<CommunityCard> Communities { get; set; } = new global::System.Collections.ObjectModel.Collection<CommunityCard>();

    /// <summary>
    /// Gets or sets the total count of downloads of the packages on the front page.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("download_count")]
    [global::System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
    public int Download_count { get; set; }

    /// <summary>
    /// Gets or sets the total count of packages on the front page.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("package_count")]
    [global::System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
    public int Package_count { get; set; }
}
