using System.Net;
using BraviLor.Core.Hosting;
using BraviLor.Core.Types;

namespace BraviLor.Tests.Core;

[Collection("ModSites")]
public class SotfModsServiceTests(ModSitesFixture sites)
{
    /// <summary>
    /// Tests that need a loaded catalogue use this: it builds the service on the fixture's client
    /// and awaits InitializeAsync before returning it.
    /// </summary>
    private async Task<SotfModsService> InitializedService()
    {
        var service = new SotfModsService(sites.Http);
        await service.InitializeAsync();
        return service;
    }

    [Fact]
    public async Task Initialize_reads_every_page_and_query_filters_sorts_and_pages()
    {
        var service = new SotfModsService(sites.Http);
        var progress = new List<string>();
        // progress.Add is the callback, so each progress message lands in the list in the order it
        // was reported.
        await service.InitializeAsync(progress.Add);

        var result = await service.QueryAsync(new ModQuery
        {
            Text = "I", IncludeCategories = ["Building"], SortBy = ModSortByQuery.Downloads, Descending = true, Offset = 1, Limit = 1,
        });

        Assert.Equal(2, progress.Count);
        Assert.StartsWith("Fetching page 3 / 3", progress[1]);
        // TotalResults counts all three mods matching the text and category, taken before Offset 1
        // and Limit 1 cut the page to one mod, the second by descending downloads.
        Assert.Equal(3, result.TotalResults);
        Assert.Equal(["Sky Bridges"], result.Page.Select(m => m.name));
        Assert.Equal(["Building", "Libraries", "Tweaks"], service.GetAllTags().Order());
    }

    [Fact]
    public async Task Initialize_after_a_page_failed_reads_every_page_again()
    {
        var failures = 1;
        using var http = new HttpClient(new AnsweringHandler(sites.Http, request =>
            request.RequestUri!.Query.Contains("page=2") && failures-- > 0 ? new HttpResponseMessage(HttpStatusCode.BadGateway) : null));
        var service = new SotfModsService(http);

        // The first run must throw on the failed page, and after the second run the checks below
        // expect all five mods and the whole dependency chain.
        await Assert.ThrowsAsync<HttpRequestException>(() => service.InitializeAsync());
        await service.InitializeAsync();

        Assert.Equal(5, (await service.QueryAsync(new ModQuery { Limit = 10 })).TotalResults);
        // With includeTopLevel false, 1005 itself is left out and only what it depends on comes
        // back.
        Assert.Equal(["1001", "1002", "1004"],
            await service.ResolveSortedDependencies([new ModId { VersionlessId = "1005", Version = "1.1.0" }], includeTopLevel: false)
                .Select(id => id.VersionlessId).ToListAsync());
    }

    [Theory]
    [InlineData(ModSortByQuery.Name, "Better Camera,Building Plus,Mod API,Night Lights,Sky Bridges")]
    [InlineData(ModSortByQuery.Author, "Kelvin,Kelvin,Timmy,Virginia,Virginia")]
    [InlineData(ModSortByQuery.Downloads, "Night Lights,Better Camera,Sky Bridges,Building Plus,Mod API")]
    [InlineData(ModSortByQuery.Rating, "Night Lights,Better Camera,Sky Bridges,Mod API,Building Plus")]
    [InlineData(ModSortByQuery.Created, "Mod API,Building Plus,Better Camera,Sky Bridges,Night Lights")]
    [InlineData(ModSortByQuery.LastUpdated, "Better Camera,Building Plus,Night Lights,Mod API,Sky Bridges")]
    public async Task Query_sorts_by_each_key(ModSortByQuery sortBy, string expected)
    {
        var service = await InitializedService();

        // Limit 10 is more than the five mods, so the page holds the whole sorted catalogue.
        var result = await service.QueryAsync(new ModQuery { SortBy = sortBy, Limit = 10 });

        // For Author the author column is compared, since names alone would not show that sort.
        Assert.Equal(expected, string.Join(",", result.Page.Select(m => sortBy == ModSortByQuery.Author ? m.author : m.name)));
    }

    [Fact]
    public async Task Dependencies_come_before_their_dependants_and_unknown_ones_are_dropped()
    {
        var service = await InitializedService();
        var top = new ModId { VersionlessId = "1005", Version = "1.1.0" };

        // Only these four ids may appear, with 1005 last after the mods it depends on.
        var order = await service.ResolveSortedDependencies([top]).Select(id => id.VersionlessId).ToListAsync();
        var depsOnly = await service.ResolveSortedDependencies([top], includeTopLevel: false).Select(id => id.VersionlessId).ToListAsync();

        Assert.Equal(["1001", "1002", "1004", "1005"], order);
        Assert.Equal(["1001", "1002", "1004"], depsOnly);
    }

    [Fact]
    public async Task Latest_version_and_metadata_of_a_mod()
    {
        var service = await InitializedService();

        // The returned ModId then keys GetModMetadata; the expected download link holds author,
        // mod and version as path segments.
        var latest = await service.FetchLatestPackageVersion("1004");
        var meta = service.GetModMetadata(latest);

        Assert.Equal(new ModId { VersionlessId = "1004", Version = "1.0.0" }, latest);
        Assert.Equal(("Sky Bridges", "Virginia"), (meta.name, meta.author));
        Assert.Equal("https://sotf-mods.com/mods/virginia/sky-bridges/download/1.0.0", meta.downloadLink);
    }
}
