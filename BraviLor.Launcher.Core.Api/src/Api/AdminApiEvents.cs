/*
 * Lets callers observe admin API calls through a success event and an error event per operation,
 * raised by the internal Execute methods with this object as sender. Invocation is synchronous on
 * the calling thread and does nothing without subscribers. An exception thrown by a handler
 * propagates to the caller.
 */
using System;
using System.Net.Http;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Api.Client;

#nullable enable
namespace BraviLor.Launcher.Core.Api.Api;

/// <summary>
/// HostConfiguration registers this class as a singleton, so subscriptions are shared by everything
/// resolved from that container.
/// </summary>
public class AdminApiEvents
{
        public event EventHandler<ApiResponseEventArgs>? OnAdminBulkUpdateUser;
        public event EventHandler<ExceptionEventArgs>? OnErrorAdminBulkUpdateUser;

        internal void ExecuteOnAdminBulkUpdateUser(AdminApi.AdminBulkUpdateUserApiResponse apiResponse)
        {
            OnAdminBulkUpdateUser?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorAdminBulkUpdateUser(Exception exception)
        {
            OnErrorAdminBulkUpdateUser?.Invoke(this, new ExceptionEventArgs(exception));
        }

        public event EventHandler<ApiResponseEventArgs>? OnAdminGetUsers;
        public event EventHandler<ExceptionEventArgs>? OnErrorAdminGetUsers;

        internal void ExecuteOnAdminGetUsers(AdminApi.AdminGetUsersApiResponse apiResponse)
        {
            OnAdminGetUsers?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorAdminGetUsers(Exception exception)
        {
            OnErrorAdminGetUsers?.Invoke(this, new ExceptionEventArgs(exception));
        }
}
