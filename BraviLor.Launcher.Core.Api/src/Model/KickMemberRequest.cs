using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// KickMemberRequest
/// </summary>
public class KickMemberRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="KickMemberRequest" /> class.
    /// </summary>
    /// <param name="userGuid">userGuid (required).</param>
    [JsonConstructor]
    public KickMemberRequest(string userGuid)
    {
        UserGuid = userGuid;
    }

    /// <summary>
    /// Gets or Sets UserGuid
    /// </summary>
    [JsonPropertyName("userGuid")]
    public string UserGuid { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class KickMemberRequest {\n");
        sb.Append("  UserGuid: ").Append(UserGuid).Append("\n");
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
