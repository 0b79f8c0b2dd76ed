/*
 * Avalonia page control whose constructor only loads its markup-defined layout.
 */
using Avalonia.Controls;

namespace FendeNor.Views.Pages;

public partial class AboutView : UserControl
{
    public AboutView()
    {
        InitializeComponent();
    }
}
