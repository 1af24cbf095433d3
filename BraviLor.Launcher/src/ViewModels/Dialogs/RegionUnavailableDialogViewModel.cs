/*
 * Backs the dialog shown when a region has no servers, letting the user pick a replacement from
 * every other region. The list comes from the cache at start and from a fresh ping on refresh. The
 * unavailable region passed to the constructor is filtered out of both lists and also excluded by
 * the Valid check. Rebuilds run on the UI thread, and assigning SelectedRegion updates Valid
 * through its change hook.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using I18N.Avalonia.Interface;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Regions;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ViewModels.Wukong;

namespace BraviLor.Launcher.ViewModels.Dialogs;

public partial class RegionUnavailableDialogViewModel : ViewModelBase
{
    private readonly Region unavailableRegion;
    private readonly RegionPinger regionPinger;
    private readonly ILocalizer localizer;

    public RegionUnavailableDialogViewModel(Region unavailableRegion, RegionPinger regionPinger, ILocalizer localizer)
    {
        this.unavailableRegion = unavailableRegion;
        this.regionPinger = regionPinger;
        this.localizer = localizer;
        Regions = [];
    }

    [ObservableProperty]
    public partial bool Valid { get; set; }

    public bool IsShenzhen => unavailableRegion == Region.EastAsiaAccelerated;

    /// <summary>
    /// RegionName yields a resource key, not text. The localizer turns that key into the current
    /// culture's name, which then fills the placeholder in the description resource.
    /// </summary>
    public string DescriptionText => string.Format(
        Resources.NoServersAvailableDescription,
        localizer.GetValueFromCulture(unavailableRegion.RegionName()));

    [ObservableProperty]
    public partial RegionInfoViewModel? SelectedRegion { get; set; }

    partial void OnSelectedRegionChanged(RegionInfoViewModel? value)
    {
        Valid = value is not null && value.Region != unavailableRegion;
    }

    public System.Collections.ObjectModel.ObservableCollection<RegionInfoViewModel> Regions { get; }

    public override async Task InitializeAsync(CancellationToken ct = default)
    {
        await base.InitializeAsync(ct);
        var regionsCache = await regionPinger.GetCachedRegionsAsync(ct);
        Dispatcher.UIThread.Post(() =>
        {
            Regions.Clear();
            // Because the unavailable region is skipped, the list is empty when the cache holds no
            // other region, and none is then selected.
            foreach (var region in regionsCache.Where(x => x.Region != unavailableRegion))
            {
                Regions.Add(new RegionInfoViewModel(region));
            }
            SelectedRegion = Regions.FirstOrDefault();
        });
    }

    [RelayCommand]
    private async Task RefreshRegions()
    {
        var selected = SelectedRegion?.Region;
        var regionsRefresh = await regionPinger.PingRegionsAsync();
        Dispatcher.UIThread.Post(() =>
        {
            Regions.Clear();
            foreach (var region in regionsRefresh.Where(x => x.Region != unavailableRegion))
            {
                Regions.Add(new RegionInfoViewModel(region));
            }
            // Restores the prior choice by value while that region is still listed. Otherwise it
            // picks the entry with the lowest PingLabel (none when the list is empty).
            SelectedRegion = (selected is not null ?
                Regions.FirstOrDefault(x => x.Region == selected.Value) :
                null) ?? Regions.MinBy(x => x.PingLabel);
        });
    }
}
