using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// ChangePasswordRequest
/// </summary>
public class ChangePasswordRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChangePasswordRequest" /> class.
    /// </summary>
    /// <param name="currentPassword">currentPassword (required).</param>
    /// <param name="newPassword">newPassword (required).</param>
    [JsonConstructor]
    public ChangePasswordRequest(string currentPassword, string newPassword)
    {
        CurrentPassword = currentPassword;
        NewPassword = newPassword;
    }

    /// <summary>
    /// Gets or Sets CurrentPassword
    /// </summary>
    [JsonPropertyName("currentPassword")]
    public string CurrentPassword { get; set; }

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
        sb.Append("class ChangePasswordRequest {\n");
        sb.Append("  CurrentPassword: ").Append(CurrentPassword).Append("\n");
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
