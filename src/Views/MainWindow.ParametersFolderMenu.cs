/*
 * Builds the three-dots button whose flyout holds the context menu for a node in the view. Each
 * menu item binds its command by name to the window's DataContext. It passes its own DataContext,
 * the node, as the command parameter. The add, edit and remove items are enabled through a
 * converter on the window's RunningStatus. The separator and the move items are shown only through
 * a converter on the node's parent's child count.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Media;
using System;

namespace FendeNor.Views;

public partial class MainWindow : Window
{
    private Button BuildParametersFolderNodeView()
    {
        var menu = new MenuFlyout();

        menu.Items.Add(CreateServerMenuItem("Добавить параметр", "AddParameterCommand"));
        menu.Items.Add(CreateServerMenuItem("Редактировать", "EditNodeCommand"));
        menu.Items.Add(CreateServerMenuItem("Удалить", "RemoveChildCommand"));

        var separator = new Separator();
        // Uses the same sibling-count binding as the move items, so the separator is hidden or
        // shown together with them.
        separator.Bind(Visual.IsVisibleProperty, CreateSiblingCountBinding());
        menu.Items.Add(separator);

        menu.Items.Add(CreateMoveMenuItem("Переместить вверх", "MoveUpNodeCommand", true));
        menu.Items.Add(CreateMoveMenuItem("Переместить вниз", "MoveDownNodeCommand", false));

        return new Button
        {
            Flyout = menu,
            Content = new PathIcon
            {
                Data = this.FindResource("Icon_dots") as Geometry,
                Width = 10d,
                Height = 10d
            }
        };
    }

    private MenuItem CreateServerMenuItem(string header, string commandName)
    {
        var item = new MenuItem { Header = header };
        item.Bind(MenuItem.CommandProperty, CreateWindowBinding(commandName));
        // A path-less Binding resolves to the item's own DataContext, so the command receives the
        // node this menu belongs to.
        item.Bind(MenuItem.CommandParameterProperty, new Binding());

        var enabledBinding = CreateWindowBinding("RunningStatus");
        enabledBinding.Converter = FindConverter("CheckServerRunningStatusConverter");
        // NotRunning is handed to the converter as the parameter, for it to compare against the
        // current RunningStatus.
        enabledBinding.ConverterParameter = ServerRunningStatus.NotRunning;
        item.Bind(InputElement.IsEnabledProperty, enabledBinding);

        return item;
    }

    private MenuItem CreateMoveMenuItem(string header, string commandName, bool moveUp)
    {
        var item = new MenuItem { Header = header };
        item.Bind(MenuItem.CommandProperty, CreateWindowBinding(commandName));
        item.Bind(MenuItem.CommandParameterProperty, new Binding());
        item.Bind(Visual.IsVisibleProperty, CreateSiblingCountBinding());

        // Without a path the converter receives the node itself, and moveUp tells it which
        // direction to check.
        var enabledBinding = new Binding
        {
            Converter = FindConverter("CanMoveNodeConverter"),
            ConverterParameter = moveUp
        };
        item.Bind(InputElement.IsEnabledProperty, enabledBinding);

        return item;
    }

    private Binding CreateWindowBinding(string path)
    {
        // Source is set to the window so the path starts from the window's DataContext, not from
        // the node the menu item inherits.
        return new Binding("DataContext." + path) { Source = this };
    }

    private Binding CreateSiblingCountBinding()
    {
        // The path is resolved from the node; the converter compares its parent's Children.Count
        // with the parameter "1".
        return new Binding("Parent.Children.Count")
        {
            Converter = FindConverter("IsValueGreaterThanConverter"),
            ConverterParameter = "1"
        };
    }

    private IValueConverter? FindConverter(string key)
    {
        // The as cast yields null for any resource that isn't an IValueConverter, leaving the
        // binding without a converter.
        return this.FindResource(key) as IValueConverter;
    }
}
