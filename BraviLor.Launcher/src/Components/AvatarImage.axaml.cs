/*
 * Exposes a Size property that the markup binds to the clipping border's width, height and corner
 * radius.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace BraviLor.Launcher.Components;

public partial class AvatarImage : UserControl
{
    public AvatarImage()
    {
        InitializeComponent();
    }

    public static readonly StyledProperty<int> SizeProperty = AvaloniaProperty.Register<AvatarImage, int>(
        nameof(Size), 40);

    public int Size
    {
        get => GetValue(SizeProperty);
        set => SetValue(SizeProperty, value);
    }
    /// <summary>
    /// Puts half of Size on every corner, so the default 40 gives a radius of 20 and a full circle.
    /// </summary>
    public CornerRadius Radius => new CornerRadius(Size / 2d, Size / 2d, Size / 2d, Size / 2d);
}
