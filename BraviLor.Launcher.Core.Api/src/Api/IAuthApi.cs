#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;

    using BraviLor.Launcher.Core.Api.Client;

    public interface IAuthApi : IApi
    {
        AuthApiEvents Events { get; }
        
        /// <param name="intent"></param>
        /// <returns>Task of IAuthorizeApiResponse</returns>
        System.Threading.Tasks.Task<IAuthorizeApiResponse> AuthorizeAsync(BraviLor.Launcher.Core.Api.Model.DiscordIntent intent, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="intent"></param>
        /// <returns>Task of IAuthorizeApiResponse?</returns>
        System.Threading.Tasks.Task<IAuthorizeApiResponse?> AuthorizeOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.DiscordIntent intent, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Change Password (Authenticated)
        /// </summary>
        /// <param name="changePasswordRequest"></param>
        /// <returns>Task of IChangePasswordApiResponse</returns>
        System.Threading.Tasks.Task<IChangePasswordApiResponse> ChangePasswordAsync(BraviLor.Launcher.Core.Api.Model.ChangePasswordRequest changePasswordRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Change Password (Authenticated)
        /// </summary>
        /// <param name="changePasswordRequest"></param>
        /// <returns>Task of IChangePasswordApiResponse?</returns>
        System.Threading.Tasks.Task<IChangePasswordApiResponse?> ChangePasswordOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.ChangePasswordRequest changePasswordRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="discordLoginRequest"></param>
        /// <returns>Task of IDiscordLoginApiResponse</returns>
        System.Threading.Tasks.Task<IDiscordLoginApiResponse> DiscordLoginAsync(BraviLor.Launcher.Core.Api.Model.DiscordLoginRequest discordLoginRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="discordLoginRequest"></param>
        /// <returns>Task of IDiscordLoginApiResponse?</returns>
        System.Threading.Tasks.Task<IDiscordLoginApiResponse?> DiscordLoginOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.DiscordLoginRequest discordLoginRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="discordLoginPkceRequest"></param>
        /// <returns>Task of IDiscordLoginPkceApiResponse</returns>
        System.Threading.Tasks.Task<IDiscordLoginPkceApiResponse> DiscordLoginPkceAsync(BraviLor.Launcher.Core.Api.Model.DiscordLoginPkceRequest discordLoginPkceRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="discordLoginPkceRequest"></param>
        /// <returns>Task of IDiscordLoginPkceApiResponse?</returns>
        System.Threading.Tasks.Task<IDiscordLoginPkceApiResponse?> DiscordLoginPkceOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.DiscordLoginPkceRequest discordLoginPkceRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="discordLinkRequest"></param>
        /// <returns>Task of ILinkApiResponse</returns>
        System.Threading.Tasks.Task<ILinkApiResponse> LinkAsync(BraviLor.Launcher.Core.Api.Model.DiscordLinkRequest discordLinkRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="discordLinkRequest"></param>
        /// <returns>Task of ILinkApiResponse?</returns>
        System.Threading.Tasks.Task<ILinkApiResponse?> LinkOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.DiscordLinkRequest discordLinkRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Login with email/username and password
        /// </summary>
        /// <param name="loginCommand"></param>
        /// <returns>Task of ILoginApiResponse</returns>
        System.Threading.Tasks.Task<ILoginApiResponse> LoginAsync(BraviLor.Launcher.Core.Api.Model.LoginCommand loginCommand, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Login with email/username and password
        /// </summary>
        /// <param name="loginCommand"></param>
        /// <returns>Task of ILoginApiResponse?</returns>
        System.Threading.Tasks.Task<ILoginApiResponse?> LoginOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.LoginCommand loginCommand, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="refreshRequest"></param>
        /// <returns>Task of ILogoutApiResponse</returns>
        System.Threading.Tasks.Task<ILogoutApiResponse> LogoutAsync(BraviLor.Launcher.Core.Api.Model.RefreshRequest refreshRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <param name="refreshRequest"></param>
        /// <returns>Task of ILogoutApiResponse?</returns>
        System.Threading.Tasks.Task<ILogoutApiResponse?> LogoutOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.RefreshRequest refreshRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Refresh access token using refresh token
        /// </summary>
        /// <param name="refreshRequest"></param>
        /// <returns>Task of IRefreshApiResponse</returns>
        System.Threading.Tasks.Task<IRefreshApiResponse> RefreshAsync(BraviLor.Launcher.Core.Api.Model.RefreshRequest refreshRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Refresh access token using refresh token
        /// </summary>
        /// <param name="refreshRequest"></param>
        /// <returns>Task of IRefreshApiResponse?</returns>
        System.Threading.Tasks.Task<IRefreshApiResponse?> RefreshOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.RefreshRequest refreshRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Register with email and password
        /// </summary>
        /// <param name="createUserRequest"></param>
        /// <returns>Task of IRegisterApiResponse</returns>
        System.Threading.Tasks.Task<IRegisterApiResponse> RegisterAsync(BraviLor.Launcher.Core.Api.Model.CreateUserRequest createUserRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Register with email and password
        /// </summary>
        /// <param name="createUserRequest"></param>
        /// <returns>Task of IRegisterApiResponse?</returns>
        System.Threading.Tasks.Task<IRegisterApiResponse?> RegisterOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.CreateUserRequest createUserRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Reset Password (No Auth Required)
        /// </summary>
        /// <param name="passwordResetRequest"></param>
        /// <returns>Task of IResetPasswordApiResponse</returns>
        System.Threading.Tasks.Task<IResetPasswordApiResponse> ResetPasswordAsync(BraviLor.Launcher.Core.Api.Model.PasswordResetRequest passwordResetRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Reset Password (No Auth Required)
        /// </summary>
        /// <param name="passwordResetRequest"></param>
        /// <returns>Task of IResetPasswordApiResponse?</returns>
        System.Threading.Tasks.Task<IResetPasswordApiResponse?> ResetPasswordOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.PasswordResetRequest passwordResetRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Send Password Reset Email (No Auth Required)
        /// </summary>
        /// <param name="sendPasswordResetEmailRequest"></param>
        /// <returns>Task of ISendPasswordResetEmailApiResponse</returns>
        System.Threading.Tasks.Task<ISendPasswordResetEmailApiResponse> SendPasswordResetEmailAsync(BraviLor.Launcher.Core.Api.Model.SendPasswordResetEmailRequest sendPasswordResetEmailRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Send Password Reset Email (No Auth Required)
        /// </summary>
        /// <param name="sendPasswordResetEmailRequest"></param>
        /// <returns>Task of ISendPasswordResetEmailApiResponse?</returns>
        System.Threading.Tasks.Task<ISendPasswordResetEmailApiResponse?> SendPasswordResetEmailOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.SendPasswordResetEmailRequest sendPasswordResetEmailRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <returns>Task of IUnlinkApiResponse</returns>
        System.Threading.Tasks.Task<IUnlinkApiResponse> UnlinkAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <returns>Task of IUnlinkApiResponse?</returns>
        System.Threading.Tasks.Task<IUnlinkApiResponse?> UnlinkOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

    }
}
#pragma warning restore 1591
