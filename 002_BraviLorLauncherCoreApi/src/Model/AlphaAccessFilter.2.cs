using System;
using System.Text.Json.Serialization;
using System.Runtime.Serialization;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Enter a description of this class
/// </summary>
public enum AlphaAccessFilter
{
    /// <summary>
    /// Enum All for value: all
    /// </summary>
    [EnumMember(Value = "all")]
    All = 1,

    /// <summary>
    /// Enum Yes for value: true
    /// </summary>
    [EnumMember(Value = "true")]
    Yes = 2,

    /// <summary>
    /// Enum No for value: false
    /// </summary>
    [EnumMember(Value = "false")]
    No = 3
}

/// <summary>
/// Enter a description of this class
/// </summary>
public enum DiscordIntent
{
    /// <summary>
    /// Enum Link for value: link
    /// </summary>
    [EnumMember(Value = "link")]
    Link = 1,

    /// <summary>
    /// Enum Login for value: login
    /// </summary>
    [EnumMember(Value = "login")]
    Login = 2
}

/// <summary>
/// Enter a description of this class
/// </summary>
public enum FileType
{
    /// <summary>
    /// Enum WorldSave for value: worldSave
    /// </summary>
    [EnumMember(Value = "worldSave")]
    WorldSave = 1,

    /// <summary>
    /// Enum PlayerSave for value: playerSave
    /// </summary>
    [EnumMember(Value = "playerSave")]
    PlayerSave = 2
}

/// <summary>
/// Enter a description of this class
/// </summary>
public enum Region
{
    /// <summary>
    /// Enum UsEast for value: us-east
    /// </summary>
    [EnumMember(Value = "us-east")]
    UsEast = 1,

    /// <summary>
    /// Enum EastAsia for value: east-asia
    /// </summary>
    [EnumMember(Value = "east-asia")]
    EastAsia = 2,

    /// <summary>
    /// Enum EuWest for value: eu-west
    /// </summary>
    [EnumMember(Value = "eu-west")]
    EuWest = 3,

    /// <summary>
    /// Enum EastAsiaAccelerated for value: east-asia-accelerated
    /// </summary>
    [EnumMember(Value = "east-asia-accelerated")]
    EastAsiaAccelerated = 4
}

/// <summary>
/// Enter a description of this class
/// </summary>
public enum ServerEnvironment
{
    /// <summary>
    /// Enum Production for value: production
    /// </summary>
    [EnumMember(Value = "production")]
    Production = 1,

    /// <summary>
    /// Enum Staging for value: staging
    /// </summary>
    [EnumMember(Value = "staging")]
    Staging = 2
}

/// <summary>
/// Enter a description of this class
/// </summary>
public enum SortOrder
{
    /// <summary>
    /// Enum Asc for value: asc
    /// </summary>
    [EnumMember(Value = "asc")]
    Asc = 1,

    /// <summary>
    /// Enum Desc for value: desc
    /// </summary>
    [EnumMember(Value = "desc")]
    Desc = 2
}

/// <summary>
/// Enter a description of this class
/// </summary>
public enum UserSortBy
{
    /// <summary>
    /// Enum Username for value: username
    /// </summary>
    [EnumMember(Value = "username")]
    Username = 1,

    /// <summary>
    /// Enum Email for value: email
    /// </summary>
    [EnumMember(Value = "email")]
    Email = 2,

    /// <summary>
    /// Enum CreatedAt for value: created_at
    /// </summary>
    [EnumMember(Value = "created_at")]
    CreatedAt = 3,

    /// <summary>
    /// Enum LastLoginAt for value: last_login_at
    /// </summary>
    [EnumMember(Value = "last_login_at")]
    LastLoginAt = 4
}

/// <summary>
/// Enter a description of this class
/// </summary>
public enum UserStatus
{
    /// <summary>
    /// Enum All for value: all
    /// </summary>
    [EnumMember(Value = "all")]
    All = 1,

    /// <summary>
    /// Enum Active for value: active
    /// </summary>
    [EnumMember(Value = "active")]
    Active = 2,

    /// <summary>
    /// Enum Banned for value: banned
    /// </summary>
    [EnumMember(Value = "banned")]
    Banned = 3
}

/// <summary>
/// Enter a description of this class
/// </summary>
public enum WukongModVariant
{
    /// <summary>
    /// Enum PvP for value: pvp
    /// </summary>
    [EnumMember(Value = "pvp")]
    PvP = 1,

    /// <summary>
    /// Enum Cooperative for value: cooperative
    /// </summary>
    [EnumMember(Value = "cooperative")]
    Cooperative = 2,

    /// <summary>
    /// Enum Developer for value: developer
    /// </summary>
    [EnumMember(Value = "developer")]
    Developer = 3
}
