/*
 * Code-behind for an Avalonia user control; the constructor builds its XAML-declared layout.
 */
using Avalonia.Controls;

namespace FendeNor.Views.WriteValueControls;

public partial class WriteNumberValueControlView : UserControl
{
    public WriteNumberValueControlView()
    {
        InitializeComponent();
    }
}
