/*
 * Only loads the markup, whose template wraps the content in a padded border in the card colour.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;

namespace BraviLor.Launcher.Components;

public partial class Card : UserControl
{
    public Card()
    {
        InitializeComponent();
    }
}
