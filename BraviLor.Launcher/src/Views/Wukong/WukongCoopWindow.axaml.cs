/*
 * Code-behind for the co-op window, whose constructor loads its XAML layout through
 * InitializeComponent.
 */
using BraviLor.Launcher.Views.Abstract;

namespace BraviLor.Launcher.Views.Wukong;

public partial class WukongCoopWindow : GamePage
{
    public WukongCoopWindow() => InitializeComponent();
}
