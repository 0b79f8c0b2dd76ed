using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace FendeNor.Views.NodeMakingControls;

public partial class ParameterMakingControlView : UserControl
{
    public ParameterMakingControlView()
    {
        // Loads the paired XAML markup so the control's visual tree exists.
        InitializeComponent();
    }
}
