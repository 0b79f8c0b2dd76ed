/*
 * Avalonia user control whose constructor builds its XAML-declared layout through
 * InitializeComponent.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace FendeNor.Views.NodeMakingControls;

public partial class FolderMakingControlView : UserControl
{
    public FolderMakingControlView()
    {
        InitializeComponent();
    }
}
