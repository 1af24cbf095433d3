using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// AdminUserView
/// </summary>
public class AdminUserView : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AdminUserView" /> class.
    /// </summary>
    /// <param name="id">id (required).</param>
    /// <param name="userName">userName (required).</param>
    /// <param name="email">email (required).</param>
    /// <param name="createdAt">createdAt (required).</param>
    /// <param name="isBanned">isBanned (required).</param>
    /// <param name="hasAlphaAccess">hasAlphaAccess (required).</param>
    /// <param name="discordId">discordId.</param>
    /// <param name="lastActiveAt">lastActiveAt.</param>
    /// <param name="bio">bio.</param>
    /// <param name="avatar">avatar.</param>
    [JsonConstructor]
    public AdminUserView(int id, string userName, string email, DateTimeOffset createdAt, bool isBanned, bool hasAlphaAccess, Option<string?> discordId = default, Option<DateTimeOffset?> lastActiveAt = default, Option<string?> bio = default, Option<string?> avatar = default)
    {
        Id = id;
        UserName = userName;
        Email = email;
        CreatedAt = createdAt;
        IsBanned = isBanned;
        HasAlphaAccess = hasAlphaAccess;
        DiscordIdOption = discordId;
        LastActiveAtOption = lastActiveAt;
        BioOption = bio;
        AvatarOption = avatar;
    }

    /// <summary>
    /// Gets or Sets Id
    /// </summary>
    [JsonPropertyName("id")]
    public int Id { get; set; }

    /// <summary>
    /// Gets or Sets UserName
    /// </summary>
    [JsonPropertyName("userName")]
    public string UserName { get; set; }

    /// <summary>
    /// Gets or Sets Email
    /// </summary>
    [JsonPropertyName("email")]
    public string Email { get; set; }

    /// <summary>
    /// Gets or Sets CreatedAt
    /// </summary>
    [JsonPropertyName("createdAt")]
    public DateTimeOffset CreatedAt { get; set; }

    /// <summary>
    /// Gets or Sets IsBanned
    /// </summary>
    [JsonPropertyName("isBanned")]
    public bool IsBanned { get; set; }

    /// <summary>
    /// Gets or Sets HasAlphaAccess
    /// </summary>
    [JsonPropertyName("hasAlphaAccess")]
    public bool HasAlphaAccess { get; set; }

    /// <summary>
    /// Used to track the state of DiscordId
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> DiscordIdOption { get; private set; }

    /// <summary>
    /// Gets or Sets DiscordId
    /// </summary>
    [JsonPropertyName("discordId")]
    public string? DiscordId { get { return this.DiscordIdOption; } set { this.DiscordIdOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of LastActiveAt
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<DateTimeOffset?> LastActiveAtOption { get; private set; }

    /// <summary>
    /// Gets or Sets LastActiveAt
    /// </summary>
    [JsonPropertyName("lastActiveAt")]
    public DateTimeOffset? LastActiveAt { get { return this.LastActiveAtOption; } set { this.LastActiveAtOption = new Option<DateTimeOffset?>(value); } }

    /// <summary>
    /// Used to track the state of Bio
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> BioOption { get; private set; }

    /// <summary>
    /// Gets or Sets Bio
    /// </summary>
    [JsonPropertyName("bio")]
    public string? Bio { get { return this.BioOption; } set { this.BioOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Avatar
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> AvatarOption { get; private set; }

    /// <summary>
    /// Gets or Sets Avatar
    /// </summary>
    [JsonPropertyName("avatar")]
    public string? Avatar { get { return this.AvatarOption; } set { this.AvatarOption = new Option<string?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class AdminUserView {\n");
        sb.Append("  Id: ").Append(Id).Append("\n");
        sb.Append("  UserName: ").Append(UserName).Append("\n");
        sb.Append("  Email: ").Append(Email).Append("\n");
        sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
        sb.Append("  IsBanned: ").Append(IsBanned).Append("\n");
        sb.Append("  HasAlphaAccess: ").Append(HasAlphaAccess).Append("\n");
        sb.Append("  DiscordId: ").Append(DiscordId).Append("\n");
        sb.Append("  LastActiveAt: ").Append(LastActiveAt).Append("\n");
        sb.Append("  Bio: ").Append(Bio).Append("\n");
        sb.Append("  Avatar: ").Append(Avatar).Append("\n");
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
