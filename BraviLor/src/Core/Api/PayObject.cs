namespace BraviLor.Core.Api {
    /// <summary>
    /// Payment details
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record PayObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public PayObject(int? balance, int? deficit, int? gateway_fee, int? gross_amount, object meta, ModObject mod, int? net_amount, string payment_method_id, int? platform_fee, int? purchase_date, int? transaction_id, string transaction_type, string wallet_type)
        {
            Transaction_id = transaction_id;
            Gross_amount = gross_amount;
            Net_amount = net_amount;
            Platform_fee = platform_fee;
            Gateway_fee = gateway_fee;
            Transaction_type = transaction_type;
            Meta = meta;
            Purchase_date = purchase_date;
            Wallet_type = wallet_type;
            Balance = balance;
            Deficit = deficit;
            Payment_method_id = payment_method_id;
            Mod = mod;
        }

        [System.Text.Json.Serialization.JsonPropertyName("transaction_id")]

        public int? Transaction_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("gross_amount")]

        public int? Gross_amount { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("net_amount")]

        public int? Net_amount { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("platform_fee")]

        public int? Platform_fee { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("gateway_fee")]

        public int? Gateway_fee { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("transaction_type")]

        public string Transaction_type { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("meta")]

        public object Meta { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("purchase_date")]

        public int? Purchase_date { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("wallet_type")]
        public string Wallet_type { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("balance")]

        public int? Balance { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("deficit")]

        public int? Deficit { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("payment_method_id")]

        public string Payment_method_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("mod")]

        public ModObject Mod { get; init; }
    }
}
