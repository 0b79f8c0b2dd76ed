/*
 * Avalonia user control whose constructor only loads its companion markup-defined content.
 */
using Avalonia.Controls;

namespace FendeNor.Views.NodeMakingControls;

public partial class CommunicationChannelMakingControlView : UserControl
{
    public CommunicationChannelMakingControlView()
    {
        InitializeComponent();
    }
}
