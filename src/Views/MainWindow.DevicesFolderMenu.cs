/*
 * Builds the small dots button that sits beside each device-tree node and opens a flyout of node
 * actions. The first three items share one factory that wires their command to the window's view
 * model and gates them on server status. The move items and the separator's visibility come from
 * helpers elsewhere in the class.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using CommunityToolkit.Mvvm.Input;

namespace FendeNor.Views;

public partial class MainWindow : Window
{
    // Button with the context menu shown beside each node of the device tree.
    private Button BuildDevicesFolderNodeView()
    {
        var menu = new MenuFlyout();
        // These three items are enabled according to CheckServerRunningStatusConverter applied to
        // RunningStatus, with NotRunning passed as the converter parameter.
        menu.Items.Add(CreateServerStoppedMenuItem("Добавить устройство", "AddDeviceCommand"));
        menu.Items.Add(CreateServerStoppedMenuItem("Редактировать", "EditNodeCommand"));
        menu.Items.Add(CreateServerStoppedMenuItem("Удалить", "RemoveChildCommand"));

        var separator = new Separator();
        separator.Bind(Visual.IsVisibleProperty, CreateHasSiblingsBinding());
        menu.Items.Add(separator);

        menu.Items.Add(CreateMoveMenuItem("Переместить вверх", "MoveUpNodeCommand", true));
        menu.Items.Add(CreateMoveMenuItem("Переместить вниз", "MoveDownNodeCommand", false));

        var icon = new PathIcon
        {
            Data = this.FindResource("Icon_dots") as Geometry,
            Width = 10d,
            Height = 10d
        };

        return new Button
        {
            Flyout = menu,
            Content = icon
        };
    }

    private MenuItem CreateServerStoppedMenuItem(string header, string commandName)
    {
        var item = new MenuItem { Header = header };
        // Source is the window because the item's own DataContext is the tree node, while the
        // commands live on the window's DataContext.
        item.Bind(MenuItem.CommandProperty, new Binding($"DataContext.{commandName}") { Source = this });
        // A path-less binding hands the item's DataContext, the node, to the command as its
        // parameter.
        item.Bind(MenuItem.CommandParameterProperty, new Binding());
        item.Bind(InputElement.IsEnabledProperty, new Binding("DataContext.RunningStatus")
        {
            Source = this,
            Converter = this.FindResource("CheckServerRunningStatusConverter") as IValueConverter,
            ConverterParameter = ServerRunningStatus.NotRunning
        });
        return item;
    }
}
