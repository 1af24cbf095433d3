/*
 * Contract for looking up strings by key per culture, with property-change and language-change
 * notifications.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace I18N.Avalonia.Interface
{
    public interface ILocalizer : INotifyPropertyChanged
    {
        CultureInfo Language { get; set; }

        string GetValueFromCulture(string key, CultureInfo culture);

        string GetValueFromCulture(string key);

        event Action LanguageChangedNotification;

        /// <summary>
        /// The indexer resolves keys in the current Language, so a "[key]" binding path can reach
        /// it.
        /// </summary>
        public string this[string key] => GetValueFromCulture(key, Language);
    }
}
