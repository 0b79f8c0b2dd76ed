using Avalonia.Controls;
using Avalonia.Interactivity;
using Microsoft.Extensions.Logging;
using FendeNor.Classes;
using FendeNor.MessageBox;
using FendeNor.Models.Tree;
using FendeNor.ViewModels.NodeMakingControls;
using FendeNor.ViewModels.Tree;

namespace FendeNor.Views.NodeMakingControls;

public partial class FolderMakingControlView : UserControl
{
    public FolderMakingControlView()
    {
        InitializeComponent();
    }
}
