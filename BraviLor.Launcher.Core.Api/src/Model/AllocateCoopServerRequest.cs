using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// AllocateCoopServerRequest
/// </summary>
public class AllocateCoopServerRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AllocateCoopServerRequest" /> class.
    /// </summary>
    /// <param name="virtualServerId">virtualServerId (required).</param>
    /// <param name="varEnvironment">varEnvironment.</param>
    [JsonConstructor]
    public AllocateCoopServerRequest(int virtualServerId, Option<ServerEnvironment?> varEnvironment = default)
    {
        VirtualServerId = virtualServerId;
        VarEnvironmentOption = varEnvironment;
    }

    /// <summary>
    /// Used to track the state of VarEnvironment
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<ServerEnvironment?> VarEnvironmentOption
    {
        get; private set;
    }

    /// <summary>
    /// Gets or Sets VarEnvironment
    /// </summary>
    [JsonPropertyName("environment")]
    public ServerEnvironment? VarEnvironment { get { return this.VarEnvironmentOption; } set { this.VarEnvironmentOption = new Option<ServerEnvironment?>(value); } }

    /// <summary>
    /// Gets or Sets VirtualServerId
    /// </summary>
    [JsonPropertyName("virtualServerId")]
    public int VirtualServerId { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class AllocateCoopServerRequest {\n");
        sb.Append("  VirtualServerId: ").Append(VirtualServerId).Append("\n");
        sb.Append("  VarEnvironment: ").Append(VarEnvironment).Append("\n");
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
