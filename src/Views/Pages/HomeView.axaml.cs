using Avalonia.Controls;

namespace FendeNor.Views;

public partial class HomeView : UserControl
{
    public HomeView()
    {
        InitializeComponent();
    }
}
