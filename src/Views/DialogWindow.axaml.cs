/*
 * Declares a plain Avalonia window whose layout is defined in markup; construction only loads that
 * markup.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using CommunityToolkit.Mvvm.Messaging;
using FendeNor.ViewModels;
using FendeNor.ViewModels.NodeMakingViewModels;
using FendeNor.ViewModels.WriteValueViewModels;

namespace FendeNor.Views
{
    /// <summary>
    /// Базовый класс диалоговых окон в приложении
    /// </summary>
    public partial class DialogWindow : Window
    {
        public DialogWindow()
        {
            // Loads the markup-defined content; without this call the window would open empty.
            InitializeComponent();
        }
    }
}
