/*
 * Holds one token pack as read from a web service's JSON, mapping each snake_case JSON member to a
 * nullable property. System.Text.Json builds it through the marked constructor, and as a record it
 * compares by value across all ten properties, so two packs with equal fields are equal.
 */
namespace BraviLor.Core.Api
{
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GameTokenPackObject
    {
        /// <summary>
        /// System.Text.Json binds each JSON member to the constructor parameter whose name matches
        /// the property name, ignoring case, so renaming a parameter without its property breaks
        /// deserialization; members absent from the JSON arrive as null.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public GameTokenPackObject(
            int? amount,
            int? date_added,
            int? date_updated,
            string? description,
            int? id,
            string? name,
            string? portal,
            int? price,
            string? sku,
            int? token_pack_id)
        {
            this.Id = id;
            this.Token_pack_id = token_pack_id;
            this.Price = price;
            this.Amount = amount;
            this.Portal = portal;
            this.Sku = sku;
            this.Name = name;
            this.Description = description;
            this.Date_added = date_added;
            this.Date_updated = date_updated;
        }

        /// <summary>
        /// Id and Token_pack_id are separate JSON members, and nothing here links one to the other.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("token_pack_id")]
        public int? Token_pack_id { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("price")]
        public int? Price { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("amount")]
        public int? Amount { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("portal")]
        public string? Portal { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("sku")]
        public string? Sku { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string? Name { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("description")]
        public string? Description { get; init; }

        /// <summary>
        /// Both dates stay plain nullable integers, with no conversion to a date type applied here.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public int? Date_updated { get; init; }
    }
}
