using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// SignupStatusResponse
/// </summary>
public class SignupStatusResponse : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SignupStatusResponse" /> class.
    /// </summary>
    /// <param name="isSignedUp">isSignedUp (required).</param>
    /// <param name="hasAlphaAccess">hasAlphaAccess (required).</param>
    [JsonConstructor]
    public SignupStatusResponse(bool isSignedUp, bool hasAlphaAccess)
    {
        IsSignedUp = isSignedUp;
        HasAlphaAccess = hasAlphaAccess;
    }

    /// <summary>
    /// Gets or Sets IsSignedUp
    /// </summary>
    [JsonPropertyName("isSignedUp")]
    public bool IsSignedUp { get; set; }

    /// <summary>
    /// Gets or Sets HasAlphaAccess
    /// </summary>
    [JsonPropertyName("hasAlphaAccess")]
    public bool HasAlphaAccess { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class SignupStatusResponse {\n");
        sb.Append("  IsSignedUp: ").Append(IsSignedUp).Append("\n");
        sb.Append("  HasAlphaAccess: ").Append(HasAlphaAccess).Append("\n");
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
