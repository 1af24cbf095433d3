namespace BraviLor.Infrastructure.Services.Thunderstore.Api
{
    /// <summary>
    /// Experimental package listing type. Ensure your application can handle changes that may be made to the type without warning.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PackageListingExperimental
    {
        [System.Text.Json.Serialization.JsonPropertyName("has_nsfw_content")]
        public bool? Has_nsfw_content { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("categories")]
        public string[] Categories { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("community")]
        public string Community { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("review_status")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public PackageListingExperimentalReview_status? Review_status { get; set; }

    }

    /// <summary>
    /// Experimental package type. Ensure your application can handle changes that may be made to the type without warning.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PackageExperimental
    {
        [System.Text.Json.Serialization.JsonPropertyName("namespace")]
        public string Namespace { get; set; }

        /// <summary>
        /// Unique name of the package, without namespace info included.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(128, MinimumLength = 1)]
        public string Name { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("full_name")]
        public string Full_name { get; set; }

        /// <summary>
        /// Username for the owning user for this package
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("owner")]
        public string Owner { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("package_url")]
        public string Package_url { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("date_created")]
        public System.DateTimeOffset? Date_created { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public System.DateTimeOffset? Date_updated { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("rating_score")]
        public int Rating_score { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("is_pinned")]
        public bool? Is_pinned { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("is_deprecated")]
        public bool? Is_deprecated { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("total_downloads")]
        public int Total_downloads { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("latest")]
        [System.ComponentModel.DataAnnotations.Required]
        public PackageVersionExperimental Latest { get; set; } = new PackageVersionExperimental();

        [System.Text.Json.Serialization.JsonPropertyName("community_listings")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<PackageListingExperimental> Community_listings { get; set; } = new System.Collections.ObjectModel.Collection<PackageListingExperimental>();

    }

    /// <summary>
    /// Expanded container type holding information about a package&apos;s wiki as well as its pages.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Wiki
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("title")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Title { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("slug")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Slug { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("datetime_created")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset Datetime_created { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("datetime_updated")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset Datetime_updated { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("pages")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<WikiPageIndex> Pages { get; set; } = new System.Collections.ObjectModel.Collection<WikiPageIndex>();

    }

    /// <summary>
    /// A list of packages and an indication if the last record in the result set is the last record for this endpoint.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PackageWikiListResponse
    {
        /// <summary>
        /// Cursor marking the last record in the result set.
        /// 
        /// Can be used to retrieve the next set of records which are older than the last record in the current result set by providing it via the &apos;cursor&apos; query parameter.
        /// 
        /// Only provided in case there are more records after the last record in the current result set.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("cursor")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset Cursor { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("has_more")]
        public bool Has_more { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("results")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<PackageWiki> Results { get; set; } = new System.Collections.ObjectModel.Collection<PackageWiki>();

    }

    /// <summary>
    /// A larger container type representing a single wiki page and its content.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class WikiPage
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Id { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("title")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(512, MinimumLength = 1)]
        public string Title { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("slug")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Slug { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("datetime_created")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset Datetime_created { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("datetime_updated")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset Datetime_updated { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("markdown_content")]
        [System.ComponentModel.DataAnnotations.Required]
        public string Markdown_content { get; set; }

    }

    /// <summary>
    /// The result of a package submission.
    /// </summary>
    /// <remarks>
    /// PackageSubmissionResult
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PackageSubmissionResult
    {
        [System.Text.Json.Serialization.JsonPropertyName("package_version")]
        [System.ComponentModel.DataAnnotations.Required]
        public PackageVersionExperimental Package_version { get; set; } = new PackageVersionExperimental();

        /// <summary>
        /// A list of communities the package version can be submitted to.
        /// 
        /// Note that these communities are the communities that the submission&apos;s upload does not already have any active submissions to.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("available_communities")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<AvailableCommunity> Available_communities { get; set; } = new System.Collections.ObjectModel.Collection<AvailableCommunity>();

    }

    /// <summary>
    /// The contents of the metadata.json file for a package submission.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PackageSubmissionMetadata
    {
        /// <summary>
        /// The package&apos;s author name
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("author_name")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Author_name { get; set; }

        /// <summary>
        /// A list of categories which apply to the package.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("categories")]
        public System.Collections.Generic.ICollection<string> Categories { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("has_nsfw_content")]
        public bool Has_nsfw_content { get; set; }

        /// <summary>
        /// UUID to upload the package content to which will be used for this package version after a successful upload.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("upload_uuid")]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.Guid Upload_uuid { get; set; }

        /// <summary>
        /// A dictionary of categories to use for each of the target communities.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("community_categories")]
        public System.Collections.Generic.IDictionary<string, System.Collections.Generic.ICollection<string>> Community_categories { get; set; }

        /// <summary>
        /// List of communities to submit the package to.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("communities")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<string> Communities { get; set; } = new System.Collections.ObjectModel.Collection<string>();

    }

    /// <summary>
    /// An object representing a user-uploaded file that has been temporarily stored on Thunderstore.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class UserMedia
    {
        [System.Text.Json.Serialization.JsonPropertyName("uuid")]
        public System.Guid? Uuid { get; set; }

        /// <summary>
        /// The file name to display to clients
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("filename")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.StringLength(1024, MinimumLength = 1)]
        public string Filename { get; set; }

        /// <summary>
        /// The file size in bytes
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("size")]
        [System.ComponentModel.DataAnnotations.Range(0, 9.2233720368547758E+18)]
        public long Size { get; set; }

        /// <summary>
        /// The time the media object was created
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("datetime_created")]
        public System.DateTimeOffset? Datetime_created { get; set; }

        /// <summary>
        /// The time the media object is set to expire and be automatically deleted
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("expiry")]
        public System.DateTimeOffset? Expiry { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("status")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public UserMediaStatus? Status { get; set; }

    }

    /// <summary>
    /// The response object for the initiate-upload endpoints.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class UserMediaInitiateUploadResponse
    {
        [System.Text.Json.Serialization.JsonPropertyName("user_media")]
        [System.ComponentModel.DataAnnotations.Required]
        public UserMedia User_media { get; set; } = new UserMedia();

        [System.Text.Json.Serialization.JsonPropertyName("upload_urls")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<UploadPartUrl> Upload_urls { get; set; } = new System.Collections.ObjectModel.Collection<UploadPartUrl>();

    }

    /// <summary>
    /// Object containing information about a package listing.
    /// 
    /// Mostly same as defined in PackageVersionExperimental, but without the manifest_v1 contents.
    /// Contains a versions array as an additional property, containing pages of all available package versions, with latest version being returned first.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PackageListing
    {
        /// <summary>
        /// Unique name of the package, without namespace info included.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("full_name")]
        public string Full_name { get; set; }

        /// <summary>
        /// Username for the owning user for this package
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("owner")]
        public string Owner { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("package_url")]
        public string Package_url { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("donation_link")]
        public string Donation_link { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("date_created")]
        public string Date_created { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public string Date_updated { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("uuid4")]
        public string Uuid4 { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("rating_score")]
        public int Rating_score { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("is_pinned")]
        public bool? Is_pinned { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("is_deprecated")]
        public bool? Is_deprecated { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("has_nsfw_content")]
        public bool? Has_nsfw_content { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("categories")]
        public string[] Categories { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("versions")]
        public PackageVersionExperimental[] Versions { get; set; }

    }

    /// <summary>
    /// An object containing a single page of communities.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Response
    {
        /// <summary>
        /// Link to the next page, or null if this is the final page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("next")]
        public System.Uri Next { get; set; }

        /// <summary>
        /// Link to the previous page, or null if this is the first page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("previous")]
        public System.Uri Previous { get; set; }

        /// <summary>
        /// The array of current page of communities.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("results")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<Community> Results { get; set; } = new System.Collections.ObjectModel.Collection<Community>();

    }

    /// <summary>
    /// An object containing a single page of categories.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Response2
    {
        /// <summary>
        /// Link to the next page, or null if this is the final page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("next")]
        public System.Uri Next { get; set; }

        /// <summary>
        /// Link to the previous page, or null if this is the first page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("previous")]
        public System.Uri Previous { get; set; }

        /// <summary>
        /// The array of current page of categories.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("results")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<PackageCategory> Results { get; set; } = new System.Collections.ObjectModel.Collection<PackageCategory>();

    }

    /// <summary>
    /// An object containing a single page of packages.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class Response3
    {
        /// <summary>
        /// Link to the next page, or null if this is the final page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("next")]
        public System.Uri Next { get; set; }

        /// <summary>
        /// Link to the previous page, or null if this is the first page.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("previous")]
        public System.Uri Previous { get; set; }

        /// <summary>
        /// The array of current page of packages.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("results")]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<PackageExperimental> Results { get; set; } = new System.Collections.ObjectModel.Collection<PackageExperimental>();

    }
}
