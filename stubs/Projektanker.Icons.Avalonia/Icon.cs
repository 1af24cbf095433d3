// Stand-in for the Projektanker.Icons.Avalonia package, which no registry here serves: only the
// members the launcher's XAML uses (the Icon control with Value, sized by FontSize, drawn with
// Foreground, styled through i|Icon selectors).
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace Projektanker.Icons.Avalonia;

public class Icon : TemplatedControl
{
    public static readonly StyledProperty<string?> ValueProperty =
        AvaloniaProperty.Register<Icon, string?>(nameof(Value));

    static Icon()
    {
        AffectsMeasure<Icon>(ValueProperty, FontSizeProperty);
        AffectsRender<Icon>(ValueProperty, ForegroundProperty);
    }

    public string? Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    private Geometry? Shape => Value is null ? null : IconProvider.Current.GetIcon(Value);

    /// <summary>
    /// A known icon takes a FontSize square; an unknown or empty Value takes no room.
    /// </summary>
    protected override Size MeasureOverride(Size availableSize)
        => Shape is null ? default : new Size(FontSize, FontSize);

    public override void Render(DrawingContext context)
    {
        if (Shape is not { } shape)
            return;
        var size = Math.Min(Bounds.Width, Bounds.Height);
        var offset = new Vector((Bounds.Width - size) / 2, (Bounds.Height - size) / 2);
        using (context.PushTransform(Matrix.CreateScale(size, size) * Matrix.CreateTranslation(offset)))
            context.DrawGeometry(Foreground, null, shape);
    }
}
