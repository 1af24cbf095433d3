using I18N.Avalonia.Interface;
using System;
using System.ComponentModel;
using System.Globalization;

namespace I18N.Avalonia
{
    /// <summary>
    /// An <see cref="ILocalizer"/> without resources: every key shows as itself. Used by the designer, or
    /// when no localizer is registered yet.
    /// </summary>
    public class Visualizer : ILocalizer
    {
        public event PropertyChangedEventHandler? PropertyChanged { add { } remove { } }

        public event Action? LanguageChangedNotification { add { } remove { } }

        public CultureInfo Language { get; set; } = CultureInfo.CurrentUICulture;

        public string this[string key] => key;

        public string GetValueFromCulture(string key, CultureInfo culture) => key;

        public string GetValueFromCulture(string key) => key;
    }
}
