using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// BulkUpdateUserRequest
/// </summary>
public class BulkUpdateUserRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BulkUpdateUserRequest" /> class.
    /// </summary>
    /// <param name="userIds">userIds (required).</param>
    /// <param name="hasAlphaAccess">hasAlphaAccess.</param>
    /// <param name="isBanned">isBanned.</param>
    [JsonConstructor]
    public BulkUpdateUserRequest(List<int> userIds, Option<bool?> hasAlphaAccess = default, Option<bool?> isBanned = default)
    {
        UserIds = userIds;
        HasAlphaAccessOption = hasAlphaAccess;
        IsBannedOption = isBanned;
    }

    /// <summary>
    /// Gets or Sets UserIds
    /// </summary>
    [JsonPropertyName("userIds")]
    public List<int> UserIds { get; set; }

    /// <summary>
    /// Used to track the state of HasAlphaAccess
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> HasAlphaAccessOption { get; private set; }

    /// <summary>
    /// Gets or Sets HasAlphaAccess
    /// </summary>
    [JsonPropertyName("hasAlphaAccess")]
    public bool? HasAlphaAccess { get { return this.HasAlphaAccessOption; } set { this.HasAlphaAccessOption = new Option<bool?>(value); } }

    /// <summary>
    /// Used to track the state of IsBanned
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> IsBannedOption { get; private set; }

    /// <summary>
    /// Gets or Sets IsBanned
    /// </summary>
    [JsonPropertyName("isBanned")]
    public bool? IsBanned { get { return this.IsBannedOption; } set { this.IsBannedOption = new Option<bool?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class BulkUpdateUserRequest {\n");
        sb.Append("  UserIds: ").Append(UserIds).Append("\n");
        sb.Append("  HasAlphaAccess: ").Append(HasAlphaAccess).Append("\n");
        sb.Append("  IsBanned: ").Append(IsBanned).Append("\n");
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
