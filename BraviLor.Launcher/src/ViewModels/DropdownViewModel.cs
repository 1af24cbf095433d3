/*
 * One entry of a drop-down whose text is a resource key looked up in the current language, with
 * an optional suffix such as a number. The text follows language changes.
 */
using I18N.Avalonia.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Launcher.ViewModels;

public class DropdownViewModel : ViewModelBase
{
    private readonly string _key;
    private readonly string _suffix;
    private readonly ILocalizer _localizer = App.Services.GetRequiredService<ILocalizer>();

    public DropdownViewModel(string key) : this(key, "")
    {
    }

    public DropdownViewModel(string key, string suffix)
    {
        _key = key;
        _suffix = suffix;
        _localizer.LanguageChangedNotification += () => OnPropertyChanged(nameof(Name));
    }

    public string Name => _localizer.GetValueFromCulture(_key) + _suffix;
}
