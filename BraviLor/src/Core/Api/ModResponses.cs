using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BraviLor.Core.Api
{
    #pragma warning disable 8618
    #pragma warning disable 8603
    #pragma warning disable 8625
    #pragma warning disable 8765
    #pragma warning disable 8767
    #pragma warning disable 8073
    #pragma warning disable 3016
    #pragma warning disable 8632
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record AddModMetadataResponse
    {
        private readonly int? _code;
        private readonly string _message;

        /// <summary>
        /// Create a new <see cref="AddModMetadataResponse"/> instance.
        /// </summary>
        [JsonConstructor]
        public AddModMetadataResponse(int? code, string message)
        {
            Code = code;
            Message = message;
        }

        [JsonPropertyName("code")]
        public int? Code
        {
            get => _code;
            init => _code = value;
        }

        [JsonPropertyName("message")]
        public string Message
        {
            get => _message;
            init => _message = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GetMultipartUploadParts
    {
        private readonly ICollection<MultipartUploadPartObject> _data;
        private readonly int? _result_count;
        private readonly int? _result_limit;
        private readonly int? _result_offset;
        private readonly int? _result_total;

        /// <summary>
        /// Create a new <see cref="GetMultipartUploadParts"/> instance.
        /// </summary>
        [JsonConstructor]
        public GetMultipartUploadParts(ICollection<MultipartUploadPartObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
        {
            Data = data;
            Result_count = result_count;
            Result_offset = result_offset;
            Result_limit = result_limit;
            Result_total = result_total;
        }

        [JsonPropertyName("data")]
        public ICollection<MultipartUploadPartObject> Data
        {
            get => _data;
            init => _data = value;
        }

        [JsonPropertyName("result_count")]
        public int? Result_count
        {
            get => _result_count;
            init => _result_count = value;
        }

        [JsonPropertyName("result_offset")]
        public int? Result_offset
        {
            get => _result_offset;
            init => _result_offset = value;
        }

        [JsonPropertyName("result_limit")]
        public int? Result_limit
        {
            get => _result_limit;
            init => _result_limit = value;
        }

        [JsonPropertyName("result_total")]
        public int? Result_total
        {
            get => _result_total;
            init => _result_total = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GetMultipartUploadSessions
    {
        private readonly ICollection<MultipartUploadObject> _data;
        private readonly int? _result_count;
        private readonly int? _result_limit;
        private readonly int? _result_offset;
        private readonly int? _result_total;

        /// <summary>
        /// Create a new <see cref="GetMultipartUploadSessions"/> instance.
        /// </summary>
        [JsonConstructor]
        public GetMultipartUploadSessions(ICollection<MultipartUploadObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
        {
            Data = data;
            Result_count = result_count;
            Result_offset = result_offset;
            Result_limit = result_limit;
            Result_total = result_total;
        }

        [JsonPropertyName("data")]
        public ICollection<MultipartUploadObject> Data
        {
            get => _data;
            init => _data = value;
        }

        [JsonPropertyName("result_count")]
        public int? Result_count
        {
            get => _result_count;
            init => _result_count = value;
        }

        [JsonPropertyName("result_offset")]
        public int? Result_offset
        {
            get => _result_offset;
            init => _result_offset = value;
        }

        [JsonPropertyName("result_limit")]
        public int? Result_limit
        {
            get => _result_limit;
            init => _result_limit = value;
        }

        [JsonPropertyName("result_total")]
        public int? Result_total
        {
            get => _result_total;
            init => _result_total = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GetMods
    {
        private readonly ICollection<ModObject> _data;
        private readonly int? _result_count;
        private readonly int? _result_limit;
        private readonly int? _result_offset;
        private readonly int? _result_total;

        /// <summary>
        /// Create a new <see cref="GetMods"/> instance.
        /// </summary>
        [JsonConstructor]
        public GetMods(ICollection<ModObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
        {
            Data = data;
            Result_count = result_count;
            Result_offset = result_offset;
            Result_limit = result_limit;
            Result_total = result_total;
        }

        [JsonPropertyName("data")]
        public ICollection<ModObject> Data
        {
            get => _data;
            init => _data = value;
        }

        [JsonPropertyName("result_count")]
        public int? Result_count
        {
            get => _result_count;
            init => _result_count = value;
        }

        [JsonPropertyName("result_offset")]
        public int? Result_offset
        {
            get => _result_offset;
            init => _result_offset = value;
        }

        [JsonPropertyName("result_limit")]
        public int? Result_limit
        {
            get => _result_limit;
            init => _result_limit = value;
        }

        [JsonPropertyName("result_total")]
        public int? Result_total
        {
            get => _result_total;
            init => _result_total = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record AddRatingResponse
    {
        private readonly int? _code;
        private readonly string _message;

        /// <summary>
        /// Create a new <see cref="AddRatingResponse"/> instance.
        /// </summary>
        [JsonConstructor]
        public AddRatingResponse(int? code, string message)
        {
            Code = code;
            Message = message;
        }

        [JsonPropertyName("code")]
        public int? Code
        {
            get => _code;
            init => _code = value;
        }

        [JsonPropertyName("message")]
        public string Message
        {
            get => _message;
            init => _message = value;
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GetModStats
    {
        private readonly ICollection<ModStatsObject> _data;
        private readonly int? _result_count;
        private readonly int? _result_limit;
        private readonly int? _result_offset;
        private readonly int? _result_total;

        /// <summary>
        /// Create a new <see cref="GetModStats"/> instance.
        /// </summary>
        [JsonConstructor]
        public GetModStats(ICollection<ModStatsObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
        {
            Data = data;
            Result_count = result_count;
            Result_offset = result_offset;
            Result_limit = result_limit;
            Result_total = result_total;
        }

        [JsonPropertyName("data")]
        public ICollection<ModStatsObject> Data
        {
            get => _data;
            init => _data = value;
        }

        [JsonPropertyName("result_count")]
        public int? Result_count
        {
            get => _result_count;
            init => _result_count = value;
        }

        [JsonPropertyName("result_offset")]
        public int? Result_offset
        {
            get => _result_offset;
            init => _result_offset = value;
        }

        [JsonPropertyName("result_limit")]
        public int? Result_limit
        {
            get => _result_limit;
            init => _result_limit = value;
        }

        [JsonPropertyName("result_total")]
        public int? Result_total
        {
            get => _result_total;
            init => _result_total = value;
        }
    }
}
