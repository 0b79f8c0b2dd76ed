using FendeNor;
using FendeNor.Configurations;
using FendeNor.Models;
using FendeNor.Models.Nodes;
using Opc.Ua;
using Point;

namespace PointOpcUaServer.Tests;

public class ModbusTests
{
    /// <summary>
    /// The ports must open before the address space is built and polling begins. The parameters
    /// come back from FindChildren(true), which tests index in the order the ids were passed to
    /// Trees.
    /// </summary>
    private static (ModbusService Service, PointNodeManager NodeManager, List<ParameterNode> Parameters) Start(RootFolderNode root)
    {
        ModbusService modbusService = new();
        // Only success matters here, so the out value is discarded.
        Assert.True(modbusService.TryOpenConnections([.. root.Children.Cast<CommunicationChannelNode>()], out _));
        PointNodeManager nodeManager = Trees.CreateAddressSpace(root, modbusService);
        // Not awaited: the task runs until StopReadAllParametersAsync, and callers watch parameter
        // timestamps to follow its progress.
        _ = modbusService.StartReadAllParametersAsync(nodeManager);
        return (modbusService, nodeManager, root.FindChildren<ParameterNode>(true));
    }

    /// <summary>
    /// Polling is stopped and awaited before the connections are closed.
    /// </summary>
    private static async Task Stop(ModbusService modbusService)
    {
        await modbusService.StopReadAllParametersAsync();
        modbusService.CloseConnections();
    }

    [Fact]
    public async Task Polling_ReadsBatchesIntoParameters_AndWriteIsReadBack()
    {
        using SerialLine line = new();
        // Slave 1 starts with register 10 = 235, 30 = 1, 220 = 7 and the pair 680/681 = 1/2, which
        // the four ids below read in that order.
        line.StartDevice(1, "10=235", "30=1", "220=7", "680=1", "681=2");
        RootFolderNode root = Trees.PiChannel(line.ProgramPort, "TemperatureTenths", "DeviceAddress", "SensorType", "TemperatureHundreds");
        // A parameter within the registers of a longer one that sorts before it.
        var high = IDeviceConfiguration.CreateParameter<short>(DeviceType.Pi001M, "TemperatureHigh", 680, 1, "Старшее слово", false, false);
        // Given the same five-second period that Trees gives the other parameters.
        high.PollingTimeInSeconds = 5;
        // Added before Start, so polling and the address space both include it.
        root.FindChildren<DeviceNode>(true)[0].Children.Add(high);
        var (service, nodeManager, parameters) = Start(root);
        // Waits until every parameter found under the root has had at least one read.
        SerialLine.Until(() => parameters.All(item => item.Timestamp != null));

        Assert.All(parameters, item => Assert.Equal(StatusCodes.Good, item.Status));
        Assert.Equal((short)235, parameters[0].ValueObject);
        Assert.Equal((byte)1, parameters[1].ValueObject);
        Assert.Equal("Cu100", parameters[2].ValueDisplayName);
        // Register 680 is the high word: 1 << 16 | 2 = 0x00010002.
        Assert.Equal(0x00010002, parameters[3].ValueObject);
        // The parameter reads only register 680, the upper word of TemperatureHundreds, and
        // decodes 1 on its own.
        Assert.Equal((short)1, high.ValueObject);
        // The OPC UA variable for the same parameter carries the decoded value, so polling updates
        // both the model and the address space.
        Assert.Equal((short)235, nodeManager.FindOpcUaParameter(parameters[0]).Value);

        await service.WriteParameterValueAsync(parameters[1], Shared.ObjectToBytes((byte)17), nodeManager);
        Assert.Equal((byte)17, parameters[1].ValueObject);
        Assert.Contains("Register 30 = 17", line.DeviceOutput);

        // The temperature is polled again; the device address is read once.
        DateTime? addressRead = parameters[1].Timestamp, temperatureRead = parameters[0].Timestamp;
        // Longer timeout, because the next read comes only after the five-second polling period.
        SerialLine.Until(() => parameters[0].Timestamp > temperatureRead, 10000);
        Assert.Equal(addressRead, parameters[1].Timestamp);

        // A port that closes between two polls is a lost communication.
        SerialLine.Until(() => parameters[3].Timestamp > parameters[0].Timestamp);
        // Reads the service's private connection map by reflection; each value pairs a
        // FluentModbus RTU client with its semaphore. Closing the clients under the running poller
        // makes the next read fail.
        var connections = (System.Collections.IDictionary)typeof(ModbusService)
            .GetField("_connections", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(service);
        foreach ((FluentModbus.ModbusRtuClient Client, SemaphoreSlim) connection in connections.Values)
        {
            connection.Client.Close();
        }
        // The status changes only on the first poll after the close, hence a timeout beyond the
        // five-second period.
        SerialLine.Until(() => parameters[0].Status == StatusCodes.BadNoCommunication, 15000);

        await Stop(service);
        // Stopping resets every parameter to the state before its first read: waiting for initial
        // data, with no value.
        Assert.All(parameters, item => Assert.Equal(StatusCodes.BadWaitingForInitialData, item.Status));
        Assert.All(parameters, item => Assert.Null(item.ValueObject));

        // A write after polling has stopped fails, and says so.
        await service.WriteParameterValueAsync(parameters[1], Shared.ObjectToBytes((byte)18), nodeManager);
        // The write does not throw; its failure shows in the parameter's status.
        Assert.Equal(StatusCodes.BadNoCommunication, parameters[1].Status);
    }

    [Fact]
    public async Task BaseStation_SwapsBytesWithinEachRegister()
    {
        using SerialLine line = new();
        // Registers 0 = 1 and 1 = 2 feed DeviceId; 81 and 82 feed the two enum parameters.
        line.StartDevice(1, "0=1", "1=2", "81=2", "82=1");
        var (service, _, parameters) = Start(Trees.Channel(line.ProgramPort, DeviceType.BaseStation_R1_D, "DeviceId", "P2PFrequency", "SendAcknowledgeReceipt"));
        SerialLine.Until(() => parameters.All(item => item.Timestamp != null));

        // Registers 0 = 1 and 1 = 2 decode to 0x00020001, the opposite word order from the PI-001M
        // pair in the polling test.
        Assert.Equal(0x00020001u, parameters[0].ValueObject);
        Assert.Equal(new object[] { P2PFrequency.Freq869_3MHz, SendReceivingDataAcknowledgment.Send }, parameters.Skip(1).Select(item => item.ValueObject));
        await Stop(service);
    }

    [Fact]
    public async Task SilentDevice_TurnsItsParametersToNoCommunication()
    {
        using SerialLine line = new();
        // No device is started, so the port opens but nothing answers, and each read runs into the
        // channel's 300 ms timeout.
        var (service, nodeManager, parameters) = Start(Trees.PiChannel(line.ProgramPort, "TemperatureTenths", "Parity"));

        SerialLine.Until(() => parameters.All(item => item.Status == StatusCodes.BadNoCommunication));
        // The OPC UA variable carries the same status, not just the model node.
        Assert.Equal(StatusCodes.BadNoCommunication, nodeManager.FindOpcUaParameter(parameters[1]).StatusCode);
        await Stop(service);
    }

    [Fact]
    public void Decoding_AppliesTheRangeAndEnumRules()
    {
        // Register bytes arrive low byte first: {17, 0} is 17. 250 lies outside the address range
        // 1..247, so that update is refused.
        ParameterNode address = Pi001M_Configuration.GetParameterFromId("DeviceAddress");
        Assert.Equal(StatusCodes.Good, address.UpdateValue(new byte[] { 17, 0 }));
        Assert.Equal(StatusCodes.BadOutOfRange, address.UpdateValue(new byte[] { 250, 0 }));
        // The refused update leaves the earlier value, 17, in place.
        Assert.Equal((byte)17, address.ValueObject);

        ParameterNode parity = Pi001M_Configuration.GetParameterFromId("Parity");
        // {2, 0} decodes to 2, the Odd member. 9 names no member, whether it comes as bytes or as
        // a boxed int.
        Assert.Equal(StatusCodes.Good, parity.UpdateValue(new byte[] { 2, 0 }));
        Assert.Equal(Rs485Parity.Odd, parity.ValueObject);
        Assert.Equal(StatusCodes.BadOutOfRange, parity.UpdateValue(new byte[] { 9, 0 }));
        Assert.Equal(StatusCodes.BadOutOfRange, parity.UpdateValue((object)9));

        ParameterNode flags = BaseStation_R1_D_Configuration.GetParameterFromId("ErrorFlags");
        // The two bytes combine low byte first into 0x1FF, which is kept as a flags value.
        Assert.Equal(StatusCodes.Good, flags.UpdateValue(new byte[] { 0xFF, 0x01 }));
        Assert.Equal((ErrorFlag)0x1FF, flags.ValueObject);
        // A plain int is not the parameter's type, so assigning it is a type mismatch even though
        // its bits would fit.
        Assert.Equal(StatusCodes.BadTypeMismatch, flags.CanValueBeAssigned(1));
    }

    [Fact]
    public void ValuesToWrite_AreBigEndianRegisters()
    {
        // Values are written big-endian and padded to whole 16-bit registers. A byte takes a full
        // register and an enum its underlying value. An int takes two registers, and sbyte -5
        // sign-extends to 0xFFFB.
        Assert.Equal(new byte[] { 0, 17 }, Shared.ObjectToBytes((byte)17));
        Assert.Equal(new byte[] { 0, 2 }, Shared.ObjectToBytes(Rs485Parity.Odd));
        Assert.Equal(new byte[] { 0x00, 0x01, 0x00, 0x02 }, Shared.ObjectToBytes(0x00010002));
        Assert.Equal(new byte[] { 0xFF, 0xFB }, Shared.ObjectToBytes((sbyte)-5));
    }

    [Avalonia.Headless.XUnit.AvaloniaFact]
    public void WriteDialogs_CheckTheNumberAndListTheEnumNames()
    {
        var window = MainWindowTests.StartProgram();
        // /dev/null is never opened here; the view models need only the nodes and the service.
        RootFolderNode root = Trees.PiChannel("/dev/null", "DeviceAddress", "Parity");
        ModbusService modbusService = new();
        PointNodeManager nodeManager = Trees.CreateAddressSpace(root, modbusService);
        List<ParameterNode> parameters = root.FindChildren<ParameterNode>(true);
        WindowService windowService = new(window);

        var number = new FendeNor.ViewModels.WriteValueViewModels.WriteNumberValueViewModel(windowService, modbusService, nodeManager, parameters[0]);
        // A fresh number dialog starts at 0.
        Assert.Equal("0", number.NumberValueInput);
        // Text that does not parse as a byte, and a number outside 1..247, each produce exactly
        // one error on the input.
        foreach (var (input, message) in new[] { ("адрес", "Значение должно быть типом 'Byte'."),
            ("250", "Значение должно быть в диапазоне 1..247.") })
        {
            number.NumberValueInput = input;
            Assert.Equal(message, Assert.Single(number.GetErrors(nameof(number.NumberValueInput))).ErrorMessage);
        }
        number.NumberValueInput = "17";
        Assert.False(number.HasErrors);

        // The parity gets a value first, so the enum dialog preselects the current member, Odd.
        parameters[1].UpdateValue(new byte[] { 2, 0 });
        var enumeration = new FendeNor.ViewModels.WriteValueViewModels.WriteEnumValueViewModel(windowService, modbusService, nodeManager, parameters[1]);
        // All five names are offered, in this order.
        Assert.Equal(["None", "Even", "Odd", "Mark", "Space"], enumeration.EnumValues.Select(item => item.Name));
        Assert.Equal(Rs485Parity.Odd, enumeration.SelectedEnumValue.ObjectValue);
    }
}
