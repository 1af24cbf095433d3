/*
 * Backs the sign-in window: e-mail and password sign-in or registration through AuthManager,
 * "remember me", and the backend's refusal shown as the error text. After a sign-in it calls
 * NavigateAction, which the window sets to open game selection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BraviLor.Launcher.Core.Identity;

namespace BraviLor.Launcher.ViewModels;

public partial class LogInWindowViewModel : ViewModelBase
{
    private readonly AuthManager _authManager;

    [ObservableProperty] private string _email = "";
    [ObservableProperty] private string _password = "";
    [ObservableProperty] private bool _rememberMe;
    [ObservableProperty] private bool _hasError;
    [ObservableProperty] private string _errorMessage = "";
    [ObservableProperty] private bool _isLoading;

    public LogInWindowViewModel(AuthManager authManager, LanguageSelectorViewModel languageSelector)
    {
        _authManager = authManager;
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
    /// Discord sign-in comes with its own issue; until then the button does nothing.
    /// </summary>
    [RelayCommand]
    private void LogInWithDiscord()
    {
    }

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
