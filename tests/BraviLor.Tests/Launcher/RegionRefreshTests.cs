/*
 * Runs each of the four region lists against a local endpoint whose answer the test swaps. While
 * the endpoint answers 503, opening shows no regions and no selection. Refreshing with two regions
 * lets EastAsia be chosen. Once EastAsia is dropped, the next refresh must move the selection to
 * EuWest, the only region left.
 */
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using BraviLor.Core.Helpers;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Regions;
using BraviLor.Launcher.ViewModels;
using BraviLor.Launcher.ViewModels.Dialogs;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Tests.Support;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher;

/// <summary>
/// The region lists of the PvP window and the co-op region dialogs, filled from a backend that first
/// lists no region, then two, then drops the chosen one.
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class RegionRefreshTests
{
    [AvaloniaTheory]
    [InlineData(typeof(WukongPvpViewModel))]
    [InlineData(typeof(RoomCreationDialogViewModel))]
    [InlineData(typeof(RegionChangeDialogViewModel))]
    [InlineData(typeof(RegionUnavailableDialogViewModel))]
    public async Task Opens_with_none_selected_when_none_are_listed_and_refresh_picks_another_when_the_chosen_one_is_gone(Type viewModel)
    {
        string? regions = null;
        // Serves 503 while regions is null and otherwise serves 200 with the JSON held in regions.
        using var endpoint = new LocalEndpoint(_ => regions == null ? (503, null) : (200, regions));
        var run = new LauncherRun(endpoint.BaseAddress.ToString());
        // dynamic reaches the same member names on all four types; the unavailable-region dialog
        // also needs the region it reports.
        dynamic vm = viewModel == typeof(RegionUnavailableDialogViewModel)
            ? run.Services.GetServiceFromPartialArgs<RegionUnavailableDialogViewModel>(Region.MiddleEast)
            : run.Services.GetRequiredService(viewModel);

        async Task Refresh()
        {
            await ((IAsyncRelayCommand)vm.RefreshRegionsCommand).ExecuteAsync(null);
            Dispatcher.UIThread.RunJobs();
        }

        // With the endpoint answering 503, initialization lists nothing and selects nothing.
        await ((ViewModelBase)vm).InitializeAsync();
        Dispatcher.UIThread.RunJobs();
        Assert.Empty((IEnumerable<RegionInfoViewModel>)vm.Regions);
        Assert.Null((RegionInfoViewModel?)vm.SelectedRegion);

        // Both regions ping the loopback address, so pinging them needs no outside network.
        regions = """[{"region":"EuWest","pingHost":"127.0.0.1"},{"region":"EastAsia","pingHost":"127.0.0.1"}]""";
        await Refresh();
        vm.SelectedRegion = ((IList<RegionInfoViewModel>)vm.Regions).Single(r => r.Region == Region.EastAsia);
        // EastAsia, the chosen region, is now missing from the list.
        regions = """[{"region":"EuWest","pingHost":"127.0.0.1"}]""";
        // The PvP window refreshes from the ping cache, which the region dialogs renew.
        await run.Services.GetRequiredService<RegionPinger>().PingRegionsAsync();
        await Refresh();
        // EuWest is the only region left, so the selection moves to it.
        Assert.Equal(Region.EuWest, ((RegionInfoViewModel?)vm.SelectedRegion)?.Region);
    }
}
