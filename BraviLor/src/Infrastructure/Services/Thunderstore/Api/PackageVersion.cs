namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

using System = global::System;

/// <summary>
/// Package version
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public partial class PackageVersion
{
    /// <summary>
    /// Gets or sets the date version was created.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("date_created")]
    [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
    public System.DateTimeOffset Date_created { get; set; }

    /// <summary>
    /// Gets or sets the downloads count of the version.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("download_count")]
    [global::System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
    public int Download_count { get; set; }

    /// <summary>
    /// Gets or sets the download URL of the version.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("download_url")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public string Download_url { get; set; }

    /// <summary>
    /// Gets or sets the install URL of the version.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("install_url")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public string Install_url { get; set; }

    /// <summary>
    /// Gets or sets the version number.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("version_number")]
    [global::System.ComponentModel.DataAnnotations.Required]
    [global::System.ComponentModel.DataAnnotations.StringLength(16, MinimumLength = 1)]
    public string Version_number { get; set; }
}
