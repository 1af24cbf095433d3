/*
 * Backs the region-change dialog. It loads the cached region list into an observable collection
 * and lets a fresh ping rebuild that list. Valid stays true whenever a region is selected.
 * InitializeAsync and RefreshRegions both fetch the regions, then post the rebuild to the UI
 * thread, where setting SelectedRegion runs OnSelectedRegionChanged and so updates Valid.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BraviLor.Launcher.Core.Regions;
using BraviLor.Launcher.ViewModels.Wukong;

namespace BraviLor.Launcher.ViewModels.Dialogs;

public partial class RegionChangeDialogViewModel : ViewModelBase
{
    private readonly RegionPinger regionPinger;

    public RegionChangeDialogViewModel(RegionPinger regionPinger)
    {
        this.regionPinger = regionPinger;
        Regions = [];
    }

    [ObservableProperty]
    public partial bool Valid { get; set; }

    [ObservableProperty]
    public partial RegionInfoViewModel? SelectedRegion { get; set; }

    partial void OnSelectedRegionChanged(RegionInfoViewModel? value)
    {
        Valid = value is not null;
    }

    public System.Collections.ObjectModel.ObservableCollection<RegionInfoViewModel> Regions { get; }

    public override async Task InitializeAsync(CancellationToken ct = default)
    {
        await base.InitializeAsync(ct);
        var regionsCache = await regionPinger.GetCachedRegionsAsync(ct);
        // The collection changes and the selection are posted to the UI thread because bound
        // controls observe them. If the cache is empty, none is selected.
        Dispatcher.UIThread.Post(() =>
        {
            Regions.Clear();
            foreach (var region in regionsCache)
            {
                Regions.Add(new RegionInfoViewModel(region));
            }
            SelectedRegion = Regions.FirstOrDefault();
        });
    }

    [RelayCommand]
    private async Task RefreshRegions()
    {
        // The current choice is saved before the await because the old items are discarded below.
        var selected = SelectedRegion?.Region;
        var regionsRefresh = await regionPinger.PingRegionsAsync();
        Dispatcher.UIThread.Post(() =>
        {
            Regions.Clear();
            foreach (var region in regionsRefresh)
            {
                Regions.Add(new RegionInfoViewModel(region));
            }
            // Restores the same region by value while the new list has it. Otherwise, or with no
            // prior selection, it takes the entry whose PingLabel sorts lowest (none in an empty list).
            SelectedRegion = (selected is not null ?
                Regions.FirstOrDefault(x => x.Region == selected.Value) :
                null) ?? Regions.MinBy(x => x.PingLabel);
        });
    }
}
