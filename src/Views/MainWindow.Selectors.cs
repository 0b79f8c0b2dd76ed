/*
 * Builds the main window's three content template selectors, each filled with named data templates
 * that build controls on demand. Node views are keyed by node model class, and the three folder
 * node kinds share one folder view. The server address and parameters selectors each pair a
 * placeholder text with a live view. Which entry is shown is decided by the selector classes.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Media;
using FendeNor.Models.Nodes;
using FendeNor.Views.NodeControls;

namespace FendeNor.Views;

  public partial class MainWindow : Window
  {
    private NodeDataTemplateSelector CreateNodeViewDataTemplateSelector()
    {
        NodeDataTemplateSelector selector = new NodeDataTemplateSelector();
        // The predicate returns true for any data, so this entry can render anything as a prompt
        // to pick an OPC UA server element.
        selector.AvailableTemplates.Add("Default", new FuncDataTemplate(_ => true, (_, _) => new TextBlock
        {
            Text = "Выберите один из элементов OPC UA сервера."
        }));
        // Each generic template matches only data of its own node type.
        selector.AvailableTemplates.Add("RootNode", new FuncDataTemplate<RootFolderNode>((_, _) => new FolderNodeControlView()));
        selector.AvailableTemplates.Add("DevicesFolderNode", new FuncDataTemplate<DevicesFolderNode>((_, _) => new FolderNodeControlView()));
        selector.AvailableTemplates.Add("ParametersFolderNode", new FuncDataTemplate<ParametersFolderNode>((_, _) => new FolderNodeControlView()));
        selector.AvailableTemplates.Add("DeviceNode", new FuncDataTemplate<DeviceNode>((_, _) => new DeviceNodeControlView()));
        selector.AvailableTemplates.Add("CommunicationChannelNode", new FuncDataTemplate<CommunicationChannelNode>((_, _) => new CommunicationChannelNodeControlView()));
        selector.AvailableTemplates.Add("ParameterNode", new FuncDataTemplate<ParameterNode>((_, _) => new ParameterNodeControlView()));
        return selector;
    }

    private ServerAddressContentDataTemplateSelector CreateServerAddressContentDataTemplateSelector()
    {
        ServerAddressContentDataTemplateSelector selector = new ServerAddressContentDataTemplateSelector();
        selector.AvailableTemplates.Add("ServerIsNotRunning", new FuncDataTemplate(_ => true, (_, _) => new TextBlock
        {
            Text = "Адрес станет доступен после запуска сервера.",
            TextWrapping = TextWrapping.Wrap
        }));
        // A new read-only text box is created each time this template builds, with a top margin of
        // 1.
        selector.AvailableTemplates.Add("ServerIsRunning", new FuncDataTemplate(_ => true, (_, _) =>
        {
            TextBox textBox = new TextBox();
            textBox.IsReadOnly = true;
            // With Source set to the window, the path reads the window's own DataContext rather
            // than the data this template is given.
            textBox.Bind(TextBox.TextProperty, new Binding("DataContext.ServerAddress") { Source = this });
            textBox.Margin = new Thickness(0.0, 1.0, 0.0, 0.0);
            return textBox;
        }));
        return selector;
    }

    private ParametersContentDataTemplateSelector CreateParametersContentDataTemplateSelector()
    {
        ParametersContentDataTemplateSelector selector = new ParametersContentDataTemplateSelector();
        selector.AvailableTemplates.Add("Default", new FuncDataTemplate(_ => true, (_, _) => new TextBlock
        {
            Text = "Выберите один из элементов OPC UA сервера."
        }));
        // The parameters view is rebuilt by BuildParametersView whenever this template builds.
        selector.AvailableTemplates.Add("NotNull", new FuncDataTemplate(_ => true, (_, _) => BuildParametersView()));
        return selector;
    }
  }
