using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// RegionDto
/// </summary>
public class RegionDto : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RegionDto" /> class.
    /// </summary>
    /// <param name="region">region (required).</param>
    /// <param name="pingHost">pingHost (required).</param>
    [JsonConstructor]
    public RegionDto(Region region, string pingHost)
    {
        Region = region;
        PingHost = pingHost;
    }

    /// <summary>
    /// Gets or Sets Region
    /// </summary>
    [JsonPropertyName("region")]
    public Region Region { get; set; }

    /// <summary>
    /// Gets or Sets PingHost
    /// </summary>
    [JsonPropertyName("pingHost")]
    public string PingHost { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class RegionDto {\n");
        sb.Append("  Region: ").Append(Region).Append("\n");
        sb.Append("  PingHost: ").Append(PingHost).Append("\n");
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
