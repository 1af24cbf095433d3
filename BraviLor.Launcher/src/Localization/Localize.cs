/*
 * Resolves the localizer for each Localize lookup from App.Services, with a Visualizer instance as
 * the fallback.
 */
using System;
using I18N.Avalonia;
using I18N.Avalonia.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Launcher.Localization;

/// <summary>
/// Markup extensions for looking up Resources.resx key values.
/// </summary>
public class Localize : LocalizationExtension
{
    public Localize(string key) : base(key)
    {
    }

    public override ILocalizer GetLocalizerOrDefault()
    {
        try
        {
            // GetRequiredService throws when no ILocalizer is registered. The catch below takes
            // any exception and returns a Visualizer instead.
            return App.Services.GetRequiredService<ILocalizer>();
        }
        catch (Exception)
        {
            // Fallback for designer or when services might not be ready
            return new Visualizer();
        }
    }
}
