using System.Text.Json.Serialization;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Api
{
    public partial class UserApi
    {
        /// <summary>
        /// Response for <see cref="BraviLor.Launcher.Core.Api.Api.UserApi.GetPublicUserInfo(System.String)"/>
        /// </summary>
        public partial class GetPublicUserInfoApiResponse : Client.ApiResponse, IGetPublicUserInfoApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetPublicUserInfoApiResponse> Logger { get; }

            /// <summary>
            /// Create GetPublicUserInfoApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetPublicUserInfoApiResponse(ILogger<GetPublicUserInfoApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="GetPublicUserInfoApiResponse"/> returned content.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
            /// <summary>
            /// Returns <see cref="BraviLor.Launcher.Core.Api.Model.PublicUserInfoResponse"/>
            /// <return>null if the IsOk is false or deserialization fails</return>
            /// </summary>
            public Model.PublicUserInfoResponse? Ok()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.PublicUserInfoResponse>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Model.PublicUserInfoResponse"/> is returned
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.PublicUserInfoResponse? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="GetPublicUserInfoApiResponse"/> returned an OK <see cref="ResponseType.BadRequest"/>.
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns <see cref="BraviLor.Launcher.Core.Api.Model.Error"/>
            /// <return>null if the IsBadRequest is false or deserialization fails</return>
            /// </summary>
            public Model.Error? BadRequest()
            {
                if (!IsBadRequest)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="BraviLor.Launcher.Core.Api.Model.Error"/> is returned
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.Error? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result is not null;
            }
            /// <summary>
            /// Returns true if <see cref="GetPublicUserInfoApiResponse"/> returned an OK <see cref="ResponseType.Unauthorized"/>.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;


            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
