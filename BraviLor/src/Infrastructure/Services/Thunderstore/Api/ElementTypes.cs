/*
 * Describes element shapes in Thunderstore's API responses: package categories, communities and
 * their cards, wiki page indexes, upload part URLs, and the listing-review and user-media
 * statuses. Each property binds through System.Text.Json to the snake_case key its
 * JsonPropertyName names, and each class is partial, so another declaration of the same class can
 * add members.
 */
namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

// The element types that the generated models above name; shapes from Thunderstore's API schema.

public partial class PackageCategory
{
    /// <summary>
    /// These strings have no initializer: a response that omits the key leaves them null despite
    /// their non-nullable type.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("name")]
    public string Name { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("slug")]
    public string Slug { get; set; }
}

public partial class Community
{
    [global::System.Text.Json.Serialization.JsonPropertyName("identifier")]
    public string Identifier { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Null when the key is missing or holds JSON null.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("discord_url")]
    public string? Discord_url { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("wiki_url")]
    public string? Wiki_url { get; set; }

    /// <summary>
    /// bool? keeps a missing or null flag apart from an explicit false.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("require_package_listing_approval")]
    public bool? Require_package_listing_approval { get; set; }
}

public partial class CommunityCard
{
    [global::System.Text.Json.Serialization.JsonPropertyName("bg_image_src")]
    public string? Bg_image_src { get; set; }

    /// <summary>
    /// A missing download_count reads as 0, not null.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("download_count")]
    public int Download_count { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("identifier")]
    public string Identifier { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("name")]
    public string Name { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("package_count")]
    public int Package_count { get; set; }
}

public partial class AvailableCommunity
{
    /// <summary>
    /// Starts as an empty Community, so a response without the community key still gives a non-null
    /// object, though its strings stay null.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("community")]
    public Community Community { get; set; } = new Community();

    /// <summary>
    /// Starts empty, so a response without categories gives an empty collection rather than null;
    /// JSON null would still set null.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("categories")]
    public global::System.Collections.Generic.ICollection<PackageCategory> Categories { get; set; } = new global::System.Collections.ObjectModel.Collection<PackageCategory>();

    [global::System.Text.Json.Serialization.JsonPropertyName("url")]
    public string Url { get; set; }
}

public partial class WikiPageIndex
{
    [global::System.Text.Json.Serialization.JsonPropertyName("id")]
    public string Id { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("title")]
    public string Title { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("slug")]
    public string Slug { get; set; }

    /// <summary>
    /// Parsed from ISO 8601 text; a missing key leaves default(DateTimeOffset), the year 1 at
    /// offset zero.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("datetime_created")]
    public global::System.DateTimeOffset Datetime_created { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("datetime_updated")]
    public global::System.DateTimeOffset Datetime_updated { get; set; }
}

public partial class PackageWiki
{
    [global::System.Text.Json.Serialization.JsonPropertyName("namespace")]
    public string Namespace { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("name")]
    public string Name { get; set; }

    /// <summary>
    /// Same default-object pattern as AvailableCommunity.Community.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("wiki")]
    public Wiki Wiki { get; set; } = new Wiki();
}

public partial class UploadPartUrl
{
    [global::System.Text.Json.Serialization.JsonPropertyName("part_number")]
    public int Part_number { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("url")]
    public string Url { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("offset")]
    public long Offset { get; set; }

    [global::System.Text.Json.Serialization.JsonPropertyName("length")]
    public long Length { get; set; }
}

/// <summary>
/// JsonStringEnumMemberName maps JSON text such as "approved" to Approved only when a
/// JsonStringEnumConverter is in the serializer options or on the type; without one the enum reads
/// and writes as numbers.
/// </summary>
public enum PackageListingExperimentalReview_status
{
    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("unreviewed")]
    Unreviewed,

    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("approved")]
    Approved,

    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("rejected")]
    Rejected,
}

/// <summary>
/// Same string mapping; as a number, UploadError is 3 because members count up from Initial at 0.
/// </summary>
public enum UserMediaStatus
{
    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("initial")]
    Initial,

    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("upload_initiated")]
    UploadInitiated,

    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("upload_created")]
    UploadCreated,

    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("upload_error")]
    UploadError,

    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("upload_complete")]
    UploadComplete,

    [global::System.Text.Json.Serialization.JsonStringEnumMemberName("upload_aborted")]
    UploadAborted,
}
