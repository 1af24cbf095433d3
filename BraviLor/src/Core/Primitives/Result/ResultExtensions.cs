/*
 * Chains Result values so each step runs only when the previous one succeeded, while a failure's
 * Error passes through unchanged to the end. Ensure and Map transform synchronously, Bind
 * continues with asynchronous steps, and Match awaits the final task and turns success or failure
 * into one output value.
 */
using System.Diagnostics.CodeAnalysis;

namespace BraviLor.Core.Primitives.Result;

public static class ResultExtensions
{
    public static Result<T> Ensure<T>(this Result<T> result, Func<T, bool> predicate, Error error)
    {
        if (result.IsFailure) return result;

        // Fails with the supplied error when the predicate rejects the value; for example, a
        // predicate x => x > 0 on a success holding 0 yields Failure(error).
        if (!result.IsSuccess || !predicate(result.Value))
            return Result.Failure<T>(error);

        return result;
    }

    public static Result<TOut> Map<TIn, TOut>(this Result<TIn> result, Func<TIn, TOut> func)
    {
        return result.IsSuccess ? func(result.Value) : Result.Failure<TOut>(result.Error);
    }

    public static async Task<Result> Bind<TIn>(this Result<TIn> result, Func<TIn, Task<Result>> func)
    {
        return result.IsSuccess ? await func(result.Value) : Result.Failure(result.Error);
    }

    public static async Task<Result<TOut>> Bind<TIn, TOut>(this Result<TIn> result, Func<TIn, Task<Result<TOut>>> func)
    {
        return result.IsSuccess ? await func(result.Value) : Result.Failure<TOut>(result.Error);
    }

    public static async Task<T> Match<T>(this Task<Result> resultTask, Func<T> onSuccess, Func<Error, T> onFailure)
    {
        var result = await resultTask;
        return result.IsSuccess ? onSuccess() : onFailure(result.Error);
    }

    public static async Task<TOut> Match<TIn, TOut>(this Task<Result<TIn>> resultTask, Func<TIn, TOut> onSuccess, Func<Error, TOut> onFailure)
    {
        var result = await resultTask;
        return result.IsSuccess ? onSuccess(result.Value) : onFailure(result.Error);
    }
}
