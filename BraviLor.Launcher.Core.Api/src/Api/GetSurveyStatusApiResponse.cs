using System.Text.Json.Serialization;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Api
{
    public partial class UserApi
    {
        /// <summary>
        /// Response for <see cref="BraviLor.Launcher.Core.Api.Api.UserApi.GetSurveyStatus"/>
        /// </summary>
        public partial class GetSurveyStatusApiResponse : Client.ApiResponse, IGetSurveyStatusApiResponse
        {
            /// <summary>
            /// Logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<GetSurveyStatusApiResponse> Logger { get; }

            /// <summary>
            /// Create GetSurveyStatusApiResponse
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetSurveyStatusApiResponse(ILogger<GetSurveyStatusApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="GetSurveyStatusApiResponse"/> returned content.
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;
            /// <summary>
            /// Returns <see cref="BraviLor.Launcher.Core.Api.Model.SurveyStatusResponseDto"/>
            /// <return>null if the IsOk is false or deserialization fails</return>
            /// </summary>
            public Model.SurveyStatusResponseDto? Ok()
            {
                if (!IsOk)
                {
                    return null;
                }

                return JsonSerializer.Deserialize<Model.SurveyStatusResponseDto>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if <see cref="Model.SurveyStatusResponseDto"/> is returned
            /// </summary>
            /// <param name="result"></param>
            /// <returns></returns>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out Model.SurveyStatusResponseDto? result)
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
            /// Returns true if <see cref="GetSurveyStatusApiResponse"/> returned an OK <see cref="ResponseType.Unauthorized"/>.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;


            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
