using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// DownloadServerFileResponse
/// </summary>
public class DownloadServerFileResponse : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DownloadServerFileResponse" /> class.
    /// </summary>
    /// <param name="downloadUrl">downloadUrl (required).</param>
    [JsonConstructor]
    public DownloadServerFileResponse(string downloadUrl)
    {
        DownloadUrl = downloadUrl;
    }

    /// <summary>
    /// Gets or Sets DownloadUrl
    /// </summary>
    [JsonPropertyName("downloadUrl")]
    public string DownloadUrl { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class DownloadServerFileResponse {\n");
        sb.Append("  DownloadUrl: ").Append(DownloadUrl).Append("\n");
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
