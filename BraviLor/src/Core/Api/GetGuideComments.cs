namespace BraviLor.Core.Api
{
    /// <summary>
    /// Success
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GetGuideComments : System.IEquatable<GetGuideComments>
    {
        private readonly System.Collections.Generic.ICollection<CommentObject>? _data;
        private readonly int? _result_count;
        private readonly int? _result_offset;
        private readonly int? _result_limit;
        private readonly int? _result_total;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetGuideComments" /> class.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public GetGuideComments(System.Collections.Generic.ICollection<CommentObject>? data, int? result_count, int? result_limit, int? result_offset, int? result_total)
        {
            Data = data;
            Result_count = result_count;
            Result_offset = result_offset;
            Result_limit = result_limit;
            Result_total = result_total;
        }

        [System.Text.Json.Serialization.JsonPropertyName("data")]
        public System.Collections.Generic.ICollection<CommentObject>? Data
        {
            get => _data;
            init => _data = value;
        }

        [System.Text.Json.Serialization.JsonPropertyName("result_count")]
        public int? Result_count
        {
            get => _result_count;
            init => _result_count = value;
        }

        [System.Text.Json.Serialization.JsonPropertyName("result_offset")]
        public int? Result_offset
        {
            get => _result_offset;
            init => _result_offset = value;
        }

        [System.Text.Json.Serialization.JsonPropertyName("result_limit")]
        public int? Result_limit
        {
            get => _result_limit;
            init => _result_limit = value;
        }

        [System.Text.Json.Serialization.JsonPropertyName("result_total")]
        public int? Result_total
        {
            get => _result_total;
            init => _result_total = value;
        }
    }
}
