/*
 * Immutable value type compared field by field; IsSelected is false unless a caller passes true.
 */
namespace BraviLor.Launcher.ViewModels.Helpers;

public readonly record struct PageButton(string Label, int PageNumber, bool IsSelected = false);
