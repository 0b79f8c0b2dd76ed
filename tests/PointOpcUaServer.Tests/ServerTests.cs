/*
 * Tests starting and stopping the OPC UA server through the main window's commands, and client
 * writes into the address space. The UI tests drive the real dialogs: the start command opens a
 * port dialog, its Set command goes on, and refusals appear as message boxes that Ui.Answer reads
 * and closes. Once started, each model node has an OPC UA state whose parent chain follows the
 * tree, and stopping clears the predefined nodes. The non-UI tests build the address space
 * directly and write through ParameterVariableState.WriteValue, which checks type and range before
 * a value reaches the device.
 */
using System.Net;
using Avalonia.VisualTree;
using FendeNor;
using FendeNor.Models;
using FendeNor.Models.Nodes;
using FendeNor.ViewModels;
using Opc.Ua;
using Point;

namespace PointOpcUaServer.Tests;

public class ServerTests
{
    [Avalonia.Headless.XUnit.AvaloniaFact]
    public async Task StartAndStop_MirrorTheTreeAndClearIt()
    {
        using SerialLine line = new();
        var window = MainWindowTests.StartProgram(Trees.PiChannel(line.ProgramPort, "TemperatureTenths", "DeviceAddress"));
        var viewModel = (MainWindowViewModel)window.DataContext;

        viewModel.StartServerCommand.Execute(null);
        var portInput = await Ui.Dialog<PortInputViewModel>(window);
        // The port dialog proposes 4840.
        Assert.Equal("4840", portInput.PortInput);
        portInput.SetCommand.Execute(null);
        await Ui.Until(() => viewModel.RunningStatus == ServerRunningStatus.Running && viewModel.ServerAddress != null);

        // The endpoint is built from the host name, the accepted port and a fixed path.
        Assert.Equal($"opc.tcp://{Dns.GetHostName()}:4840/CytaVo", viewModel.ServerAddress);
        // Index 1 is DeviceAddress, the second id given to PiChannel.
        ParameterNode address = viewModel.Nodes[0].FindChildren<ParameterNode>(true)[1];
        ParameterVariableState state = viewModel.NodeManager.FindOpcUaParameter(address);
        // The browse name is the full symbolic path from the root down to the parameter, and the
        // address starts at its register, 30.
        Assert.Equal("root/Channel1/Pi/DeviceAddress", state.BrowseName.Name);
        Assert.Equal("Адрес устройства", state.DisplayName.Text);
        Assert.Equal((ushort)30, state.Address.Start.Value);
        var device = Assert.IsType<DeviceState>(state.Parent);
        Assert.Equal((byte)1, device.SlaveId.Value);
        Assert.Equal(DeviceType.Pi001M, device.DeviceType.Value);
        var channel = Assert.IsType<CommunicationChannelState>(device.Parent);
        Assert.Equal(line.ProgramPort, channel.ComPort.Value);
        Assert.IsType<RootFolderState>(channel.Parent);
        Assert.Contains(state, viewModel.NodeManager.PredefinedNodes.Values);
        // While the server runs, the root's menu has a single item, and that item is disabled.
        await Ui.Until(() => !TreeMenus.Open(window, viewModel.Nodes[0]).Single().IsEffectivelyEnabled);

        viewModel.StopServerCommand.Execute(null);
        await Ui.Until(() => viewModel.RunningStatus == ServerRunningStatus.NotRunning);
        Assert.Null(viewModel.ServerAddress);
        // Stopping empties the node manager's predefined nodes, so nothing of the old tree is left
        // for the next start.
        Assert.Empty(viewModel.NodeManager.PredefinedNodes);

        // Started again, it logs to the same file, with the earlier start's log closed.
        viewModel.StartServerCommand.Execute(null);
        (await Ui.Dialog<PortInputViewModel>(window)).SetCommand.Execute(null);
        await Ui.Until(() => viewModel.RunningStatus == ServerRunningStatus.Running);
        // Counts this process's open file descriptors that point at the log file; exactly one
        // means the first run's log was closed. This reads /proc, so it works only on Linux.
        Assert.Single(new DirectoryInfo("/proc/self/fd").GetFileSystemInfos(), fd => fd.LinkTarget?.EndsWith("CytaVoLog.txt") == true);
        viewModel.StopServerCommand.Execute(null);
        await Ui.Until(() => viewModel.RunningStatus == ServerRunningStatus.NotRunning);
    }

    [Avalonia.Headless.XUnit.AvaloniaFact]
    public async Task Start_RefusesChannelsThatCannotRun()
    {
        var window = MainWindowTests.StartProgram();
        var viewModel = (MainWindowViewModel)window.DataContext;
        RootFolderNode root = (RootFolderNode)viewModel.Nodes[0];

        // Each attempt starts the server, accepts the default port and returns the error box's
        // text after clicking its Ок button.
        async Task<string> Start()
        {
            viewModel.StartServerCommand.Execute(null);
            (await Ui.Dialog<PortInputViewModel>(window)).SetCommand.Execute(null);
            return await Ui.Answer(window, "Ок");
        }

        // The refusals come in this order: no channel, no channel in work, no port chosen, a port
        // that cannot be opened. Each change below moves the start on to the next refusal.
        Assert.Contains("Необходимо добавить хотя бы 1 канал связи.", await Start());

        var channel = new CommunicationChannelNode(null) { SymbolicName = "Channel1", DisplayName = "Канал 1", InWork = false };
        root.Children.Add(channel);
        Assert.Contains("Хотя бы один канал связи должен быть включен в работу.", await Start());

        channel.InWork = true;
        Assert.Contains("Элемент *Канал 1*. Не выбран COM порт.", await Start());

        channel.ComPort = "/dev/cytavo-no-such-port";
        Assert.Contains("Не удалось открыть порт '/dev/cytavo-no-such-port'.", await Start());

        // No refusal moves the status away from NotRunning.
        Assert.Equal(ServerRunningStatus.NotRunning, viewModel.RunningStatus);

        // A start that fails after the ports are open ends not running, with the ports released for the next start.
        using SerialLine line = new();
        (channel.ComPort, channel.ReadTimeoutInMs, channel.WriteTimeoutInMs) = (line.ProgramPort, 300, 300);
        List<ServerRunningStatus> statuses = [];
        // Records each RunningStatus change, so the exact sequence can be checked.
        viewModel.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(viewModel.RunningStatus)) statuses.Add(viewModel.RunningStatus); };
        string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        string blocked = Directory.CreateTempSubdirectory("cytavo-data-").FullName;
        // A plain file takes the place of the data subfolder, so creating the certificate store
        // fails after the ports are already open.
        File.WriteAllText(Path.Combine(blocked, "CytaVo"), "a file where the certificate store should be");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", blocked);
        try
        {
            viewModel.StartServerCommand.Execute(null);
            (await Ui.Dialog<PortInputViewModel>(window)).SetCommand.Execute(null);
            // Two changes, InProgress and then NotRunning, mark the end of the failed start.
            await Ui.Until(() => statuses.Count == 2);
        }
        finally
        {
            // Restored in finally, so later tests see the original value even if the wait times
            // out.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
        }
        Assert.Equal([ServerRunningStatus.InProgress, ServerRunningStatus.NotRunning], statuses);

        // A start cancelled at the port dialog leaves no port open.
        viewModel.StartServerCommand.Execute(null);
        await Ui.Dialog<PortInputViewModel>(window);
        // Closing the dialog window directly cancels the start.
        window.OwnedWindows.OfType<FendeNor.Views.DialogWindow>().Last().Close();

        // This start opens the same port, so the missing open-port failure notification shows that
        // the cancelled start released it.
        viewModel.StartServerCommand.Execute(null);
        (await Ui.Dialog<PortInputViewModel>(window)).SetCommand.Execute(null);
        await Ui.Until(() => viewModel.RunningStatus == ServerRunningStatus.Running);
        Assert.DoesNotContain(window.GetVisualDescendants().OfType<Avalonia.Controls.Notifications.NotificationCard>(),
            card => ((Avalonia.Controls.Notifications.INotification)card.Content).Message.Contains("Не удалось открыть порт"));
        viewModel.StopServerCommand.Execute(null);
        await Ui.Until(() => viewModel.RunningStatus == ServerRunningStatus.NotRunning);
    }

    [Fact]
    public void WriteFromClient_GoesToTheDeviceOrIsRefused()
    {
        using SerialLine line = new();
        line.StartDevice(1, "30=1");
        RootFolderNode root = Trees.PiChannel(line.ProgramPort, "DeviceAddress", "Parity");
        ModbusService modbusService = new();
        Assert.True(modbusService.TryOpenConnections([.. root.Children.Cast<CommunicationChannelNode>()], out _));
        PointNodeManager nodeManager = Trees.CreateAddressSpace(root, modbusService);
        List<ParameterNode> parameters = root.FindChildren<ParameterNode>(true);
        ParameterVariableState address = nodeManager.FindOpcUaParameter(parameters[0]);
        ParameterVariableState parity = nodeManager.FindOpcUaParameter(parameters[1]);

        Assert.Equal(StatusCodes.Good, address.WriteValue(nodeManager.SystemContext, (byte)17).StatusCode);
        SerialLine.Until(() => { lock (line.DeviceOutput) { return line.DeviceOutput.Contains("Register 30 = 17"); } });
        // The enum variable takes the underlying int (Odd = 2), which lands in register 35.
        Assert.Equal(StatusCodes.Good, parity.WriteValue(nodeManager.SystemContext, (int)Rs485Parity.Odd).StatusCode);
        SerialLine.Until(() => { lock (line.DeviceOutput) { return line.DeviceOutput.Contains("Register 35 = 2"); } });

        // 250 has the right type but is out of range. An int for the byte address and a string for
        // the enum are type mismatches, and 9 is an int that names no parity.
        Assert.Equal(StatusCodes.BadOutOfRange, address.WriteValue(nodeManager.SystemContext, (byte)250).StatusCode);
        Assert.Equal(StatusCodes.BadTypeMismatch, address.WriteValue(nodeManager.SystemContext, 17).StatusCode);
        Assert.Equal(StatusCodes.BadOutOfRange, parity.WriteValue(nodeManager.SystemContext, 9).StatusCode);
        Assert.Equal(StatusCodes.BadTypeMismatch, parity.WriteValue(nodeManager.SystemContext, "Odd").StatusCode);
        // The refused writes left the accepted values in the variables.
        Assert.Equal((byte)17, address.Value);
        Assert.Equal(Rs485Parity.Odd, (Rs485Parity)(int)parity.Value);
        // No polling was started here, so the connections can be closed without stopping anything
        // first.
        modbusService.CloseConnections();
    }

    [Fact]
    public void EnumValues_AreNamedFromTheModelDataTypes()
    {
        RootFolderNode root = Trees.PiChannel("/dev/null", "Parity");
        PointNodeManager nodeManager = Trees.CreateAddressSpace(root, new ModbusService());

        Assert.Equal("Odd", nodeManager.GetEnumValueDisplayName(typeof(Rs485Parity), (ulong)Rs485Parity.Odd));
        Assert.Equal("Pi001M", nodeManager.GetEnumValueDisplayName(typeof(DeviceType), (ulong)DeviceType.Pi001M));

        var flags = (ParameterNode)FendeNor.Configurations.BaseStation_R1_D_Configuration.GetParameterFromId("ErrorFlags");
        // 0b101 sets bits 0 and 2. The display name lists each set flag as "-Name", joined by a
        // comma and a newline.
        Assert.Equal(StatusCodes.Good, flags.UpdateValue(new byte[] { 0b101, 0 }));
        flags.UpdateValueDisplayName(nodeManager);
        Assert.Equal("-FactorySettingsSectorDamaged,\n-SettingsSectorDamaged", flags.ValueDisplayName);
    }
}
