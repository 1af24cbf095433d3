/*
 * Only loads the markup, which draws the data context's ImageAsset vector image at 24 by 24.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Styling;

namespace BraviLor.Launcher.Components;

public partial class CountryFlag : UserControl
{
    public CountryFlag()
    {
        InitializeComponent();
    }
}
