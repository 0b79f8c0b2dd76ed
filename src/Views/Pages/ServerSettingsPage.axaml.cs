using Avalonia.Controls;

namespace FendeNor.Views;

public partial class ServerSettingsPage : UserControl
{
    public ServerSettingsPage()
    {
        InitializeComponent();
    }
}
