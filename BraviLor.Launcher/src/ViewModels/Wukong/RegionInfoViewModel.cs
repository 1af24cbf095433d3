/*
 * One region as the region lists show it: its localized name, its ping in milliseconds and a
 * brush that colours the ping from good to bad. PingLabel stays a number so that the lowest ping
 * sorts first. The name follows language changes.
 */
using Avalonia.Media;
using I18N.Avalonia.Interface;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Regions;
using BraviLor.Launcher.Localization;

namespace BraviLor.Launcher.ViewModels.Wukong;

public class RegionInfoViewModel : ViewModelBase
{
    public RegionInfoViewModel(RegionInfo regionInfo)
    {
        Region = regionInfo.Region;
        PingLabel = regionInfo.PingMs;
        App.Services.GetRequiredService<ILocalizer>().LanguageChangedNotification += () => OnPropertyChanged(nameof(Name));
    }

    public Region Region { get; }

    public int PingLabel { get; }

    public string Name => App.Services.GetRequiredService<ILocalizer>().GetValueFromCulture(Region.RegionName());

    public IBrush PingBrush => PingLabel switch
    {
        < 100 => Brushes.LimeGreen,
        < 200 => Brushes.Orange,
        _ => Brushes.Red
    };
}
