using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// SurveyStatusResponseDto
/// </summary>
public class SurveyStatusResponseDto : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SurveyStatusResponseDto" /> class.
    /// </summary>
    /// <param name="hasAnswered">hasAnswered (required).</param>
    [JsonConstructor]
    public SurveyStatusResponseDto(bool hasAnswered)
    {
        HasAnswered = hasAnswered;
    }

    /// <summary>
    /// Gets or Sets HasAnswered
    /// </summary>
    [JsonPropertyName("hasAnswered")]
    public bool HasAnswered { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class SurveyStatusResponseDto {\n");
        sb.Append("  HasAnswered: ").Append(HasAnswered).Append("\n");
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
