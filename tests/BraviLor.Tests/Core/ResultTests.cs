/*
 * Checks that Map and Bind on Result run their function only on a success and carry a failure's
 * Error through unchanged; on the failing branches the functions throw, so calling them would fail
 * the test.
 */
using BraviLor.Core.Primitives.Result;

namespace BraviLor.Tests.Core;

public class ResultTests
{
    private static readonly Error Broken = new("broken");

    [Fact]
    public void Map_maps_a_success_and_passes_a_failure_on()
    {
        var mapped = Result.Success(20).Map(x => x + 1);
        // The type arguments are written out because a lambda that only throws gives the compiler
        // no return type to infer.
        var failed = Result.Failure<int>(Broken).Map<int, int>(_ => throw new InvalidOperationException());

        Assert.Equal((true, 21), (mapped.IsSuccess, mapped.Value));
        Assert.Equal((true, Broken), (failed.IsFailure, failed.Error));
    }

    [Fact]
    public async Task Bind_runs_the_next_step_on_a_success_and_passes_a_failure_on()
    {
        var bound = await Result.Success("7").Bind(s => Task.FromResult(Result.Success(int.Parse(s))));
        var stepFailed = await Result.Success("x").Bind(_ => Task.FromResult(Result.Failure<int>(Broken)));
        var failed = await Result.Failure<string>(Broken).Bind<string, int>(_ => throw new InvalidOperationException());
        // Binding a failed typed Result into an untyped Result still hands back the first
        // failure's Error.
        var untyped = await Result.Failure<string>(Broken).Bind(_ => Task.FromResult(Result.Success()));

        Assert.Equal((true, 7), (bound.IsSuccess, bound.Value));
        Assert.Equal(Broken, stepFailed.Error);
        Assert.Equal(Broken, failed.Error);
        Assert.Equal(Broken, untyped.Error);
    }
}
