namespace BraviLor.Infrastructure.Services.Thunderstore.Api;

using System = global::System;

/// <summary>
/// Social authentication connection
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
public partial class SocialAuthConnection
{
    /// <summary>
    /// Gets or sets the used authentication provider.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("provider")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public string Provider { get; set; }

    /// <summary>
    /// Gets or sets the current username.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("username")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public string Username { get; set; }

    /// <summary>
    /// Gets or sets the current avatar URL.
    /// </summary>
    [global::System.Text.Json.Serialization.JsonPropertyName("avatar")]
    [global::System.ComponentModel.DataAnnotations.Required]
    public string Avatar { get; set; }
}
