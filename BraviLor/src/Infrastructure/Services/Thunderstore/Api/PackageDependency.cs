namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

using System = global::System;

/// <summary>
/// Package dependency
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public partial class PackageDependency
{
    /// <summary>
    /// Gets or sets the community identifier for the dependency.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("community_identifier")]
    [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 1)]
    public string? Community_identifier { get; set; }

    /// <summary>
    /// Gets or sets the community URL name for the dependency.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("community_name")]
    [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 1)]
    public string? Community_name { get; set; }

    /// <summary>
    /// Gets or sets the description of the dependency.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("description")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 1)]
    public string Description { get; set; }

    /// <summary>
    /// Gets or sets the image URL of the dependency.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("image_src")]
    public string? Image_src { get; set; }

    /// <summary>
    /// Gets or sets the namespace (owner) of the dependency.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("namespace")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(64, MinimumLength = 1)]
    public string Namespace { get; set; }

    /// <summary>
    /// Gets or sets the package name of the dependency.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("package_name")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
    public string Package_name { get; set; }

    /// <summary>
    /// Gets or sets the version number of the dependency.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("version_number")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(16, MinimumLength = 1)]
    public string Version_number { get; set; }
}
