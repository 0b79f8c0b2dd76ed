/*
 * Shared base for the dialogs that write a single parameter value. Derived view models put the
 * chosen value into _selectedValue. Set converts that value to bytes with Shared.ObjectToBytes and
 * passes it, with the parameter and node manager, to WriteParameterValueAsync on the Modbus
 * service. It then closes the dialog with a true result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using FendeNor.Models;
using System;
using System.Threading.Tasks;
using FendeNor.Models.Nodes;

namespace FendeNor.ViewModels.WriteValueViewModels
{
    public abstract partial class WriteValueViewModel : ObservableValidator
    {
        protected WriteValueViewModel(IWindowService windowService, ModbusService modbusService,
            PointNodeManager nodeManager, ParameterNode parameter)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _modbusService = modbusService ?? throw new ArgumentNullException(nameof(modbusService));
            _nodeManager = nodeManager ?? throw new ArgumentNullException(nameof(nodeManager));
            Parameter = parameter ?? throw new ArgumentNullException(nameof(parameter));
        }

        protected readonly IWindowService _windowService;
        protected readonly ModbusService _modbusService;
        private readonly PointNodeManager _nodeManager;
        protected object _selectedValue;

        public ParameterNode Parameter { get; }

        private async Task WriteAsync()
        {
            await _modbusService.WriteParameterValueAsync(Parameter, Shared.ObjectToBytes(_selectedValue), _nodeManager);
        }

        public virtual void Set()
        {
            // The write runs on a thread-pool task that is not awaited, so the dialog closes at
            // once and the outcome of the write does not come back to this method.
            Task.Run(WriteAsync);
            _windowService.CloseDialog(true);
        }
    }
}
