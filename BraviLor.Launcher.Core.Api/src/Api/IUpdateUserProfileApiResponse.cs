using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Api.Client;
using System.Net;

namespace BraviLor.Launcher.Core.Api.Api;

/// <summary>
/// Response for the <see cref="IUserApi.UpdateUserProfileAsync"/> operation.
/// Implements <see cref="BraviLor.Launcher.Core.Api.Client.IApiResponse"/>
/// </summary>
public interface IUpdateUserProfileApiResponse : IApiResponse, IOk<UserInfoResponse>, IBadRequest<Error>
{
    /// <summary>
    /// Status <see cref="HttpStatusCode.OK" />
    /// </summary>
    bool IsOk { get; }

    /// <summary>
    /// Status <see cref="HttpStatusCode.BadRequest" />
    /// </summary>
    bool IsBadRequest { get; }

    /// <summary>
    /// Status <see cref="HttpStatusCode.Unauthorized" />
    /// </summary>
    bool IsUnauthorized { get; }
}
