/*
 * Checks the co-op room's save commands against the backend fixture. Downloading before any upload
 * reports that there is no save, and the owner's upload through the file dialog is stored
 * gzip-encoded. A member first gets that world save in Downloads, then their own per-player save
 * once one exists. The Downloads file is restored at the end.
 */
using System.Security.Cryptography;
using Avalonia.Controls.Notifications;
using Avalonia.Headless.XUnit;
using Azure.Storage.Blobs;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.Views.Dialogs;
using BraviLor.Tests.Support;

namespace BraviLor.Tests.Launcher.Coop;

[Collection(BackendCollection.Name)]
public sealed class SavesTests(BackendFixture backend)
{
    [AvaloniaFact]
    public async Task The_owner_uploads_a_save_and_a_member_downloads_their_own_save_else_the_world_save_into_Downloads()
    {
        var browser = Repository.Browser();
        // Any existing file is read first, so the end of the test can put the user's Downloads
        // folder back as it was.
        var downloaded = Path.Combine(KnownFolders.GetPath(KnownFolder.Downloads), "ArchiveSaveFile.9.sav");
        var before = File.Exists(downloaded) ? File.ReadAllBytes(downloaded) : null;
        var owner = await CoopPage.Open(backend.BaseUrl, CoopPage.Owner);
        var serverId = await owner.CreateRoom(Region.EuWest);
        Assert.True((await owner.Servers.GenerateInviteToServerAsync(serverId)).TryOk(out var invite));
        var ownerRoom = await owner.Select(serverId);

        await ownerRoom.DownloadSaveFileCommand.ExecuteAsync(null);
        await owner.Toast(Resources.ServerHasNoAssociatedSaveFile, NotificationType.Error);

        var save = RandomNumberGenerator.GetBytes(4096);
        var picked = Path.Combine(Directory.CreateTempSubdirectory().FullName, "world.sav");
        await File.WriteAllBytesAsync(picked, save);
        // The upload runs unawaited while the file dialog is filled in and confirmed.
        var upload = ownerRoom.UploadSaveFileCommand.ExecuteAsync(null);
        var dialog = await owner.Dialog<UploadSaveFileDialog>();
        dialog.ViewModel!.SelectedFile = picked;
        // Setting SelectedFile alone does not update the dialog. Refresh makes the chosen path
        // show, as the next check asserts.
        dialog.ViewModel.Refresh();
        Assert.True(CoopPage.ShowsPath(dialog, picked));
        CoopPage.Press(dialog, "PositiveButton");
        await upload;
        await owner.Toast(Resources.SaveFileUploadedSuccessfully, NotificationType.Success);
        Assert.True((await owner.Servers.DownloadServerFileAsync(serverId, "world.sav")).TryOk(out var blob));
        // The raw download must carry a gzip Content-Encoding, like the save stored by the launch
        // test.
        using (var raw = await new HttpClient().GetAsync(blob.DownloadUrl))
            Assert.Equal(["gzip"], raw.Content.Headers.ContentEncoding);

        var member = await CoopPage.Open(backend.BaseUrl, CoopPage.Member);
        Assert.True((await member.Servers.AcceptInviteToServerAsync(new AcceptInviteToServerRequest(invite.InviteCode))).IsOk);
        var memberRoom = await member.Select(serverId);
        await memberRoom.DownloadSaveFileCommand.ExecuteAsync(null);
        // The member has no per-player save yet, so the world save is what gets written to
        // Downloads.
        Assert.Equal(save, await File.ReadAllBytesAsync(downloaded));
        await member.Toast(string.Format(Resources.SaveFileDownloadedToDownloadsFolder, "ArchiveSaveFile.9.sav"), NotificationType.Success);
        // After the download, the Downloads folder is opened in the recorded browser.
        await LauncherRun.WaitUntil(() => browser().Contains(Path.GetDirectoryName(downloaded)));

        // The game server keeps each player's own save beside the world save.
        var ownSave = RandomNumberGenerator.GetBytes(512);
        // The per-player save is written straight into blob storage at the server id and the
        // member's GUID in "N" form, beside the world save.
        await new BlobServiceClient($"DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;BlobEndpoint={backend.BlobEndpoint};")
            .GetBlobContainerClient("server-files").GetBlobClient($"{serverId}/player_{member.Run.Auth.UserGuid:N}.sav")
            .UploadAsync(new BinaryData(ownSave));
        await memberRoom.DownloadSaveFileCommand.ExecuteAsync(null);
        // Once the member's own save exists, it replaces the world save in Downloads.
        Assert.Equal(ownSave, await File.ReadAllBytesAsync(downloaded));

        if (before == null) File.Delete(downloaded);
        else await File.WriteAllBytesAsync(downloaded, before);
    }
}
