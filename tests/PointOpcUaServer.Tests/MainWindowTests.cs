using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using FendeNor;
using FendeNor.Models.Nodes;
using FendeNor.ViewModels;
using FendeNor.Views;

namespace PointOpcUaServer.Tests;

public class MainWindowTests
{
    /// <summary>Joins the window and its view model the way the program does at start.</summary>
    public static MainWindow StartProgram(RootFolderNode configuration = null)
    {
        // The program reads this file from the shared working folder to choose the configuration
        // to open, so deleting it makes a start without a configuration begin with a new tree.
        File.Delete("NodesConfigurationFilePath.json");
        if (configuration != null)
        {
            // Saving remembers the file as the one to open at start.
            new FendeNor.Models.NodesConfigurationSettings().SaveConfiguration(configuration, Path.GetFullPath("configuration.json"));
        }

        // The headless session gives the application no lifetime; the program runs with a desktop one.
        var lifetime = new ClassicDesktopStyleApplicationLifetime();
        Application app = Application.Current;
        // Application keeps the lifetime in a private field, set here by reflection.
        // OnFrameworkInitializationCompleted reads it to create the main window and its view
        // model.
        typeof(Application).GetField("_applicationLifetime", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, lifetime);
        app.OnFrameworkInitializationCompleted();
        var window = (MainWindow)lifetime.MainWindow;
        window.Show();
        return window;
    }

    [AvaloniaFact]
    public void Start_ShowsRootNodeOfNewConfiguration()
    {
        MainWindow window = StartProgram();
        var viewModel = (MainWindowViewModel)window.DataContext;

        var root = Assert.IsType<RootFolderNode>(Assert.Single(viewModel.Nodes));
        Assert.Empty(root.Children);
        Assert.EndsWith("Новая конфигурация*", window.Title);

        TreeViewItem item = Assert.Single(window.GetVisualDescendants().OfType<TreeViewItem>());
        Assert.Contains(item.GetVisualDescendants().OfType<TextBlock>(), text => text.Text == "root");
        Assert.Contains(window.GetVisualDescendants().OfType<TabItem>(), tab => (string)tab.Header == "Параметры");
    }
}
