using Avalonia.Controls;

namespace FendeNor.Views;

public partial class LogsView : UserControl
{
    public LogsView()
    {
        InitializeComponent();
    }
}
