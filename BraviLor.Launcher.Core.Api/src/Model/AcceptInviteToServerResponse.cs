using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// AcceptInviteToServerResponse
/// </summary>
public class AcceptInviteToServerResponse : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AcceptInviteToServerResponse" /> class.
    /// </summary>
    /// <param name="serverId">serverId (required).</param>
    [JsonConstructor]
    public AcceptInviteToServerResponse(int serverId)
    {
        ServerId = serverId;
    }

    /// <summary>
    /// Gets or Sets ServerId
    /// </summary>
    [JsonPropertyName("serverId")]
    public int ServerId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class AcceptInviteToServerResponse {\n");
        sb.Append("  ServerId: ").Append(ServerId).Append("\n");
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
