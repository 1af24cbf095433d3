using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Text.Json;

namespace BraviLor.Launcher.Core.Api.Api
{
    /// <summary>
    /// Events for ServerApi
    /// </summary>
    public class ServerApiEvents
    {
        /// <summary>
        /// Raised when the AcceptInviteToServer API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnAcceptInviteToServer;
        /// <summary>
        /// Raised when the AcceptInviteToServer request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorAcceptInviteToServer;
        internal void ExecuteOnAcceptInviteToServer(ServerApi.AcceptInviteToServerApiResponse apiResponse)
        {
            OnAcceptInviteToServer?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorAcceptInviteToServer(Exception exception)
        {
            OnErrorAcceptInviteToServer?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the CreateServer API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnCreateServer;
        /// <summary>
        /// Raised when the CreateServer request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorCreateServer;
        internal void ExecuteOnCreateServer(ServerApi.CreateServerApiResponse apiResponse)
        {
            OnCreateServer?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorCreateServer(Exception exception)
        {
            OnErrorCreateServer?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the DeleteServer API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDeleteServer;
        /// <summary>
        /// Raised when the DeleteServer request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDeleteServer;
        internal void ExecuteOnDeleteServer(ServerApi.DeleteServerApiResponse apiResponse)
        {
            OnDeleteServer?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDeleteServer(Exception exception)
        {
            OnErrorDeleteServer?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the DownloadServerFile API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDownloadServerFile;
        /// <summary>
        /// Raised when the DownloadServerFile request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDownloadServerFile;
        internal void ExecuteOnDownloadServerFile(ServerApi.DownloadServerFileApiResponse apiResponse)
        {
            OnDownloadServerFile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDownloadServerFile(Exception exception)
        {
            OnErrorDownloadServerFile?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the GenerateInviteToServer API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGenerateInviteToServer;
        /// <summary>
        /// Raised when the GenerateInviteToServer request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGenerateInviteToServer;
        internal void ExecuteOnGenerateInviteToServer(ServerApi.GenerateInviteToServerApiResponse apiResponse)
        {
            OnGenerateInviteToServer?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGenerateInviteToServer(Exception exception)
        {
            OnErrorGenerateInviteToServer?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the GetServerFileUploadLink API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetServerFileUploadLink;
        /// <summary>
        /// Raised when the GetServerFileUploadLink request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetServerFileUploadLink;
        internal void ExecuteOnGetServerFileUploadLink(ServerApi.GetServerFileUploadLinkApiResponse apiResponse)
        {
            OnGetServerFileUploadLink?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetServerFileUploadLink(Exception exception)
        {
            OnErrorGetServerFileUploadLink?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the GetServers API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetServers;
        /// <summary>
        /// Raised when the GetServers request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetServers;
        internal void ExecuteOnGetServers(ServerApi.GetServersApiResponse apiResponse)
        {
            OnGetServers?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetServers(Exception exception)
        {
            OnErrorGetServers?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the GetWorldSaveFileUploadLink API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetWorldSaveFileUploadLink;
        /// <summary>
        /// Raised when the GetWorldSaveFileUploadLink request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetWorldSaveFileUploadLink;
        internal void ExecuteOnGetWorldSaveFileUploadLink(ServerApi.GetWorldSaveFileUploadLinkApiResponse apiResponse)
        {
            OnGetWorldSaveFileUploadLink?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetWorldSaveFileUploadLink(Exception exception)
        {
            OnErrorGetWorldSaveFileUploadLink?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the KickMember API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnKickMember;
        /// <summary>
        /// Raised when the KickMember request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorKickMember;
        internal void ExecuteOnKickMember(ServerApi.KickMemberApiResponse apiResponse)
        {
            OnKickMember?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorKickMember(Exception exception)
        {
            OnErrorKickMember?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the LeaveServer API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnLeaveServer;
        /// <summary>
        /// Raised when the LeaveServer request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorLeaveServer;
        internal void ExecuteOnLeaveServer(ServerApi.LeaveServerApiResponse apiResponse)
        {
            OnLeaveServer?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorLeaveServer(Exception exception)
        {
            OnErrorLeaveServer?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the UpdateServer API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnUpdateServer;
        /// <summary>
        /// Raised when the UpdateServer request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorUpdateServer;
        internal void ExecuteOnUpdateServer(ServerApi.UpdateServerApiResponse apiResponse)
        {
            OnUpdateServer?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorUpdateServer(Exception exception)
        {
            OnErrorUpdateServer?.Invoke(this, new ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Raised when the UploadServerFile API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnUploadServerFile;
        /// <summary>
        /// Raised when the UploadServerFile request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorUploadServerFile;
        internal void ExecuteOnUploadServerFile(ServerApi.UploadServerFileApiResponse apiResponse)
        {
            OnUploadServerFile?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorUploadServerFile(Exception exception)
        {
            OnErrorUploadServerFile?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }
}
