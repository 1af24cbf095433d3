namespace BraviLor.Core.Api
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record _204 : System.IEquatable<_204>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="_204" /> class.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public _204()
        {
        }
    }
}
