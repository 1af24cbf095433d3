namespace BraviLor.Core.Primitives.Result;

/// <summary>
/// Why a result failed.
/// </summary>
public sealed record Error(string Message);
