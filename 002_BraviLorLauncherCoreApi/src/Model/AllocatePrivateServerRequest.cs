using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// AllocatePrivateServerRequest
/// </summary>
public class AllocatePrivateServerRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AllocatePrivateServerRequest" /> class.
    /// </summary>
    /// <param name="region">region (required).</param>
    /// <param name="varEnvironment">varEnvironment.</param>
    /// <param name="joinCode">joinCode (required).</param>
    /// <param name="levelId">levelId (required).</param>
    /// <param name="tournamentRounds">tournamentRounds (required).</param>
    /// <param name="enemiesNgPlusLevel">enemiesNgPlusLevel (required).</param>
    /// <param name="gourdAllowed">gourdAllowed (required).</param>
    /// <param name="consumablesAllowed">consumablesAllowed (required).</param>
    /// <param name="immobilizeAllowed">immobilizeAllowed (required).</param>
    /// <param name="phantomRushAllowed">phantomRushAllowed (required).</param>
    [JsonConstructor]
    public AllocatePrivateServerRequest(Region region, string joinCode, int levelId, int tournamentRounds, int enemiesNgPlusLevel, bool gourdAllowed, bool consumablesAllowed, bool immobilizeAllowed, bool phantomRushAllowed, Option<ServerEnvironment?> varEnvironment = default)
    {
        Region = region;
        JoinCode = joinCode;
        LevelId = levelId;
        TournamentRounds = tournamentRounds;
        EnemiesNgPlusLevel = enemiesNgPlusLevel;
        GourdAllowed = gourdAllowed;
        ConsumablesAllowed = consumablesAllowed;
        ImmobilizeAllowed = immobilizeAllowed;
        PhantomRushAllowed = phantomRushAllowed;
        VarEnvironmentOption = varEnvironment;
    }

    /// <summary>
    /// Gets or Sets Region
    /// </summary>
    [JsonPropertyName("region")]
    public Region Region { get; set; }

    /// <summary>
    /// Used to track the state of VarEnvironment
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<ServerEnvironment?> VarEnvironmentOption
    {
        get; private set;
    }

    /// <summary>
    /// Gets or Sets VarEnvironment
    /// </summary>
    [JsonPropertyName("environment")]
    public ServerEnvironment? VarEnvironment { get { return this.VarEnvironmentOption; } set { this.VarEnvironmentOption = new Option<ServerEnvironment?>(value); } }

    /// <summary>
    /// Gets or Sets JoinCode
    /// </summary>
    [JsonPropertyName("joinCode")]
    public string JoinCode { get; set; }

    /// <summary>
    /// Gets or Sets LevelId
    /// </summary>
    [JsonPropertyName("levelId")]
    public int LevelId { get; set; }

    /// <summary>
    /// Gets or Sets TournamentRounds
    /// </summary>
    [JsonPropertyName("tournamentRounds")]
    public int TournamentRounds { get; set; }

    /// <summary>
    /// Gets or Sets EnemiesNgPlusLevel
    /// </summary>
    [JsonPropertyName("enemiesNgPlusLevel")]
    public int EnemiesNgPlusLevel { get; set; }

    /// <summary>
    /// Gets or Sets GourdAllowed
    /// </summary>
    [JsonPropertyName("gourdAllowed")]
    public bool GourdAllowed { get; set; }

    /// <summary>
    /// Gets or Sets ConsumablesAllowed
    /// </summary>
    [JsonPropertyName("consumablesAllowed")]
    public bool ConsumablesAllowed { get; set; }

    /// <summary>
    /// Gets or Sets ImmobilizeAllowed
    /// </summary>
    [JsonPropertyName("immobilizeAllowed")]
    public bool ImmobilizeAllowed { get; set; }

    /// <summary>
    /// Gets or Sets PhantomRushAllowed
    /// </summary>
    [JsonPropertyName("phantomRushAllowed")]
    public bool PhantomRushAllowed { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("class AllocatePrivateServerRequest {\n");
        sb.Append("  Region: ").Append(Region).Append("\n");
        sb.Append("  JoinCode: ").Append(JoinCode).Append("\n");
        sb.Append("  LevelId: ").Append(LevelId).Append("\n");
        sb.Append("  TournamentRounds: ").Append(TournamentRounds).Append("\n");
        sb.Append("  EnemiesNgPlusLevel: ").Append(EnemiesNgPlusLevel).Append("\n");
        sb.Append("  GourdAllowed: ").Append(GourdAllowed).Append("\n");
        sb.Append("  ConsumablesAllowed: ").Append(ConsumablesAllowed).Append("\n");
        sb.Append("  ImmobilizeAllowed: ").Append(ImmobilizeAllowed).Append("\n");
        sb.Append("  PhantomRushAllowed: ").Append(PhantomRushAllowed).Append("\n");
        sb.Append("  VarEnvironment: ").Append(VarEnvironment).Append("\n");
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
