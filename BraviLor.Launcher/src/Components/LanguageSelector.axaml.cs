/*
 * Loads the markup for a language drop-down whose selection is bound two-way to the view model.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace BraviLor.Launcher.Components;

public partial class LanguageSelector : UserControl
{
    public LanguageSelector()
    {
        InitializeComponent();
    }
}
