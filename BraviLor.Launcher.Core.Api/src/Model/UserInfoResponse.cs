using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// UserInfoResponse
/// </summary>
public class UserInfoResponse : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UserInfoResponse" /> class.
    /// </summary>
    /// <param name="userGuid">userGuid (required).</param>
    /// <param name="email">email (required).</param>
    /// <param name="username">username (required).</param>
    /// <param name="discordId">discordId.</param>
    /// <param name="bio">bio.</param>
    /// <param name="avatarUrl">avatarUrl.</param>
    [JsonConstructor]
    public UserInfoResponse(string userGuid, string email, string username, Option<string> discordId = default, Option<string> bio = default, Option<string> avatarUrl = default)
    {
        UserGuid = userGuid;
        Email = email;
        Username = username;
        DiscordIdOption = discordId;
        BioOption = bio;
        AvatarUrlOption = avatarUrl;
    }

    /// <summary>
    /// Gets or Sets UserGuid
    /// </summary>
    [JsonPropertyName("userGuid")]
    public string UserGuid { get; set; }

    /// <summary>
    /// Gets or Sets Email
    /// </summary>
    [JsonPropertyName("email")]
    public string Email { get; set; }

    /// <summary>
    /// Gets or Sets Username
    /// </summary>
    [JsonPropertyName("username")]
    public string Username { get; set; }

    /// <summary>
    /// Used to track the state of DiscordId
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string> DiscordIdOption { get; private set; }

    /// <summary>
    /// Gets or Sets DiscordId
    /// </summary>
    [JsonPropertyName("discordId")]
    public string DiscordId { get { return this.DiscordIdOption; } set { this.DiscordIdOption = new Option<string>(value); } }

    /// <summary>
    /// Used to track the state of Bio
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string> BioOption { get; private set; }

    /// <summary>
    /// Gets or Sets Bio
    /// </summary>
    [JsonPropertyName("bio")]
    public string Bio { get { return this.BioOption; } set { this.BioOption = new Option<string>(value); } }

    /// <summary>
    /// Used to track the state of AvatarUrl
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string> AvatarUrlOption { get; private set; }

    /// <summary>
    /// Gets or Sets AvatarUrl
    /// </summary>
    [JsonPropertyName("avatarUrl")]
    public string AvatarUrl { get { return this.AvatarUrlOption; } set { this.AvatarUrlOption = new Option<string>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class UserInfoResponse {\n");
        sb.Append("  UserGuid: ").Append(UserGuid).Append("\n");
        sb.Append("  Email: ").Append(Email).Append("\n");
        sb.Append("  Username: ").Append(Username).Append("\n");
        sb.Append("  DiscordId: ").Append(DiscordId).Append("\n");
        sb.Append("  Bio: ").Append(Bio).Append("\n");
        sb.Append("  AvatarUrl: ").Append(AvatarUrl).Append("\n");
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
