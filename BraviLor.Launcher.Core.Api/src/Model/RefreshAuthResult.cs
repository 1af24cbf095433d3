using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// RefreshAuthResult
/// </summary>
public class RefreshAuthResult : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="RefreshAuthResult" /> class.
    /// </summary>
    /// <param name="accessToken">accessToken (required).</param>
    /// <param name="refreshToken">refreshToken (required).</param>
    [JsonConstructor]
    public RefreshAuthResult(string accessToken, string refreshToken)
    {
        AccessToken = accessToken;
        RefreshToken = refreshToken;
    }

    /// <summary>
    /// Gets or Sets AccessToken
    /// </summary>
    [JsonPropertyName("accessToken")]
    public string AccessToken { get; set; }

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
        sb.Append("class RefreshAuthResult {\n");
        sb.Append("  AccessToken: ").Append(AccessToken).Append("\n");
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
