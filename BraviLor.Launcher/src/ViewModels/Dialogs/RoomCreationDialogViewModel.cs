/*
 * Backs the room-creation dialog, which gathers a server name and a region. Regions come from the
 * pinger's cache at start and from a fresh ping on refresh, and each rebuild runs on the UI
 * thread. The name hook and the selection hook both recompute Valid, so the same rule holds
 * whichever of the two changes last.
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

public partial class RoomCreationDialogViewModel : ViewModelBase
{
    private readonly RegionPinger regionPinger;

    public RoomCreationDialogViewModel(RegionPinger regionPinger)
    {
        this.regionPinger = regionPinger;
        ServerName = "";
        Regions = [];
    }

    [ObservableProperty]
    public partial string ServerName { get; set; }

    /// <summary>
    /// A name is valid when it has at least one non-whitespace character and at most 100
    /// characters. For example, a name of only spaces fails, and so does a 101-character name.
    /// </summary>
    partial void OnServerNameChanged(string value) => Valid = (!string.IsNullOrWhiteSpace(value) && value.Length <= 100) && SelectedRegion is not null;

    [ObservableProperty]
    public partial bool Valid { get; set; }

    [ObservableProperty]
    public partial RegionInfoViewModel? SelectedRegion { get; set; }

    partial void OnSelectedRegionChanged(RegionInfoViewModel? value)
    {
        Valid = !string.IsNullOrWhiteSpace(ServerName) && ServerName.Length <= 100 && value is not null;
    }

    public System.Collections.ObjectModel.ObservableCollection<RegionInfoViewModel> Regions { get; }

    public override async Task InitializeAsync(CancellationToken ct = default)
    {
        await base.InitializeAsync(ct);
        var regionsCache = await regionPinger.GetCachedRegionsAsync(ct);
        Dispatcher.UIThread.Post(() =>
        {
            Regions.Clear();
            foreach (var region in regionsCache)
            {
                Regions.Add(new RegionInfoViewModel(region));
            }
            // Defaults to the first cached region, so Valid turns true as soon as a valid name is
            // typed. If the cache is empty, none is selected.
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
            foreach (var region in regionsRefresh)
            {
                Regions.Add(new RegionInfoViewModel(region));
            }
            // Keeps the previous region when the new list has it. Otherwise, or with no prior
            // selection, it takes the lowest PingLabel (none when the list is empty).
            SelectedRegion = (selected is not null ?
                Regions.FirstOrDefault(x => x.Region == selected.Value) :
                null) ?? Regions.MinBy(x => x.PingLabel);
        });
    }
}
