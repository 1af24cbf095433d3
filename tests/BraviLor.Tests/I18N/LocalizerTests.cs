/*
 * Checks Localizer against a test resource set: a binding from the localization markup extension
 * follows a change of language and raises LanguageChangedNotification, and a key without an entry
 * comes back unchanged.
 */
using System.Globalization;
using System.Resources;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Headless.XUnit;
using I18N.Avalonia;
using I18N.Avalonia.Interface;

namespace BraviLor.Tests.I18N;

public class LocalizerTests
{
    private static readonly ResourceManager Strings = new("BraviLor.Tests.I18N.TestStrings", typeof(LocalizerTests).Assembly);

    /// <summary>
    /// Overrides GetLocalizerOrDefault so the markup extension uses the localizer the test built.
    /// </summary>
    private sealed class TestLocalize(string key, ILocalizer localizer) : LocalizationExtension(key)
    {
        public override ILocalizer GetLocalizerOrDefault() => localizer;
    }

    /// <summary>
    /// ProvideValue needs a service provider; this one answers null for every service type.
    /// </summary>
    private sealed class NoServices : IServiceProvider
    {
        public object? GetService(Type serviceType) => null;
    }

    [AvaloniaFact]
    public void Localize_markup_follows_the_language_of_the_localizer()
    {
        var localizer = new Localizer(Strings) { Language = new CultureInfo("en-US") };
        var text = new TextBlock();
        text.Bind(TextBlock.TextProperty, (IBinding)new TestLocalize("LogIn", localizer).ProvideValue(new NoServices()));

        Assert.Equal("Log in", text.Text);

        var notified = false;
        localizer.LanguageChangedNotification += () => notified = true;
        // Setting Language alone must retranslate the bound text; nothing is rebound between the
        // two asserts.
        localizer.Language = new CultureInfo("de-DE");

        Assert.Equal("Anmelden", text.Text);
        Assert.True(notified);
    }

    [Fact]
    public void Unknown_key_comes_back_as_itself()
    {
        var localizer = new Localizer(Strings);

        Assert.Equal("SERVER_FULL", localizer["SERVER_FULL"]);
    }
}
