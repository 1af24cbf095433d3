/*
 * Carries the JsonSerializerOptions built by HostConfiguration through dependency injection,
 * holding a reference so configuration applied to that object later is seen by every consumer.
 */
using System.Text.Json;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Provides JsonSerializerOptions for use in serialization/deserialization.
/// </summary>
public class JsonSerializerOptionsProvider
{
    /// <summary>
    /// Instantiates a new instance of <see cref="JsonSerializerOptionsProvider"/>.
    /// </summary>
    /// <param name="options"></param>
    public JsonSerializerOptionsProvider(JsonSerializerOptions options)
    {
        Options = options;
    }

    /// <summary>
    /// The <see cref="JsonSerializerOptions"/>.
    /// </summary>
    public JsonSerializerOptions Options { get; }
}
