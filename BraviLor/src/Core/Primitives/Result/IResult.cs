namespace BraviLor.Core.Primitives.Result;

/// <summary>
/// A result of an operation, with or without a value.
/// </summary>
public interface IResult;
