/*
 * Builds in code the small dots button whose flyout menu lets the user edit, delete or reorder a
 * parameter node. Each menu item gets its command from CreateWindowBinding by name and passes the
 * node through an empty binding. Edit and delete are enabled through the window's RunningStatus
 * compared with NotRunning. The separator and the move items show according to the parent's child
 * count, and each move item is enabled per direction.
 */
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Media;

namespace FendeNor.Views
{
    public partial class MainWindow : Window
    {
        private Button BuildParameterNodeView()
        {
            var button = new Button();
            var menuFlyout = new MenuFlyout();

            var editItem = new MenuItem { Header = "Редактировать" };
            menuFlyout.Items.Add(editItem);
            editItem.Bind(MenuItem.CommandProperty, CreateWindowBinding("EditNodeCommand"));
            // A Binding with no path yields the item's whole DataContext, so the command receives
            // the node itself rather than one of its properties.
            editItem.Bind(MenuItem.CommandParameterProperty, new Binding());
            editItem.Bind(InputElement.IsEnabledProperty, CreateServerNotRunningBinding());

            var deleteItem = new MenuItem { Header = "Удалить" };
            menuFlyout.Items.Add(deleteItem);
            deleteItem.Bind(MenuItem.CommandProperty, CreateWindowBinding("RemoveChildCommand"));
            deleteItem.Bind(MenuItem.CommandParameterProperty, new Binding());
            deleteItem.Bind(InputElement.IsEnabledProperty, CreateServerNotRunningBinding());

            var separator = new Separator();
            menuFlyout.Items.Add(separator);
            // Bound the same way as the move items, so the separator is hidden exactly when they
            // are.
            separator.Bind(IsVisibleProperty, CreateHasSiblingsBinding());

            var moveUpItem = new MenuItem { Header = "Переместить вверх" };
            menuFlyout.Items.Add(moveUpItem);
            moveUpItem.Bind(MenuItem.CommandProperty, CreateWindowBinding("MoveUpNodeCommand"));
            moveUpItem.Bind(MenuItem.CommandParameterProperty, new Binding());
            moveUpItem.Bind(IsVisibleProperty, CreateHasSiblingsBinding());
            moveUpItem.Bind(InputElement.IsEnabledProperty, CreateCanMoveBinding(true));

            var moveDownItem = new MenuItem { Header = "Переместить вниз" };
            menuFlyout.Items.Add(moveDownItem);
            moveDownItem.Bind(MenuItem.CommandProperty, CreateWindowBinding("MoveDownNodeCommand"));
            moveDownItem.Bind(MenuItem.CommandParameterProperty, new Binding());
            moveDownItem.Bind(IsVisibleProperty, CreateHasSiblingsBinding());
            moveDownItem.Bind(InputElement.IsEnabledProperty, CreateCanMoveBinding(false));

            button.Flyout = menuFlyout;

            // The "as" cast leaves Data null if the resource is missing or is not a Geometry.
            var pathIcon = new PathIcon
            {
                Data = this.FindResource("Icon_dots") as Geometry,
                Width = 10.0,
                Height = 10.0
            };
            button.Content = pathIcon;

            return button;
        }

        private Binding CreateServerNotRunningBinding()
        {
            // Setting Source to the window makes the path start at the window, not at the node the
            // menu item is bound to.
            return new Binding("DataContext.RunningStatus")
            {
                Source = this,
                Converter = this.FindResource("CheckServerRunningStatusConverter") as IValueConverter,
                ConverterParameter = ServerRunningStatus.NotRunning
            };
        }

        private Binding CreateHasSiblingsBinding()
        {
            // With no Source, the path starts at the node: its Parent's Children count. The
            // converter is given the string "1", not a number.
            return new Binding("Parent.Children.Count")
            {
                Converter = this.FindResource("IsValueGreaterThanConverter") as IValueConverter,
                ConverterParameter = "1"
            };
        }

        private Binding CreateCanMoveBinding(bool moveUp)
        {
            // An empty path hands the whole node to the converter. The bool parameter selects the
            // direction: true for up, false for down.
            return new Binding
            {
                Converter = this.FindResource("CanMoveNodeConverter") as IValueConverter,
                ConverterParameter = moveUp
            };
        }
    }
}
