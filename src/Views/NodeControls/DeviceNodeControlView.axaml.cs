/*
 * Avalonia user control with no logic beyond loading its markup.
 */
using Avalonia.Controls;

namespace FendeNor.Views.NodeControls
{
    public partial class DeviceNodeControlView : UserControl
    {
        public DeviceNodeControlView()
        {
            InitializeComponent();
        }
    }
}
