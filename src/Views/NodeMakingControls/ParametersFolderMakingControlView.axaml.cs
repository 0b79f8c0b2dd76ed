/*
 * Avalonia user control code-behind whose constructor only loads the layout defined in markup.
 */
using Avalonia.Controls;

namespace FendeNor.Views.NodeMakingControls;

public partial class ParametersFolderMakingControlView : UserControl
{
    public ParametersFolderMakingControlView()
    {
        InitializeComponent();
    }
}
