using System.Net;
using BraviLor.Core.Hosting;
using BraviLor.Core.Types;
using BraviLor.Infrastructure.Services.Thunderstore.Api;
using Microsoft.Extensions.Logging.Abstractions;

namespace BraviLor.Tests.Core;

[Collection("ModSites")]
public class ThunderstoreServiceTests(ModSitesFixture sites)
{
    /// <summary>
    /// A client passed in serves both the API and the service, so a test's handler sits in front of
    /// both; otherwise both use the fixture's client.
    /// </summary>
    private ThunderstoreService NewService(HttpClient? http = null) =>
        new("wukong", new ThunderstoreApi(http ?? sites.Http), http ?? sites.Http, NullLogger<ThunderstoreService>.Instance);

    private async Task<ThunderstoreService> InitializedService()
    {
        var service = NewService();
        await service.InitializeAsync();
        return service;
    }

    [Fact]
    public async Task Query_filters_by_text_and_category_sorts_and_pages()
    {
        var service = await InitializedService();

        var result = await service.QueryAsync(new ModQuery
        {
            Text = "co", IncludeCategories = ["Tools"], SortBy = ModSortByQuery.Name, Descending = true, Offset = 1, Limit = 1,
        });

        // Two packages match "co" in Tools; sorted by name descending and skipping one, the
        // single-item page holds ConfigUI.
        Assert.Equal(2, result.TotalResults);
        Assert.Equal(["ConfigUI"], result.Page.Select(m => m.name));
        // Four tags come back although the query was limited to Tools, so GetAllTags is not
        // narrowed by the query.
        Assert.Equal(["Cosmetics", "Gameplay", "Libraries", "Tools"], service.GetAllTags().Order());
    }

    [Fact]
    public async Task Query_lists_each_package_once_at_its_latest_version_without_the_loader_pack()
    {
        var service = await InitializedService();

        var result = await service.QueryAsync(new ModQuery { SortBy = ModSortByQuery.Name, Limit = 10 });

        Assert.Equal(5, result.TotalResults);
        // Each name appears once with its latest version number, and no loader pack is among the
        // five.
        Assert.Equal(["ConfigUI 2.0.0", "CoopTweaks 3.0.0", "CoreLib 1.1.0", "MoreBosses 0.9.1", "StaffSkins 1.2.0"],
            result.Page.Select(m => $"{m.name} {m.version}"));
        Assert.Equal(800, result.Page.Single(m => m.name == "CoreLib").downloads);
    }

    [Fact]
    public async Task Query_lists_packages_of_one_name_by_two_authors_apart()
    {
        // Two packages share the name Skins but belong to owners Monkey and Cloud, each with one
        // version.
        const string listing = """
            [{"name":"Skins","full_name":"Monkey-Skins","owner":"Monkey","date_created":"2024-01-01T00:00:00Z","date_updated":"2024-01-01T00:00:00Z",
              "rating_score":1,"categories":["Cosmetics"],"versions":[{"name":"Skins","full_name":"Monkey-Skins-1.0.0","description":"",
              "icon":"https://thunderstore.io/i.png","version_number":"1.0.0","dependencies":[],"download_url":"https://thunderstore.io/m/","downloads":1}]},
             {"name":"Skins","full_name":"Cloud-Skins","owner":"Cloud","date_created":"2024-01-01T00:00:00Z","date_updated":"2024-01-01T00:00:00Z",
              "rating_score":1,"categories":["Cosmetics"],"versions":[{"name":"Skins","full_name":"Cloud-Skins-2.0.0","description":"",
              "icon":"https://thunderstore.io/i.png","version_number":"2.0.0","dependencies":[],"download_url":"https://thunderstore.io/c/","downloads":1}]}]
            """;
        // Every request gets this listing, so the catalogue holds only these two packages.
        using var http = new HttpClient(new AnsweringHandler(sites.Http, _ => new HttpResponseMessage { Content = new StringContent(listing) }));
        var service = NewService(http);
        await service.InitializeAsync();

        var result = await service.QueryAsync(new ModQuery { SortBy = ModSortByQuery.Author, Limit = 10 });

        // Both appear, each under its owner-prefixed versionless_id and own version, with Cloud
        // first when sorted by author.
        Assert.Equal(["Cloud-Skins 2.0.0", "Monkey-Skins 1.0.0"], result.Page.Select(m => $"{m.versionless_id} {m.version}"));
    }

    [Fact]
    public async Task A_failed_fetch_is_not_kept_so_search_still_answers_and_the_next_lookup_fetches_again()
    {
        var failures = 1;
        using var http = new HttpClient(new AnsweringHandler(sites.Http, request =>
            request.RequestUri!.AbsolutePath.Contains("/experimental/") && failures-- > 0 ? new HttpResponseMessage(HttpStatusCode.BadGateway) : null));
        var service = NewService(http);
        var old = new ModId { VersionlessId = "Monkey-CoreLib", Version = "1.0.0" };

        // GetModMetadata returns its value directly, so the failed fetch has to surface as an
        // exception from the call itself.
        Assert.ThrowsAny<Exception>(() => service.GetModMetadata(old));

        // The service was never initialized, so the query finds no mods, but it must answer rather
        // than throw.
        Assert.Equal(0, (await service.QueryAsync(new ModQuery { Limit = 10 })).TotalResults);
        // The same lookup now succeeds: the failed fetch was not kept, and a fresh request gets
        // past the one-time 502.
        Assert.Equal("1.0.0", service.GetModMetadata(old).version);
    }

    [Fact]
    public async Task Initialize_after_a_single_lookup_still_reads_the_whole_catalogue()
    {
        var service = NewService();
        // A single lookup beforehand must not stop InitializeAsync from reading the whole
        // catalogue, as the five results below show.
        await service.FetchLatestPackageVersion("Monkey-CoreLib");

        await service.InitializeAsync();

        Assert.Equal(5, (await service.QueryAsync(new ModQuery { Limit = 10 })).TotalResults);
    }

    [Theory]
    [InlineData(ModSortByQuery.Author, "Cloud,Cloud,Monkey,Monkey,Sand")]
    [InlineData(ModSortByQuery.Downloads, "MoreBosses,StaffSkins,ConfigUI,CoopTweaks,CoreLib")]
    [InlineData(ModSortByQuery.Rating, "MoreBosses,ConfigUI,CoopTweaks,CoreLib,StaffSkins")]
    [InlineData(ModSortByQuery.LastUpdated, "CoreLib,MoreBosses,ConfigUI,StaffSkins,CoopTweaks")]
    public async Task Query_sorts_by_each_key(ModSortByQuery sortBy, string expected)
    {
        var service = await InitializedService();

        var result = await service.QueryAsync(new ModQuery { SortBy = sortBy, Limit = 10 });

        Assert.Equal(expected, string.Join(",", result.Page.Select(m => sortBy == ModSortByQuery.Author ? m.author : m.name)));
    }

    [Fact]
    public async Task Dependencies_come_before_their_dependants_each_once_without_the_loader_pack()
    {
        var service = await InitializedService();
        var top = new ModId { VersionlessId = "Sand-CoopTweaks", Version = "3.0.0" };

        // The second argument chooses whether the top-level mod itself is included.
        var order = await service.ResolveSortedDependencies([top], true, default).Select(id => $"{id.VersionlessId}-{id.Version}").ToListAsync();
        var depsOnly = await service.ResolveSortedDependencies([top], false, default).ToListAsync();

        // Each dependency appears once at one version, before the mods that need it, with
        // CoopTweaks last.
        Assert.Equal(["Monkey-CoreLib-1.1.0", "Monkey-ConfigUI-2.0.0", "Cloud-StaffSkins-1.2.0", "Cloud-MoreBosses-0.9.1", "Sand-CoopTweaks-3.0.0"], order);
        // Leaving out the top level only drops the last entry; the rest keep their order.
        Assert.Equal(order.SkipLast(1), depsOnly.Select(id => $"{id.VersionlessId}-{id.Version}"));
    }

    [Fact]
    public async Task Latest_version_and_metadata_are_read_from_the_site_when_not_in_the_catalogue()
    {
        var service = NewService();

        // The service is not initialized, so both the latest version and the older 1.0.0 metadata
        // must come from the site.
        var latest = await service.FetchLatestPackageVersion("Monkey-CoreLib");
        // The cast fails the test unless metadata for a version outside the catalogue is an
        // OnlineModMetadata, which carries downloads, link and tags.
        var old = (OnlineModMetadata)service.GetModMetadata(new ModId { VersionlessId = "Monkey-CoreLib", Version = "1.0.0" });

        Assert.Equal(new ModId { VersionlessId = "Monkey-CoreLib", Version = "1.1.0" }, latest);
        Assert.Equal(("CoreLib", "Monkey", "1.0.0", 300), (old.name, old.author, old.version, old.downloads));
        Assert.Equal("https://thunderstore.io/package/download/Monkey/CoreLib/1.0.0/", old.downloadLink);
        Assert.Equal(["Libraries"], old.tags);
    }

    [Fact]
    public async Task Latest_version_of_an_unknown_package_fails()
    {
        // Assert.ThrowsAsync<Exception> matches the exact type only, so a plain Exception is
        // expected, not a subclass.
        var ex = await Assert.ThrowsAsync<Exception>(() => NewService().FetchLatestPackageVersion("Nobody-Nothing"));

        Assert.Contains("not found", ex.Message);
    }
}
