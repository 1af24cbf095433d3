using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// GetServersResponse
/// </summary>
public class GetServersResponse : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="GetServersResponse" /> class.
    /// </summary>
    /// <param name="servers">servers (required).</param>
    [JsonConstructor]
    public GetServersResponse(List<ServerDto> servers)
    {
        Servers = servers;
    }

    /// <summary>
    /// Gets or Sets Servers
    /// </summary>
    [JsonPropertyName("servers")]
    public List<ServerDto> Servers { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class GetServersResponse {\n");
        sb.Append("  Servers: ").Append(Servers).Append("\n");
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
