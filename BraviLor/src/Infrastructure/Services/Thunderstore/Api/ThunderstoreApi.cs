using System.Net;
using System.Net.Http.Json;

namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

/// <summary>
/// Reads Thunderstore's experimental package endpoints through the HttpClient it is given.
/// </summary>
public class ThunderstoreApi
{
    private const string BaseUrl = "https://thunderstore.io";

    private readonly HttpClient _httpClient;

    public ThunderstoreApi(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    /// <summary>
    /// GET /api/experimental/package/{namespace}/{name}/; null when Thunderstore has no such package.
    /// </summary>
    public Task<PackageExperimental?> Experimental_package_readAsync(string name, string @namespace, CancellationToken cancellationToken = default)
        => ReadAsync<PackageExperimental>($"{BaseUrl}/api/experimental/package/{Uri.EscapeDataString(@namespace)}/{Uri.EscapeDataString(name)}/", cancellationToken);

    /// <summary>
    /// GET /api/experimental/package/{namespace}/{name}/{version}/; null when Thunderstore has no such version.
    /// </summary>
    public Task<PackageVersionExperimental?> Experimental_package_version_readAsync(string name, string @namespace, string version, CancellationToken cancellationToken = default)
        => ReadAsync<PackageVersionExperimental>($"{BaseUrl}/api/experimental/package/{Uri.EscapeDataString(@namespace)}/{Uri.EscapeDataString(name)}/{Uri.EscapeDataString(version)}/", cancellationToken);

    private async Task<T?> ReadAsync<T>(string url, CancellationToken cancellationToken)
    {
        using var response = await _httpClient.GetAsync(url, cancellationToken);
        if (response.StatusCode == HttpStatusCode.NotFound)
            return default;

        response.EnsureSuccessStatusCode();
        return await response.Content.ReadFromJsonAsync<T>(cancellationToken);
    }
}
