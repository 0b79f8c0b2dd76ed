/*
 * Builds the main window's whole visual tree in code instead of markup. InitializeComponent first
 * stores converters and template selectors in the window's Resources, because the layout helpers
 * later fetch them by key through GetConverter and GetTemplate. It then sets the window's size and
 * title, adds keyboard shortcuts, and docks a menu, a status strip and a workspace into one
 * DockPanel. Nearly every control binds by property path to the window's DataContext, using paths
 * such as RunningStatus, Nodes, SelectedNode and the command names. The name scope is built last
 * so that the window itself can be resolved by the name "window".
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Threading;
using MsBox.Avalonia;
using MsBox.Avalonia.Dto;
using MsBox.Avalonia.Enums;
using MsBox.Avalonia.Models;
using FendeNor.Converters;
using FendeNor.Models;
using System;
using System.Linq;

namespace FendeNor.Views
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Resources must be filled before the layout is built, since the Create helpers read
        /// converters and templates by key while they construct controls.
        /// </summary>
        private void InitializeComponent()
        {
            Resources["ServerRunningStatusToTextConverter"] = new ServerRunningStatusToTextConverter();
            Resources["GetNodesPathConverter"] = new GetNodesPathConverter();
            Resources["CheckServerRunningStatusConverter"] = new CheckServerRunningStatusConverter();
            Resources["IsValueGreaterThanConverter"] = new IsValueGreaterThanConverter();
            Resources["CanMoveNodeConverter"] = new CanMoveNodeConverter();
            Resources["GetParameterTypeConverter"] = new GetParameterTypeConverter();
            Resources["GetParameterRangeConverter"] = new GetParameterRangeConverter();
            Resources["GetColorBasedOnParameterNodeConverter"] = new GetColorBasedOnParameterNodeConverter();
            Resources["GetColorBasedOnRunningStatusConverter"] = new GetColorBasedOnRunningStatusConverter();
            Resources["NodeToIconConverter"] = new NodeToIconConverter();
            Resources["NodeToPathIconConverter"] = new NodeToPathIconConverter();
            Resources["NodeDataTemplateSelector"] = CreateNodeDataTemplateSelector();
            Resources["NodeViewDataTemplateSelector"] = CreateNodeViewDataTemplateSelector();
            Resources["ServerAddressContentDataTemplateSelector"] = CreateServerAddressContentDataTemplateSelector();
            Resources["ParametersContentDataTemplateSelector"] = CreateParametersContentDataTemplateSelector();

            this.Bind(TitleProperty, new Binding("Title"));
            Width = 1024;
            Height = 768;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            MinHeight = 350;
            MinWidth = 620;
            Name = "window";

            KeyBindings.Add(CreateKeyBinding("Ctrl+N", "CreateNewConfigurationCommand"));
            KeyBindings.Add(CreateKeyBinding("Ctrl+O", "OpenConfigurationCommand"));
            KeyBindings.Add(CreateKeyBinding("Ctrl+S", "SaveConfigurationCommand"));

            var rootPanel = new DockPanel();
            rootPanel.Children.Add(CreateMenu());
            rootPanel.Children.Add(CreateStatusPanel());
            rootPanel.Children.Add(CreateWorkspace());
            Content = rootPanel;

            var nameScope = new NameScope();
            nameScope.Register("window", this);
            NameScope.SetNameScope(this, nameScope);
            nameScope.Complete();
        }

        /// <summary>
        /// The cast requires the stored resource to implement IValueConverter, so keys passed here
        /// must be ones registered as converters in InitializeComponent.
        /// </summary>
        private IValueConverter GetConverter(string key) => (IValueConverter)Resources[key];

        /// <summary>
        /// Used only for the template selector keys, whose stored objects must implement
        /// IDataTemplate for this cast to succeed.
        /// </summary>
        private IDataTemplate GetTemplate(string key) => (IDataTemplate)Resources[key];

        private KeyBinding CreateKeyBinding(string gesture, string commandPath)
        {
            var keyBinding = new KeyBinding { Gesture = KeyGesture.Parse(gesture) };
            // The binding's source is the window and its path starts at DataContext, so the
            // shortcut follows whatever view model the window holds; for example, Ctrl+N resolves
            // to DataContext.CreateNewConfigurationCommand.
            keyBinding.Bind(KeyBinding.CommandProperty, new Binding("DataContext." + commandPath) { Source = this });
            return keyBinding;
        }

        private static MenuItem CreateMenuItem(string header, string commandPath, string gesture = null)
        {
            var menuItem = new MenuItem { Header = header };
            // This binding has no Source, so it resolves against the DataContext that the menu
            // item inherits from the window.
            menuItem.Bind(MenuItem.CommandProperty, new Binding(commandPath));
            if (gesture != null)
            {
                // The gesture here only shows the shortcut text beside the header; pressing the
                // keys is handled by the window-level KeyBindings.
                menuItem.InputGesture = KeyGesture.Parse(gesture);
            }
            return menuItem;
        }

        /// <summary>
        /// The converter receives RunningStatus as its value and the optional parameter, so one
        /// converter can be reused for several statuses, such as NotRunning for start and Running
        /// for stop.
        /// </summary>
        private Binding CreateRunningStatusBinding(string converterKey, object parameter = null)
        {
            return new Binding("RunningStatus")
            {
                Converter = GetConverter(converterKey),
                ConverterParameter = parameter
            };
        }

        /// <summary>
        /// BoolConverters.Or enables the target when either flag is true, so Save is available for
        /// a changed configuration or for one that was never saved.
        /// </summary>
        private static MultiBinding CreateCanSaveBinding()
        {
            return new MultiBinding
            {
                Converter = BoolConverters.Or,
                Bindings =
                {
                    new Binding("ConfigurationChanged"),
                    new Binding("IsNewConfiguration")
                }
            };
        }

        private Menu CreateMenu()
        {
            var menu = new Menu { Background = Brushes.LightGray };
            // The root DockPanel lays out its children in the order they were added: menu at the
            // top, then the status strip, and the workspace last, which fills the remaining space.
            DockPanel.SetDock(menu, Dock.Top);

            var fileMenu = new MenuItem { Header = "Файл" };

            var newItem = CreateMenuItem("Новый", "CreateNewConfigurationCommand", "Ctrl+N");
            // New, Open and Start pass NotRunning, while Stop passes Running, so these items
            // switch between enabled and disabled as the server starts and stops.
            newItem.Bind(IsEnabledProperty, CreateRunningStatusBinding("CheckServerRunningStatusConverter", ServerRunningStatus.NotRunning));
            fileMenu.Items.Add(newItem);

            var openItem = CreateMenuItem("Открыть", "OpenConfigurationCommand", "Ctrl+O");
            openItem.Bind(IsEnabledProperty, CreateRunningStatusBinding("CheckServerRunningStatusConverter", ServerRunningStatus.NotRunning));
            fileMenu.Items.Add(openItem);

            var saveItem = CreateMenuItem("Сохранить", "SaveConfigurationCommand", "Ctrl+S");
            saveItem.Bind(IsEnabledProperty, CreateCanSaveBinding());
            fileMenu.Items.Add(saveItem);

            var saveAsItem = CreateMenuItem("Сохранить как...", "SaveConfigurationAsCommand");
            saveAsItem.Bind(IsEnabledProperty, CreateCanSaveBinding());
            fileMenu.Items.Add(saveAsItem);

            fileMenu.Items.Add(new Separator());
            // Exit, update check and About have no IsEnabled binding, so they stay enabled
            // whatever the server status is.
            fileMenu.Items.Add(CreateMenuItem("Выход", "ExitCommand"));
            menu.Items.Add(fileMenu);

            var serverMenu = new MenuItem { Header = "Сервер" };

            var startItem = CreateMenuItem("Запустить", "StartServerCommand");
            startItem.Bind(IsEnabledProperty, CreateRunningStatusBinding("CheckServerRunningStatusConverter", ServerRunningStatus.NotRunning));
            serverMenu.Items.Add(startItem);

            var stopItem = CreateMenuItem("Остановить", "StopServerCommand");
            stopItem.Bind(IsEnabledProperty, CreateRunningStatusBinding("CheckServerRunningStatusConverter", ServerRunningStatus.Running));
            serverMenu.Items.Add(stopItem);
            menu.Items.Add(serverMenu);

            var helpMenu = new MenuItem { Header = "Помощь" };
            helpMenu.Items.Add(CreateMenuItem("Проверить обновления", "CheckForUpdatesCommand"));
            helpMenu.Items.Add(CreateMenuItem("О программе", "ShowAboutFormCommand"));
            menu.Items.Add(helpMenu);

            return menu;
        }

        /// <summary>
        /// Both the colour and the text of the rounded status badge come from RunningStatus, each
        /// through its own converter.
        /// </summary>
        private DockPanel CreateStatusPanel()
        {
            var statusPanel = new DockPanel { Margin = new Thickness(15, 10, 10, 0) };
            DockPanel.SetDock(statusPanel, Dock.Top);

            statusPanel.Children.Add(new TextBlock
            {
                Text = "Статус сервера:",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 5, 0)
            });

            var statusText = new TextBlock
            {
                Margin = new Thickness(5),
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.Wrap
            };
            statusText.Bind(TextBlock.TextProperty, CreateRunningStatusBinding("ServerRunningStatusToTextConverter"));

            var statusBorder = new Border
            {
                CornerRadius = new CornerRadius(8),
                Margin = new Thickness(0, 0, 5, 0),
                HorizontalAlignment = HorizontalAlignment.Left,
                Child = statusText
            };
            statusBorder.Bind(Border.BackgroundProperty, CreateRunningStatusBinding("GetColorBasedOnRunningStatusConverter"));
            statusPanel.Children.Add(statusBorder);

            // This childless border with a one-pixel edge acts as a thin divider between the
            // status and address groups.
            statusPanel.Children.Add(new Border
            {
                BorderThickness = new Thickness(1),
                BorderBrush = Brushes.Gray,
                Margin = new Thickness(0, 0, 5, 0)
            });

            statusPanel.Children.Add(new TextBlock
            {
                Text = "Адрес сервера:",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 5, 0)
            });

            var serverAddress = new ContentControl
            {
                ContentTemplate = GetTemplate("ServerAddressContentDataTemplateSelector"),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center
            };
            // The content is the status value itself, so the template selector chooses how the
            // server address is shown from the current running status.
            serverAddress.Bind(ContentControl.ContentProperty, new Binding("RunningStatus"));
            statusPanel.Children.Add(serverAddress);

            return statusPanel;
        }

        private Grid CreateWorkspace()
        {
            // Row 0 takes all the remaining height for the tree and tabs, and row 1 sizes itself
            // to the configuration path strip.
            var workspace = new Grid { RowDefinitions = new RowDefinitions("*,Auto") };
            DockPanel.SetDock(workspace, Dock.Bottom);

            var contentGrid = new Grid { Margin = new Thickness(10) };
            // Star widths split the free space 1.4 to 3; for example, 880 pixels of star space
            // gives 280 to the tree and 600 to the tabs, with minimums of 220 and 370.
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(1.4, GridUnitType.Star)) { MinWidth = 220 });
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Auto));
            contentGrid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(3, GridUnitType.Star)) { MinWidth = 370 });

            // No column is set on the nodes panel, so it goes into column 0. The splitter is
            // placed in the Auto column between the two star columns.
            contentGrid.Children.Add(CreateNodesPanel());

            var splitter = new GridSplitter
            {
                Background = Brushes.LightGray,
                Margin = new Thickness(0, 0, 5, 0)
            };
            Grid.SetColumn(splitter, 1);
            contentGrid.Children.Add(splitter);

            contentGrid.Children.Add(CreateTabs());
            workspace.Children.Add(contentGrid);

            var configPanel = new DockPanel
            {
                Margin = new Thickness(15, 0, 10, 10),
                LastChildFill = true
            };
            Grid.SetRow(configPanel, 1);

            var configLabel = new TextBlock
            {
                Text = "Файл конфигурации:",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 5, 0)
            };
            DockPanel.SetDock(configLabel, Dock.Left);
            configPanel.Children.Add(configLabel);

            var configPath = new TextBox
            {
                IsReadOnly = true,
                Margin = new Thickness(0, 1, 0, 0)
            };
            // The text box is read-only and only displays the path held in the configuration
            // settings.
            configPath.Bind(TextBox.TextProperty, new Binding("NodesConfigurationSettings.NodesConfigurationPath"));
            DockPanel.SetDock(configPath, Dock.Left);
            configPanel.Children.Add(configPath);

            workspace.Children.Add(configPanel);
            return workspace;
        }

        private DockPanel CreateNodesPanel()
        {
            var nodesPanel = new DockPanel
            {
                Background = Brushes.SkyBlue,
                Margin = new Thickness(0, 0, 5, 0)
            };

            var nodesHeader = new TextBlock
            {
                Text = "Элементы OPC UA сервера:",
                TextDecorations = TextDecorations.Underline,
                Margin = new Thickness(10, 10, 0, 5)
            };
            DockPanel.SetDock(nodesHeader, Dock.Top);
            nodesPanel.Children.Add(nodesHeader);

            var nodesTree = new TreeView();
            nodesTree.Bind(ItemsControl.ItemsSourceProperty, new Binding("Nodes"));
            // The selected tree node is bound to SelectedNode, which both tabs also bind to, so
            // choosing a node changes what the description and parameter views show.
            nodesTree.Bind(TreeView.SelectedItemProperty, new Binding("SelectedNode"));
            DockPanel.SetDock(nodesTree, Dock.Top);
            // Every tree item binds its expanded state two-way to the node's IsExpanded, so
            // expanding in the view and setting the flag in the model stay in step.
            nodesTree.Styles.Add(new Style(x => x.OfType<TreeViewItem>())
            {
                Setters =
                {
                    new Setter(TreeViewItem.IsExpandedProperty, new Binding("IsExpanded") { Mode = BindingMode.TwoWay })
                }
            });
            // Each level's children come from the node's Children property. The content function
            // runs once per item, so every item gets its own freshly built header control.
            nodesTree.ItemTemplate = new TreeDataTemplate
            {
                ItemsSource = new Binding("Children"),
                Content = new Func<IServiceProvider, object>(_ => BuildNodeItem())
            };
            nodesPanel.Children.Add(nodesTree);

            return nodesPanel;
        }

        private TemplateResult<Control> BuildNodeItem()
        {
            var nodeItem = BuildNodeHeaderTemplate();
            // Each header gets its own new NameScope, so named elements in one tree item cannot
            // clash with those in another.
            return new TemplateResult<Control>(nodeItem, new NameScope());
        }

        private TabControl CreateTabs()
        {
            var tabs = new TabControl { Background = Brushes.SkyBlue };
            Grid.SetColumn(tabs, 2);

            var nodeView = new ContentControl
            {
                ContentTemplate = GetTemplate("NodeViewDataTemplateSelector"),
                VerticalAlignment = VerticalAlignment.Top,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            nodeView.Bind(ContentControl.ContentProperty, new Binding("SelectedNode"));
            // Only the description tab wraps its content in a ScrollViewer, which lets node views
            // larger than the tab scroll in both directions.
            tabs.Items.Add(new TabItem
            {
                Header = "Описание",
                FontSize = 18,
                Content = new ScrollViewer
                {
                    VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                    Content = nodeView
                }
            });

            // The parameters tab sets no alignment, so the chosen template fills the tab area
            // without scrolling.
            var parametersView = new ContentControl { ContentTemplate = GetTemplate("ParametersContentDataTemplateSelector") };
            parametersView.Bind(ContentControl.ContentProperty, new Binding("SelectedNode"));
            tabs.Items.Add(new TabItem
            {
                Header = "Параметры",
                FontSize = 18,
                Content = parametersView
            });

            return tabs;
        }
    }
}
