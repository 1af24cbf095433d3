/*
 * Backs the page for one co-op room: it keeps the room data passed in at construction and turns
 * each user command into a server API call, showing a notification for the response. Region,
 * invite code, environment and selected member are observable properties for the view, and only
 * the region is written back into the room data after a change succeeds. Launching runs a
 * four-step progress dialog whose steps share one captured allocation: reserve a server, install
 * the mod and loader versions it names, fetch the world save into that install folder, then start
 * the game with connection details in environment variables. Delete, kick and leave ask for
 * confirmation first, and reload the parent's room list only when the server answers with no
 * content.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls.Notifications;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Installers.Manager;
using BraviLor.Launcher.Core.Launchers;
using BraviLor.Launcher.ViewModels.Dialogs;
using BraviLor.Launcher.Core.UI;
using AvaloniaDialogs.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core;
using BraviLor.Launcher.Core.Downloaders;
using BraviLor.Launcher.Core.Identity;
using BraviLor.Launcher.Core.Regions;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.Views.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Avalonia.Threading;
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using static BraviLor.Launcher.Localization.Resources;

namespace BraviLor.Launcher.ViewModels.Wukong;

public sealed partial class RoomViewModel : GamePageViewModelBase
{
    /// <summary>
    /// Blob name of the shared world save; the launch flow downloads it, and the manual download
    /// falls back to it when there is no per-player save.
    /// </summary>
    private const string WorldSaveName = "world.sav";

    /// <summary>
    /// Mutable room data; UpdateRegionPing overwrites its Region so a later InitializeAsync pings
    /// the region last set here.
    /// </summary>
    private readonly ServerDto _dto;
    private readonly WukongCoopViewModel _coopViewModel;
    private readonly IMatchmakingApi _matchmakingApi;
    private readonly IServerApi _serverApi;
    private readonly RegionPinger _regionPinger;
    private readonly ILogger<RoomViewModel> _logger;
    private readonly IProfileInstallationPipeline _installationPipeline;
    private readonly IGameLauncher _gameLauncher;
    private readonly INotificationDisplay _notificationDisplay;
    private readonly AuthManager _authManager;
    private readonly ProgressCallbackDownloader _downloader;
    private readonly SecureStorage _secureStorage;
    private readonly AppConfiguration _appConfig;
    private readonly IGameHostingPlatformManager _platformManager;

    /// <summary>
    /// The region starts with a ping of 0 until InitializeAsync looks up the cached ping for it.
    /// </summary>
    public RoomViewModel(
        ServerDto dto,
        bool isOwner,
        WukongCoopViewModel coopViewModel,
        IMatchmakingApi matchmakingApi,
        IServerApi serverApi,
        RegionPinger regionPinger,
        ILogger<RoomViewModel> logger,
        [FromKeyedServices(Game.BlackMythWukongCoop)] IProfileInstallationPipeline installationPipeline,
        [FromKeyedServices(Game.BlackMythWukongCoop)] IGameLauncher gameLauncher,
        INotificationDisplay notificationDisplay,
        AuthManager authManager,
        ProgressCallbackDownloader downloader,
        SecureStorage secureStorage,
        AppConfiguration appConfig,
        IGameHostingPlatformManager platformManager
    ) : base(Game.BlackMythWukongCoop)
    {
        _dto = dto;
        _coopViewModel = coopViewModel;
        _matchmakingApi = matchmakingApi;
        _serverApi = serverApi;
        _regionPinger = regionPinger;
        _logger = logger;
        _installationPipeline = installationPipeline;
        _gameLauncher = gameLauncher;
        _notificationDisplay = notificationDisplay;
        _authManager = authManager;
        _downloader = downloader;
        _secureStorage = secureStorage;
        _appConfig = appConfig;
        _platformManager = platformManager;

        ServerId = _dto.Id;
        Name = _dto.Name;
        // Assigns the backing field directly, so no change notification is raised while the object
        // is still being built.
        _region = new RegionInfoViewModel(new RegionInfo(_dto.Region, 0));
        IsOwner = isOwner;
        Owner = new ServerMemberViewModel(dto.Owner);

        // Built once from the room data, so AnyMembers and the list stay fixed until the parent
        // builds a new view model on refresh.
        Members = _dto.Members.Select(x => new ServerMemberViewModel(x)).ToList();
    }
    
    public bool TesterFeaturesEnabled => _authManager.TesterFeaturesEnabled;

    public int ServerId { get; }
    public string Name { get; }
    [ObservableProperty]
    private RegionInfoViewModel _region;
    public bool IsOwner { get; }
    public ServerMemberViewModel Owner { get; }
    public List<ServerMemberViewModel> Members { get; }
    public bool AnyMembers => Members.Count > 0;
    [ObservableProperty]
    public partial string? InviteCode { get; set; }
    [ObservableProperty]
    public partial bool InviteGenerated { get; set; }
    [ObservableProperty]
    public partial int SelectedEnvironment { get; set; }
    /// <summary>
    /// Runs whenever SelectedMember changes, including when ViewMemberProfile sets it back to null;
    /// that call returns at once on null. The method is async void, so nothing awaits it, and
    /// exceptions are logged here instead of escaping.
    /// </summary>
    async partial void OnSelectedMemberChanged(ServerMemberViewModel? value)
    {
        try
        {
            await ViewMemberProfile(value);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "Failed to show member profile");
        }
    }
    [ObservableProperty]
    public partial ServerMemberViewModel? SelectedMember { get; set; }

    public override async Task InitializeAsync(CancellationToken ct = default)
    {
        await base.InitializeAsync(ct);
        await UpdateRegionPing(_dto.Region, ct);
    }

    private async Task UpdateRegionPing(Region region, CancellationToken ct)
    {
        // The room data is updated before the ping lookup, so the stored region changes even if
        // the lookup throws.
        _dto.Region = region;
        // A region missing from the cached ping list shows 0 ms instead of failing.
        var pings = (await _regionPinger.GetCachedRegionsAsync(ct)).ToDictionary(x => x.Region, x => x.PingMs);
        Region = new RegionInfoViewModel(new RegionInfo(region, pings.GetValueOrDefault(region, 0)));
    }
    
    [RelayCommand]
    private async Task ChangeRegion(CancellationToken ct)
    {
        var dialog = new RegionChangeDialog();
        await dialog.ViewModel.InitializeAsync(ct);
        var result = await dialog.ShowAsync();

        if (result.HasValue && result.Value)
        {
            var targetRegion = dialog.ViewModel.SelectedRegion?.Region;
            // The server is only called when a region was picked and it differs from the current
            // one; picking the same region does nothing.
            if (targetRegion is not null and var value && value != Region.Region)
            {
                var updateResponse = await _serverApi.UpdateServerAsync(ServerId, new UpdateServerRequest(targetRegion.Value), ct);
                _notificationDisplay.ShowResponseNotification(updateResponse, RoomUpdated);
                // The displayed region and ping change only when the update returns no content; on
                // any other response the old region stays shown.
                if (updateResponse.IsNoContent)
                    await UpdateRegionPing(targetRegion.Value, ct);
            }
        }
    }
    
    [RelayCommand]
    private async Task GenerateInviteCode(CancellationToken ct)
    {
        var response = await _serverApi.GenerateInviteToServerAsync(ServerId, ct);
        _notificationDisplay.ShowResponseNotification(response);

        // InviteGenerated is only ever set to true here, so after one successful call the code
        // stays visible until the page is rebuilt.
        if (response.TryOk(out var result))
        {
            InviteCode = result.InviteCode;
            InviteGenerated = true;
        }
    }

    [RelayCommand]
    private async Task LaunchGame(CancellationToken ct)
    {
        // Stops before any server is reserved when the game folder check fails.
        var gameCheck = await _coopViewModel.CheckGameFolderExists();
        if (!gameCheck)
            return;
        
        // Written by the first dialog step and read by the later three; it is only set when that
        // step returns false.
        AllocateServerDto? allocation = null;
        // Marks a failed reservation, as opposed to the dialog ending for another reason, so the
        // region prompt below appears only after this failure.
        var failedToAllocate = false;
        
        var result = await new ProgressDialog([
            (ConnectingToServer, async (setMsg, c) =>
            {
                var serverEnv = SelectedEnvironment switch
                {
                    0 => ServerEnvironment.Production,
                    1 => ServerEnvironment.Staging,
                    _ => ServerEnvironment.Production
                };
                var request = new AllocateCoopServerRequest(ServerId, serverEnv);
                var response = await _matchmakingApi.AllocateCoopServerAsync(request, c);
                if (response.TryOk(out allocation))
                {
                    // Each step returns false when it succeeds and true on failure;
                    // LaunchPrivateRoom also returns false.
                    return false;
                }

                failedToAllocate = true;
                return true;
            }),
            (CheckingForModUpdates, (setMsg, c) =>
            {
                // The install folder depends on the loader version the server reports, so each
                // loader version installs into its own folder; the next two steps rebuild the same
                // path.
                var modPath = StorageHelper.GetWukongMpInstallationPath(allocation.LoaderVersion);
                var options = new ProfileInstallationOptions()
                {
                    ModVersion = allocation.ModVersion,
                    LoaderVersion = allocation.LoaderVersion,
                    ProfileFolder = modPath,
                    OnLoaderProgress = new Progress<double>(p => setMsg(string.Format(DownloadingLoaderProgress, p))),
                    OnModProgress = new Progress<double>(p => setMsg(string.Format(DownloadingModProgress, p)))
                };
                return _installationPipeline.InstallAsync(Game.BlackMythWukongCoop.GetInfo(), options, c);
            }),
            (DownloadingSaveFile, async (setMsg, c) =>
            {
                var coopSaveFileDir = StorageHelper.GetWukongMpInstallationPath(allocation.LoaderVersion);
                // The save goes into the coop mod's folder under the install path, overwriting any
                // save already there.
                var saveFilePath = Path.Combine(coopSaveFileDir, "CSharpLoader", "Mods",
                    "WukongMp.Coop", "ArchiveSaveFile.8.sav");
                var response =
                    await _serverApi.DownloadServerFileAsync(ServerId, WorldSaveName, c);
                if (response.TryOk(out var file))
                {
                    var progress = new Progress<double>(p =>
                    {
                        setMsg(string.Format(DownloadingSaveFilePercent, p));
                    });
                    await _downloader.DownloadFileAsync(file.DownloadUrl, saveFilePath, progress, c);
                }

                // Returns false even when the server has no world save, so the launch continues
                // without a fresh save.
                return false;
            }),
            (string.Format(Resources.LaunchingTheGameVia, _platformManager.PreferredPlatform.ToFriendlyString()),
                (_, c) =>
                {
                    var modFolder = Path.Combine(StorageHelper.GetWukongMpInstallationPath(allocation.LoaderVersion),
                        "CSharpLoader", "Mods");
                    return LaunchPrivateRoom(allocation, modFolder, c);
                })
        ], _logger, ct)
            .ShowAsync();
        
        // Only for a room in the Middle East region whose reservation failed does the launcher
        // offer to move the room to another region and try again.
        if (result.HasValue && result.Value && Region.Region == Core.Api.Model.Region.MiddleEast && failedToAllocate)
        {
            var changeDialog = new RegionUnavailableDialog(Region.Region);
            await changeDialog.ViewModel.InitializeAsync(ct);
            var dialogResult = await changeDialog.ShowAsync();

            if (dialogResult.HasValue && dialogResult.Value && changeDialog.ViewModel.SelectedRegion != null)
            {
                var updateResponse = await _serverApi.UpdateServerAsync(ServerId, new UpdateServerRequest(changeDialog.ViewModel.SelectedRegion!.Region), ct);
                if (updateResponse.IsNoContent)
                {
                    // The room list is reloaded before the launch runs again, and the retry reuses
                    // the same environment choice and cancellation token.
                    await RefreshRoom(ct);
                    await LaunchGame(ct);
                }
                else
                {
                    _notificationDisplay.ShowResponseNotification(updateResponse, RoomUpdated);
                }
            }
        }
    }
    
    [RelayCommand]
    private async Task DownloadSaveFile(CancellationToken ct)
    {
        // Looks for this user's own save first and uses the shared world save only when that
        // request fails; if both fail, nothing is downloaded.
        var response = await _serverApi.DownloadServerFileAsync(ServerId, PlayerSaveName, ct);
        if (!response.TryOk(out var file))
        {
            response = await _serverApi.DownloadServerFileAsync(ServerId, WorldSaveName, ct);
            if (!response.TryOk(out file))
            {
                _notificationDisplay.ShowNotification(NotificationType.Error, Resources.ServerHasNoAssociatedSaveFile);
                return;
            }
        }

        byte[] content;
        try
        {
            using var httpClient = new HttpClient();
            using var downloadResponse =
                await httpClient.GetAsync(file.DownloadUrl, HttpCompletionOption.ResponseHeadersRead, ct);
            downloadResponse.EnsureSuccessStatusCode();

            var responseStream = await downloadResponse.Content.ReadAsStreamAsync(ct);
            await using (responseStream)
            {
                // Uploads set the gzip content encoding on the blob, so a response carrying that
                // header is decompressed here, and any other response is kept as received.
                if (downloadResponse.Content.Headers.ContentEncoding.Contains("gzip", StringComparer.OrdinalIgnoreCase))
                {
                    await using (var gzipStream = new GZipStream(responseStream, CompressionMode.Decompress))
                    {
                        await using var ms = new MemoryStream();
                        await gzipStream.CopyToAsync(ms, ct);
                        content = ms.ToArray();
                    }
                }
                else
                {
                    await using var ms = new MemoryStream();
                    await responseStream.CopyToAsync(ms, ct);
                    content = ms.ToArray();
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to download save file from {DownloadUrl}", file.DownloadUrl);
            _notificationDisplay.ShowNotification(NotificationType.Error,
                Resources.AnUnexpectedErrorOccuredTryAgainLater);
            return;
        }

        // The file always lands in the Downloads folder under a fixed name, replacing any earlier
        // download of the same name; it is not the name the launch flow writes.
        var downloadsFolder = KnownFolders.GetPath(KnownFolder.Downloads);
        const string saveFileName = "ArchiveSaveFile.9.sav";
        var downloadPath = Path.Combine(downloadsFolder, saveFileName);
        try
        {
            await File.WriteAllBytesAsync(downloadPath, content, ct);
            _notificationDisplay.ShowNotification(NotificationType.Success,
                string.Format(Resources.SaveFileDownloadedToDownloadsFolder, saveFileName));

            // Opens the Downloads folder in the system file browser through shell execution,
            // started on the UI thread.
            await Dispatcher.UIThread.InvokeAsync(() =>
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = downloadsFolder,
                    UseShellExecute = true
                });
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to save file to {Path}", downloadPath);
            _notificationDisplay.ShowNotification(NotificationType.Error,
                Resources.AnUnexpectedErrorOccuredTryAgainLater);
        }
    }
    /// <summary>
    /// The N format writes the GUID as 32 hex digits without hyphens, giving player_ then the
    /// digits, then .sav.
    /// </summary>
    private string PlayerSaveName => $"player_{_authManager.UserGuid:N}.sav";

    [RelayCommand]
    private async Task UploadSaveFile(CancellationToken ct)
    {
        var uploadSaveFileDialog = new UploadSaveFileDialog();
        var uploadWorldSaveDialogResult = await uploadSaveFileDialog.ShowAsync();

        if (uploadWorldSaveDialogResult.HasValue && uploadWorldSaveDialogResult.Value)
        {
            var filePath = uploadSaveFileDialog.ViewModel.SelectedFile;
            // A missing file or a cancelled dialog ends the command without any notification.
            if (File.Exists(filePath))
            {
                // The server returns a link to the world save blob, so an upload replaces the
                // shared world save, not the per-player save.
                var uploadLink = await _serverApi.GetWorldSaveFileUploadLinkAsync(ServerId, ct);
                if (uploadLink.TryOk(out var link))
                {
                    var blobClient = new BlobClient(new Uri(link));
                    // Compress before uploading so the blob is gzip-encoded and Azure serves it already compressed.
                    var fileBytes = await File.ReadAllBytesAsync(filePath, ct);
                    await using var ms = new MemoryStream();
                    // leaveOpen keeps the memory stream usable after the GZipStream is disposed;
                    // disposing it first writes the end of the gzip data into the stream.
                    await using (var gzipStream = new GZipStream(ms, CompressionLevel.Optimal, leaveOpen: true))
                        await gzipStream.WriteAsync(fileBytes, ct);
                    // Rewinds to the start so the upload sends the whole compressed buffer, not
                    // the empty end of the stream.
                    ms.Position = 0;
                    var uploadResponse = await blobClient.UploadAsync(
                        ms,
                        new BlobHttpHeaders { ContentEncoding = "gzip" },
                        cancellationToken: ct);
                    if (uploadResponse.GetRawResponse().IsError)
                    {
                        _logger.LogError("Failed to upload save file to blob storage. Status: {Status}",
                            uploadResponse.GetRawResponse().Status);
                        _notificationDisplay.ShowNotification(NotificationType.Error,
                            Resources.AnUnexpectedErrorOccuredTryAgainLater);
                        
                        return;
                    }
                }

                // Runs whether or not a link was obtained, so a failed link request is reported
                // through the response notification.
                _notificationDisplay.ShowResponseNotification(uploadLink, Resources.SaveFileUploadedSuccessfully);
            }
        }
    }

    [RelayCommand]
    private async Task DeleteRoom(CancellationToken ct)
    {
        var confirmation = await new ConfirmationDialog(
            ConfirmationRequired,
            AreYouSureYouWantToDeleteThisRoom,
            Resources.DeleteRoom,
            Cancel
        ).ShowAsync();

        if (confirmation.HasValue && confirmation.Value)
        {
            // The room list is reloaded only on a no-content answer, which removes this room from
            // the parent's list.
            var response = await _serverApi.DeleteServerAsync(ServerId, ct);
            _notificationDisplay.ShowResponseNotification(response, RoomDeleted);
            if (response.IsNoContent)
                await _coopViewModel.RefreshRoomsAsync(ct);
        }
    }

    [RelayCommand]
    private async Task RefreshRoom(CancellationToken ct)
    {
        await _coopViewModel.RefreshRoomsAsync(ct);
    }
    
    [RelayCommand]
    private async Task KickMember(Guid? memberId, CancellationToken ct)
    {
        // A null id is logged and ignored before any confirmation is shown.
        if (!memberId.HasValue)
        {
            _logger.LogError("KickMember called with null memberId");
            return;
        }

        var confirmation = await new ConfirmationDialog(
            ConfirmationRequired,
            AreYouSureYouWantToKickThisMember,
            KickFromTheRoom,
            Cancel
        ).ShowAsync();

        if (confirmation.HasValue && confirmation.Value)
        {
            // Guid.ToString uses the hyphenated format, for example
            // 00000000-0000-0000-0000-000000000000.
            var request = new KickMemberRequest(memberId.Value.ToString());
            var response = await _serverApi.KickMemberAsync(ServerId, request, ct);
            _notificationDisplay.ShowResponseNotification(response, MemberKicked);

            if (response.IsNoContent)
            {
                await _coopViewModel.RefreshRoomsAsync(ct);
            }
        }
    }

    [RelayCommand]
    private async Task LeaveRoom(CancellationToken ct)
    {
        var confirmation = await new ConfirmationDialog(
            ConfirmationRequired,
            AreYouSureYouWantToLeaveThisRoom,
            Resources.LeaveRoom,
            Cancel
        ).ShowAsync();

        if (confirmation.HasValue && confirmation.Value)
        {
            var response = await _serverApi.LeaveServerAsync(ServerId, ct);
            _notificationDisplay.ShowResponseNotification(response, RoomLeft);
            if (response.IsNoContent)
                await _coopViewModel.RefreshRoomsAsync(ct);
        }
    }

    private async Task<bool> LaunchPrivateRoom(
        AllocateServerDto allocation,
        string modsPath,
        CancellationToken ct)
    {
        // These variables hand the game process the player identity, the reserved server's address
        // and port, the mod folder, the API base URL and the current access token.
        var environmentVariables = new Dictionary<string, string>()
        {
            { "GAME_MODE", "co-op" },
            { "PLAYER_ID", _authManager.UserGuid!.ToString() },
            { "NICKNAME", _authManager.Username! },
            { "SERVER_ID", ServerId.ToString() },
            { "SERVER_IP", allocation.Ip },
            { "SERVER_PORT", allocation.Port.ToString() },
            { "MOD_FOLDER", modsPath},
            { "API_BASE_URL", _appConfig.MasterServerUrl },
            { "JWT_TOKEN", _secureStorage.AccessToken! }
        };

        await _gameLauncher.LaunchVanillaGameAsync(_coopViewModel.GameInfo, environmentVariables, ct);
        _notificationDisplay.ShowNotification(NotificationType.Success, Resources.JoiningRoom);
        // Returns false, the same value the other dialog steps return on success.
        return false;
    }

    [RelayCommand]
    public async Task ViewMemberProfile(ServerMemberViewModel member)
    {
        // Also reached when SelectedMember is reset to null, which ends the round trip without
        // opening a second modal.
        if (member == null) return;

        // Shows the member's username, bio and avatar taken from the room data, and passes no
        // cancellation token.
        await new UserProfileModal(new UserProfileModalViewModel(member.Username, member.Bio, member.Avatar), ct: default).ShowAsync();
        
        // Reset selection so the same member can be opened again
        SelectedMember = null;
    }
}
