/*
 * Immutable value type; two options are equal when name, generic sort key and direction all match.
 */
namespace BraviLor.Launcher.ViewModels.Helpers;

public readonly record struct SortOption<TSort>(string DisplayedName, TSort QueryParam, bool Descending);
