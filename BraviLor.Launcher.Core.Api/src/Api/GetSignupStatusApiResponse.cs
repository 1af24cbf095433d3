using System.Text.Json.Serialization;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Api
{
    public partial class UserApi
    {
        /// <summary>
        /// Response for <see cref="BraviLor.Launcher.Core.Api.Api.UserApi.GetSignupStatus"/>
        /// </summary>
        public partial class GetSignupStatusApiResponse : Client.ApiResponse, IGetSignupStatusApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetSignupStatusApiResponse> Logger { get; }

            /// <summary>
            /// Create GetSignupStatusApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetSignupStatusApiResponse(ILogger<GetSignupStatusApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="GetSignupStatusApiResponse"/> returned content.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
            /// <summary>
            /// Returns <see cref="BraviLor.Launcher.Core.Api.Model.SignupStatusResponse"/>
            /// <return>null if the IsOk is false or deserialization fails</return>
            /// </summary>
            public Model.SignupStatusResponse? Ok()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.SignupStatusResponse>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Model.SignupStatusResponse"/> is returned
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.SignupStatusResponse? result)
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
            /// Returns true if <see cref="GetSignupStatusApiResponse"/> returned an OK <see cref="ResponseType.Unauthorized"/>.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;


            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
