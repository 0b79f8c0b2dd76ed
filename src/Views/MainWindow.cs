using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using FendeNor.Converters;
using FendeNor.ViewModels;
using System;
using FendeNor.Models;
using FendeNor.Models.Nodes;

namespace FendeNor.Views
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            Closing += MainWindow_Closing;
#if DEBUG
            this.AttachDevTools(new Avalonia.Diagnostics.DevToolsOptions()
            {
                StartupScreenIndex = 0,
                ShowAsChildWindow = false
            });
#endif
        }

        private NodeDataTemplateSelector CreateNodeDataTemplateSelector()
        {
            var selector = new NodeDataTemplateSelector();
            selector.AvailableTemplates.Add("RootNode", new FuncDataTemplate<ServerNode>((node, scope) => BuildRootNodeView()));
            selector.AvailableTemplates.Add("CommunicationChannelNode", new FuncDataTemplate<ServerNode>((node, scope) => BuildCommunicationChannelNodeView()));
            selector.AvailableTemplates.Add("DeviceNode", new FuncDataTemplate<ServerNode>((node, scope) => BuildDeviceNodeView()));
            selector.AvailableTemplates.Add("DevicesFolderNode", new FuncDataTemplate<ServerNode>((node, scope) => BuildDevicesFolderNodeView()));
            selector.AvailableTemplates.Add("ParameterNode", new FuncDataTemplate<ServerNode>((node, scope) => BuildParameterNodeView()));
            selector.AvailableTemplates.Add("ParametersFolderNode", new FuncDataTemplate<ServerNode>((node, scope) => BuildParametersFolderNodeView()));
            return selector;
        }

        private Control BuildRootNodeView()
        {
            var addChannelItem = new MenuItem { Header = "Добавить канал связи" };
            addChannelItem.Bind(MenuItem.CommandProperty, new Binding("DataContext.AddCommunicationChannelCommand") { Source = this });
            addChannelItem.Bind(MenuItem.CommandParameterProperty, new Binding());
            addChannelItem.Bind(InputElement.IsEnabledProperty, new Binding("DataContext.RunningStatus")
            {
                Source = this,
                Converter = (IValueConverter?)this.FindResource("CheckServerRunningStatusConverter"),
                ConverterParameter = ServerRunningStatus.NotRunning
            });

            var flyout = new MenuFlyout();
            flyout.Items.Add(addChannelItem);

            var icon = new PathIcon { Width = 10d, Height = 10d };
            icon.SetValue(PathIcon.DataProperty, this.FindResource("Icon_dots"));

            return new Button
            {
                Flyout = flyout,
                Content = icon
            };
        }

        private async void MainWindow_Closing(object? sender, WindowClosingEventArgs e)
        {
            e.Cancel = true;
            if (DataContext is MainWindowViewModel viewModel)
            {
                var canClose = await viewModel.DoBeforeExit();
                if (canClose)
                {
                    this.Closing -= MainWindow_Closing;
                    Close();
                }
            }
            else
            {
                this.Closing -= MainWindow_Closing;
                Close();
            }
        }
    }
}
