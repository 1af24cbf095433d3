using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Api.Client;
using System.Net;

namespace BraviLor.Launcher.Core.Api.Api;

/// <summary>
/// Response for the <see cref="IUserApi.UploadServerFileAsync"/> operation.
/// Implements <see cref="BraviLor.Launcher.Core.Api.Client.IApiResponse"/>
/// </summary>
public interface IUploadServerFileApiResponse : IApiResponse, IBadRequest<Error>
{
    /// <summary>
    /// Status <see cref="HttpStatusCode.NoContent" />
    /// </summary>
    bool IsNoContent { get; }

    /// <summary>
    /// Status <see cref="HttpStatusCode.BadRequest" />
    /// </summary>
    bool IsBadRequest { get; }

    /// <summary>
    /// Status <see cref="HttpStatusCode.Unauthorized" />
    /// </summary>
    bool IsUnauthorized { get; }

    /// <summary>
    /// Status <see cref="HttpStatusCode.Forbidden" />
    /// </summary>
    bool IsForbidden { get; }
}
