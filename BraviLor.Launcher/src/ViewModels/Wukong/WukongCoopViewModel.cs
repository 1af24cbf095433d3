/*
 * Backs the co-op page: initialization resolves the install folder and loads the room list, and
 * room creation and invite joining each call the server API, show the response as a notification
 * and reload the list on success. RefreshRoomsAsync rebuilds Rooms on the UI thread and restores
 * the selection by server id, preferring a just-created room held in _toBeOpenedRoomId over the
 * current selection. Folder handling checks the hosting platform's folder first and falls back to
 * a dialog whose choice is checked and saved as a per-game settings override. Failures are logged
 * and shown as notifications instead of escaping the commands, except in the two unguarded link
 * commands.
 */
using System.Collections.ObjectModel;
using System.Diagnostics;
using Avalonia.Controls.Notifications;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Identity;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.Core.UI;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.Views.Dialogs;
using BraviLor.Core.Helpers;
using BraviLor.Launcher.Core.Common.HostingPlatforms;

namespace BraviLor.Launcher.ViewModels.Wukong;

public sealed partial class WukongCoopViewModel : GamePageViewModelBase
{
    private readonly IServerApi _serverApi;
    private readonly IGameHostingPlatformManager _gameHostingManager;
    private readonly ISettingsManager _settingsManager;
    private readonly AuthManager _authManager;
    private readonly AppConfiguration _configuration;
    private readonly IServiceProvider _serviceProvider;
    private readonly INotificationDisplay _notificationDisplay;
    private readonly ILogger<WukongCoopViewModel> _logger;
    /// <summary>
    /// Set after a successful create and cleared by the next successful refresh, which selects that
    /// room; a failed refresh leaves it set for the following one.
    /// </summary>
    private int? _toBeOpenedRoomId;

    [ObservableProperty] private bool _isBusy;
    [ObservableProperty] private string _inviteCode = "";
    [ObservableProperty] private string _gameFolder = "";
    [ObservableProperty] private RoomViewModel? _selectedRoom;
    /// <summary>
    /// Kept in step with SelectedRoom by OnSelectedRoomChanged, so it is true only while a room is
    /// selected.
    /// </summary>
    [ObservableProperty] private bool _anyRoomSelected;

    public WukongCoopViewModel(
        IServerApi serverApi,
        IGameHostingPlatformManager gameHostingManager,
        ISettingsManager settingsManager,
        AuthManager authManager,
        AppConfiguration configuration,
        IServiceProvider serviceProvider,
        LanguageSelectorViewModel languageSelector,
        INotificationDisplay notificationDisplay,
        ILogger<WukongCoopViewModel> logger) : base(Game.BlackMythWukongCoop)
    {
        _serverApi = serverApi;
        _gameHostingManager = gameHostingManager;
        _settingsManager = settingsManager;
        _authManager = authManager;
        _configuration = configuration;
        _serviceProvider = serviceProvider;
        _notificationDisplay = notificationDisplay;
        _logger = logger;
        LanguageSelectorViewModel = languageSelector;

        Rooms = new ObservableCollection<RoomViewModel>();
    }

    public LanguageSelectorViewModel LanguageSelectorViewModel { get; }
    public ObservableCollection<RoomViewModel> Rooms { get; }
    public string Username => _authManager.Username;

    public override async Task InitializeAsync(CancellationToken ct = default)
    {
        // A null folder is replaced by the localized not-found text, so GameFolder is display text
        // and not always a usable path.
        GameFolder = _gameHostingManager.GetGameInstallFolder(GameInfo!.Game)
                     ?? Resources.NotFound;

        await RefreshRoomsAsync(ct);
    }

    [RelayCommand]
    private async Task Logout(CancellationToken ct)
    {
        await _authManager.LogoutAsync(ct);
    }

    [RelayCommand]
    private void ClearRoomSelection()
    {
        SelectedRoom = null;
    }

    [RelayCommand]
    private async Task OpenRoomCreationModal(CancellationToken ct)
    {
        var roomCreationDialog = new RoomCreationDialog();
        await roomCreationDialog.ViewModel.InitializeAsync(ct);
        var dialogResult = await roomCreationDialog.ShowAsync();
        // A null result and false both count as cancel, and no request is sent.
        if (!dialogResult.HasValue || !dialogResult.Value)
            return;

        var roomName = roomCreationDialog.ViewModel.ServerName;
        // Relies on an accepted dialog always having a region selected.
        var region = roomCreationDialog.ViewModel.SelectedRegion!.Region;

        try
        {
            var response = await _serverApi.CreateServerAsync(new CreateServerRequest(roomName, region), ct);
            // Shown for both success and failure responses; RoomCreated is the text used on
            // success.
            _notificationDisplay.ShowResponseNotification(response, Resources.RoomCreated);

            if (response.TryOk(out var createServerResponse))
            {
                // Stored before refreshing so the rebuilt list selects the new room instead of the
                // previous selection.
                _toBeOpenedRoomId = createServerResponse.ServerId;
                await RefreshRoomsAsync(ct);
            }
        }
        catch (Exception ex)
        {
            // Any exception from the request or refresh is logged and reported as a generic error,
            // so the command itself does not fault.
            _logger.LogError(ex, "Error while creating room");
            _notificationDisplay.ShowNotification(NotificationType.Error, Resources.AnUnexpectedErrorOccuredTryAgainLater);
        }
    }

    [RelayCommand]
    private async Task JoinRoom(CancellationToken ct)
    {
        try
        {
            var response = await _serverApi.AcceptInviteToServerAsync(new AcceptInviteToServerRequest(InviteCode),
                ct);
            _notificationDisplay.ShowResponseNotification(response, Resources.JoinedRoom);

            if (response.IsOk)
            {
                // Cleared only on success, so a rejected code stays in the box to be corrected.
                InviteCode = string.Empty;
                await RefreshRoomsAsync(ct);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while joining room");
            _notificationDisplay.ShowNotification(NotificationType.Error, Resources.AnUnexpectedErrorOccuredTryAgainLater);
        }
    }

    [RelayCommand]
    private async Task<bool> ShowFolderSelectionDialog()
    {
        var folderSelector = new GamePathDialog(GameInfo!.Game);
        var result = await folderSelector.ShowAsync();

        // Treats a null or false dialog result as cancel and leaves settings untouched.
        if (result is not { HasValue: true, Value: true })
            return false;

        var selectedFolder = folderSelector.ViewModel.SelectedFolder;

        // A folder is accepted only if it contains b1/Binaries/Win64, joined with the platform
        // separator; for a chosen folder X, X/b1/Binaries/Win64 must exist.
        if (selectedFolder is null
            || !Directory.Exists(Path.Combine(selectedFolder, "b1", "Binaries", "Win64")))
        {
            _notificationDisplay.ShowNotification(NotificationType.Warning,
                Resources.InvalidFolderSelectedExpectedB1);
            return false;
        }

        // Settings are read fresh, changed and written back, so only this game's entry changes;
        // the indexer adds the entry or replaces an existing one.
        var settings = _settingsManager.ReadSettingsFromDisk();
        settings.GameInstallationFolderOverrides[GameInfo.Game] = selectedFolder;
        _settingsManager.WriteSettingsToDisk(settings);

        GameFolder = selectedFolder;

        return true;
    }

    /// <summary>
    /// Unlike InitializeAsync, this also requires the folder to exist on disk; when it does not,
    /// the dialog's result becomes the return value.
    /// </summary>
    public async Task<bool> CheckGameFolderExists()
    {
        var gameFolder = _gameHostingManager.GetGameInstallFolder(GameInfo!.Game);

        if (gameFolder is null || !Directory.Exists(gameFolder))
        {
            _notificationDisplay.ShowNotification(NotificationType.Warning,
                Resources.SteamGameInstallationFolderNotFoundPleaseSelect);
            return await ShowFolderSelectionDialog();
        }

        GameFolder = gameFolder;
        return true;
    }

    [RelayCommand]
    private void AlphaTestingDiscord()
    {
        // UseShellExecute lets the operating system open the link with its default handler; this
        // command has no catch, so a failure escapes it.
        Process.Start(new ProcessStartInfo
        {
            FileName = _configuration.AlphaTestingLink,
            UseShellExecute = true
        });
    }

    [RelayCommand]
    private void ReportFeedback()
    {
        Process.Start(new ProcessStartInfo
        {
            FileName = _configuration.FeedbackLink,
            UseShellExecute = true
        });
    }

    [RelayCommand]
    private void OpenPlayerPortal()
    {
        try
        {
            // Same shell launch as the other link commands, but failures here become a logged
            // error notification.
            Process.Start(new ProcessStartInfo
            {
                FileName = _configuration.PlayerPortalLink,
                UseShellExecute = true
            });
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while opening player portal");
            _notificationDisplay.ShowNotification(NotificationType.Error, Resources.AnUnexpectedErrorOccured);
        }
    }

    public async Task RefreshRoomsAsync(CancellationToken ct = default)
    {
        try
        {
            var response = await _serverApi.GetServersAsync(ct);
            if (response.TryOk(out var data))
            {
                // Captured as an id because the list is rebuilt from new RoomViewModel instances
                // and the old selected object will not be in it.
                var lastSelectedRoomId = _toBeOpenedRoomId ?? SelectedRoom?.ServerId;
                _toBeOpenedRoomId = null;

                // Post queues the rebuild on the UI thread and returns at once, so awaiting
                // callers may resume before Rooms has changed.
                Dispatcher.UIThread.Post(() =>
                {
                    Rooms.Clear();
                    foreach (var server in data.Servers)
                    {
                        // Each room gets the server data, whether the current user owns it (owner
                        // guid equals the signed-in guid) and this page.
                        var room = _serviceProvider.GetServiceFromPartialArgs<RoomViewModel>(
                            server,
                            server.Owner.UserGuid == _authManager.UserGuid,
                            this);
                        Rooms.Add(room);
                    }

                    if (lastSelectedRoomId.HasValue)
                        SelectedRoom = Rooms.FirstOrDefault(r => r.ServerId == lastSelectedRoomId.Value);
                });
            }
            else
            {
                // A non-ok response leaves the current list and any pending created-room id as
                // they were.
                _notificationDisplay.ShowNotification(NotificationType.Error, Resources.AnUnexpectedErrorOccuredTryAgainLater);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error while refreshing rooms");
            _notificationDisplay.ShowNotification(NotificationType.Error, Resources.AnUnexpectedErrorOccuredTryAgainLater);
        }
    }

    partial void OnSelectedRoomChanged(RoomViewModel? value)
    {
        AnyRoomSelected = value is not null;
    }
}
