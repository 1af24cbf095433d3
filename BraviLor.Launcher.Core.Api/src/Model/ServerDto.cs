using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// ServerDto
/// </summary>
public class ServerDto : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ServerDto" /> class.
    /// </summary>
    /// <param name="id">id (required).</param>
    /// <param name="name">name (required).</param>
    /// <param name="region">region (required).</param>
    /// <param name="owner">owner (required).</param>
    /// <param name="members">members (required).</param>
    [JsonConstructor]
    public ServerDto(int id, string name, Region region, MemberDto owner, List<MemberDto> members)
    {
        Id = id;
        Name = name;
        Region = region;
        Owner = owner;
        Members = members;
    }

    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public int Id { get; set; }

    /// <summary>
    /// Gets or Sets Name
    /// </summary>
    [JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Gets or Sets Region
    /// </summary>
    [JsonPropertyName("region")]
    public Region Region { get; set; }

    /// <summary>
    /// Gets or Sets Owner
    /// </summary>
    [JsonPropertyName("owner")]
    public MemberDto Owner { get; set; }

    /// <summary>
    /// Gets or Sets Members
    /// </summary>
    [JsonPropertyName("members")]
    public List<MemberDto> Members { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class ServerDto {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  Name: ").Append(Name).Append("\n");
        sb.Append("  Region: ").Append(Region).Append("\n");
        sb.Append("  Owner: ").Append(Owner).Append("\n");
        sb.Append("  Members: ").Append(Members).Append("\n");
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
