/*
 * Backs the sign-in window: e-mail and password sign-in or registration through AuthManager,
 * "remember me", and the backend's refusal shown as the error text. Discord sign-in opens the
 * backend's authorize link in the browser and waits on a named pipe for the bravilor:// link that a
 * second start forwards (Program.Main), then exchanges its code. After a sign-in it calls
 * NavigateAction, which the window sets to open game selection.
 */
using System.Diagnostics;
using System.IO.Pipes;
using System.Web;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Identity;
using I18N.Avalonia.Interface;

namespace BraviLor.Launcher.ViewModels;

public partial class LogInWindowViewModel : ViewModelBase
{
    private readonly AuthManager _authManager;
    private readonly IAuthApi _authApi;
    private readonly ILocalizer _localizer;

    [ObservableProperty] private string _email = "";
    [ObservableProperty] private string _password = "";
    [ObservableProperty] private bool _rememberMe;
    [ObservableProperty] private bool _hasError;
    [ObservableProperty] private string _errorMessage = "";
    [ObservableProperty] private bool _isLoading;

    public LogInWindowViewModel(AuthManager authManager, LanguageSelectorViewModel languageSelector, IAuthApi authApi, ILocalizer localizer)
    {
        _authManager = authManager;
        _authApi = authApi;
        _localizer = localizer;
        LanguageSelectorViewModel = languageSelector;
    }

    public Action? NavigateAction { get; set; }

    public LanguageSelectorViewModel LanguageSelectorViewModel { get; }

    [RelayCommand]
    private Task LogIn(CancellationToken ct) =>
        SignInAsync(() => _authManager.LoginAsync(Email, Password, RememberMe, ct));

    [RelayCommand]
    private Task Register(CancellationToken ct) =>
        SignInAsync(() => _authManager.RegisterAsync(Email, Password, RememberMe, ct));

    /// <summary>
    /// Listens on the pipe before the browser opens, so the forwarded link can't come too early.
    /// The backend's error code is shown as its text.
    /// </summary>
    [RelayCommand]
    private Task LogInWithDiscord(CancellationToken ct) => SignInAsync(async () =>
    {
        try
        {
            await using var pipe = new NamedPipeServerStream("BraviLor-DiscordLoginPipe", PipeDirection.In);
            var authorizeLink = (await _authApi.AuthorizeAsync(DiscordIntent.Login, ct)).Ok();
            Process.Start(new ProcessStartInfo { FileName = authorizeLink, UseShellExecute = true });
            await pipe.WaitForConnectionAsync(ct);
            var callback = await new StreamReader(pipe).ReadLineAsync(ct);
            var code = HttpUtility.ParseQueryString(new Uri(callback!).Query)["code"] ?? "";
            var error = await _authManager.ExchangeDiscordCodeAsync(code, RememberMe, ct);
            return error == null ? null : _localizer.GetValueFromCulture(error);
        }
        catch (HttpRequestException ex)
        {
            return ex.Message;
        }
    });

    private async Task SignInAsync(Func<Task<string?>> signIn)
    {
        IsLoading = true;
        HasError = false;
        var error = await signIn();
        IsLoading = false;

        if (error != null)
        {
            ErrorMessage = error;
            HasError = true;
            return;
        }

        NavigateAction?.Invoke();
    }
}
