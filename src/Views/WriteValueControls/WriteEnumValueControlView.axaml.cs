/*
 * Avalonia user control whose constructor loads its XAML-defined layout through
 * InitializeComponent.
 */
using Avalonia.Controls;

namespace FendeNor.Views.WriteValueControls;

public partial class WriteEnumValueControlView : UserControl
{
    public WriteEnumValueControlView()
    {
        InitializeComponent();
    }
}
