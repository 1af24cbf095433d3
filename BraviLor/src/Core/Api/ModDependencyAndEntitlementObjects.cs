#nullable enable
#pragma warning disable 8603 // Possible null reference return.
#pragma warning disable 8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.
#pragma warning disable 8624 // Argument may be null here.
#pragma warning disable 8625 // Cannot convert null literal to non-nullable reference type.

namespace BraviLor.Core.Api
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record ModDependantsObject
    {
    
        [System.Text.Json.Serialization.JsonConstructor]
        public ModDependantsObject(int? date_added, int? date_updated, LogoObject logo, int? mod_id, string name, string name_id, int? status, int? visible)
        {
            Mod_id = mod_id;
            Name = name;
            Name_id = name_id;
            Status = status;
            Visible = visible;
            Date_added = date_added;
            Date_updated = date_updated;
            Logo = logo;
        }
    
        [System.Text.Json.Serialization.JsonPropertyName("mod_id")]
        public int? Mod_id { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string? Name { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("name_id")]
        public string? Name_id { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("status")]
        public int? Status { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("visible")]
        public int? Visible { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public int? Date_updated { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("logo")]
        public LogoObject? Logo { get; init; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record ModDependenciesObject
    {
    
        [System.Text.Json.Serialization.JsonConstructor]
        public ModDependenciesObject()
        {
        }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record EntitlementDetailsObject
    {
    
        [System.Text.Json.Serialization.JsonConstructor]
        public EntitlementDetailsObject(int? tokens_allocated)
        {
            Tokens_allocated = tokens_allocated;
        }
    
        [System.Text.Json.Serialization.JsonPropertyName("tokens_allocated")]
        public int? Tokens_allocated { get; init; }
    
    }
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record EntitlementFulfillmentObject
    {
    
        [System.Text.Json.Serialization.JsonConstructor]
        public EntitlementFulfillmentObject(EntitlementDetailsObject details, object entitlement_consumed, int? entitlement_type, string sku_id, string transaction_id, int? transaction_state)
        {
            Transaction_id = transaction_id;
            Transaction_state = transaction_state;
            Sku_id = sku_id;
            Entitlement_consumed = entitlement_consumed;
            Entitlement_type = entitlement_type;
            Details = details;
        }
    
        [System.Text.Json.Serialization.JsonPropertyName("transaction_id")]
        public string? Transaction_id { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("transaction_state")]
        public int? Transaction_state { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("sku_id")]
        public string? Sku_id { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("entitlement_consumed")]
        public object? Entitlement_consumed { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("entitlement_type")]
        public int? Entitlement_type { get; init; }
    
        [System.Text.Json.Serialization.JsonPropertyName("details")]
        public EntitlementDetailsObject? Details { get; init; }
    
    }
}
