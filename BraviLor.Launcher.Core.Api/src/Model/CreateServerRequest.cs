using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// CreateServerRequest
/// </summary>
public class CreateServerRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CreateServerRequest" /> class.
    /// </summary>
    /// <param name="name">name (required).</param>
    /// <param name="region">region (required).</param>
    [JsonConstructor]
    public CreateServerRequest(string name, Region region)
    {
        Name = name;
        Region = region;
    }

    /// <summary>
    /// Gets or Sets Name
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Gets or Sets Region
    /// </summary>
    [JsonPropertyName("region")]
    public Region Region { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class CreateServerRequest {\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("  Region: ").Append(Region).Append("\n");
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
