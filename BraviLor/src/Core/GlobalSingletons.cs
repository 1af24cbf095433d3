namespace BraviLor.Core;

/// <summary>
/// Imported statically by ThunderstoreService; it holds nothing the code uses.
/// </summary>
public static class GlobalSingletons
{
}
