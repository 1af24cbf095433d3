/*
 * Holds a selected save-file path for display. SelectedFile raises no change notification, so
 * Refresh must follow each assignment.
 */
namespace BraviLor.Launcher.ViewModels.Dialogs;

public class UploadSaveFileDialogViewModel : ViewModelBase
{
    public string? SelectedFile { get; set; }

    /// <summary>
    /// Zero-width spaces between the characters let a long path wrap at any point.
    /// </summary>
    public string DisplayedPath => SelectedFile is not null ? string.Join('\u200b', SelectedFile.ToCharArray()) : "—";

    public bool FileSelected => SelectedFile is not null;

    public void Refresh()
    {
        OnPropertyChanged(nameof(DisplayedPath));
        OnPropertyChanged(nameof(FileSelected));
    }
}
