namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

using System = global::System;

/// <summary>
/// Experimental API - Subject to change without notice on version bumps
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public partial class PackageVersionExperimental
{
    /// <summary>
    /// Gets or sets the namespace of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("namespace")]
    public string? Namespace { get; set; }

    /// <summary>
    /// Gets or sets the package name.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("name")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the version number of this package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("version_number")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(16, MinimumLength = 1)]
    public string Version_number { get; set; }

    /// <summary>
    /// Gets or sets the full package name and version number joined together with a dash ('-') character.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("full_name")]
    public string? Full_name { get; set; }

    /// <summary>
    /// Gets or sets the short description of the package.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("description")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 1)]
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the absolute URL of the package icon.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("icon")]
    public System.Uri? Icon { get; set; }

    /// <summary>
    /// Gets or sets the list of package dependencies as mod identifier strings.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("dependencies")]
    public string?[]? Dependencies { get; set; }

    /// <summary>
    /// Gets or sets the absolute URL for the download.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("download_url")]
    public string? Download_url { get; set; }

    /// <summary>
    /// Gets or sets the number of downloads this package version has accumulated.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("downloads")]
    [global::System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
    public int? Downloads { get; set; }

    /// <summary>
    /// Gets or sets the date this package version was uploaded..
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("date_created")]
    public System.DateTimeOffset? Date_created { get; set; }

    /// <summary>
    /// Gets or sets the URL configured for the project.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("website_url")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(1024, MinimumLength = 1)]
    public string Website_url { get; set; }

    /// <summary>
    /// Gets or sets whether this package version is available for download or not.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("is_active")]
    public bool? Is_active { get; set; }
}
