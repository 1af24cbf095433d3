using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// PasswordResetRequest
/// </summary>
public class PasswordResetRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PasswordResetRequest" /> class.
    /// </summary>
    /// <param name="email">email (required).</param>
    /// <param name="token">token (required).</param>
    /// <param name="newPassword">newPassword (required).</param>
    [JsonConstructor]
    public PasswordResetRequest(string email, string token, string newPassword)
    {
        Email = email;
        Token = token;
        NewPassword = newPassword;
    }

    /// <summary>
    /// Gets or Sets Email
    /// </summary>
    [JsonPropertyName("email")]
    public string Email { get; set; }

    /// <summary>
    /// Gets or Sets Token
    /// </summary>
    [JsonPropertyName("token")]
    public string Token { get; set; }

    /// <summary>
    /// Gets or Sets NewPassword
    /// </summary>
    [JsonPropertyName("newPassword")]
    public string NewPassword { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class PasswordResetRequest {\n");
        sb.Append("  Email: ").Append(Email).Append("\n");
        sb.Append("  Token: ").Append(Token).Append("\n");
        sb.Append("  NewPassword: ").Append(NewPassword).Append("\n");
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
