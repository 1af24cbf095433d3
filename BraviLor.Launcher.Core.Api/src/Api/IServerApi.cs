#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;

    using BraviLor.Launcher.Core.Api.Client;

    public interface IServerApi : IApi
    {
        ServerApiEvents Events { get; }
        
        /// <summary>
        /// Accept an invite to a server
        /// </summary>
        /// <param name="acceptInviteToServerRequest"></param>
        /// <returns>Task of IAcceptInviteToServerApiResponse</returns>
        System.Threading.Tasks.Task<IAcceptInviteToServerApiResponse> AcceptInviteToServerAsync(BraviLor.Launcher.Core.Api.Model.AcceptInviteToServerRequest acceptInviteToServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Accept an invite to a server
        /// </summary>
        /// <param name="acceptInviteToServerRequest"></param>
        /// <returns>Task of IAcceptInviteToServerApiResponse?</returns>
        System.Threading.Tasks.Task<IAcceptInviteToServerApiResponse?> AcceptInviteToServerOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.AcceptInviteToServerRequest acceptInviteToServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Create a new server
        /// </summary>
        /// <param name="createServerRequest"></param>
        /// <returns>Task of ICreateServerApiResponse</returns>
        System.Threading.Tasks.Task<ICreateServerApiResponse> CreateServerAsync(BraviLor.Launcher.Core.Api.Model.CreateServerRequest createServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Create a new server
        /// </summary>
        /// <param name="createServerRequest"></param>
        /// <returns>Task of ICreateServerApiResponse?</returns>
        System.Threading.Tasks.Task<ICreateServerApiResponse?> CreateServerOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.CreateServerRequest createServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete a server
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns>Task of IDeleteServerApiResponse</returns>
        System.Threading.Tasks.Task<IDeleteServerApiResponse> DeleteServerAsync(int serverId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete a server
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns>Task of IDeleteServerApiResponse?</returns>
        System.Threading.Tasks.Task<IDeleteServerApiResponse?> DeleteServerOrDefaultAsync(int serverId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Download a server file
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="fileName"></param>
        /// <returns>Task of IDownloadServerFileApiResponse</returns>
        System.Threading.Tasks.Task<IDownloadServerFileApiResponse> DownloadServerFileAsync(int serverId, string fileName, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Download a server file
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="fileName"></param>
        /// <returns>Task of IDownloadServerFileApiResponse?</returns>
        System.Threading.Tasks.Task<IDownloadServerFileApiResponse?> DownloadServerFileOrDefaultAsync(int serverId, string fileName, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Generate an invite code for a server (owner-only)
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns>Task of IGenerateInviteToServerApiResponse</returns>
        System.Threading.Tasks.Task<IGenerateInviteToServerApiResponse> GenerateInviteToServerAsync(int serverId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Generate an invite code for a server (owner-only)
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns>Task of IGenerateInviteToServerApiResponse?</returns>
        System.Threading.Tasks.Task<IGenerateInviteToServerApiResponse?> GenerateInviteToServerOrDefaultAsync(int serverId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Signed link to upload a server file via multipart POST to Wukong storage
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="kind"></param>
        /// <param name="userGuid"></param>
        /// <returns>Task of IGetServerFileUploadLinkApiResponse</returns>
        System.Threading.Tasks.Task<IGetServerFileUploadLinkApiResponse> GetServerFileUploadLinkAsync(int serverId, BraviLor.Launcher.Core.Api.Model.FileType kind, BraviLor.Launcher.Core.Api.Client.Option<string?> userGuid = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Signed link to upload a server file via multipart POST to Wukong storage
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="kind"></param>
        /// <param name="userGuid"></param>
        /// <returns>Task of IGetServerFileUploadLinkApiResponse?</returns>
        System.Threading.Tasks.Task<IGetServerFileUploadLinkApiResponse?> GetServerFileUploadLinkOrDefaultAsync(int serverId, BraviLor.Launcher.Core.Api.Model.FileType kind, BraviLor.Launcher.Core.Api.Client.Option<string?> userGuid = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// List user&#39;s servers
        /// </summary>
        /// <returns>Task of IGetServersApiResponse</returns>
        System.Threading.Tasks.Task<IGetServersApiResponse> GetServersAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// List user&#39;s servers
        /// </summary>
        /// <returns>Task of IGetServersApiResponse?</returns>
        System.Threading.Tasks.Task<IGetServersApiResponse?> GetServersOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Signed link to upload a world save file via multipart POST to Wukong storage
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns>Task of IGetWorldSaveFileUploadLinkApiResponse</returns>
        System.Threading.Tasks.Task<IGetWorldSaveFileUploadLinkApiResponse> GetWorldSaveFileUploadLinkAsync(int serverId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Signed link to upload a world save file via multipart POST to Wukong storage
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns>Task of IGetWorldSaveFileUploadLinkApiResponse?</returns>
        System.Threading.Tasks.Task<IGetWorldSaveFileUploadLinkApiResponse?> GetWorldSaveFileUploadLinkOrDefaultAsync(int serverId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Kick a member from a server (owner-only)
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="kickMemberRequest"></param>
        /// <returns>Task of IKickMemberApiResponse</returns>
        System.Threading.Tasks.Task<IKickMemberApiResponse> KickMemberAsync(int serverId, BraviLor.Launcher.Core.Api.Model.KickMemberRequest kickMemberRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Kick a member from a server (owner-only)
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="kickMemberRequest"></param>
        /// <returns>Task of IKickMemberApiResponse?</returns>
        System.Threading.Tasks.Task<IKickMemberApiResponse?> KickMemberOrDefaultAsync(int serverId, BraviLor.Launcher.Core.Api.Model.KickMemberRequest kickMemberRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Leave a server (members leave; owner will stop)
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns>Task of ILeaveServerApiResponse</returns>
        System.Threading.Tasks.Task<ILeaveServerApiResponse> LeaveServerAsync(int serverId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Leave a server (members leave; owner will stop)
        /// </summary>
        /// <param name="serverId"></param>
        /// <returns>Task of ILeaveServerApiResponse?</returns>
        System.Threading.Tasks.Task<ILeaveServerApiResponse?> LeaveServerOrDefaultAsync(int serverId, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Update a server (owner-only)
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="updateServerRequest"></param>
        /// <returns>Task of IUpdateServerApiResponse</returns>
        System.Threading.Tasks.Task<IUpdateServerApiResponse> UpdateServerAsync(int serverId, BraviLor.Launcher.Core.Api.Model.UpdateServerRequest updateServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Update a server (owner-only)
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="updateServerRequest"></param>
        /// <returns>Task of IUpdateServerApiResponse?</returns>
        System.Threading.Tasks.Task<IUpdateServerApiResponse?> UpdateServerOrDefaultAsync(int serverId, BraviLor.Launcher.Core.Api.Model.UpdateServerRequest updateServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Upload a server file
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="fileName"></param>
        /// <returns>Task of IUploadServerFileApiResponse</returns>
        [System.Obsolete]
        System.Threading.Tasks.Task<IUploadServerFileApiResponse> UploadServerFileAsync(int serverId, string fileName, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Upload a server file
        /// </summary>
        /// <param name="serverId"></param>
        /// <param name="fileName"></param>
        /// <returns>Task of IUploadServerFileApiResponse?</returns>
        [System.Obsolete]
        System.Threading.Tasks.Task<IUploadServerFileApiResponse?> UploadServerFileOrDefaultAsync(int serverId, string fileName, System.Threading.CancellationToken cancellationToken = default);

    }
}
#pragma warning restore 1591
