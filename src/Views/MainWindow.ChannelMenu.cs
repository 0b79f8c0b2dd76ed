/*
 * Builds in code the dots button whose dropdown menu holds the actions for a communication channel
 * node in the tree. Converters are looked up as window resources. Every menu item binds its
 * command to a property of the window's DataContext and passes its own data context, the node, as
 * the parameter. Add, edit and remove items are enabled only while the server status converts as
 * not running. The separator and the move items show only when the node's parent has more than one
 * child.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Platform;
using CommunityToolkit.Mvvm.Input;
using FendeNor.ViewModels;
using System;

namespace FendeNor.Views
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Создаёт кнопку с меню действий над узлом дерева.
        /// </summary>
        private Button BuildCommunicationChannelNodeView()
        {
            // If a resource is missing or is not a converter, the `as` cast gives null and the
            // bindings below run without a converter.
            IValueConverter? runningStatusConverter = this.FindResource("CheckServerRunningStatusConverter") as IValueConverter;
            IValueConverter? greaterThanConverter = this.FindResource("IsValueGreaterThanConverter") as IValueConverter;
            IValueConverter? canMoveNodeConverter = this.FindResource("CanMoveNodeConverter") as IValueConverter;

            MenuFlyout menu = new MenuFlyout();

            menu.Items.Add(CreateStoppedServerMenuItem("Добавить устройство", "AddDeviceCommand", runningStatusConverter));
            menu.Items.Add(CreateStoppedServerMenuItem("Добавить группу устройств", "AddDevicesFolderCommand", runningStatusConverter));
            menu.Items.Add(CreateStoppedServerMenuItem("Редактировать", "EditNodeCommand", runningStatusConverter));
            menu.Items.Add(CreateStoppedServerMenuItem("Удалить", "RemoveChildCommand", runningStatusConverter));

            // The separator uses the same sibling-count binding as the move items, so it hides
            // together with them.
            menu.Items.Add(new Separator()
            {
                [!Visual.IsVisibleProperty] = CreateSiblingCountBinding(greaterThanConverter)
            });

            MenuItem moveUpItem = CreateNodeMenuItem("Переместить вверх", "MoveUpNodeCommand");
            moveUpItem[!Visual.IsVisibleProperty] = CreateSiblingCountBinding(greaterThanConverter);
            // The binding has no path, so the converter gets the node itself; the parameter true
            // asks about moving up, and false below asks about moving down.
            moveUpItem[!InputElement.IsEnabledProperty] = new Binding()
            {
                Converter = canMoveNodeConverter,
                ConverterParameter = true
            };
            menu.Items.Add(moveUpItem);

            MenuItem moveDownItem = CreateNodeMenuItem("Переместить вниз", "MoveDownNodeCommand");
            moveDownItem[!Visual.IsVisibleProperty] = CreateSiblingCountBinding(greaterThanConverter);
            moveDownItem[!InputElement.IsEnabledProperty] = new Binding()
            {
                Converter = canMoveNodeConverter,
                ConverterParameter = false
            };
            menu.Items.Add(moveDownItem);

            // The flyout opens when the button is clicked; the 10×10 icon geometry comes from the
            // "Icon_dots" resource.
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
            // Source = this makes the command path resolve against the window's DataContext rather
            // than the node's, so "EditNodeCommand" becomes DataContext.EditNodeCommand. The empty
            // parameter binding passes the item's inherited data context.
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
            // This replaces no other IsEnabled binding, because CreateNodeMenuItem sets only the
            // command and parameter. The converter compares the window's RunningStatus with
            // NotRunning.
            menuItem[!InputElement.IsEnabledProperty] = new Binding("DataContext.RunningStatus")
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
            // The threshold is passed as the string "1". A parent with two children makes the move
            // items visible, while a single child hides them, since there is nothing to reorder.
            return new Binding("Parent.Children.Count")
            {
                Converter = greaterThanConverter,
                ConverterParameter = "1"
            };
        }
    }
}
