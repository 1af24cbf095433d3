/*
 * For each offered language, checks that its culture, or the nearest parent with resources of its
 * own, gives a non-empty string for every key of the neutral resources.
 */
using System.Collections;
using System.Globalization;
using System.Resources;
using BraviLor.Launcher.Localization;

namespace BraviLor.Tests.Launcher;

public class LocalizationTests
{
    // Each offered language finds its own resource file, and that file translates every key.
    [Theory]
    [InlineData("de")]
    [InlineData("es")]
    [InlineData("fr")]
    [InlineData("pl")]
    [InlineData("pt")]
    [InlineData("ru")]
    [InlineData("vi")]
    [InlineData("zh")]
    public void Every_offered_language_translates_every_key(string code)
    {
        var culture = Helpers.GetSupportedCulture(code);
        ResourceSet? own = null;
        // GetResourceSet with tryParents false returns only that culture's own set, so the loop
        // climbs Parent itself and stops before the invariant culture.
        for (var c = culture; own == null && !c.Equals(CultureInfo.InvariantCulture); c = c.Parent)
            own = Resources.ResourceManager.GetResourceSet(c, true, false);
        var neutral = Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false)!;

        Assert.NotNull(own);
        Assert.Empty(neutral.Cast<DictionaryEntry>().Select(e => (string)e.Key).Where(k => string.IsNullOrEmpty(own.GetString(k))));
    }
}
