/*
 * Localization helpers that map a Region to the resource key of its display name and choose a
 * supported UI culture from a two-letter language code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Launcher.Localization;

public static class Helpers
{
    /// <summary>
    /// Returns the key name, which callers pass to the localizer. Any unlisted Region value throws.
    /// </summary>
    public static string RegionName(this Region region)
    {
        return region switch
        {
            Region.UsEast => nameof(Resources.NorthAmerica),
            Region.EastAsia => nameof(Resources.EastAsia),
            Region.EuWest => nameof(Resources.EuWest),
            Region.EastAsiaAccelerated => nameof(Resources.EastAsiaAccelerated),
            Region.MiddleEast => nameof(Resources.MiddleEast),
            _ => throw new ArgumentOutOfRangeException(nameof(region), region, null)
        };
    }

    /// <summary>
    /// The cultures the launcher has texts for.
    /// </summary>
    public static readonly string[] SupportedCultures =
        ["en-us", "de-de", "es-es", "fr-fr", "pl-pl", "pt-pt", "ru-ru", "vi-vn", "zh-hans-cn"];

    /// <summary>
    /// Returns a supported CultureInfo based on an ISO 639-1 language code.
    /// Defaults to <c>en-us</c> if unsupported or invalid.
    /// </summary>
    public static CultureInfo GetSupportedCulture(string isoTwoLetterLanguageCode)
    {
        // Keys are the part before the first hyphen, so zh-hans-cn is found under zh. The table is
        // rebuilt on every call.
        var cultures = SupportedCultures
            .ToDictionary(x => x.Split('-')[0], x => new CultureInfo(x));

        // Lookup ignores case, so "DE" gives de-de, while "ja" falls back to en-us.
        return cultures.GetValueOrDefault(isoTwoLetterLanguageCode.ToLowerInvariant(), new CultureInfo("en-us"));
    }
}
