using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace BraviLor.Core.Api
{
    // The element types that the records of this folder name; shapes from the REST schema their
    // field names follow.

    /// <summary>
    /// The agree and disagree buttons of a terms object.
    /// </summary>
    public record Buttons(
        [property: JsonPropertyName("agree")] TermsButton Agree,
        [property: JsonPropertyName("disagree")] TermsButton Disagree);

    public record TermsButton([property: JsonPropertyName("text")] string Text);

    /// <summary>
    /// The links of a terms object.
    /// </summary>
    public record Links(
        [property: JsonPropertyName("website")] TermsLink Website,
        [property: JsonPropertyName("terms")] TermsLink Terms,
        [property: JsonPropertyName("privacy")] TermsLink Privacy,
        [property: JsonPropertyName("refund")] TermsLink Refund,
        [property: JsonPropertyName("manage")] TermsLink Manage);

    public record TermsLink(
        [property: JsonPropertyName("text")] string Text,
        [property: JsonPropertyName("url")] string Url,
        [property: JsonPropertyName("required")] bool Required);

    /// <summary>
    /// The error of an error object.
    /// </summary>
    public record Error(
        [property: JsonPropertyName("code")] int Code,
        [property: JsonPropertyName("error_ref")] int Error_ref,
        [property: JsonPropertyName("message")] string Message,
        [property: JsonPropertyName("errors")] IDictionary<string, string>? Errors);

    /// <summary>
    /// A tag group's name by language code.
    /// </summary>
    public class Name_localization : Dictionary<string, string>
    {
    }

    /// <summary>
    /// A tag's translations by language code.
    /// </summary>
    public record Tags_localization(
        [property: JsonPropertyName("tag")] string Tag,
        [property: JsonPropertyName("translations")] IDictionary<string, string> Translations);
}
