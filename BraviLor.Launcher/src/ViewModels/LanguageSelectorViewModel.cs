/*
 * Lists the languages the launcher has texts for and switches to the one selected: the localizer
 * and the generated resources take its culture, and its code is saved in the settings so the next
 * start uses it.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using I18N.Avalonia.Interface;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ViewModels.Components;

namespace BraviLor.Launcher.ViewModels;

public partial class LanguageSelectorViewModel : ViewModelBase
{
    private readonly ILocalizer _localizer;
    private readonly ISettingsManager _settingsManager;

    [ObservableProperty] private LanguageOption _selectedLanguage;

    public LanguageSelectorViewModel(ILocalizer localizer, ISettingsManager settingsManager)
    {
        _localizer = localizer;
        _settingsManager = settingsManager;

        Languages = new ObservableCollection<LanguageOption>(Localization.Helpers.SupportedCultures.Select(code =>
        {
            var name = new CultureInfo(code).Parent.NativeName;
            return new LanguageOption(char.ToUpper(name[0]) + name[1..], new CountryFlagViewModel(code.Split('-')[^1]), code);
        }));
        // Set through the field, so opening the selector does not switch or save anything.
        _selectedLanguage = Languages.FirstOrDefault(x => x.Code == _localizer.Language.Name.ToLowerInvariant(), Languages[0]);
    }

    public ObservableCollection<LanguageOption> Languages { get; }

    partial void OnSelectedLanguageChanged(LanguageOption value)
    {
        var code = value.Code.Split('-')[0];
        var culture = Localization.Helpers.GetSupportedCulture(code);
        _localizer.Language = culture;
        Resources.Culture = culture;

        var settings = _settingsManager.ReadSettingsFromDisk();
        settings.ISOLanguageCode = code;
        _settingsManager.WriteSettingsToDisk(settings);
    }
}
