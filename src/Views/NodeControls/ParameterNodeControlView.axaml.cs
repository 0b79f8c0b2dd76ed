/*
 * Avalonia user control whose content comes from its paired markup file.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace FendeNor.Views.NodeControls
{
    public partial class ParameterNodeControlView : UserControl
    {
        public ParameterNodeControlView()
        {
            // Builds the markup-defined content; without this call the control stays empty.
            InitializeComponent();
        }
    }
}
