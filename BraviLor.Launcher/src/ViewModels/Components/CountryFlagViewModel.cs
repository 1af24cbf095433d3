/*
 * Builds an Avalonia resource URI for a country flag SVG named after the code. A null code maps to
 * missing.svg.
 */
namespace BraviLor.Launcher.ViewModels.Components;

public class CountryFlagViewModel
{
    private readonly string flagFilename;

    public CountryFlagViewModel(string? countryCode)
    {
        flagFilename = $"{countryCode ?? "missing"}.svg";
    }

    public string ImageAsset => $"avares://BraviLor.Launcher/Assets/Countries/{flagFilename}";
}
