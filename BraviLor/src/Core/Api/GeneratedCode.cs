/*
 * Holds immutable, JSON-mapped records for mod preview images, player ratings, refunds and
 * server-to-server payments, each read from and written to the service's field names through
 * System.Text.Json. Every record keeps its values in readonly fields behind get/init properties,
 * so a value is fixed once the constructor, an object initializer or a with expression has run.
 * Reading JSON goes through the constructor marked JsonConstructor, whose parameters are matched
 * to properties by name, ignoring case, so a field missing from the JSON arrives as null. Amounts
 * are plain integers in minor currency units, and no record checks ranges or that the amounts add
 * up.
 */
namespace BraviLor.Core.Api
{
    using System = global::System;

    /// <param name="resource_url">
    /// URL of the resource to download transparent 40x40 png preview image, only images
    /// </param>
    /// <param name="date_added">Timestamp of creation/revoking.</param>
    /// <param name="date_updated">Timestamp of the object update.</param>
    /// <summary>Object containing the information of mod media.</summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record PreviewObject 
    {

        /// <summary>
        /// Null when the JSON has no resource_url; nothing here checks that the string is a
        /// well-formed URL or that it points to an image of the described size.
        /// </summary>
        private readonly string resource_url;

        /// <summary>
        /// Nullable, so an absent or JSON-null date_added maps to null instead of zero; the raw int
        /// is kept as sent, with no conversion to a date type.
        /// </summary>
        private readonly global::System.Nullable<int> date_added;

        private readonly global::System.Nullable<int> date_updated;
        /// <param name="resource_url">
        /// URL of the resource to download transparent 40x40 png preview image, only images
        /// </param>
        /// <param name="date_added">Timestamp of creation/revoking.</param>
        /// <param name="date_updated">Timestamp of the object update.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public PreviewObject(global::System.Nullable<int> date_added, global::System.Nullable<int> date_updated, string resource_url)
        {
            // Assigns through the init accessors rather than straight to the fields, so
            // construction and object initializers store values the same way; the parameters are
            // in alphabetical order, unlike the properties, so positional callers must follow this
            // signature.
            this.Resource_url = resource_url;
            this.Date_added = date_added;
            this.Date_updated = date_updated;
        }

        /// <summary>
        /// URL of the resource to download transparent 40x40 png preview image, only images
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("resource_url")]
        public string Resource_url
        {
            // Returns the stored field unchanged; record equality and GetHashCode compare these
            // backing fields, so two previews with the same URL and dates are equal.
            get
            {
                return this.resource_url;
            }

            // An init accessor may assign the readonly field because it runs only during
            // construction, an object initializer or a with expression; for example, preview with
            // { Date_updated = 1700 } copies the record and replaces only that value.
            init
            {
                this.resource_url = value;
            }
        }

        /// <summary>Timestamp of creation/revoking.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public global::System.Nullable<int> Date_added
        {
            get
            {
                return this.date_added;
            }

            init
            {
                this.date_added = value;
            }
        }

        /// <summary>Timestamp of the object update.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public global::System.Nullable<int> Date_updated
        {
            get
            {
                return this.date_updated;
            }

            init
            {
                this.date_updated = value;
            }
        }
    }

    /// <summary>
    /// Records one player's vote on a mod: the game and mod IDs, the vote value and when it
    /// arrived, all nullable so that a partial payload still deserializes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record RatingObject 
    {

        /// <summary>
        /// Null when the payload omits game_id, so callers that group ratings by game must handle a
        /// missing ID.
        /// </summary>
        private readonly global::System.Nullable<int> game_id;

        private readonly global::System.Nullable<int> mod_id;

        /// <summary>
        /// Accepts any int or null; the like/dislike meaning is not enforced, so a value such as 0
        /// or 5 passes through deserialization unchanged and must be checked by the caller.
        /// </summary>
        private readonly global::System.Nullable<int> rating;

        private readonly global::System.Nullable<int> date_added;

        /// <param name="date_added">Timestamp of rating received.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public RatingObject(global::System.Nullable<int> date_added, global::System.Nullable<int> game_id, global::System.Nullable<int> mod_id, global::System.Nullable<int> rating)
        {
            // Each parameter is paired with the property of the same name, ignoring case; for
            // example, the JSON key game_id maps to Game_id through its attribute, and Game_id
            // matches the parameter game_id.
            this.Game_id = game_id;
            this.Mod_id = mod_id;
            this.Rating = rating;
            this.Date_added = date_added;
        }

        /// <summary>ID of the game that rating was done on.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("game_id")]
        public global::System.Nullable<int> Game_id
        {
            get
            {
                return this.game_id;
            }

            init
            {
                this.game_id = value;
            }
        }

        /// <summary>ID of the mod the rating was received for.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("mod_id")]
        public global::System.Nullable<int> Mod_id
        {
            get
            {
                return this.mod_id;
            }

            init
            {
                this.mod_id = value;
            }
        }

        /// <summary>Received rating type. 1 = like, -1 = dislike.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("rating")]
        public global::System.Nullable<int> Rating
        {
            get
            {
                return this.rating;
            }

            init
            {
                this.rating = value;
            }
        }

        /// <summary>Timestamp of rating received.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public global::System.Nullable<int> Date_added
        {
            get
            {
                return this.date_added;
            }

            init
            {
                this.date_added = value;
            }
        }
    }

    /// <summary>
    /// Describes a refund or chargeback of an earlier purchase: gross, net, fee and tax amounts in
    /// minor currency units, an untyped meta block and the purchase time.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record RefundObject 
    {

        private readonly global::System.Nullable<int> transaction_id;

        /// <summary>
        /// For example, a gross of 1999 means 19.99 in a currency with two decimal places; as an
        /// int, any single amount is capped at 2,147,483,647 minor units.
        /// </summary>
        private readonly global::System.Nullable<int> gross_amount;

        /// <summary>
        /// Stored as sent; nothing here derives it from the gross minus fees and tax, so code that
        /// computes payouts should not assume that the values reconcile.
        /// </summary>
        private readonly global::System.Nullable<int> net_amount;

        /// <summary>
        /// Like the other fee fields, this is null rather than 0 when the JSON omits it, so sums
        /// over several refunds need an explicit default.
        /// </summary>
        private readonly global::System.Nullable<int> platform_fee;

        private readonly global::System.Nullable<int> gateway_fee;

        private readonly global::System.Nullable<int> tax;

        /// <summary>
        /// Null when no tax type is reported; the string is kept as sent, without being matched
        /// against a fixed list.
        /// </summary>
        private readonly string tax_type;

        private readonly string transaction_type;

        /// <summary>
        /// Typed as object, so System.Text.Json fills it with a JsonElement by default rather than
        /// a typed currency record; the currency, local price and exchange rate must be read from
        /// that element, and record equality compares it through its own Equals.
        /// </summary>
        private readonly object meta;

        private readonly global::System.Nullable<int> purchase_date;

        /// <param name="purchase_date">Timestamp of the purchase, Unix format.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public RefundObject(global::System.Nullable<int> gateway_fee, global::System.Nullable<int> gross_amount, object meta, global::System.Nullable<int> net_amount, global::System.Nullable<int> platform_fee, global::System.Nullable<int> purchase_date, global::System.Nullable<int> tax, string tax_type, global::System.Nullable<int> transaction_id, string transaction_type)
        {
            // Nothing is derived or validated during construction; each argument, including nulls,
            // is stored exactly as given.
            this.Transaction_id = transaction_id;
            this.Gross_amount = gross_amount;
            this.Net_amount = net_amount;
            this.Platform_fee = platform_fee;
            this.Gateway_fee = gateway_fee;
            this.Tax = tax;
            this.Tax_type = tax_type;
            this.Transaction_type = transaction_type;
            this.Meta = meta;
            this.Purchase_date = purchase_date;
        }

        /// <summary>The id of the transaction.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("transaction_id")]
        public global::System.Nullable<int> Transaction_id
        {
            get
            {
                return this.transaction_id;
            }

            init
            {
                this.transaction_id = value;
            }
        }

        /// <summary>
        /// The total amount of the purchase, in minor currency unit, e.g. cents.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("gross_amount")]
        public global::System.Nullable<int> Gross_amount
        {
            get
            {
                return this.gross_amount;
            }

            init
            {
                this.gross_amount = value;
            }
        }

        /// <summary>
        /// The final amount, in minor currency unit, e.g. cents, that should be paid out
        /// by Mod.io to the Server Administrator after all the fees.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("net_amount")]
        public global::System.Nullable<int> Net_amount
        {
            get
            {
                return this.net_amount;
            }

            init
            {
                this.net_amount = value;
            }
        }

        /// <summary>
        /// Portion of the gross amount, in minor currency unit, e.g. cents, that
        /// is taken by Mod.io as service fee.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("platform_fee")]
        public global::System.Nullable<int> Platform_fee
        {
            get
            {
                return this.platform_fee;
            }

            init
            {
                this.platform_fee = value;
            }
        }

        /// <summary>
        /// Portion of the gross amount, in minor currency unit, e.g. cents, that is
        /// taken by the payment processor.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("gateway_fee")]
        public global::System.Nullable<int> Gateway_fee
        {
            get
            {
                return this.gateway_fee;
            }

            init
            {
                this.gateway_fee = value;
            }
        }

        /// <summary>Tax value is charged by the payment processor.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("tax")]
        public global::System.Nullable<int> Tax
        {
            get
            {
                return this.tax;
            }

            init
            {
                this.tax = value;
            }
        }

        /// <summary>
        /// Type of the tax that is charged by the payment processor, can be null.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("tax_type")]
        public string Tax_type
        {
            get
            {
                return this.tax_type;
            }

            init
            {
                this.tax_type = value;
            }
        }

        /// <summary>
        /// Type of the transaction. Refunds will be sent as "chargeback" or "refund".
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("transaction_type")]
        public string Transaction_type
        {
            get
            {
                // Returned as raw text; no enum restricts it, so the spelling and casing of values
                // depend entirely on the incoming JSON.
                return this.transaction_type;
            }

            init
            {
                this.transaction_type = value;
            }
        }

        /// <summary>
        /// Meta holds the currency used, price in local currency and exchange rate used.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("meta")]
        public object Meta
        {
            get
            {
                return this.meta;
            }

            init
            {
                this.meta = value;
            }
        }

        /// <summary>Timestamp of the purchase, Unix format.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("purchase_date")]
        public global::System.Nullable<int> Purchase_date
        {
            get
            {
                // Held as a nullable int of Unix time; check it for null before converting, for
                // example with DateTimeOffset.FromUnixTimeSeconds.
                return this.purchase_date;
            }

            init
            {
                this.purchase_date = value;
            }
        }
    }

    /// <summary>
    /// Carries the same amount, fee, type, meta and date fields as RefundObject, minus tax and
    /// tax_type; because record equality also compares the runtime type, a payment and a refund
    /// with identical values are never equal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record S2SPayObject 
    {

        /// <summary>
        /// A payload without transaction_id yields null here, so code that keys or deduplicates
        /// payments by ID must handle that case.
        /// </summary>
        private readonly global::System.Nullable<int> transaction_id;

        private readonly global::System.Nullable<int> gross_amount;

        private readonly global::System.Nullable<int> net_amount;

        private readonly global::System.Nullable<int> platform_fee;

        private readonly global::System.Nullable<int> gateway_fee;

        private readonly string transaction_type;

        /// <summary>
        /// Filled with a JsonElement by default when read from JSON, as in RefundObject; the
        /// currency details stay untyped until the caller parses them.
        /// </summary>
        private readonly object meta;

        private readonly global::System.Nullable<int> purchase_date;

        /// <param name="purchase_date">Timestamp of the purchase, Unix format.</param>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public S2SPayObject(global::System.Nullable<int> gateway_fee, global::System.Nullable<int> gross_amount, object meta, global::System.Nullable<int> net_amount, global::System.Nullable<int> platform_fee, global::System.Nullable<int> purchase_date, global::System.Nullable<int> transaction_id, string transaction_type)
        {
            // Construction stores every argument through its init accessor in a fixed order; since
            // no value depends on another, that order has no effect on the result.
            this.Transaction_id = transaction_id;
            this.Gross_amount = gross_amount;
            this.Net_amount = net_amount;
            this.Platform_fee = platform_fee;
            this.Gateway_fee = gateway_fee;
            this.Transaction_type = transaction_type;
            this.Meta = meta;
            this.Purchase_date = purchase_date;
        }

        /// <summary>The id of the transaction.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("transaction_id")]
        public global::System.Nullable<int> Transaction_id
        {
            get
            {
                return this.transaction_id;
            }

            init
            {
                this.transaction_id = value;
            }
        }

        /// <summary>
        /// The total amount of the purchase, in minor currency unit, e.g. cents.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("gross_amount")]
        public global::System.Nullable<int> Gross_amount
        {
            get
            {
                return this.gross_amount;
            }

            init
            {
                this.gross_amount = value;
            }
        }

        /// <summary>
        /// The final amount, in minor currency unit, e.g. cents, that should be paid out
        /// by Mod.io to the Server Administrator after all the fees.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("net_amount")]
        public global::System.Nullable<int> Net_amount
        {
            get
            {
                return this.net_amount;
            }

            init
            {
                this.net_amount = value;
            }
        }

        /// <summary>
        /// Portion of the gross amount, in minor currency unit, e.g. cents, that
        /// is taken by Mod.io as service fee.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("platform_fee")]
        public global::System.Nullable<int> Platform_fee
        {
            get
            {
                return this.platform_fee;
            }

            init
            {
                this.platform_fee = value;
            }
        }

        /// <summary>
        /// Portion of the gross amount, in minor currency unit, e.g. cents, that is
        /// taken by the payment processor.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("gateway_fee")]
        public global::System.Nullable<int> Gateway_fee
        {
            get
            {
                return this.gateway_fee;
            }

            init
            {
                this.gateway_fee = value;
            }
        }

        /// <summary>
        /// Type of transaction. For purchases - "purchase", for microtransaction - "microtransaction".
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("transaction_type")]
        public string Transaction_type
        {
            get
            {
                return this.transaction_type;
            }

            init
            {
                this.transaction_type = value;
            }
        }

        /// <summary>
        /// Meta holds the currency used, price in local currency and exchange rate used.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("meta")]
        public object Meta
        {
            get
            {
                return this.meta;
            }

            init
            {
                this.meta = value;
            }
        }

        /// <summary>Timestamp of the purchase, Unix format.</summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("purchase_date")]
        public global::System.Nullable<int> Purchase_date
        {
            get
            {
                return this.purchase_date;
            }

            // This write is the only place the field changes; after construction the record cannot
            // be mutated, only copied into a new instance with a with expression.
            init
            {
                this.purchase_date = value;
            }
        }
    }
}
