namespace BraviLor.Core.Api;

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public record GameObject : IEquatable<GameObject>
{
    [System.Text.Json.Serialization.JsonPropertyName("id")]
    public int? Id { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("status")]
    public int? Status { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("submitted_by")]
    public object? Submitted_by { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("date_added")]
    public int? Date_added { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("date_updated")]
    public int? Date_updated { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("date_live")]
    public int? Date_live { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("presentation_option")]
    public int? Presentation_option { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("submission_option")]
    public int? Submission_option { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("dependency_option")]
    public int? Dependency_option { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("curation_option")]
    public int? Curation_option { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("community_options")]
    public int? Community_options { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("monetization_options")]
    public int? Monetization_options { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("monetization_team")]
    public GameMonetizationTeamObject? Monetization_team { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("revenue_options")]
    public int? Revenue_options { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("max_stock")]
    public int? Max_stock { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("api_access_options")]
    public int? Api_access_options { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("maturity_options")]
    public int? Maturity_options { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("ugc_name")]
    public string? Ugc_name { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("token_name")]
    public string? Token_name { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("icon")]
    public IconObject? Icon { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("logo")]
    public LogoObject? Logo { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("header")]
    public HeaderImageObject? Header { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("name")]
    public string? Name { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("name_id")]
    public string? Name_id { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("summary")]
    public string? Summary { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("instructions")]
    public string? Instructions { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("instructions_url")]
    public string? Instructions_url { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("profile_url")]
    public string? Profile_url { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("other_urls")]
    public ICollection<GameOtherUrlsObject>? Other_urls { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("tag_options")]
    public ICollection<GameTagOptionLocalizedObject>? Tag_options { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("stats")]
    public GameStatsObject? Stats { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("theme")]
    public ThemeObject? Theme { get; init; }

    [System.Text.Json.Serialization.JsonPropertyName("platforms")]
    public ICollection<GamePlatformsObject>? Platforms { get; init; }

    [System.Text.Json.Serialization.JsonConstructor]
    public GameObject(int? api_access_options, int? community_options, int? curation_option, int? date_added, int? date_live, int? date_updated, int? dependency_option, HeaderImageObject? header, IconObject? icon, int? id, string? instructions, string? instructions_url, LogoObject? logo, int? maturity_options, int? max_stock, int? monetization_options, GameMonetizationTeamObject? monetization_team, string? name, string? name_id, ICollection<GameOtherUrlsObject>? other_urls, ICollection<GamePlatformsObject>? platforms, int? presentation_option, string? profile_url, int? revenue_options, GameStatsObject? stats, int? status, int? submission_option, object? submitted_by, string? summary, ICollection<GameTagOptionLocalizedObject>? tag_options, ThemeObject? theme, string? token_name, string? ugc_name)
    {
        Id = id;
        Status = status;
        Submitted_by = submitted_by;
        Date_added = date_added;
        Date_updated = date_updated;
        Date_live = date_live;
        Presentation_option = presentation_option;
        Submission_option = submission_option;
        Dependency_option = dependency_option;
        Curation_option = curation_option;
        Community_options = community_options;
        Monetization_options = monetization_options;
        Monetization_team = monetization_team;
        Revenue_options = revenue_options;
        Max_stock = max_stock;
        Api_access_options = api_access_options;
        Maturity_options = maturity_options;
        Ugc_name = ugc_name;
        Token_name = token_name;
        Icon = icon;
        Logo = logo;
        Header = header;
        Name = name;
        Name_id = name_id;
        Summary = summary;
        Instructions = instructions;
        Instructions_url = instructions_url;
        Profile_url = profile_url;
        Other_urls = other_urls;
        Tag_options = tag_options;
        Stats = stats;
        Theme = theme;
        Platforms = platforms;
    }
}
