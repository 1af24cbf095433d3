/*
 * Sets the title to the localized app name plus the assembly version, and refreshes it on every
 * language change. Dispose, which closing the window calls, unsubscribes from the localizer.
 */
using System;
using Avalonia.Controls;
using I18N.Avalonia.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Launcher.Views.Abstract;

public abstract class VersionTitleWindow : Window, IDisposable
{
    private readonly ILocalizer _localizer = App.Services.GetRequiredService<ILocalizer>();

    protected VersionTitleWindow()
    {
        OnLocalizerOnLanguageChangedNotification();
        _localizer.LanguageChangedNotification += OnLocalizerOnLanguageChangedNotification;
    }

    private void OnLocalizerOnLanguageChangedNotification()
    {
        var version = typeof(App).Assembly.GetName().Version;
        var appName = _localizer.GetValueFromCulture("BraviLorLauncher");
        Title = version != null ? $"{appName} {version.Major}.{version.Minor}.{version.Build}" : $"{appName}";
    }

    protected override void OnClosed(EventArgs e)
    {
        Dispose();
        base.OnClosed(e);
    }

    public void Dispose()
    {
        GC.SuppressFinalize(this);

        _localizer.LanguageChangedNotification -= OnLocalizerOnLanguageChangedNotification;
    }
}
