namespace BraviLor.Core.Types;

/// <summary>
/// What a hosting site tells about one version of a mod.
/// </summary>
public class ModMetadata
{
    public string platform_id { get; set; } = "";

    public string versionless_id { get; set; } = "";

    public string author { get; set; } = "";

    public string name { get; set; } = "";

    public string description { get; set; } = "";

    public string version { get; set; } = "";

    public string downloadLink { get; set; } = "";

    public string viewLink { get; set; } = "";

    public string logoLink { get; set; } = "";
}

/// <summary>
/// A mod's metadata as a site's catalogue lists it, with the figures queries filter and sort on.
/// </summary>
public class OnlineModMetadata : ModMetadata
{
    public int downloads { get; set; }

    public DateTime created { get; set; }

    public DateTime lastUpdated { get; set; }

    public UpvoteCountModRating? rating { get; set; }

    public List<string> tags { get; set; } = [];
}
