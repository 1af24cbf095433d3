/*
 * Stand-in for the launcher's backend, not the real service: the blob side. Save files and logs live
 * in Azurite (the Azure Storage emulator, started beside this app); this class hands out SAS links
 * to its blobs, made with Azure.Storage.Blobs' SAS builder against Azurite's development account.
 */
using Azure.Storage;
using Azure.Storage.Blobs;
using Azure.Storage.Sas;

namespace BraviLor.Backend.StandIn;

public sealed class BlobLinks
{
    // Azurite's development account: the emulator's published default name and key.
    private const string AccountName = "devstoreaccount1";
    private const string AccountKey = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";

    public const string ServerFiles = "server-files";
    public const string Logs = "logs";

    private readonly BlobServiceClient _service;
    private readonly HashSet<string> _createdContainers = [];

    public BlobLinks(IConfiguration configuration)
    {
        var endpoint = configuration["StandIn:BlobEndpoint"] ?? $"http://127.0.0.1:10000/{AccountName}";
        _service = new BlobServiceClient(new Uri(endpoint), new StorageSharedKeyCredential(AccountName, AccountKey));
    }

    public async Task<bool> ExistsAsync(string container, string blobName, CancellationToken ct)
    {
        var blob = (await ContainerAsync(container, ct)).GetBlobClient(blobName);
        return await blob.ExistsAsync(ct);
    }

    public async Task<string> LinkAsync(string container, string blobName, BlobSasPermissions permissions, CancellationToken ct)
    {
        var blob = (await ContainerAsync(container, ct)).GetBlobClient(blobName);
        var sas = new BlobSasBuilder(permissions, DateTimeOffset.UtcNow.AddHours(1))
        {
            BlobContainerName = container,
            BlobName = blobName,
            Resource = "b"
        };
        return blob.GenerateSasUri(sas).ToString();
    }

    // Containers are made on first use, so the app may start before Azurite does.
    private async Task<BlobContainerClient> ContainerAsync(string name, CancellationToken ct)
    {
        var container = _service.GetBlobContainerClient(name);
        bool known;
        lock (_createdContainers)
            known = _createdContainers.Contains(name);
        if (!known)
        {
            await container.CreateIfNotExistsAsync(cancellationToken: ct);
            lock (_createdContainers)
                _createdContainers.Add(name);
        }
        return container;
    }
}
