// Stand-in for the Projektanker.Icons.Avalonia package, which no registry here serves: the contract
// behind IconProvider.Current.Register<T>() that the launcher calls.
using Avalonia.Media;

namespace Projektanker.Icons.Avalonia;

public interface IIconProvider
{
    /// <summary>
    /// Gives the shape of the icon named by value, in a 1×1 box, or null when this provider does
    /// not know the name.
    /// </summary>
    Geometry? GetIcon(string value);
}
