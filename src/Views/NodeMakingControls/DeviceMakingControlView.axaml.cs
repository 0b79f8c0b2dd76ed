/*
 * Avalonia user control whose constructor only loads its paired markup layout.
 */
using Avalonia.Controls;
using FendeNor.Models;

namespace FendeNor.Views.NodeMakingControls
{
    public partial class DeviceMakingControlView : UserControl
    {
        public DeviceMakingControlView()
        {
            // Child controls defined in the markup exist only after this call.
            InitializeComponent();
        }
    }
}
