using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using BraviLor.Launcher.Components;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.ViewModels;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views;
using BraviLor.Launcher.Views.Wukong;
using BraviLor.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Resources = BraviLor.Launcher.Localization.Resources;

namespace BraviLor.Tests.Launcher.Language;

/// <summary>
/// The language selector on the login window and in the game windows' menus. The saved code lives in
/// the launcher's settings file, which each test puts back as it found it.
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class LanguageSelectionTests(BackendFixture backend) : IDisposable
{
    private readonly SettingsManager _settings = new();
    private readonly string? _savedCode = new SettingsManager().ReadSettingsFromDisk().ISOLanguageCode;

    public void Dispose()
    {
        SaveCode(_savedCode);
        Resources.Culture = null;
    }

    private void SaveCode(string? code)
    {
        var settings = _settings.ReadSettingsFromDisk();
        settings.ISOLanguageCode = code;
        _settings.WriteSettingsToDisk(settings);
    }

    private static Button LogInButton(Window window) =>
        window.GetVisualDescendants().OfType<Button>().Single(b => b.Classes.Contains("primary") && b.IsDefault);

    [AvaloniaFact]
    public async Task Choosing_a_language_on_the_login_window_switches_it_at_once_and_saves_the_code()
    {
        var run = new LauncherRun(backend.BaseUrl);
        await run.Auth.LogoutAsync();
        var window = new LogInWindow { DataContext = run.Services.GetRequiredService<LogInWindowViewModel>() };
        BraviLor.Launcher.App.AssignMainWindow(window);
        var selector = window.GetVisualDescendants().OfType<LanguageSelector>().Single()
            .GetVisualDescendants().OfType<ComboBox>().Single();

        selector.SelectedItem = selector.Items.Cast<LanguageOption>().Single(l => l.Name == "Deutsch");

        Assert.Equal("Anmelden", LogInButton(window).Content);
        Assert.Equal("de", _settings.ReadSettingsFromDisk().ISOLanguageCode);
    }

    // A saved code the launcher has no texts for starts in English, as an unsupported system language does.
    [AvaloniaTheory]
    [InlineData("de", "Anmelden")]
    [InlineData("ja", "Log in")]
    public async Task A_start_uses_the_saved_code(string code, string logIn)
    {
        SaveCode(code);
        var run = new LauncherRun(backend.BaseUrl);
        await run.Auth.LogoutAsync();
        run.Start();

        Assert.Equal(logIn, LogInButton(await LauncherRun.WaitForMainWindow<LogInWindow>()).Content);
    }

    // Texts built in code follow a switch made in a game window's menu: the title, drop-down entries and region names.
    [AvaloniaFact]
    public async Task Texts_built_in_code_follow_a_switch_in_the_game_window_menu()
    {
        var run = new LauncherRun(backend.BaseUrl);
        await run.Auth.LogoutAsync();
        Assert.Null(await run.Auth.LoginAsync("player@bravilor.test", "player-password", rememberMe: false));
        var vm = run.Services.GetRequiredService<WukongPvpViewModel>();
        var window = new WukongPvpWindow { DataContext = vm };
        BraviLor.Launcher.App.AssignMainWindow(window);
        await LauncherRun.WaitUntil(() => vm.Regions.Count > 0);

        vm.LanguageSelectorViewModel.SelectedLanguage = vm.LanguageSelectorViewModel.Languages.Single(l => l.Code == "zh-hans-cn");

        Dispatcher.UIThread.RunJobs();
        var texts = window.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
        Assert.StartsWith("BraviLor 启动器", window.Title);
        Assert.Contains("一周目", texts);
        Assert.Contains(vm.Regions[0].Name, texts);
    }
}
