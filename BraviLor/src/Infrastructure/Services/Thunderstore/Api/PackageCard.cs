namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

using System = global::System;

/// <summary>
/// Page Detail Package
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public partial class PackageCard
{
    /// <summary>
    /// Gets or sets the community identifier for the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("community_identifier")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 1)]
    public string Community_identifier { get; set; }

    /// <summary>
    /// Gets or sets the community URL name for the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("community_name")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 1)]
    public string Community_name { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("categories")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public global::System.Collections.Generic.ICollection<PackageCategory> Categories { get; set; }
#if (NETCOREAPP3_0 || NETSTANDARD2_1 || NET461_OR_GREATER || NET6_0_OR_GREATER)
 = new global::System.Collections.ObjectModel.Collection<PackageCategory>();
#else
;
#endif

    /// <summary>
    /// Gets or sets the description of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("description")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 1)]
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the total amount of downloads of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("download_count")]
    [global::System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
    public int Download_count { get; set; }

    /// <summary>
    /// Gets or sets the image URL of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("image_src")]
    public string? Image_src { get; set; }

    /// <summary>
    /// Gets or sets the flag indicating whether the package is deprecated.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("is_deprecated")]
    public bool Is_deprecated { get; set; }

    /// <summary>
    /// Gets or sets the flag indicating whether the package is a NSFW package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("is_nsfw")]
    public bool Is_nsfw { get; set; }

    /// <summary>
    /// Gets or sets the flag indicating whether the package has been pinned to the front page by the community moderators.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("is_pinned")]
    public bool Is_pinned { get; set; }

    /// <summary>
    /// Gets or sets the last update date of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("last_updated")]
    [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.DateTimeOffset Last_updated { get; set; }

    /// <summary>
    /// Gets or sets the namespace (owner) of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("namespace")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(64, MinimumLength = 1)]
    public string Namespace { get; set; }

    /// <summary>
    /// Gets or sets the name of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("package_name")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
    public string Package_name { get; set; }

    /// <summary>
    /// Gets or sets the total amount of ratings of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("rating_score")]
    [global::System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
    public int Rating_score { get; set; }

    /// <summary>
    /// Gets or sets the team to which the package belongs to.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("team_name")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(64, MinimumLength = 1)]
    public string Team_name { get; set; }
}
