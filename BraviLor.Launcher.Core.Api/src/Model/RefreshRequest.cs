using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// RefreshRequest
/// </summary>
public class RefreshRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RefreshRequest" /> class.
    /// </summary>
    /// <param name="refreshToken">refreshToken (required).</param>
    [JsonConstructor]
    public RefreshRequest(string refreshToken)
    {
        RefreshToken = refreshToken;
    }

    /// <summary>
    /// Gets or Sets RefreshToken
    /// </summary>
    [JsonPropertyName("refreshToken")]
    public string RefreshToken { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class RefreshRequest {\n");
        sb.Append("  RefreshToken: ").Append(RefreshToken).Append("\n");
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
