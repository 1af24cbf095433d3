/*
 * Wraps a request parameter so that an explicitly supplied value, even null or default, can be
 * told apart from an omitted one. Both the constructor and the implicit conversion set IsSet,
 * while default(Option) leaves IsSet false.
 */
namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Represents a request parameter value.
/// </summary>
/// <typeparam name="TType"></typeparam>
public struct Option<TType>
{
    /// <summary>
    /// Instantiates a new Option.
    /// </summary>
    /// <param name="value"></param>
    public Option(TType value)
    {
        IsSet = true;
        Value = value;
    }

    /// <summary>
    /// Provides the underlying parameter value.
    /// </summary>
    public TType Value { get; }

    /// <summary>
    /// Whether the parameter value is set.
    /// </summary>
    internal bool IsSet { get; }

    /// <summary>
    /// Returns Value even when IsSet is false, which gives the type's default.
    /// </summary>
    public static implicit operator TType(Option<TType> option)
    {
        return option.Value;
    }

    public static implicit operator Option<TType>(TType value)
    {
        return new Option<TType>(value);
    }
}
