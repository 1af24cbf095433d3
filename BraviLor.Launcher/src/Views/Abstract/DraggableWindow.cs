/*
 * Moves the window with the mouse. A press records the pointer point relative to the window, each
 * move while held shifts Position by the offset from that point, and release ends the drag.
 * Subclasses must wire all three handlers to pointer events.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;

namespace BraviLor.Launcher.Views.Abstract;

public abstract class DraggableWindow : Window
{
    private bool _mouseDownForWindowMoving;
    private PointerPoint _originalPoint;

    protected void InputElement_OnPointerMoved(object sender, PointerEventArgs e)
    {
        if (!_mouseDownForWindowMoving)
        {
            return;
        }

        var currentPoint = e.GetCurrentPoint(this);
        // The window moves with the pointer, so the offset is measured from the same press point
        // each time. Pressed at x 10, pointer now at 15 gives a shift of 5 pixels right.
        Position =
            new PixelPoint(
                Position.X + (int)(currentPoint.Position.X - _originalPoint.Position.X),
                Position.Y + (int)(currentPoint.Position.Y - _originalPoint.Position.Y));
    }

    protected void InputElement_OnPointerPressed(object sender, PointerPressedEventArgs e)
    {
        // A maximized or fullscreen window never starts a drag.
        if (WindowState is WindowState.Maximized or WindowState.FullScreen)
        {
            return;
        }

        _mouseDownForWindowMoving = true;
        _originalPoint = e.GetCurrentPoint(this);
    }

    protected void InputElement_OnPointerReleased(object sender, PointerReleasedEventArgs e)
    {
        _mouseDownForWindowMoving = false;
    }
}
