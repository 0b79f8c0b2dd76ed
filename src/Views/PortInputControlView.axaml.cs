/*
 * Code-behind for the port input view; the constructor only loads its markup.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Threading;
namespace FendeNor.Views
{
    public partial class PortInputControlView : UserControl
    {
        public PortInputControlView()
        {
            InitializeComponent();
        }
    }
}
