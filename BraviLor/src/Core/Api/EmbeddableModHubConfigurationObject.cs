#if NET5_0_OR_GREATER
#nullable enable
#pragma warning disable CS8603 // Possible null reference return.
#pragma warning disable CS8604 // Possible null reference argument.
#pragma warning disable CS8613 // Nullability of reference types in return type doesn't match implicitly implemented member.
#pragma warning disable CS8714 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match 'notnull' constraint.
#endif
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 162 // Disable "CS0162 Unreachable code"
#pragma warning disable 219 // Disable "CS0219 The variable 'name' is assigned but its value is never used"
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' ..."
#pragma warning disable 1573 // Disable "CS1573 Parameter '{parameterName}' has no matching param tag in the XML comment for ..."
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 7028 // Disable "CS7028: The `<inheritdoc />` tag references documentation for parameter `{paramRef}`, but there is no parameter by that name".
#pragma warning disable SA1010 // Opening square brackets should be spaced correctly
#pragma warning disable SA1000 // Keywords should be spaced correctly
#pragma warning disable SA1008 // Opening parenthesis should be spaced correctly
#pragma warning disable SA1005 // Single line comments should begin with single space
#pragma warning disable SA1011 // Closing square brackets should be spaced correctly
#pragma warning disable SA1025 // Code should not contain multiple whitespace in a row
#pragma warning disable SA1116 // The parameters of a call span multiple lines. This is inconsistent with the rest of the file, where each parameter is specified on a single line.
#pragma warning disable SA1127 // Generic type constraints should be on their own line
#pragma warning disable SA1216 // Using directives should be placed correctly
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1502 // Element should not be on a single line
#pragma warning disable SA1600 // Elements should be documented
#pragma warning disable SA1601 // Partial elements should be documented
#pragma warning disable SA1623 // The documentation text within this {accessibility} block should begin with: Gets or sets...
#pragma warning disable SA1629 // Documentation text should end with a period
#pragma warning disable SA1633 // The file header is missing or invalid
#pragma warning disable SA1649 // File name should match first type name

namespace BraviLor.Core.Api
{
	#pragma warning disable CS8618
	#pragma warning disable CS8625

	/// <summary>
	/// Mod Hub configuration containing site settings, display options, and authentication configuration. Timestamps are Unix epochs in UTC seconds.
	/// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record EmbeddableModHubConfigurationObject 
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public EmbeddableModHubConfigurationObject(System.Collections.Generic.ICollection<object> agreement_urls, bool? allow_commenting, bool? allow_discord_auth, bool? allow_downloading, bool? allow_egs_auth, bool? allow_email_auth, bool? allow_filtering, bool? allow_google_auth, bool? allow_infinite_scroll, bool? allow_links, bool? allow_PSN_auth, bool? allow_rating, bool? allow_reporting, bool? allow_searching, bool? allow_sso_auth, bool? allow_steam_auth, bool? allow_subscribing, bool? allow_xbox_auth, string company_name, string css, int? date_added, int? date_updated, int? id, int? min_age, string name, int? results_per_page, bool? show_collection, bool? show_comments, bool? show_guides, bool? show_sort_tabs, bool? show_user_avatars, string style, System.Collections.Generic.ICollection<string> urls)
        {
            Id = id;
            Name = name;
            Urls = urls;
            Style = style;
            Css = css;
            Allow_subscribing = allow_subscribing;
            Allow_rating = allow_rating;
            Allow_reporting = allow_reporting;
            Allow_downloading = allow_downloading;
            Allow_commenting = allow_commenting;
            Allow_filtering = allow_filtering;
            Allow_searching = allow_searching;
            Allow_infinite_scroll = allow_infinite_scroll;
            Allow_email_auth = allow_email_auth;
            Allow_sso_auth = allow_sso_auth;
            Allow_steam_auth = allow_steam_auth;
            Allow_PSN_auth = allow_PSN_auth;
            Allow_xbox_auth = allow_xbox_auth;
            Allow_egs_auth = allow_egs_auth;
            Allow_discord_auth = allow_discord_auth;
            Allow_google_auth = allow_google_auth;
            Show_collection = show_collection;
            Show_comments = show_comments;
            Show_guides = show_guides;
            Show_user_avatars = show_user_avatars;
            Show_sort_tabs = show_sort_tabs;
            Allow_links = allow_links;
            Results_per_page = results_per_page;
            Min_age = min_age;
            Date_added = date_added;
            Date_updated = date_updated;
            Company_name = company_name;
            Agreement_urls = agreement_urls;
        }

        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; } = default!;

        /// <summary>
        /// Display name of the mod hub instance.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        [System.ComponentModel.DataAnnotations.StringLength(32)]
        public string Name { get; init; } = default!;

        /// <summary>
        /// Allowed domains for this mod hub.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("urls")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public System.Collections.Generic.ICollection<string> Urls { get; init; } = default!;

        /// <summary>
        /// Custom CSS for the mod hub page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("style")]
        [System.ComponentModel.DataAnnotations.StringLength(10000)]
        public string Style { get; init; }

        /// <summary>
        /// Custom CSS for the embedded mod hub widget.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("css")]
        [System.ComponentModel.DataAnnotations.StringLength(10000)]
        public string Css { get; init; }

        /// <summary>
        /// Allow visitors to subscribe to mods.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_subscribing")]
        public bool? Allow_subscribing { get; init; }

        /// <summary>
        /// Allow visitors to rate mods.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_rating")]
        public bool? Allow_rating { get; init; }

        /// <summary>
        /// Allow visitors to report mods.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_reporting")]
        public bool? Allow_reporting { get; init; }

        /// <summary>
        /// Allow visitors to download mods.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_downloading")]
        public bool? Allow_downloading { get; init; }

        /// <summary>
        /// Allow visitors to comment on mods.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_commenting")]
        public bool? Allow_commenting { get; init; }

        /// <summary>
        /// Allow visitors to use filtering options.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_filtering")]
        public bool? Allow_filtering { get; init; }

        /// <summary>
        /// Allow visitors to use search options.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_searching")]
        public bool? Allow_searching { get; init; }

        /// <summary>
        /// Enable infinite scroll pagination.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_infinite_scroll")]
        public bool? Allow_infinite_scroll { get; init; }

        /// <summary>
        /// Allow users to login using email authentication.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_email_auth")]
        public bool? Allow_email_auth { get; init; }

        /// <summary>
        /// Allow users to login using single sign-on authentication.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_sso_auth")]
        public bool? Allow_sso_auth { get; init; }

        /// <summary>
        /// Allow users to login using Steam authentication.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_steam_auth")]
        public bool? Allow_steam_auth { get; init; }

        /// <summary>
        /// Allow users to login using PSN authentication.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_PSN_auth")]
        public bool? Allow_PSN_auth { get; init; }

        /// <summary>
        /// Allow users to login using Xbox authentication.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_xbox_auth")]
        public bool? Allow_xbox_auth { get; init; }

        /// <summary>
        /// Allow users to login using Epic Games authentication.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_egs_auth")]
        public bool? Allow_egs_auth { get; init; }

        /// <summary>
        /// Allow users to login using Discord authentication.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_discord_auth")]
        public bool? Allow_discord_auth { get; init; }

        /// <summary>
        /// Allow users to login using Google authentication.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_google_auth")]
        public bool? Allow_google_auth { get; init; }

        /// <summary>
        /// Allow visitors to access the full mod collection.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("show_collection")]
        public bool? Show_collection { get; init; }

        /// <summary>
        /// Show comments on mod pages.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("show_comments")]
        public bool? Show_comments { get; init; }

        /// <summary>
        /// Show guides for mods.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("show_guides")]
        public bool? Show_guides { get; init; }

        /// <summary>
        /// Show user avatars in comments and member listings.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("show_user_avatars")]
        public bool? Show_user_avatars { get; init; }

        /// <summary>
        /// Show sorting tabs.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("show_sort_tabs")]
        public bool? Show_sort_tabs { get; init; }

        /// <summary>
        /// Allow the use of links in submitted text content.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("allow_links")]
        public bool? Allow_links { get; init; }

        /// <summary>
        /// Number of results to show per page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("results_per_page")]
        public int? Results_per_page { get; init; }

        /// <summary>
        /// Minimum content rating age level required to view this mod hub.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("min_age")]
        public int? Min_age { get; init; }

        /// <summary>
        /// UTC epoch timestamp (seconds) when added.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }

        /// <summary>
        /// UTC epoch timestamp (seconds) when last updated.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public int? Date_updated { get; init; }

        /// <summary>
        /// Company name shown on the mod hub page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("company_name")]
        public string Company_name { get; init; }

        /// <summary>
        /// URLs to agreement documents shown during registration or login.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("agreement_urls")]
        [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public System.Collections.Generic.ICollection<object> Agreement_urls { get; init; }
    }
}

#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 8604
#pragma warning restore 8625
