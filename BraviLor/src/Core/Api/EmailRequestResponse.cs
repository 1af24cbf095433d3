namespace BraviLor.Core.Api
{
    /// <summary>
    /// Email Request Response
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record EmailRequestResponse : System.IEquatable<EmailRequestResponse>
    {
        private readonly int? _code;
        private readonly string? _message;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmailRequestResponse" /> class.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public EmailRequestResponse(int? code, string? message)
        {
            Code = code;
            Message = message;
        }

        /// <summary>
        /// Code
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("code")]
        public int? Code
        {
            get => _code;
            init => _code = value;
        }

        /// <summary>
        /// Message
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("message")]
        public string? Message
        {
            get => _message;
            init => _message = value;
        }
    }
}
