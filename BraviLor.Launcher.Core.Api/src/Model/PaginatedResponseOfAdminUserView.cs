using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// PaginatedResponseOfAdminUserView
/// </summary>
public class PaginatedResponseOfAdminUserView : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PaginatedResponseOfAdminUserView" /> class.
    /// </summary>
    /// <param name="items">items (required).</param>
    /// <param name="page">page (required).</param>
    /// <param name="limit">limit (required).</param>
    /// <param name="totalCount">totalCount (required).</param>
    [JsonConstructor]
    public PaginatedResponseOfAdminUserView(List<AdminUserView> items, int page, int limit, int totalCount)
    {
        Items = items;
        Page = page;
        Limit = limit;
        TotalCount = totalCount;
    }

    /// <summary>
    /// Gets or Sets Items
    /// </summary>
    [JsonPropertyName("items")]
    public List<AdminUserView> Items { get; set; }

    /// <summary>
    /// Gets or Sets Page
    /// </summary>
    [JsonPropertyName("page")]
    public int Page { get; set; }

    /// <summary>
    /// Gets or Sets Limit
    /// </summary>
    [JsonPropertyName("limit")]
    public int Limit { get; set; }

    /// <summary>
    /// Gets or Sets TotalCount
    /// </summary>
    [JsonPropertyName("totalCount")]
    public int TotalCount { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class PaginatedResponseOfAdminUserView {\n");
        sb.Append("  Items: ").Append(Items).Append("\n");
        sb.Append("  Page: ").Append(Page).Append("\n");
        sb.Append("  Limit: ").Append(Limit).Append("\n");
        sb.Append("  TotalCount: ").Append(TotalCount).Append("\n");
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
