using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// GenerateInviteToServerResponse
/// </summary>
public class GenerateInviteToServerResponse : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GenerateInviteToServerResponse" /> class.
    /// </summary>
    /// <param name="inviteCode">inviteCode (required).</param>
    [JsonConstructor]
    public GenerateInviteToServerResponse(string inviteCode)
    {
        InviteCode = inviteCode;
    }

    /// <summary>
    /// Gets or Sets InviteCode
    /// </summary>
    [JsonPropertyName("inviteCode")]
    public string InviteCode { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class GenerateInviteToServerResponse {\n");
        sb.Append("  InviteCode: ").Append(InviteCode).Append("\n");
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
