#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;

    using BraviLor.Launcher.Core.Api.Client;

    public interface IAdminApi : IApi
    {
        AdminApiEvents Events { get; }
        
        /// <summary>
        /// Bulk update users (e.g. set alpha_access)
        /// </summary>
        /// <param name="bulkUpdateUserRequest"></param>
        /// <returns>Task of IAdminBulkUpdateUserApiResponse</returns>
        System.Threading.Tasks.Task<IAdminBulkUpdateUserApiResponse> AdminBulkUpdateUserAsync(BraviLor.Launcher.Core.Api.Model.BulkUpdateUserRequest bulkUpdateUserRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Bulk update users (e.g. set alpha_access)
        /// </summary>
        /// <param name="bulkUpdateUserRequest"></param>
        /// <returns>Task of IAdminBulkUpdateUserApiResponse?</returns>
        System.Threading.Tasks.Task<IAdminBulkUpdateUserApiResponse?> AdminBulkUpdateUserOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.BulkUpdateUserRequest bulkUpdateUserRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get paginated list of users with optional filters and sorting
        /// </summary>
        /// <param name="status"></param>
        /// <param name="alphaAccess"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="sortBy"></param>
        /// <param name="sortOrder"></param>
        /// <param name="query"></param>
        /// <returns>Task of IAdminGetUsersApiResponse</returns>
        System.Threading.Tasks.Task<IAdminGetUsersApiResponse> AdminGetUsersAsync(BraviLor.Launcher.Core.Api.Model.UserStatus status, BraviLor.Launcher.Core.Api.Model.AlphaAccessFilter alphaAccess, int page, int limit, BraviLor.Launcher.Core.Api.Model.UserSortBy sortBy, BraviLor.Launcher.Core.Api.Model.SortOrder sortOrder, BraviLor.Launcher.Core.Api.Client.Option<string?> query = default, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get paginated list of users with optional filters and sorting
        /// </summary>
        /// <param name="status"></param>
        /// <param name="alphaAccess"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="sortBy"></param>
        /// <param name="sortOrder"></param>
        /// <param name="query"></param>
        /// <returns>Task of IAdminGetUsersApiResponse?</returns>
        System.Threading.Tasks.Task<IAdminGetUsersApiResponse?> AdminGetUsersOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.UserStatus status, BraviLor.Launcher.Core.Api.Model.AlphaAccessFilter alphaAccess, int page, int limit, BraviLor.Launcher.Core.Api.Model.UserSortBy sortBy, BraviLor.Launcher.Core.Api.Model.SortOrder sortOrder, BraviLor.Launcher.Core.Api.Client.Option<string?> query = default, System.Threading.CancellationToken cancellationToken = default);

    }
}
#pragma warning restore 1591
