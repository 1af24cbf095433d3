namespace BraviLor.Core.Api
{
    /// <summary>
    /// Error Object
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ErrorObject : System.IEquatable<ErrorObject>
    {
        private readonly Error _error;

        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorObject" /> class.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public ErrorObject(Error error)
        {
            Error = error;
        }

        [System.Text.Json.Serialization.JsonPropertyName("error")]
        public Error Error
        {
            get => _error;
            init => _error = value;
        }
    }
}
