namespace BraviLor.Core.Api {
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record CommentObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public CommentObject(string content, int? date_added, int? game_id, int? id, int? karma, int? karma_guest, int? mod_id, int? options, int? reply_id, int? resource_id, string thread_position, UserObject user)
        {
            Id = id;
            Game_id = game_id;
            Mod_id = mod_id;
            Resource_id = resource_id;
            User = user;
            Date_added = date_added;
            Reply_id = reply_id;
            Thread_position = thread_position;
            Karma = karma;
            Karma_guest = karma_guest;
            Content = content;
            Options = options;
        }

        [System.Text.Json.Serialization.JsonPropertyName("id")]

        public int? Id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("game_id")]

        public int? Game_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("mod_id")]

        public int? Mod_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("resource_id")]

        public int? Resource_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("user")]

        public UserObject User { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_added")]

        public int? Date_added { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("reply_id")]

        public int? Reply_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("thread_position")]
        public string Thread_position { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("karma")]

        public int? Karma { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("karma_guest")]

        public int? Karma_guest { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("content")]
        public string Content { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("options")]

        public int? Options { get; init; }
    }
}
