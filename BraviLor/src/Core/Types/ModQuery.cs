namespace BraviLor.Core.Types;

public enum ModSortByQuery
{
    Name,
    Author,
    Downloads,
    Rating,
    Created,
    LastUpdated,
}

/// <summary>
/// A search over a site's catalogue: text in the name, any of the categories, an order, then a page
/// of Limit results from Offset.
/// </summary>
public record ModQuery
{
    public string? Text { get; init; }

    public string[]? IncludeCategories { get; init; }

    public ModSortByQuery? SortBy { get; init; }

    public bool Descending { get; init; }

    public int Offset { get; init; }

    public int Limit { get; init; }
}

/// <summary>
/// One page of a query's results and the number of results on all pages.
/// </summary>
public record PagedQueryResult<T>(ICollection<T> Page, int TotalResults);

/// <summary>
/// Runs a search for a search view: text, sort key, order, skip and take, and the tags to include.
/// </summary>
public delegate Task<PagedQueryResult<T>> SearchFunc<T, TSort>(string text, TSort sortBy, bool descending, int skip, int take, string[] tags, CancellationToken ct);
