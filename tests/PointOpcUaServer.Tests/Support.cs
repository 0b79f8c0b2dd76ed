using System.Diagnostics;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using FendeNor.Views;

namespace PointOpcUaServer.Tests;

/// <summary>
/// A serial line made of a socat pty pair: the program opens <see cref="ProgramPort"/>, and the device stand-in,
/// when started, answers on <see cref="DevicePort"/>.
/// </summary>
public sealed class SerialLine : IDisposable
{
    /// <summary>
    /// Each line has its own temporary folder, so port links of different lines never collide.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("cytavo-line-").FullName;
    private readonly Process _socat;
    private Process _device;

    public SerialLine()
    {
        // socat joins two ptys linked at these paths. raw,echo=0 passes bytes unchanged and does
        // not echo them back.
        _socat = Process.Start(new ProcessStartInfo("socat",
            $"pty,raw,echo=0,link={DevicePort} pty,raw,echo=0,link={ProgramPort}") { UseShellExecute = false });
        // Waits up to 100 × 20 ms = 2 s for both links. If they still do not exist, the
        // constructor returns anyway.
        for (int i = 0; i < 100 && !(File.Exists(DevicePort) && File.Exists(ProgramPort)); i++)
        {
            Thread.Sleep(20);
        }
    }

    public string DevicePort => Path.Combine(_folder, "device");
    public string ProgramPort => Path.Combine(_folder, "program");
    public List<string> DeviceOutput { get; } = [];

    /// <summary>Starts the device stand-in with its slave id and register values ("10=235").</summary>
    public void StartDevice(byte slaveId, params string[] registers)
    {
        string deviceDll = Path.Combine(AppContext.BaseDirectory, "ModbusDevice.dll");
        ProcessStartInfo info = new("dotnet") { UseShellExecute = false, RedirectStandardOutput = true };
        foreach (string argument in new[] { deviceDll, DevicePort, slaveId.ToString() }.Concat(registers))
        {
            info.ArgumentList.Add(argument);
        }

        _device = Process.Start(info);
        // The handler runs on another thread, hence the lock. Null Data marks the end of output
        // and is not stored.
        _device.OutputDataReceived += (_, e) => { lock (DeviceOutput) { if (e.Data != null) DeviceOutput.Add(e.Data); } };
        _device.BeginOutputReadLine();
        // The first line the device prints means it is listening.
        Until(() => { lock (DeviceOutput) { return DeviceOutput.Count > 0; } });
    }

    public void Dispose()
    {
        // _device is null when no device was started, and the pattern skips it along with exited
        // processes.
        foreach (Process process in new[] { _device, _socat }.Where(item => item is { HasExited: false }))
        {
            process.Kill();
            process.WaitForExit();
        }
        // The folder goes only after socat has exited and its links are no longer in use.
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Blocks the calling thread, checking every 20 ms, and throws after timeoutMs (20 s by
    /// default).
    /// </summary>
    public static void Until(Func<bool> condition, int timeoutMs = 20000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > timeoutMs)
            {
                throw new TimeoutException();
            }
            Thread.Sleep(20);
        }
    }
}

/// <summary>Waits, on the UI thread, for what the program shows in its own windows.</summary>
public static class Ui
{
    public static async Task Until(Func<bool> condition, int timeoutMs = 20000)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > timeoutMs)
            {
                throw new TimeoutException();
            }
            // The tests run on the UI thread, so the loop must run its queued jobs itself.
            // Otherwise the UI never updates while waiting.
            Dispatcher.UIThread.RunJobs();
            await Task.Delay(20);
        }
    }

    /// <summary>The view model of the dialog that the window shows next.</summary>
    public static async Task<T> Dialog<T>(Window owner)
    {
        DialogWindow dialog = null;
        // The newest owned dialog whose view model has type T.
        await Until(() => (dialog = owner.OwnedWindows.OfType<DialogWindow>().LastOrDefault(item => item.DataContext is T)) != null);
        return (T)dialog.DataContext;
    }

    /// <summary>Waits for a message box of the window, returns its text and clicks the named button.</summary>
    public static async Task<string> Answer(Window owner, string button)
    {
        Window box = null;
        // A message box is any owned window that is not a DialogWindow.
        await Until(() => (box = owner.OwnedWindows.LastOrDefault(item => item is not DialogWindow)) != null);
        string text = box.GetVisualDescendants().OfType<TextBlock>().First().Text;
        box.GetVisualDescendants().OfType<Button>().First(item => (string)item.Content == button)
            .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        // Waiting for the box to close keeps the next call from finding the same box.
        await Until(() => !owner.OwnedWindows.Contains(box));
        return text;
    }
}

/// <summary>Configurations built with the program's own node classes and device configurations.</summary>
public static class Trees
{
    /// <summary>
    /// Gives the node manager a namespace table without starting an OPC UA server.
    /// </summary>
    private sealed class ServerData : Opc.Ua.Server.IServerInternal
    {
        public Opc.Ua.NamespaceTable NamespaceUris { get; } = new();
    }

    /// <summary>The address space that the server's node manager builds for the tree.</summary>
    public static FendeNor.Models.PointNodeManager CreateAddressSpace(FendeNor.Models.Nodes.RootFolderNode root, FendeNor.ModbusService modbusService)
    {
        FendeNor.Models.PointNodeManager nodeManager = new(new ServerData(), root, modbusService, Point.Namespaces.Nodes);
        // Builds the nodes into an empty reference map.
        nodeManager.CreateAddressSpace(new Dictionary<Opc.Ua.NodeId, IList<Opc.Ua.IReference>>());
        return nodeManager;
    }

    /// <summary>root → channel on <paramref name="port"/> → PI-001M (slave 1) → the named parameters.</summary>
    public static FendeNor.Models.Nodes.RootFolderNode PiChannel(string port, params string[] parameterIds)
        => Channel(port, Point.DeviceType.Pi001M, parameterIds);

    public static FendeNor.Models.Nodes.RootFolderNode Channel(string port, Point.DeviceType deviceType, params string[] parameterIds)
    {
        var root = new FendeNor.Models.Nodes.RootFolderNode();
        var channel = new FendeNor.Models.Nodes.CommunicationChannelNode(null)
        {
            SymbolicName = "Channel1",
            DisplayName = "Канал 1",
            ComPort = port,
            ReadTimeoutInMs = 300,
            WriteTimeoutInMs = 300,
        };
        var device = new FendeNor.Models.Nodes.DeviceNode(null, deviceType)
        {
            SymbolicName = "Pi",
            DisplayName = "ПИ-001М",
            SlaveId = 1,
            ErrorCount = 1,
            DelayAfterErrorInSeconds = 1,
        };
        root.Children.Add(channel);
        channel.Children.Add(device);

        foreach (string id in parameterIds)
        {
            var parameter = device.GetParameter(id);
            // Every parameter is polled every 5 s. Tests waiting for a second poll allow 10 s.
            parameter.PollingTimeInSeconds = 5;
            device.Children.Add(parameter);
        }

        return root;
    }
}

/// <summary>The tree's action menus, used the way a user clicks them.</summary>
public static class TreeMenus
{
    /// <summary>Opens the action menu of the node's tree item and returns its items.</summary>
    public static List<MenuItem> Open(Window window, FendeNor.Models.Nodes.ServerNode node)
    {
        // Every ancestor is expanded so the node's tree item, and its menu button, exist in the
        // visual tree.
        for (var parent = node; parent != null; parent = parent.Parent)
        {
            parent.IsExpanded = true;
        }
        Dispatcher.UIThread.RunJobs();
        window.UpdateLayout();

        Button button = window.GetVisualDescendants().OfType<Button>()
            .Single(item => item is not Avalonia.Controls.Primitives.ToggleButton && item.Flyout != null && item.DataContext == node);
        button.Flyout.ShowAt(button);
        Dispatcher.UIThread.RunJobs();
        return [.. ((MenuFlyout)button.Flyout).Items.OfType<MenuItem>()];
    }

    /// <summary>Clicks the named item of the node's action menu.</summary>
    public static void Click(Window window, FendeNor.Models.Nodes.ServerNode node, string header)
    {
        MenuItem item = Open(window, node).Single(menuItem => (string)menuItem.Header == header);
        Assert.True(item.IsEffectivelyEnabled, header);
        item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
    }
}
