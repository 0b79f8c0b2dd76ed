using Avalonia.Controls;

namespace FendeNor.Views.NodeMakingControls;

public partial class FolderMakingControlView : UserControl
{
    public FolderMakingControlView()
    {
        InitializeComponent();
    }
}
