/*
 * Holds profile data for the user-profile modal, set once in the constructor. HasBio is false when
 * Bio is null, empty or only whitespace.
 */
using BraviLor.Launcher.ViewModels.Components;

namespace BraviLor.Launcher.ViewModels.Dialogs;

public class UserProfileModalViewModel : ViewModelBase
{
    public UserProfileModalViewModel(string userName, string bio, AvatarImageViewModel avatar)
    {
        UserName = userName;
        Bio = bio;
        Avatar = avatar;
    }

    public string UserName { get; }

    public string Bio { get; }

    public AvatarImageViewModel Avatar { get; }

    public bool HasBio => !string.IsNullOrWhiteSpace(Bio);
}
