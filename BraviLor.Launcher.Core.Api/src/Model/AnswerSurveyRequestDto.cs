using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// AnswerSurveyRequestDto
/// </summary>
public class AnswerSurveyRequestDto : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AnswerSurveyRequestDto" /> class.
    /// </summary>
    /// <param name="answers">answers (required).</param>
    [JsonConstructor]
    public AnswerSurveyRequestDto(Dictionary<string, string> answers)
    {
        Answers = answers;
    }

    /// <summary>
    /// Gets or Sets Answers
    /// </summary>
    [JsonPropertyName("answers")]
    public Dictionary<string, string> Answers { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class AnswerSurveyRequestDto {\n");
        sb.Append("  Answers: ").Append(Answers).Append("\n");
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
