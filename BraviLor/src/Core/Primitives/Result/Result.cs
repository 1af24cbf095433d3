/*
 * Models the outcome of an operation as either success without an error or failure carrying an
 * Error, built only through the static factories, which also create the value-carrying generic
 * form.
 */
using System.Diagnostics.CodeAnalysis;

namespace BraviLor.Core.Primitives.Result;

public readonly struct Result : IResult
{
    public bool IsSuccess { 
        [MemberNotNullWhen(false, nameof(Error))]
        get; 
    }

    public bool IsFailure => !IsSuccess;

    public Error? Error { get; }

    private Result(bool isSuccess, Error? error)
    {
        // Success must have no error and failure must have one; either mismatch throws.
        if (isSuccess && error is not null)
            throw new InvalidOperationException();
        if (!isSuccess && error is null)
            throw new InvalidOperationException();
        
        IsSuccess = isSuccess;
        Error = error;
    }

    public static Result Success() => new Result(true, null);

    public static Result Failure(Error error) => new Result(false, error);

    public static Result<T> Success<T>(T value) => new Result<T>(value, true, null);

    public static Result<T> Failure<T>(Error error) => new Result<T>(default, false, error);
}
