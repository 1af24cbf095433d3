using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// ProblemDetails
/// </summary>
public class ProblemDetails : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProblemDetails" /> class.
    /// </summary>
    /// <param name="title">title.</param>
    /// <param name="status">status.</param>
    /// <param name="detail">detail.</param>
    /// <param name="errors">errors.</param>
    [JsonConstructor]
    public ProblemDetails(Option<string?> title = default, Option<int?> status = default, Option<string?> detail = default, Option<List<ProblemDetailsError>?> errors = default)
    {
        TitleOption = title;
        StatusOption = status;
        DetailOption = detail;
        ErrorsOption = errors;
    }

    /// <summary>
    /// Used to track the state of Title
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> TitleOption { get; private set; }

    /// <summary>
    /// Gets or Sets Title
    /// </summary>
    [JsonPropertyName("title")]
    public string? Title { get { return this.TitleOption; } set { this.TitleOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Status
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> StatusOption { get; private set; }

    /// <summary>
    /// Gets or Sets Status
    /// </summary>
    [JsonPropertyName("status")]
    public int? Status { get { return this.StatusOption; } set { this.StatusOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of Detail
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> DetailOption { get; private set; }

    /// <summary>
    /// Gets or Sets Detail
    /// </summary>
    [JsonPropertyName("detail")]
    public string? Detail { get { return this.DetailOption; } set { this.DetailOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Errors
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<List<ProblemDetailsError>?> ErrorsOption { get; private set; }

    /// <summary>
    /// Gets or Sets Errors
    /// </summary>
    [JsonPropertyName("errors")]
    public List<ProblemDetailsError>? Errors { get { return this.ErrorsOption; } set { this.ErrorsOption = new Option<List<ProblemDetailsError>?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class ProblemDetails {\n");
        sb.Append("  Title: ").Append(Title).Append("\n");
        sb.Append("  Status: ").Append(Status).Append("\n");
        sb.Append("  Detail: ").Append(Detail).Append("\n");
        sb.Append("  Errors: ").Append(Errors).Append("\n");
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
