using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Platform;
using CommunityToolkit.Mvvm.Input;
using FendeNor.Models.DataServer.DataServerAccess;
using FendeNor.Models.EntityTreeJsonDB;
using FendeNor.Models.Static;
using FendeNor.Models.Static.Dialogs;
using FendeNor.ViewModels;
using System;

namespace FendeNor.Views
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Создаёт экземпляр.
        /// </summary>
        public MainWindow()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Создаёт кнопку с меню действий над узлом дерева.
        /// </summary>
        private Button CreateNodeMenuButton()
        {
            IValueConverter? runningStatusConverter = this.FindResource("CheckServerRunningStatusConverter") as IValueConverter;
            IValueConverter? greaterThanConverter = this.FindResource("IsValueGreaterThanConverter") as IValueConverter;
            IValueConverter? canMoveNodeConverter = this.FindResource("CanMoveNodeConverter") as IValueConverter;

            MenuFlyout menu = new MenuFlyout();

            menu.Items.Add(CreateStoppedServerMenuItem("Добавить устройство", "AddDeviceCommand", runningStatusConverter));
            menu.Items.Add(CreateStoppedServerMenuItem("Добавить группу устройств", "AddDeviceGroupCommand", runningStatusConverter));
            menu.Items.Add(CreateStoppedServerMenuItem("Редактировать", "EditNodeCommand", runningStatusConverter));
            menu.Items.Add(CreateStoppedServerMenuItem("Удалить", "DeleteNodeCommand", runningStatusConverter));

            menu.Items.Add(new Separator()
            {
                [!Visual.IsVisibleProperty] = CreateSiblingCountBinding(greaterThanConverter)
            });

            MenuItem moveUpItem = CreateNodeMenuItem("Переместить вверх", "MoveNodeUpCommand");
            moveUpItem[!Visual.IsVisibleProperty] = CreateSiblingCountBinding(greaterThanConverter);
            moveUpItem[!InputElement.IsEnabledProperty] = new Binding()
            {
                Converter = canMoveNodeConverter,
                ConverterParameter = true
            };
            menu.Items.Add(moveUpItem);

            MenuItem moveDownItem = CreateNodeMenuItem("Переместить вниз", "MoveNodeDownCommand");
            moveDownItem[!Visual.IsVisibleProperty] = CreateSiblingCountBinding(greaterThanConverter);
            moveDownItem[!InputElement.IsEnabledProperty] = new Binding()
            {
                Converter = canMoveNodeConverter,
                ConverterParameter = false
            };
            menu.Items.Add(moveDownItem);

            return new Button()
            {
                Flyout = menu,
                Content = new PathIcon()
                {
                    Data = this.FindResource("Icon_dots") as Geometry,
                    Width = 10d,
                    Height = 10d
                }
            };
        }

        /// <summary>
        /// Создаёт пункт меню, команда которого берётся из контекста данных окна, а параметром служит узел дерева.
        /// </summary>
        /// <param name="header">Заголовок пункта.</param>
        /// <param name="commandName">Имя команды в контексте данных окна.</param>
        private MenuItem CreateNodeMenuItem(string header, string commandName)
        {
            return new MenuItem()
            {
                Header = header,
                [!MenuItem.CommandProperty] = new Binding("DataContext." + commandName) { Source = this },
                [!MenuItem.CommandParameterProperty] = new Binding()
            };
        }

        /// <summary>
        /// Создаёт пункт меню, доступный только при остановленном сервере.
        /// </summary>
        /// <param name="header">Заголовок пункта.</param>
        /// <param name="commandName">Имя команды в контексте данных окна.</param>
        /// <param name="runningStatusConverter">Конвертер проверки состояния сервера.</param>
        private MenuItem CreateStoppedServerMenuItem(string header, string commandName, IValueConverter? runningStatusConverter)
        {
            MenuItem menuItem = CreateNodeMenuItem(header, commandName);
            menuItem[!InputElement.IsEnabledProperty] = new Binding("DataContext.ServerRunningStatus")
            {
                Source = this,
                Converter = runningStatusConverter,
                ConverterParameter = ServerRunningStatus.NotRunning
            };
            return menuItem;
        }

        /// <summary>
        /// Создаёт привязку, истинную, когда у родителя узла больше одного дочернего узла.
        /// </summary>
        /// <param name="greaterThanConverter">Конвертер сравнения значения.</param>
        private static Binding CreateSiblingCountBinding(IValueConverter? greaterThanConverter)
        {
            return new Binding("ParentNode.SubNodes.Count")
            {
                Converter = greaterThanConverter,
                ConverterParameter = "1"
            };
        }
    }
}
