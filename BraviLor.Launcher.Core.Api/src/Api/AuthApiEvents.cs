using System;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Api
{
    /// <summary>
    /// Events for AuthApi
    /// </summary>
    public class AuthApiEvents
    {
        /// <summary>
        /// Raised when the Authorize API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnAuthorize;
        /// <summary>
        /// Raised when the Authorize request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorAuthorize;
        internal void ExecuteOnAuthorize(AuthApi.AuthorizeApiResponse apiResponse)
        {
            OnAuthorize?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorAuthorize(Exception exception)
        {
            OnErrorAuthorize?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the ChangePassword API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnChangePassword;
        /// <summary>
        /// Raised when the ChangePassword request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorChangePassword;
        internal void ExecuteOnChangePassword(AuthApi.ChangePasswordApiResponse apiResponse)
        {
            OnChangePassword?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorChangePassword(Exception exception)
        {
            OnErrorChangePassword?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the DiscordLogin API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnDiscordLogin;
        /// <summary>
        /// Raised when the DiscordLogin request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorDiscordLogin;
        internal void ExecuteOnDiscordLogin(AuthApi.DiscordLoginApiResponse apiResponse)
        {
            OnDiscordLogin?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDiscordLogin(Exception exception)
        {
            OnErrorDiscordLogin?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the DiscordLoginPkce API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnDiscordLoginPkce;
        /// <summary>
        /// Raised when the DiscordLoginPkce request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorDiscordLoginPkce;
        internal void ExecuteOnDiscordLoginPkce(AuthApi.DiscordLoginPkceApiResponse apiResponse)
        {
            OnDiscordLoginPkce?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDiscordLoginPkce(Exception exception)
        {
            OnErrorDiscordLoginPkce?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the Link API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnLink;
        /// <summary>
        /// Raised when the Link request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorLink;
        internal void ExecuteOnLink(AuthApi.LinkApiResponse apiResponse)
        {
            OnLink?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorLink(Exception exception)
        {
            OnErrorLink?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the Login API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnLogin;
        /// <summary>
        /// Raised when the Login request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorLogin;
        internal void ExecuteOnLogin(AuthApi.LoginApiResponse apiResponse)
        {
            OnLogin?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorLogin(Exception exception)
        {
            OnErrorLogin?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the Logout API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnLogout;
        /// <summary>
        /// Raised when the Logout request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorLogout;
        internal void ExecuteOnLogout(AuthApi.LogoutApiResponse apiResponse)
        {
            OnLogout?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorLogout(Exception exception)
        {
            OnErrorLogout?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the Refresh API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnRefresh;
        /// <summary>
        /// Raised when the Refresh request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorRefresh;
        internal void ExecuteOnRefresh(AuthApi.RefreshApiResponse apiResponse)
        {
            OnRefresh?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRefresh(Exception exception)
        {
            OnErrorRefresh?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the Register API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnRegister;
        /// <summary>
        /// Raised when the Register request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorRegister;
        internal void ExecuteOnRegister(AuthApi.RegisterApiResponse apiResponse)
        {
            OnRegister?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorRegister(Exception exception)
        {
            OnErrorRegister?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the ResetPassword API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnResetPassword;
        /// <summary>
        /// Raised when the ResetPassword request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorResetPassword;
        internal void ExecuteOnResetPassword(AuthApi.ResetPasswordApiResponse apiResponse)
        {
            OnResetPassword?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorResetPassword(Exception exception)
        {
            OnErrorResetPassword?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the SendPasswordResetEmail API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnSendPasswordResetEmail;
        /// <summary>
        /// Raised when the SendPasswordResetEmail request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorSendPasswordResetEmail;
        internal void ExecuteOnSendPasswordResetEmail(AuthApi.SendPasswordResetEmailApiResponse apiResponse)
        {
            OnSendPasswordResetEmail?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorSendPasswordResetEmail(Exception exception)
        {
            OnErrorSendPasswordResetEmail?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the Unlink API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs>? OnUnlink;
        /// <summary>
        /// Raised when the Unlink request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs>? OnErrorUnlink;
        internal void ExecuteOnUnlink(AuthApi.UnlinkApiResponse apiResponse)
        {
            OnUnlink?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorUnlink(Exception exception)
        {
            OnErrorUnlink?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
