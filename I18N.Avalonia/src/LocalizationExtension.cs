/*
 * Abstract XAML markup extension that turns a key, optionally prefixed by a context, into a
 * one-way indexer binding on a localizer that subclasses supply.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions;
using I18N.Avalonia.Interface;
using System;

namespace I18N.Avalonia
{
    public abstract class LocalizationExtension : MarkupExtension, ILocalizerContainer
    {
        public string Key { get; set; }

        public string Context { get; set; } = String.Empty;

        protected LocalizationExtension(string key)
        {
            Key = key;            
        }
        
        public abstract ILocalizer GetLocalizerOrDefault();

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var actualKey = Key;

            // A whitespace-only Context is ignored; for example, Context "Menu" and Key "Open"
            // give the key "Menu/Open".
            if (!string.IsNullOrWhiteSpace(Context)) {                
                actualKey = Context + "/" + Key;                               
            }

            // A OneWay binding on the indexer path re-reads the value whenever the source reports
            // that the indexer changed.
            var binding = new ReflectionBindingExtension($"[{actualKey}]")
            {
                Mode = global::Avalonia.Data.BindingMode.OneWay,
                Source = GetLocalizerOrDefault()
            };

            return binding.ProvideValue(serviceProvider);
        }
    }
}
