using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// WukongFilesResponse
/// </summary>
public class WukongFilesResponse : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WukongFilesResponse" /> class.
    /// </summary>
    /// <param name="loaderVersion">loaderVersion (required).</param>
    /// <param name="loaderLink">loaderLink (required).</param>
    /// <param name="modVersion">modVersion (required).</param>
    /// <param name="modLink">modLink (required).</param>
    [JsonConstructor]
    public WukongFilesResponse(string loaderVersion, string loaderLink, string modVersion, string modLink)
    {
        LoaderVersion = loaderVersion;
        LoaderLink = loaderLink;
        ModVersion = modVersion;
        ModLink = modLink;
    }

    /// <summary>
    /// Gets or Sets LoaderVersion
    /// </summary>
    [JsonPropertyName("loaderVersion")]
    public string LoaderVersion { get; set; }

    /// <summary>
    /// Gets or Sets LoaderLink
    /// </summary>
    [JsonPropertyName("loaderLink")]
    public string LoaderLink { get; set; }

    /// <summary>
    /// Gets or Sets ModVersion
    /// </summary>
    [JsonPropertyName("modVersion")]
    public string ModVersion { get; set; }

    /// <summary>
    /// Gets or Sets ModLink
    /// </summary>
    [JsonPropertyName("modLink")]
    public string ModLink { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class WukongFilesResponse {\n");
        sb.Append("  LoaderVersion: ").Append(LoaderVersion).Append("\n");
        sb.Append("  LoaderLink: ").Append(LoaderLink).Append("\n");
        sb.Append("  ModVersion: ").Append(ModVersion).Append("\n");
        sb.Append("  ModLink: ").Append(ModLink).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        yield break;
    }
}
