using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;
using FileParameter = BraviLor.Launcher.Core.Api.Client.FileParameter;
using OpenAPIDateConverter = BraviLor.Launcher.Core.Api.Client.OpenAPIDateConverter;

namespace BraviLor.Launcher.Core.Api.Model
{
    /// <summary>
    /// AlphaSignupRequestDto
    /// </summary>
    public class AlphaSignupRequestDto : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AlphaSignupRequestDto" /> class.
        /// </summary>
        /// <param name="timezone"></param>
        /// <param name="preferredTimeSlots"></param>
        [JsonConstructor]
        public AlphaSignupRequestDto(string timezone, List<string> preferredTimeSlots)
        {
            Timezone = timezone;
            PreferredTimeSlots = preferredTimeSlots;
        }

        /// <summary>
        /// Gets or Sets Timezone
        /// </summary>
        [JsonPropertyName("timezone")]
        public string Timezone { get; set; }

        /// <summary>
        /// Gets or Sets PreferredTimeSlots
        /// </summary>
        [JsonPropertyName("preferredTimeSlots")]
        public List<string> PreferredTimeSlots { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class AlphaSignupRequestDto {\n");
            sb.Append("  Timezone: ").Append(Timezone).Append("\n");
            sb.Append("  PreferredTimeSlots: ").Append(PreferredTimeSlots).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }
}
