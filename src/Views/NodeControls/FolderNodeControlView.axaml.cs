using Avalonia.Controls;
using FendeNor.Converters;
using Avalonia.Markup.Xaml;

namespace FendeNor.Views.NodeControls
{
    /// <summary>
    /// Представление свойств папки.
    /// </summary>
    public partial class FolderNodeControlView : UserControl
    {
        /// <summary>
        /// Конструктор.
        /// </summary>
        public FolderNodeControlView()
        {
            InitializeComponent();
        }
    }
}
