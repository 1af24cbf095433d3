// Stand-in for the Projektanker.Icons.Avalonia package, which no registry here serves: only the
// members the launcher calls (IconProvider.Current.Register<T>()).
using Avalonia.Media;

namespace Projektanker.Icons.Avalonia;

public sealed class IconProvider
{
    public static IconProvider Current { get; } = new();

    private readonly List<IIconProvider> _providers = [];

    private IconProvider()
    {
    }

    /// <summary>
    /// Adds a provider of type T; registering the same type again changes nothing.
    /// </summary>
    public IconProvider Register<T>() where T : IIconProvider, new()
    {
        lock (_providers)
        {
            if (!_providers.OfType<T>().Any())
                _providers.Add(new T());
        }
        return this;
    }

    internal Geometry? GetIcon(string value)
    {
        lock (_providers)
            return _providers.Select(p => p.GetIcon(value)).FirstOrDefault(g => g is not null);
    }
}
