// Stand-in for the Projektanker.Icons.Avalonia package, which no registry here serves: the XAML
// namespace the launcher's views import it by.
using Avalonia.Metadata;

[assembly: XmlnsDefinition("https://github.com/projektanker/icons.avalonia", "Projektanker.Icons.Avalonia")]
