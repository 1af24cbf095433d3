/*
 * Resolves the image source for an avatar. It uses the given URL when that has non-whitespace
 * content, and otherwise a bundled missing-avatar Avalonia resource.
 */
namespace BraviLor.Launcher.ViewModels.Components;

public class AvatarImageViewModel
{
    private readonly string? avatarUrl;

    public AvatarImageViewModel(string? avatarUrl)
    {
        this.avatarUrl = avatarUrl;
    }

    public string AvatarUrl
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(avatarUrl))
            {
                return avatarUrl;
            }

            return "avares://BraviLor.Launcher/Assets/missing-avatar.png";
        }
    }
}
