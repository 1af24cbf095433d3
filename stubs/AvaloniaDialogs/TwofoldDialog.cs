// Stand-in for the AvaloniaDialogs package, which no registry here serves: only the members the
// launcher calls (the Message/PositiveText/NegativeText its XAML binds through $parent, and the two
// button handlers its XAML wires).
using Avalonia;
using Avalonia.Interactivity;

namespace AvaloniaDialogs.Views;

/// <summary>
/// A yes/no dialog: the positive button closes it with true, the negative one with false.
/// Subclasses supply the whole content in their XAML.
/// </summary>
public class TwofoldDialog : BaseDialog<bool>
{
    public static readonly StyledProperty<string> MessageProperty =
        AvaloniaProperty.Register<TwofoldDialog, string>(nameof(Message), string.Empty);

    public static readonly StyledProperty<string> PositiveTextProperty =
        AvaloniaProperty.Register<TwofoldDialog, string>(nameof(PositiveText), string.Empty);

    public static readonly StyledProperty<string> NegativeTextProperty =
        AvaloniaProperty.Register<TwofoldDialog, string>(nameof(NegativeText), string.Empty);

    public string Message
    {
        get => GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public string PositiveText
    {
        get => GetValue(PositiveTextProperty);
        set => SetValue(PositiveTextProperty, value);
    }

    public string NegativeText
    {
        get => GetValue(NegativeTextProperty);
        set => SetValue(NegativeTextProperty, value);
    }

    public void PositiveButtonClicked(object? sender, RoutedEventArgs e) => Close(true);

    public void NegativeButtonClicked(object? sender, RoutedEventArgs e) => Close(false);
}
