using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using CommunityToolkit.Mvvm.Input;
using Valsavio.OpcUa.PointServer.Helpers;
using Valsavio.OpcUa.PointServer.Models;
using Valsavio.OpcUa.PointServer.ViewModels;
using FendeNor.UI.Dialogs;
using FendeNor.UI.Dialogs.ViewModels;

namespace FendeNor.Views;

public partial class MainWindow : Window
{
    private MainViewModel _mainViewModel;

    public MainWindow(MainViewModel mainViewModel)
    {
        InitializeComponent();
        this._mainViewModel = mainViewModel;
        DataContext = _mainViewModel;
        CancelAddDeviceCommand = new RelayCommand(() => OpenCloseAddDeviceDialof(false));
    }
    
    public RelayCommand CancelAddDeviceCommand { get; }
    public RelayCommand AddChannel { get; }

    // Button with the context menu shown beside each node of the device tree.
    private Button BuildNodeMenuButton()
    {
        var menu = new MenuFlyout();
        menu.Items.Add(CreateServerStoppedMenuItem("Добавить устройство", "AddDeviceCommand"));
        menu.Items.Add(CreateServerStoppedMenuItem("Редактировать", "EditNodeCommand"));
        menu.Items.Add(CreateServerStoppedMenuItem("Удалить", "DeleteNodeCommand"));

        var separator = new Separator();
        separator.Bind(Visual.IsVisibleProperty, CreateHasSiblingsBinding());
        menu.Items.Add(separator);

        menu.Items.Add(CreateMoveMenuItem("Переместить вверх", "MoveNodeUpCommand", true));
        menu.Items.Add(CreateMoveMenuItem("Переместить вниз", "MoveNodeDownCommand", false));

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
        item.Bind(MenuItem.CommandProperty, new Binding($"DataContext.{commandName}") { Source = this });
        item.Bind(MenuItem.CommandParameterProperty, new Binding());
        item.Bind(InputElement.IsEnabledProperty, new Binding("DataContext.ServerStatus")
        {
            Source = this,
            Converter = this.FindResource("CheckServerRunningStatusConverter") as IValueConverter,
            ConverterParameter = ServerRunningStatus.NotRunning
        });
        return item;
    }

    private MenuItem CreateMoveMenuItem(string header, string commandName, bool moveUp)
    {
        var item = new MenuItem { Header = header };
        item.Bind(MenuItem.CommandProperty, new Binding($"DataContext.{commandName}") { Source = this });
        item.Bind(MenuItem.CommandParameterProperty, new Binding());
        item.Bind(Visual.IsVisibleProperty, CreateHasSiblingsBinding());
        item.Bind(InputElement.IsEnabledProperty, new Binding
        {
            Converter = this.FindResource("CanMoveNodeConverter") as IValueConverter,
            ConverterParameter = moveUp
        });
        return item;
    }

    private Binding CreateHasSiblingsBinding()
    {
        return new Binding("Parent.Children.Count")
        {
            Converter = this.FindResource("IsValueGreaterThanConverter") as IValueConverter,
            ConverterParameter = "1"
        };
    }
}
