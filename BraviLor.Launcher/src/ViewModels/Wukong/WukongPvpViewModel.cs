/*
 * Runs the versus-mode page: sign-out, region and match settings, and creating or joining private
 * rooms by code. Both room commands first check that the game folder exists, prompting for one if
 * it doesn't, then run a three-step progress dialog. The first step asks matchmaking for a server
 * and stores the result in a local allocation. The second step installs the loader and mod
 * versions named in that allocation, and the third launches the game with connection arguments
 * built from it. The steps must run in this order because the later two read the allocation set by
 * the first. Region data comes from the pinger's cache and is rebuilt on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls.Notifications;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Identity;
using BraviLor.Launcher.Core.Installers.Manager;
using BraviLor.Launcher.Core.Launchers;
using BraviLor.Launcher.Core.Regions;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.Core.UI;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.Views.Dialogs;

namespace BraviLor.Launcher.ViewModels.Wukong
{
    public sealed partial class WukongPvpViewModel : GamePageViewModelBase
    {
        /// <summary>
        /// Characters a generated room code is drawn from: 26 letters and 10 digits, so 36 symbols.
        /// </summary>
        private const string JoinCodeAlphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ1234567890";

        private readonly IGameLauncher _gameLauncher;
        private readonly IProfileInstallationPipeline _installationPipeline;
        private readonly RegionPinger _regionPinger;
        /// <summary>
        /// Used only to find the game's install folder; _platformManager is used only for the
        /// preferred platform named in the launch step's title.
        /// </summary>
        private readonly IGameHostingPlatformManager _gameHostingManager;
        private readonly IMatchmakingApi _matchmakingApi;
        private readonly ISettingsManager _settingsManager;
        private readonly AuthManager _authManager;
        private readonly AppConfiguration _configuration;
        private readonly INotificationDisplay _notificationDisplay;
        private readonly IGameHostingPlatformManager _platformManager;
        private readonly ILogger<WukongPvpViewModel> _logger;


        /// <summary>
        /// Code typed by the player to join an existing room; it is sent to matchmaking as is.
        /// </summary>
        [ObservableProperty] private string _privateJoinCode = "";
        /// <summary>
        /// Code for a room this player creates, filled by RefreshCode and sent in the allocation
        /// request.
        /// </summary>
        [ObservableProperty] private string _newJoinCode = "";
        [ObservableProperty] private bool _isGourdAllowed;
        [ObservableProperty] private bool _areItemsAllowed;
        [ObservableProperty] private bool _isImmobilizeAllowed = true;
        [ObservableProperty] private bool _isPhantomRushAllowed = true;
        [ObservableProperty] private RegionInfoViewModel? _selectedRegion;
        [ObservableProperty] private int _selectedNgPlus;
        [ObservableProperty] private int _selectedMap;
        public bool TesterFeaturesEnabled => _authManager.TesterFeaturesEnabled;
        /// <summary>
        /// Round counts offered for TournamentRounds, whose default of 3 is the first option.
        /// </summary>
        public ObservableCollection<int> TournamentRoundsOptions { get; } = new() { 3, 5 };
        public LanguageSelectorViewModel LanguageSelectorViewModel { get; }
        /// <summary>
        /// Eight entries at positions 0 to 7: plain game, then NG+ with an empty suffix, then
        /// suffixes 2 to 7. SelectedNgPlus is sent to the server as a plain integer.
        /// </summary>
        public ObservableCollection<DropdownViewModel> NgPlusOptions { get; } = new()
        {
            new DropdownViewModel("NGPlusZero"),
            new DropdownViewModel("NGPlus", ""),
            new DropdownViewModel("NGPlus", "2"),
            new DropdownViewModel("NGPlus", "3"),
            new DropdownViewModel("NGPlus", "4"),
            new DropdownViewModel("NGPlus", "5"),
            new DropdownViewModel("NGPlus", "6"),
            new DropdownViewModel("NGPlus", "7"),
        };
        /// <summary>
        /// Seven map entries. SelectedMap is sent as the map in the create request and is also
        /// passed as LEVEL_ID when the creator launches.
        /// </summary>
        public ObservableCollection<DropdownViewModel> MapOptions { get; } = new()
        {
            new DropdownViewModel("HeartOfBirthstone"),
            new DropdownViewModel("RhinoWatchSlope"),
            new DropdownViewModel("DeerSightForest"),
            new DropdownViewModel("WindsealGate"),
            new DropdownViewModel("Mirrormere"),
            new DropdownViewModel("CoolingSlope"),
            new DropdownViewModel("FallenFurnaceCrater"),
        };
        /// <summary>
        /// 0 picks the production server environment and 1 picks staging; any other value falls
        /// back to production.
        /// </summary>
        [ObservableProperty] private int _selectedEnvironment;

        [ObservableProperty] private int _tournamentRounds = 3;
        public ObservableCollection<RegionInfoViewModel> Regions { get; }

        /// <summary>
        /// The launcher and installation pipeline are the ones registered under the PvP game key.
        /// Regions starts empty and is filled by RefreshRegions.
        /// </summary>
        public WukongPvpViewModel(
            [FromKeyedServices(Game.BlackMythWukongPvp)] IGameLauncher gameLauncher,
            [FromKeyedServices(Game.BlackMythWukongPvp)] IProfileInstallationPipeline installationPipeline,
            RegionPinger regionPinger,
            IGameHostingPlatformManager gameHostingManager,
            IMatchmakingApi matchmakingApi,
            ISettingsManager settingsManager,
            AuthManager authManager,
            AppConfiguration configuration,
            LanguageSelectorViewModel languageSelector,
            INotificationDisplay notificationDisplay,
            IGameHostingPlatformManager platformManager,
            ILogger<WukongPvpViewModel> logger) :
            base(Game.BlackMythWukongPvp)
        {
            _gameLauncher = gameLauncher;
            _installationPipeline = installationPipeline;
            _regionPinger = regionPinger;
            _gameHostingManager = gameHostingManager;
            _matchmakingApi = matchmakingApi;
            _settingsManager = settingsManager;
            _authManager = authManager;
            _configuration = configuration;
            _notificationDisplay = notificationDisplay;
            _platformManager = platformManager;
            _logger = logger;
            LanguageSelectorViewModel = languageSelector;
            Regions = new ObservableCollection<RegionInfoViewModel>();
        }

        /// <summary>
        /// Read from the auth manager on every access, so it reflects the current sign-in.
        /// </summary>
        public string Username => _authManager.Username!;


        [RelayCommand]
        private async Task Logout(CancellationToken ct)
        {
            await _authManager.LogoutAsync(ct);
        }

        [RelayCommand]
        private async Task JoinPrivateRoom(CancellationToken ct)
        {
            // Blank or whitespace-only codes are rejected before any server call.
            if (string.IsNullOrWhiteSpace(PrivateJoinCode))
            {
                _notificationDisplay.ShowNotification(NotificationType.Warning, Resources.RoomCodeCannotBeEmpty);
                return;
            }

            // A region must be chosen, even though the join request sends only the code.
            if (SelectedRegion == null)
            {
                _notificationDisplay.ShowNotification(NotificationType.Warning, Resources.SelectRegionFirst);
                return;
            }

            // Stops here if no valid game folder exists and the player cancels or picks an invalid
            // one.
            if (!await CheckGameFolderExists())
                return;

            AllocateServerDto? allocation = null;

            await new ProgressDialog([
                    (Resources.ConnectingToServer, async (_, c) =>
                    {
                        // The first step returns false once an allocation is obtained. On an error
                        // response it shows the response and returns true, which is the same value
                        // LaunchPrivateRoom gives on success.
                        var response = await _matchmakingApi.JoinServerAsync(
                            new JoinPrivateServerRequest(PrivateJoinCode), c);
                        if (response.TryOk(out allocation))
                            return false;

                        _notificationDisplay.ShowResponseNotification(response);
                        return true;
                    }),

                    (Resources.CheckingForModUpdates, (setMsg, c) =>
                    {
                        // The install folder is derived from the server's loader version, and the
                        // launch step recomputes the same path from the same value.
                        var loaderPath = StorageHelper.GetWukongMpInstallationPath(allocation.LoaderVersion);
                        var options = new ProfileInstallationOptions
                        {
                            ModVersion = allocation.ModVersion,
                            LoaderVersion = allocation.LoaderVersion,
                            ProfileFolder = loaderPath,
                            OnLoaderProgress = new Progress<double>(p => setMsg(string.Format(Resources.DownloadingLoaderProgress, p))),
                            OnModProgress = new Progress<double>(p => setMsg(string.Format(Resources.DownloadingModProgress, p)))
                        };

                        // Installs whatever mod and loader versions the server asked for. Progress
                        // percentages are formatted into the dialog's current message.
                        return _installationPipeline.InstallAsync(GameInfo, options, c);
                    }),

                    (string.Format(Resources.LaunchingTheGameVia,
                            _platformManager.PreferredPlatform.ToFriendlyString()),
                        (_, c) =>
                        {
                            var loaderPath = StorageHelper.GetWukongMpInstallationPath(allocation.LoaderVersion);
                            var modsPath = Path.Combine(loaderPath, "CSharpLoader", "Mods");
                            // When joining, the level comes from the server's LevelId annotation
                            // rather than the local map choice. int.Parse throws if that text is
                            // not a whole number.
                            var levelId = int.Parse(allocation.Annotations["LevelId"]);
                            // The mods folder is CSharpLoader/Mods under the loader path. For
                            // example, a loader path of X gives X/CSharpLoader/Mods.
                            return LaunchPrivateRoom(allocation, modsPath, PrivateJoinCode, levelId, c);
                        }),
                ], _logger, ct)
                .ShowAsync();
        }

        [RelayCommand]
        private async Task CreatePrivateRoom(CancellationToken ct)
        {
            if (SelectedRegion == null)
            {
                _notificationDisplay.ShowNotification(NotificationType.Warning, Resources.SelectRegionFirst);
                return;
            }

            if (!await CheckGameFolderExists())
                return;

            AllocateServerDto? allocation = null;

            await new ProgressDialog([
                    (Resources.ConnectingToServer, async (_, c) =>
                    {
                        // Maps the environment index to the server environment. For example, 1
                        // gives Staging, while 0 or any other value such as 2 gives Production.
                        ServerEnvironment? environment = SelectedEnvironment switch
                        {
                            0 => ServerEnvironment.Production,
                            1 => ServerEnvironment.Staging,
                            _ => ServerEnvironment.Production
                        };

                        // Sends every match setting together with the locally generated code. The
                        // server's reply supplies the IP, port and the versions to install.
                        var response = await _matchmakingApi.AllocatePvpServerAsync(
                            new AllocatePrivateServerRequest(
                                SelectedRegion.Region,
                                NewJoinCode,
                                SelectedMap,
                                TournamentRounds,
                                SelectedNgPlus,
                                IsGourdAllowed,
                                AreItemsAllowed,
                                IsImmobilizeAllowed,
                                IsPhantomRushAllowed,
                                environment), c);
                        if (response.TryOk(out allocation))
                            return false;

                        _notificationDisplay.ShowResponseNotification(response);
                        return true;
                    }),

                    (Resources.CheckingForModUpdates, (setMsg, c) =>
                    {
                        var loaderPath = StorageHelper.GetWukongMpInstallationPath(allocation.LoaderVersion);
                        var options = new ProfileInstallationOptions
                        {
                            ModVersion = allocation.ModVersion,
                            LoaderVersion = allocation.LoaderVersion,
                            ProfileFolder = loaderPath,
                            OnLoaderProgress = new Progress<double>(p => setMsg(string.Format(Resources.DownloadingLoaderProgress, p))),
                            OnModProgress = new Progress<double>(p => setMsg(string.Format(Resources.DownloadingModProgress, p)))
                        };

                        return _installationPipeline.InstallAsync(GameInfo, options, c);
                    }),

                    (string.Format(Resources.LaunchingTheGameVia,
                            _platformManager.PreferredPlatform.ToFriendlyString()),
                        (_, c) =>
                        {
                            var loaderPath = StorageHelper.GetWukongMpInstallationPath(allocation.LoaderVersion);
                            var modsPath = Path.Combine(loaderPath, "CSharpLoader", "Mods");
                            // The creator launches with the locally selected map index as its
                            // level, while joiners read the level from the allocation annotations.
                            return LaunchPrivateRoom(allocation, modsPath, NewJoinCode, SelectedMap, c);
                        })
                ], _logger, ct)
                .ShowAsync();
        }

        /// <summary>
        /// Builds the key/value arguments the game reads: mode, player id, nickname, server address
        /// and port, level and mods folder. The room code is not passed to the game; it is only
        /// shown in the notification once the launch call completes.
        /// </summary>
        private async Task<bool> LaunchPrivateRoom(AllocateServerDto allocation, string modsPath, string joinCode, int levelId,
            CancellationToken ct)
        {
            var args = new Dictionary<string, string>
            {
                { "GAME_MODE", "PvP" },
                { "PLAYER_ID", _authManager.UserGuid.ToString()! },
                { "NICKNAME", Username },
                { "SERVER_IP", allocation.Ip },
                { "SERVER_PORT", allocation.Port.ToString() },
                { "LEVEL_ID", levelId.ToString() },
                { "MOD_FOLDER", modsPath }
            };

            await _gameLauncher.LaunchVanillaGameAsync(GameInfo, args, ct);
            _notificationDisplay.ShowNotification(NotificationType.Information, Resources.JoiningRoom + ": " + joinCode);
            
            // Returns false to the dialog step, the same value the connect step gives on success.
            return false;
        }

        [RelayCommand]
        private async Task<bool> ShowFolderSelectionDialog()
        {
            // Opens the folder picker for this game. A null or false dialog result counts as
            // cancelled, and the method then returns false.
            var selector = new GamePathDialog(GameInfo.Game);
            var result = await selector.ShowAsync();
            if (!result.HasValue || !result.Value)
                return false;

            var selectedFolder = selector.ViewModel.SelectedFolder;
            // A folder is accepted only if it contains b1/Binaries/Win64.
            if (selectedFolder is null || !Directory.Exists(Path.Combine(selectedFolder, "b1", "Binaries", "Win64")))
            {
                _notificationDisplay.ShowNotification(NotificationType.Warning, Resources.InvalidFolderSelectedExpectedB1);
                
                return false;
            }

            // User chose a new folder, save it
            var currentSettings = _settingsManager.ReadSettingsFromDisk();
            currentSettings.GameInstallationFolderOverrides[GameInfo.Game] = selectedFolder;
            _settingsManager.WriteSettingsToDisk(currentSettings);

            return true;
        }


        /// <summary>
        /// Returns true if the hosting platform reports an existing install folder. Otherwise it
        /// warns the player and returns the result of the folder picker, so a valid choice is saved
        /// and counts as success.
        /// </summary>
        private async Task<bool> CheckGameFolderExists()
        {
            var folder = _gameHostingManager.GetGameInstallFolder(GameInfo.Game);
            if (folder is null || !Directory.Exists(folder))
            {
                _notificationDisplay.ShowNotification(
                    NotificationType.Warning,
                    Resources.SteamGameInstallationFolderNotFoundPleaseSelect);

                // Prompt the user to select a folder manually
                return await ShowFolderSelectionDialog();
            }

            return true;
        }

        [RelayCommand]
        private void AlphaTestingDiscord()
        {
            // UseShellExecute lets the operating system open the configured link with its default
            // handler.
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
            // If the shell cannot start the link, the error is logged and a generic error
            // notification is shown instead of the exception escaping.
            try
            {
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

        public override async Task InitializeAsync(CancellationToken ct = default)
        {
            // The room code is generated first, so it exists before the region list finishes
            // loading.
            RefreshCode();
            await RefreshRegions();
        }


        [RelayCommand]
        private void RefreshCode()
        {
            NewJoinCode = GenerateJoinCode();
        }


        [RelayCommand]
        private async Task RefreshRegions()
        {
            // The current region key is captured before reloading, so the same region can be
            // reselected after the list is rebuilt.
            var selected = SelectedRegion?.Region;

            var regions = await _regionPinger.GetCachedRegionsAsync();
            
            // The collection changes are posted to the UI thread because the await may resume
            // elsewhere. If a region was selected before and is still listed, the matching new
            // entry is chosen; otherwise the first region, or none when the list is empty.
            Dispatcher.UIThread.Post(() =>
            {
                Regions.Clear();
                foreach (var r in regions)
                    Regions.Add(new RegionInfoViewModel(r));

                SelectedRegion = (selected is not null
                    ? Regions.FirstOrDefault(x => x.Region == selected)
                    : null) ?? Regions.FirstOrDefault();
            });
        }

        /// <summary>
        /// Each character comes from one cryptographically random byte taken modulo 36. For
        /// example, byte 200 gives 200 % 36 = 20, which is 'U', and byte 30 gives '5'. The default
        /// length is 8.
        /// </summary>
        private static string GenerateJoinCode(int length = 8)
        {
            var bytes = new byte[length];
            RandomNumberGenerator.Fill(bytes);

            var sb = new StringBuilder(length);
            for (var i = 0; i < length; i++)
                sb.Append(JoinCodeAlphabet[bytes[i] % JoinCodeAlphabet.Length]);

            return sb.ToString();
        }
    }
}
