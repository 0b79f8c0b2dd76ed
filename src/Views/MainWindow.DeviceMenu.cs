/*
 * Builds the button that opens a node's context menu: a flyout of edit items, then a separator and
 * two move items. Each item binds its command by name through CreateWindowBinding and passes its
 * own data context as the command parameter. The edit items take their enabled state from
 * RunningStatus through a converter. The separator and the move items share one sibling-count
 * binding for visibility. Converters are looked up per call through a local function passed down
 * to the helpers.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;

namespace FendeNor.Views
{
    public partial class MainWindow : Window
    {
        private Button BuildDeviceNodeView()
        {
            // Because of the as cast, a missing key or a resource that is not a converter yields
            // null, and that binding then has no converter.
            IValueConverter FindConverter(string key) => this.FindResource(key) as IValueConverter;

            var flyout = new MenuFlyout();
            flyout.Items.Add(CreateEditMenuItem("Добавить параметр", "AddParameterCommand", FindConverter));
            flyout.Items.Add(CreateEditMenuItem("Добавить группу параметров", "AddParametersFolderCommand", FindConverter));
            flyout.Items.Add(CreateEditMenuItem("Добавить пользовательскую группу параметров", "AddUserParametersFolderCommand", FindConverter));
            flyout.Items.Add(CreateEditMenuItem("Добавить конфигурацию", "AddConfigurationCommand", FindConverter));
            flyout.Items.Add(CreateEditMenuItem("Редактировать", "EditNodeCommand", FindConverter));
            flyout.Items.Add(CreateEditMenuItem("Удалить", "RemoveChildCommand", FindConverter));

            var separator = new Separator();
            // Uses the same binding as the move items, so the separator shows and hides together
            // with them.
            separator.Bind(Visual.IsVisibleProperty, CreateSiblingCountBinding(FindConverter));
            flyout.Items.Add(separator);

            flyout.Items.Add(CreateMoveMenuItem("Переместить вверх", "MoveUpNodeCommand", true, FindConverter));
            flyout.Items.Add(CreateMoveMenuItem("Переместить вниз", "MoveDownNodeCommand", false, FindConverter));

            var button = new Button();
            button.Flyout = flyout;

            var icon = new PathIcon();
            button.Content = icon;
            // Cast with as, so a missing or non-geometry resource leaves the icon without path
            // data.
            icon.Data = this.FindResource("Icon_dots") as Geometry;
            icon.Width = 10;
            icon.Height = 10;

            return button;
        }

        private MenuItem CreateEditMenuItem(string header, string commandName, Func<string, IValueConverter> findConverter)
        {
            var item = new MenuItem { Header = header };
            item.Bind(MenuItem.CommandProperty, CreateWindowBinding(commandName));
            // A Binding with no path binds to the data context itself, so the command receives the
            // node object this item is bound to.
            item.Bind(MenuItem.CommandParameterProperty, new Binding());

            var enabledBinding = CreateWindowBinding("RunningStatus");
            enabledBinding.Converter = findConverter("CheckServerRunningStatusConverter");
            // NotRunning is handed to the converter as the status that RunningStatus is checked
            // against.
            enabledBinding.ConverterParameter = ServerRunningStatus.NotRunning;
            item.Bind(InputElement.IsEnabledProperty, enabledBinding);

            return item;
        }

        private MenuItem CreateMoveMenuItem(string header, string commandName, bool moveUp, Func<string, IValueConverter> findConverter)
        {
            var item = new MenuItem { Header = header };
            item.Bind(MenuItem.CommandProperty, CreateWindowBinding(commandName));
            item.Bind(MenuItem.CommandParameterProperty, new Binding());
            item.Bind(Visual.IsVisibleProperty, CreateSiblingCountBinding(findConverter));
            // Binds to the data context itself, and moveUp tells the shared converter which
            // direction to test.
            item.Bind(InputElement.IsEnabledProperty, new Binding
            {
                Converter = findConverter("CanMoveNodeConverter"),
                ConverterParameter = moveUp
            });

            return item;
        }

        private static Binding CreateSiblingCountBinding(Func<string, IValueConverter> findConverter)
        {
            // The path goes from the node to its parent's children. The count reaches the
            // converter with the string "1" as its parameter, not a number.
            return new Binding("Parent.Children.Count")
            {
                Converter = findConverter("IsValueGreaterThanConverter"),
                ConverterParameter = "1"
            };
        }
    }
}
