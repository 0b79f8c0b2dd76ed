using Avalonia.Controls;

namespace FendeNor.Views.Pages
{
    public partial class CrashLogPage : UserControl
    {
        public CrashLogPage()
        {
            InitializeComponent();
        }
    }
}
