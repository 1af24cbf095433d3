/*
 * Holds an operation's value or its Error; the constructor throws unless success has no error and
 * failure has one, and a plain T converts implicitly through Result.Success.
 */
using System.Diagnostics.CodeAnalysis;

namespace BraviLor.Core.Primitives.Result;

public readonly struct Result<T> : IResult
{
    public T? Value { get; }

    public bool IsSuccess { 
        // Lets the compiler treat Value as non-null once IsSuccess is true.
        [MemberNotNullWhen(true, nameof(Value))]
        [MemberNotNullWhen(false, nameof(Error))]
        get; 
    }

    public bool IsFailure => !IsSuccess;

    public Error? Error { get; }

    internal Result(T? value, bool isSuccess, Error? error)
    {
        if (isSuccess && error is not null)
            throw new InvalidOperationException();
        if (!isSuccess && error is null)
            throw new InvalidOperationException();

        Value = value;
        IsSuccess = isSuccess;
        Error = error;
    }

    public static implicit operator Result<T>(T value) => Result.Success(value);
}
