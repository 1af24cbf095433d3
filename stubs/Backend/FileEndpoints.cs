/*
 * Stand-in for the launcher's backend, not the real service: mod files and log uploads. The mod-files
 * endpoint links to the two small 7z archives in StandInData that this app serves itself (the loader
 * with its @GAME and @APPDATA folders, the mod with its Mods folder), for the loader and mod versions
 * it hands out in allocations (StandIn:LoaderVersion, StandIn:ModVersion). Log files go to Azurite.
 */
using Azure.Storage.Sas;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Backend.StandIn;

internal static class FileEndpoints
{
    public static void MapFiles(this WebApplication app)
    {
        var loaderVersion = app.Configuration["StandIn:LoaderVersion"] ?? "1.0.0";
        var modVersion = app.Configuration["StandIn:ModVersion"] ?? "1.0.0";
        var archives = Path.Combine(AppContext.BaseDirectory, "StandInData");

        app.MapGroup("/api/mods").RequireSession().MapGet("/wukong-mp/{loader}/{mod}", (string loader, string mod, HttpRequest request) =>
        {
            if (loader != loaderVersion || mod != modVersion)
                return BackendStandIn.Error("UnknownVersion");
            var baseUrl = BackendStandIn.BaseUrl(request);
            return BackendStandIn.Json200(new WukongFilesVersionResponse(
                $"{baseUrl}/files/loader/{Uri.EscapeDataString(loader)}.7z", $"{baseUrl}/files/mod/{Uri.EscapeDataString(mod)}.7z"));
        });

        app.MapGet("/files/loader/{version}.7z", (string version) => version == loaderVersion
            ? Results.File(Path.Combine(archives, "loader.7z"), "application/x-7z-compressed")
            : Results.NotFound());

        app.MapGet("/files/mod/{version}.7z", (string version) => version == modVersion
            ? Results.File(Path.Combine(archives, "mod.7z"), "application/x-7z-compressed")
            : Results.NotFound());

        app.MapGroup("/api/logging").RequireSession().MapGet("/upload/wukong/sas-uri", async (HttpContext context, BlobLinks blobs) =>
        {
            var blobName = $"{context.Caller().UserGuid}/{DateTime.UtcNow:yyyyMMdd-HHmmss}-{Guid.NewGuid():N}.json";
            return BackendStandIn.Json200(await blobs.LinkAsync(BlobLinks.Logs, blobName,
                BlobSasPermissions.Create | BlobSasPermissions.Write, context.RequestAborted));
        });
    }
}
