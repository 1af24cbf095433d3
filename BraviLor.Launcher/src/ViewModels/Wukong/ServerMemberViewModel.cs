/*
 * Copies one server member's data once, at construction, into read-only properties, and gives the
 * avatar address to its own image view model.
 */
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.ViewModels.Components;

namespace BraviLor.Launcher.ViewModels.Wukong;

public class ServerMemberViewModel : ViewModelBase
{
    public ServerMemberViewModel(MemberDto dto)
    {
        UserGuid = dto.UserGuid;
        Username = dto.Username;
        Bio = dto.Bio;
        Avatar = new AvatarImageViewModel(dto.AvatarUrl);
    }

    public Guid UserGuid { get; }
    public string Username { get; }
    /// <summary>
    /// Can be null when the member has no biography.
    /// </summary>
    public string? Bio { get; }
    public AvatarImageViewModel Avatar { get; }
}
