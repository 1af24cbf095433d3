namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

using System = global::System;

/// <summary>
/// Page Detail Content
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public partial class PackageDetailViewContent
{
    [global::System.Text.Json.Serialization.JsonPropertyName("bg_image_src")]
    public string? Bg_image_src { get; set; }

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
    /// Gets or sets the count of other packages that has this package as dependency.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("dependant_count")]
    [global::System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
    public int Dependant_count { get; set; }

    /// <summary>
    /// Gets or sets the dependency string of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("dependency_string")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(210, MinimumLength = 1)]
    public string Dependency_string { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("dependencies")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public global::System.Collections.Generic.ICollection<PackageDependency> Dependencies { get; set; }
#if (NETCOREAPP3_0 || NETSTANDARD2_1 || NET461_OR_GREATER || NET6_0_OR_GREATER)
 = new global::System.Collections.ObjectModel.Collection<PackageDependency>();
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
    /// Gets or sets the download URL of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("download_url")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public string Download_url { get; set; }

    /// <summary>
    /// Gets or sets the image URL of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("image_src")]
    public string? Image_src { get; set; }

    /// <summary>
    /// Gets or sets the install URL of the package. The URL downloads a modpack file containing the package that has the given version and all its dependencies.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("install_url")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public string Install_url { get; set; }

    /// <summary>
    /// Gets or sets the last update date of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("last_updated")]
    [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.DateTimeOffset Last_updated { get; set; }

    /// <summary>
    /// Gets or sets the webpage description of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("markdown")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public string Markdown { get; set; }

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

    /// <summary>
    /// Gets or sets the URL to a related website.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("website")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(1024, MinimumLength = 1)]
    public string Website { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("versions")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public global::System.Collections.Generic.ICollection<PackageVersion> Versions { get; set; }
#if (NETCOREAPP3_0 || NETSTANDARD2_1 || NET461_OR_GREATER || NET6_0_OR_GREATER)
 = new global::System.Collections.ObjectModel.Collection<PackageVersion>();
#else
;
#endif
}
