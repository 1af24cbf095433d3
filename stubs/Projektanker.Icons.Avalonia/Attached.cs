// Stand-in for the Projektanker.Icons.Avalonia package, which no registry here serves: only the
// member the launcher's XAML uses (Attached.Icon on a Button, which puts an Icon in its content).
using Avalonia;
using Avalonia.Controls;

namespace Projektanker.Icons.Avalonia;

public static class Attached
{
    public static readonly AttachedProperty<string?> IconProperty =
        AvaloniaProperty.RegisterAttached<Button, string?>("Icon", typeof(Attached));

    static Attached()
    {
        IconProperty.Changed.AddClassHandler<Button>((button, e) =>
            button.Content = e.NewValue is string value ? new Icon { Value = value } : null);
    }

    public static string? GetIcon(Button button) => button.GetValue(IconProperty);

    public static void SetIcon(Button button, string? value) => button.SetValue(IconProperty, value);
}
