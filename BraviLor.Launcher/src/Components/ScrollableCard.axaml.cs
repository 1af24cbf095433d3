/*
 * Loads the markup whose template shows this control's content inside a padded, scrolling card
 * background.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace BraviLor.Launcher.Components;


public partial class ScrollableCard : UserControl
{
    public ScrollableCard()
    {
        InitializeComponent();
    }
}
