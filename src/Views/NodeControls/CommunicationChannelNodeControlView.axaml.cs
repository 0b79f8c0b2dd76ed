/*
 * Avalonia user control whose only logic is loading its markup.
 */
using Avalonia.Controls;

namespace FendeNor.Views.NodeControls;

public partial class CommunicationChannelNodeControlView : UserControl
{
  public CommunicationChannelNodeControlView()
  {
    // Builds the child controls declared in the matching XAML markup.
    InitializeComponent();
  }
}
