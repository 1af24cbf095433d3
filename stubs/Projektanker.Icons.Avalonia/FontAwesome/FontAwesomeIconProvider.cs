// Stand-in for the Projektanker.Icons.Avalonia.FontAwesome package, which no registry here serves:
// it knows Font Awesome names ("fa-solid fa-user", "fa-regular fa-circle-user") but has no glyphs,
// so every icon it gives is blank.
using Avalonia.Media;

namespace Projektanker.Icons.Avalonia.FontAwesome;

public sealed class FontAwesomeIconProvider : IIconProvider
{
    private static readonly string[] Styles = ["fa-solid", "fa-regular", "fa-brands"];

    public Geometry? GetIcon(string value)
    {
        var parts = value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var names = parts.Where(p => !Styles.Contains(p)).ToArray();
        if (names.Length != 1 || !names[0].StartsWith("fa-") || names[0].Length == 3)
            return null;
        return new StreamGeometry();
    }
}
