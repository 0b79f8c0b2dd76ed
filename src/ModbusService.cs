/*
 * Manages Modbus RTU serial connections, one per in-work communication channel, and uses them to
 * poll and write device parameters. TryOpenConnections must run first to fill the
 * channel-to-client map. Reads and writes then find their client through the parent channel of the
 * device or parameter, and hold that channel's one-slot semaphore so requests on one port never
 * overlap. StartReadAllParametersAsync runs one loop per device and polling period. Each loop
 * reads registers in batches, retries after errors and pushes decoded values into the nodes and
 * their OPC UA variables. A shared cancellation source, set by StopReadAllParametersAsync, is
 * checked at one-second steps to end the loops.
 */
using FluentModbus;
using Opc.Ua;
using Point;
using FendeNor.Models;
using FendeNor.Models.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace FendeNor
{
    public class ModbusService
    {
        /// <summary>
        /// Created anew by each StartReadAllParametersAsync call. It stays null until then, which
        /// CheckIsReadingCancelled treats as not cancelled.
        /// </summary>
        private CancellationTokenSource _readingCancellation;
        /// <summary>
        /// Set by StartReadAllParametersAsync and cleared only by StopReadAllParametersAsync, so a
        /// second start call returns at once while reading is active.
        /// </summary>
        private bool _isParametersReadingActive;
        /// <summary>
        /// Completes when every periodic loop has ended; StopReadAllParametersAsync awaits it so
        /// the flag is cleared only after all loops stop.
        /// </summary>
        private Task _parametersReadingTask;

        /// <summary>
        /// Keyed by channel node, so a channel can hold one client only; the semaphore with one
        /// slot serializes all reads and writes on that port.
        /// </summary>
        private readonly Dictionary<CommunicationChannelNode, (ModbusRtuClient Client, SemaphoreSlim Semaphore)> _connections = new ();

        /// <summary>
        /// Конструктор ModbusService.
        /// </summary>
        public ModbusService()
        {

        }

        /// <summary>
        /// Открывает порты слейв-устройств, учитывая параметры сетей связи.
        /// </summary>
        /// <remarks>
        /// Метод предполагает вызов после полной загрузки созданного в конструкторе дерева типа NodeBase.
        /// </remarks>
        /// <param name="communicationChannelNodes">Массив сетей связи.</param>
        public bool TryOpenConnections(CommunicationChannelNode[] communicationChannelNodes, out List<string> errors)
        {
            // Stays null when every in-work channel opens, so callers must null-check the list
            // rather than test it for emptiness.
            errors = null;

            foreach (CommunicationChannelNode communicationChannel in communicationChannelNodes)
            {
                // Channels not in work get no client, and later reads for their devices will not
                // find an entry in the map.
                if (communicationChannel.InWork == false)
                    continue;

                var connection = new ModbusRtuClient();
                connection.BaudRate = communicationChannel.BaudRating;
                connection.Parity = communicationChannel.Parity;
                connection.StopBits = communicationChannel.StopBits;
                // The timeout values are narrowed to int in milliseconds, as the client properties
                // require.
                connection.ReadTimeout = (int)communicationChannel.ReadTimeoutInMs;
                connection.WriteTimeout = (int)communicationChannel.WriteTimeoutInMs;
                try
                {
                    // The endianness passed here tells the client how to order register bytes, but
                    // reads are requested as raw bytes and reordered by hand in ProcessBatchData.
                    connection.Connect(communicationChannel.ComPort, ModbusEndianness.LittleEndian);
                    // The client is added only after a successful connect, so a failed port leaves
                    // no entry in the map.
                    _connections.Add(communicationChannel, (connection, new SemaphoreSlim(1, 1)));
                }
                catch
                {
                    // The list is created lazily on the first failure, and each failing port adds
                    // one message while the loop goes on with the remaining channels.
                    errors ??= [];
                    errors.Add($"Не удалось открыть порт '{communicationChannel.ComPort}'.");
                    continue;
                }
            }

            // True if any connection exists, including ones opened by an earlier call, so partial
            // success still returns true along with the error list.
            return _connections.Count != 0;
        }

        /// <summary>
        /// Закрывает порты слейв-устройств.
        /// </summary>
        public void CloseConnections()
        {
            // Closes each serial client and drops its entry, leaving the map empty for a later
            // TryOpenConnections.
            foreach (var kvp in _connections)
            {
                kvp.Value.Client.Close();
                _connections.Remove(kvp.Key);
            }
        }

        /// <summary>
        /// Асинхронная перегрузка метода ReadParametersAsync для чтения параметров устройств.
        /// </summary>
        /// <param name="device">Устройство, параметры которого следует прочитать.</param>
        /// <param name="parameters">Параметры устройства, которые следует прочитать.</param>
        /// <param name="nodeManager">Менеджер узлов, к которому принадлежит устройство.</param>
        /// <exception cref="ArgumentNullException">
        /// Выбрасывается, если параметр <paramref name="nodeManager"/> равен <see langword="null"/>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Выбрасывается, если параметр <paramref name="parameters"/> не принадлежит устройству <paramref name="device"/>.
        /// </exception>
        private async Task ReadParametersAsync(DeviceNode device, List<ParameterNode> parameters, PointNodeManager nodeManager)
        {
            // Validation happens before the semaphore is taken, so these throws need no release.
            ArgumentNullException.ThrowIfNull(nodeManager);

            if (parameters.Count == 0)
                return;

            foreach (ParameterNode parameter in parameters)
            {
                // Each parameter must sit somewhere under the device (a deep search), because its
                // register addresses are read with this device's slave id.
                if (!device.IsChild(parameter, true))
                    throw new ArgumentException();
            }

            // Get port
            var communicationChannel = device.FindParent<CommunicationChannelNode>();
            (ModbusRtuClient client, SemaphoreSlim semaphore) = _connections[communicationChannel];

            // Thrown before the wait, so a disconnected client never holds the semaphore.
            if (!client.IsConnected)
                throw new InvalidOperationException();

            // The semaphore is held across all batches and the pauses between them, so a write on
            // the same port waits until the whole read finishes.
            await semaphore.WaitAsync();

            // Sorting by start address lets the loop below pack neighbouring parameters into as
            // few requests as possible.
            var sortedParameters = parameters.OrderBy(item => item.AddressStart).ToList();

            // The index is shared by both loops: the inner loop advances it while parameters fit,
            // and the outer loop starts a new batch at the first one that did not fit.
            int i = 0;
            while (i < sortedParameters.Count)
            {
                var currentBatch = new List<ParameterNode> ();
                ushort batchStart = sortedParameters[i].AddressStart;
                // Example: with parameters at 0 (count 2), 10 (count 4) and 120 (count 10), the
                // first batch spans 0 to 14, because 130 - 0 exceeds 125; the second batch starts
                // at 120.
                ushort batchEnd = (ushort)(batchStart + sortedParameters[i].AddressCount);

                while (i < sortedParameters.Count)
                {
                    ParameterNode currentParameter = sortedParameters[i];
                    ushort currentEnd = (ushort)(currentParameter.AddressStart + currentParameter.AddressCount);

                    // 125 registers is the Modbus limit for one holding-register read. Gaps
                    // between parameters are read too and count toward the limit.
                    if (currentEnd - batchStart <= 125)
                    {
                        currentBatch.Add(currentParameter);
                        batchEnd = Math.Max(batchEnd, currentEnd);
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }

                try
                {
                    // The count is in bytes because the generic type is byte, so each 16-bit
                    // register becomes two elements. The 14-register batch above requests 28
                    // bytes.
                    var responseData = await client.ReadHoldingRegistersAsync<byte>(device.SlaveId, batchStart, (batchEnd - batchStart) * 2);
                    ProcessBatchData(nodeManager, device, currentBatch, responseData, batchStart);
                }
                catch
                {
                    // The semaphore is released before rethrowing so the retry in
                    // TryReadParametersAsync, or another task, can take the port again.
                    semaphore.Release();
                    throw;
                }

                // A pause of 100 ms separates consecutive requests to the device. It also follows
                // the last batch, while the semaphore is still held.
                await Task.Delay(100);
            }

            semaphore.Release();
        }

        private static void ProcessBatchData(PointNodeManager nodeManager, DeviceNode device, List<ParameterNode> batch, Memory<byte> memory, ushort startAddress)
        {
            // Slices the batch response back into per-parameter byte runs, fixes their byte order
            // for the device type and stores each value.
            Span<byte> fullBatchBytes = memory.Span;

            foreach (ParameterNode parameter in batch)
            {
                // Byte offset of the parameter inside the response, for example (10 - 0) * 2 = 20
                // for a parameter at register 10 in a batch starting at 0.
                int offset = (parameter.AddressStart - startAddress) * 2;

                int count = parameter.AddressCount * 2;
                // ToArray copies the slice, so the reordering below does not change the shared
                // response buffer.
                Span<byte> bytes = fullBatchBytes.Slice(offset, count).ToArray();

                // These two base station types keep the register order and only swap the two bytes
                // inside each register: AA BB CC DD becomes BB AA DD CC.
                if (device.DeviceType == DeviceType.BaseStation_R1_D || device.DeviceType == DeviceType.BaseStation_R1_D_1_27v)
                {
                    for (int j = 0; j < count; j += 2)
                    {
                        (bytes[j + 1], bytes[j]) = (bytes[j], bytes[j + 1]);
                    }
                }
                else
                {
                    // All other devices get the whole run reversed in place: AA BB CC DD becomes
                    // DD CC BB AA, turning register order and byte order around together.
                    bytes.Reverse();
                }

                UpdateValue(parameter, bytes, nodeManager);
            }
        }

        private static void UpdateValue(ParameterNode item, Span<byte> bytes, PointNodeManager nodeManager)
        {
            // The node decodes the bytes itself and reports an OPC UA status, which is stored
            // along with a local-time timestamp.
            var status = item.UpdateValue(bytes);

            item.Status = status;
            // The display name is refreshed before the OPC UA variable is updated, and the
            // variable is looked up for each value.
            item.Timestamp = DateTime.Now;
            item.UpdateValueDisplayName(nodeManager);

            ParameterVariableState opcUaParameter = nodeManager.FindOpcUaParameter(item);
            // Copies the node's new value, status and timestamp into its OPC UA variable so
            // clients of the server see the change.
            item.UpdateOpcUaStateValue(opcUaParameter, nodeManager);
        }

        /// <summary>
        /// Public entry for writes. Retries, read-back and error marking happen in
        /// TryWriteParameterValueAsync.
        /// </summary>
        public async Task WriteParameterValueAsync(ParameterNode parameter, byte[] bytes, PointNodeManager nodeManager) => await TryWriteParameterValueAsync(parameter, bytes, nodeManager);

        public async Task StartReadAllParametersAsync(PointNodeManager nodeManager)
        {
            ArgumentNullException.ThrowIfNull(nodeManager);

            // Throws when no port is open, so TryOpenConnections must have succeeded first.
            if (_connections.Count == 0)
                throw new InvalidOperationException();

            // Starting twice while active returns at once; it does not restart the loops or wait
            // for the running ones.
            if (_isParametersReadingActive)
                return;

            _isParametersReadingActive = true;
            _readingCancellation = new CancellationTokenSource();

            List<Task> tasks = [];

            // Builds one task per device and polling period across all open channels. Devices with
            // no in-work parameters give an empty group and no task.
            foreach (Dictionary<DeviceNode, Dictionary<int, List<ParameterNode>>> communicationChannel in _connections.Select(item => GroupParametersByDeviceAndPeriod(item.Key)).ToList())
            {
                foreach (KeyValuePair<DeviceNode, Dictionary<int, List<ParameterNode>>> device in communicationChannel)
                {
                    foreach (KeyValuePair<int, List<ParameterNode>> periodToParameters in device.Value)
                    {
                        Task task = RunPeriodicParametersReadAsync(device.Key, periodToParameters.Value, periodToParameters.Key, nodeManager);
                        tasks.Add(task);
                    }
                }
            }

            // The returned task completes only when every loop ends, either through
            // StopReadAllParametersAsync or because a loop had only read-once parameters.
            _parametersReadingTask = Task.WhenAll(tasks);
            await _parametersReadingTask;
        }

        public async Task StopReadAllParametersAsync()
        {
            // Cancels only once; later stop calls skip this and still await the reading task.
            if (_readingCancellation != null &&
                _readingCancellation.IsCancellationRequested == false)
            {
                _readingCancellation.Cancel();
            }

            if (_parametersReadingTask != null)
            {
                await _parametersReadingTask;
            }

            // Cleared only after the loops have ended, so a new start cannot overlap loops that
            // are still running.
            _isParametersReadingActive = false;
        }

        private static Dictionary<DeviceNode, Dictionary<int, List<ParameterNode>>> GroupParametersByDeviceAndPeriod(CommunicationChannelNode communicationChannel)
        {
            var groups = new Dictionary<DeviceNode, Dictionary<int, List<ParameterNode>>>();

            // Devices are found at any depth below the channel, and each device gets an inner map
            // from polling period in seconds to the parameters polled at that period.
            foreach (DeviceNode device in communicationChannel.FindChildren<DeviceNode>(true))
            {
                if (!groups.TryGetValue(device, out Dictionary<int, List<ParameterNode>> value))
                {
                    value = [];
                    groups.Add(device, value);
                }

                List<ParameterNode> children = device.FindChildren<ParameterNode>(true);

                // Only in-work parameters are grouped. For example, periods 1, 1 and 5 give two
                // lists, one of two parameters and one of one parameter.
                if (children != null)
                {
                    foreach (ParameterNode parameter in children)
                    {
                        if (parameter.InWork)
                        {
                            // Parameters that share a period are read together so their registers
                            // can share batches.
                            if (!groups[device].TryGetValue(parameter.PollingTimeInSeconds, out List<ParameterNode> parameters))
                            {
                                parameters = [];
                                groups[device].Add(parameter.PollingTimeInSeconds, parameters);
                            }

                            parameters.Add(parameter);
                        }
                    }
                }
            }

            return groups;
        }

        private async Task RunPeriodicParametersReadAsync(DeviceNode device, List<ParameterNode> parameters, int periodInSeconds, PointNodeManager nodeManager)
        {
            bool isFirstTime = true;
            // Starts as the full list. After the first successful read it is narrowed, while the
            // loop's end still resets the full original list.
            List<ParameterNode> parametersToRead = parameters;

            while (true)
            {
                // Try read attempt
                bool result = await TryReadParametersAsync(device, parametersToRead, nodeManager);

                // TryReadParametersAsync has already waited after each error, so a failure retries
                // immediately unless reading was cancelled.
                if (result == false)
                {
                    if (CheckIsReadingCancelled())
                        break;
                    else
                        continue;
                }

                // а. После первой попытки чтения выкидываем из списка параметров на выполнение те,
                // которые больше не нужно читать (они не перезаписываются),
                if (isFirstTime)
                {
                    // Read-once parameters drop out after the first successful read. Later rounds
                    // poll only the rest.
                    parametersToRead = [.. parametersToRead.Where(item => item.ReadOneTime == false)];

                    // Returning here skips the reset below, so values read once stay in place.
                    if (parametersToRead.Count == 0)
                        return;

                    isFirstTime = false;
                }

                // б. ждем секунд - интервал следующего опроса.
                if (await WaitAsync((uint)periodInSeconds) == false)
                    break;
            }

            // Reset parameters
            foreach (ParameterNode parameter in parameters)
            {
                // Runs only after cancellation, for every parameter of the group, including the
                // read-once ones.
                parameter.ResetValue();
            }
        }

        private async Task<bool> TryReadParametersAsync(DeviceNode device, List<ParameterNode> parameters, PointNodeManager nodeManager)
        {
            // The do-while makes at least one attempt even when ErrorCount is 0. ErrorCount caps
            // the attempts otherwise.
            uint errorCount = device.ErrorCount;
            int attempt = 0;
            uint secondsToWait = device.DelayAfterErrorInSeconds;

            do
            {
                try
                {
                    await ReadParametersAsync(device, parameters, nodeManager);
                    return true;
                }
                catch
                {
                    // Example: ErrorCount 3 and a delay of 5 s give three attempts, each followed
                    // by a 5 s wait, so about 15 s pass before the parameters are marked.
                    attempt++;

                    // если не удалось, ждем заданное количество секунд
                    if (await WaitAsync(secondsToWait) == false)
                        return false;
                }
            } while (attempt < errorCount);

            // After errors
            foreach (ParameterNode parameter in parameters)
            {
                // Reached only when all attempts failed without cancellation. Each parameter and
                // its OPC UA variable then shows no communication.
                parameter.Status = StatusCodes.BadNoCommunication;
                parameter.Timestamp = DateTime.Now;

                ParameterVariableState opcUaParameter = nodeManager.FindOpcUaParameter(parameter);
                parameter.UpdateOpcUaStateValue(opcUaParameter, nodeManager);
            }

            return false;
        }

        private async Task<bool> WaitAsync(uint secondsToWait)
        {
            // Waits in one-second steps and returns false as soon as a step finds the reading
            // cancelled, so a stop is noticed within about a second.
            int secondsAwaited = 0;

            // The do-while always waits at least one second, even for 0. For 3 it checks and
            // delays three times, then returns true without a final check.
            do
            {
                if (CheckIsReadingCancelled())
                    return false;

                // The delay takes no token, so a running step always completes its second.
                await Task.Delay(TimeSpan.FromSeconds(1));
                secondsAwaited++;
            } while (secondsAwaited < secondsToWait);

            return true;
        }

        private bool CheckIsReadingCancelled()
        {
            // False when no reading was ever started, which lets writes retry before any polling
            // has begun.
            if (_readingCancellation != null &&
                _readingCancellation.IsCancellationRequested == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Асинхронная перегрузка метода WriteParameterValueAsync для записи значения в параметр устройства.
        /// </summary>
        /// <param name="parameter">Параметр, в который следует записать значение.</param>
        /// <param name="bytes">Переменная для записи.</param>
        /// <param name="nodeManager">Менеджер узлов, к которому принадлежит устройство.</param>
        /// <exception cref="ArgumentNullException">
        /// Выбрасывается, если параметр <paramref name="nodeManager"/> равен <see langword="null"/>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// Выбрасывается, если параметр <paramref name="parameter"/> не принадлежит устройству.
        /// </exception>
        private async Task TryWriteParameterValueAsync(ParameterNode parameter, byte[] bytes, PointNodeManager nodeManager)
        {
            // Writes a value, then reads the same parameter back, and retries the pair with the
            // device's error count and delay.
            ArgumentNullException.ThrowIfNull(nodeManager);

            // The parameter must have a device above it, because that device supplies the slave
            // id, retry count and delay.
            var device = parameter.FindParent<DeviceNode>() ?? throw new ArgumentException();
            uint errorCount = device.ErrorCount;
            int attempt = 0;
            uint secondsToWait = device.DelayAfterErrorInSeconds;

            do
            {
                try
                {
                    // The write and read-back each take the port semaphore separately, so another
                    // task may use the port between them.
                    await WriteParameterValueAsync(device, parameter, bytes);

                    // Reading back refreshes the node's value and status from the device, not from
                    // the bytes that were sent.
                    await ReadParametersAsync(device, [parameter], nodeManager);

                    return;
                }
                catch
                {
                    // After a cancelled wait this breaks instead of returning, so even a stopped
                    // write marks the parameter as no communication.
                    attempt++;

                    // если не удалось, ждем заданное количество секунд
                    if (await WaitAsync(secondsToWait) == false)
                        break;
                }
            } while (attempt < errorCount);

            // After errors
            parameter.Status = StatusCodes.BadNoCommunication;
            // Both outcomes of the retry loop, too many failures or a cancelled wait, end here.
            parameter.Timestamp = DateTime.Now;

            ParameterVariableState opcUaParameter = nodeManager.FindOpcUaParameter(parameter);
            parameter.UpdateOpcUaStateValue(opcUaParameter, nodeManager);
        }

        private async Task WriteParameterValueAsync(DeviceNode device, ParameterNode parameter, byte[] bytes)
        {
            // The channel is found from the parameter, not the device. The indexer throws if that
            // channel has no open connection.
            var communicationChannel = parameter.FindParent<CommunicationChannelNode>() ?? throw new ArgumentException();
            (ModbusRtuClient client, SemaphoreSlim semaphore) = _connections[communicationChannel];

            // The semaphore is released on both the error path and the success path, keeping the
            // port free for other reads and writes.
            await semaphore.WaitAsync();

            try
            {
                // The bytes go to the parameter's start register as a single-register write,
                // whatever AddressCount is.
                await client.WriteSingleRegisterAsync(device.SlaveId, parameter.AddressStart, bytes);
            }
            catch
            {
                semaphore.Release();
                throw;
            }

            semaphore.Release();
        }
    }
}
