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
/// WukongFilesVersionResponse
/// </summary>
public class WukongFilesVersionResponse : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WukongFilesVersionResponse" /> class.
    /// </summary>
    /// <param name="loaderLink">loaderLink (required).</param>
    /// <param name="modLink">modLink (required).</param>
    [JsonConstructor]
    public WukongFilesVersionResponse(string loaderLink, string modLink)
    {
        LoaderLink = loaderLink;
        ModLink = modLink;
    }

    /// <summary>
    /// Gets or Sets LoaderLink
    /// </summary>
    [JsonPropertyName("loaderLink")]
    public string LoaderLink { get; set; }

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
        sb.Append("class WukongFilesVersionResponse {\n");
        sb.Append("  LoaderLink: ").Append(LoaderLink).Append("\n");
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
