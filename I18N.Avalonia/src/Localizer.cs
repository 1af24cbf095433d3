using I18N.Avalonia.Interface;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace I18N.Avalonia
{
    /// <summary>
    /// An <see cref="ILocalizer"/> over a <see cref="ResourceManager"/>. A key the resources lack comes
    /// back as the key itself.
    /// </summary>
    public class Localizer : ILocalizer
    {
        private const string IndexerName = "Item";

        private readonly ResourceManager _resourceManager;
        private CultureInfo _language = CultureInfo.CurrentUICulture;

        public Localizer(ResourceManager resourceManager)
        {
            _resourceManager = resourceManager;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        public event Action? LanguageChangedNotification;

        public CultureInfo Language
        {
            get => _language;
            set
            {
                if (Equals(_language, value))
                {
                    return;
                }

                _language = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Language)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(IndexerName));
                LanguageChangedNotification?.Invoke();
            }
        }

        // Bindings find the indexer by reflection on this class, so it is declared here and not only on the interface.
        public string this[string key] => GetValueFromCulture(key, Language);

        public string GetValueFromCulture(string key, CultureInfo culture)
        {
            return _resourceManager.GetString(key, culture) ?? key;
        }

        public string GetValueFromCulture(string key)
        {
            return GetValueFromCulture(key, Language);
        }
    }
}
