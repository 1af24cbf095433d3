using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public interface IUserApi : IApi
{
    /// <summary>
    /// Events for operations
    /// </summary>
    UserApiEvents Events { get; }

    /// <summary>
    /// Handles when BraviLor authenticated users submit complete survey responses. Supports both initial survey submissions and response updates. Defers blob deletion to async GDPR worker.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="answerSurveyRequestDto"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IAnswerSurveyApiResponse</returns>
    System.Threading.Tasks.Task<IAnswerSurveyApiResponse?> AnswerSurveyOrDefaultAsync(AnswerSurveyRequestDto answerSurveyRequestDto, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Handles when BraviLor authenticated users submit complete survey responses. Supports both initial survey submissions and response updates. Defers blob deletion to async GDPR worker.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="answerSurveyRequestDto"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IAnswerSurveyApiResponse</returns>
    System.Threading.Tasks.Task<IAnswerSurveyApiResponse> AnswerSurveyAsync(AnswerSurveyRequestDto answerSurveyRequestDto, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves comprehensive user information including biographical details (username, bio), avatar image, and admin status. Automatically fetches avatar from blob storage and converts to base64.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetCurrentUserApiResponse?</returns>
    System.Threading.Tasks.Task<IGetCurrentUserApiResponse?> GetCurrentUserOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves comprehensive user information including biographical details (username, bio), avatar image, and admin status. Automatically fetches avatar from blob storage and converts to base64.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetCurrentUserApiResponse</returns>
    System.Threading.Tasks.Task<IGetCurrentUserApiResponse> GetCurrentUserAsync(System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves public user information by user GUID. Returns username, bio, avatar (as base64), and created date. Only returns information if the user has made their profile public.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="userGuid"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetPublicUserInfoApiResponse?</returns>
    System.Threading.Tasks.Task<IGetPublicUserInfoApiResponse?> GetPublicUserInfoOrDefaultAsync(string? userGuid, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves public user information by user GUID. Returns username, bio, avatar (as base64), and created date. Only returns information if the user has made their profile public.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="userGuid"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetPublicUserInfoApiResponse</returns>
    System.Threading.Tasks.Task<IGetPublicUserInfoApiResponse> GetPublicUserInfoAsync(string? userGuid, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the current alpha signup status for the authenticated user. Returns signup date for registered users or pending status for unregistered users.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetSignupStatusApiResponse?</returns>
    System.Threading.Tasks.Task<IGetSignupStatusApiResponse?> GetSignupStatusOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the current alpha signup status for the authenticated user. Returns signup date for registered users or pending status for unregistered users.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetSignupStatusApiResponse</returns>
    System.Threading.Tasks.Task<IGetSignupStatusApiResponse> GetSignupStatusAsync(System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the current survey completion status for the authenticated user. Returns survey response date for completed surveys or pending status for incomplete surveys.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetSurveyStatusApiResponse?</returns>
    System.Threading.Tasks.Task<IGetSurveyStatusApiResponse?> GetSurveyStatusOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Returns the current survey completion status for the authenticated user. Returns survey response date for completed surveys or pending status for incomplete surveys.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IGetSurveyStatusApiResponse</returns>
    System.Threading.Tasks.Task<IGetSurveyStatusApiResponse> GetSurveyStatusAsync(System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Handles when BraviLor authenticated users sign up for the alpha program. Sends Discord notifications to approval channel.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="alphaSignupRequestDto"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISignUpForAlphaApiResponse</returns>
    System.Threading.Tasks.Task<ISignUpForAlphaApiResponse?> SignUpForAlphaOrDefaultAsync(AlphaSignupRequestDto alphaSignupRequestDto, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Handles when BraviLor authenticated users sign up for the alpha program. Sends Discord notifications to approval channel.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="alphaSignupRequestDto"></param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of ISignUpForAlphaApiResponse</returns>
    System.Threading.Tasks.Task<ISignUpForAlphaApiResponse> SignUpForAlphaAsync(AlphaSignupRequestDto alphaSignupRequestDto, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Updates the current user&#39;s username, bio, and/or avatar. All fields are optional - only provide the fields you want to update. Multiple fields can be updated in a single request. You can update usernames again (no 30-day restriction for users). Same username rules apply - this endpoint is specifically for BraviLor authenticated users to manage their own profiles.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="username">Optional custom username (4-75 characters, letters/numbers/spaces/dots/underscores, no leading/trailing spaces)</param>
    /// <param name="bio">Optional about information (maximum 940 characters, HTML content allowed)</param>
    /// <param name="avatar">Optional profile picture (JPG, GIF, PNG, SVG only, maximum 5 MB)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IUpdateUserProfileApiResponse?</returns>
    System.Threading.Tasks.Task<IUpdateUserProfileApiResponse?> UpdateUserProfileOrDefaultAsync(BraviLor.Launcher.Core.Api.Client.Option<string?> username = default, BraviLor.Launcher.Core.Api.Client.Option<string?> bio = default, BraviLor.Launcher.Core.Api.Client.Option<System.IO.Stream?> avatar = default, System.Threading.CancellationToken cancellationToken = default);

    /// <summary>
    /// Updates the current user&#39;s username, bio, and/or avatar. All fields are optional - only provide the fields you want to update. Multiple fields can be updated in a single request. You can update usernames again (no 30-day restriction for users). Same username rules apply - this endpoint is specifically for BraviLor authenticated users to manage their own profiles.
    /// </summary>
    /// <exception cref="BraviLor.Launcher.Core.Api.Client.ApiException">Thrown when fails to make API call</exception>
    /// <param name="username">Optional custom username (4-75 characters, letters/numbers/spaces/dots/underscores, no leading/trailing spaces) (optional)</param>
    /// <param name="bio">Optional about information (maximum 940 characters, HTML content allowed) (optional)</param>
    /// <param name="avatar">Optional profile picture (JPG, GIF, PNG, SVG only, maximum 5 MB) (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IUpdateUserProfileApiResponse</returns>
    System.Threading.Tasks.Task<IUpdateUserProfileApiResponse> UpdateUserProfileAsync(BraviLor.Launcher.Core.Api.Client.Option<string?> username = default, BraviLor.Launcher.Core.Api.Client.Option<string?> bio = default, BraviLor.Launcher.Core.Api.Client.Option<System.IO.Stream?> avatar = default, System.Threading.CancellationToken cancellationToken = default);

}
