using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// AuthResult
/// </summary>
public class AuthResult : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AuthResult" /> class.
    /// </summary>
    /// <param name="accessToken">accessToken (required).</param>
    /// <param name="refreshToken">refreshToken (required).</param>
    /// <param name="userGuid">userGuid (required).</param>
    /// <param name="username">username (required).</param>
    [JsonConstructor]
    public AuthResult(string accessToken, string refreshToken, Guid userGuid, string username)
    {
        AccessToken = accessToken;
        RefreshToken = refreshToken;
        UserGuid = userGuid;
        Username = username;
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
    /// Gets or Sets UserGuid
    /// </summary>
    [JsonPropertyName("userGuid")]
    public Guid UserGuid { get; set; }

    /// <summary>
    /// Gets or Sets Username
    /// </summary>
    [JsonPropertyName("username")]
    public string Username { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class AuthResult {\n");
        sb.Append("  AccessToken: ").Append(AccessToken).Append("\n");
        sb.Append("  RefreshToken: ").Append(RefreshToken).Append("\n");
        sb.Append("  UserGuid: ").Append(UserGuid).Append("\n");
        sb.Append("  Username: ").Append(Username).Append("\n");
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
