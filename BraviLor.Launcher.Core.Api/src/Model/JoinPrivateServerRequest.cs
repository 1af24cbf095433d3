using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// JoinPrivateServerRequest
/// </summary>
public class JoinPrivateServerRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="JoinPrivateServerRequest" /> class.
    /// </summary>
    /// <param name="joinCode">joinCode (required).</param>
    [JsonConstructor]
    public JoinPrivateServerRequest(string joinCode)
    {
        JoinCode = joinCode;
    }

    /// <summary>
    /// Gets or Sets JoinCode
    /// </summary>
    [JsonPropertyName("joinCode")]
    public string JoinCode { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class JoinPrivateServerRequest {\n");
        sb.Append("  JoinCode: ").Append(JoinCode).Append("\n");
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
