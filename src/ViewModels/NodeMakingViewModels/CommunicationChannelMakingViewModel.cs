/*
 * Backs the dialog that creates or edits a serial communication channel under a root folder. The
 * constructor starts a loop that rereads the system's serial port names once a second until
 * OnClosing clears its flag. For a new channel, ports already used by other channels under the
 * same parent are left out of the list. Baud rate, parity and stop bits are picked from fixed
 * static lists, and the two timeouts are held as validated strings that become uint only when
 * saving. Saving an edited channel takes the chosen port away from every other channel under that
 * parent.
 */
using FendeNor.Models;
using FendeNor.Models.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;

namespace FendeNor.ViewModels.NodeMakingViewModels
{
    public partial class CommunicationChannelMakingViewModel : NodeMakingViewModel
    {
        public CommunicationChannelMakingViewModel(IWindowService windowService,
            RootFolderNode parent,
            CommunicationChannelNode nodeToEdit = null)
            : base(windowService, parent, nodeToEdit)
        {
            // The task is not awaited. Its first pass runs synchronously up to the first delay, so
            // AvailableComPorts and SelectedComPort are filled before the constructor returns, and
            // later passes continue in the background.
            ScanComPorts();
        }

        /// <summary>
        /// Both timeout strings use this through their CustomValidation attributes.
        /// NumberStyles.Integer allows surrounding whitespace and a leading sign, but the value
        /// must fit 0..4294967295: "  300 " passes, while "-1" and "5000000000" fail.
        /// </summary>
        public static ValidationResult ValidateUint(string uintInString, ValidationContext context)
        {
            if (!uint.TryParse(uintInString, NumberStyles.Integer, null, out uint result))
                return new ValidationResult("Значение должно быть типа 'uint'.");
            else
                return ValidationResult.Success;
        }

        /// <summary>
        /// ScanComPorts sets this to true when it starts and OnClosing sets it to false, so the
        /// loop ends after its current delay.
        /// </summary>
        private bool _scanPortsInProgress = false;

        private IReadOnlyList<string> _availableComPorts;
        /// <summary>
        /// Every scan pass assigns a new list instance here, so each pass raises a change
        /// notification.
        /// </summary>
        public IReadOnlyList<string> AvailableComPorts
        {
            get => _availableComPorts;
            private set => SetProperty(ref _availableComPorts, value);
        }

        private string _selectedComPort;
        public string SelectedComPort
        {
            get => _selectedComPort;
            set => SetProperty(ref _selectedComPort, value);
        }

        /// <summary>
        /// For a new channel, AssignProperties selects the first entry of each of these three
        /// lists: 1200 baud, no parity and one stop bit.
        /// </summary>
        public static IReadOnlyList<int> BaudRatingList { get; } = [1200, 2400, 4800, 9600, 19200];
        public int SelectedBaudRating { get; set; }

        public static IReadOnlyList<Parity> ParityList { get; } = [Parity.None, Parity.Odd, Parity.Even];
        public Parity SelectedParity { get; set; }

        public static IReadOnlyList<StopBits> StopBitsList { get; } = [StopBits.One, StopBits.OnePointFive, StopBits.Two];
        public StopBits SelectedStopBits { get; set; }

        /// <summary>
        /// Each set is checked by ValidateUint. SaveNodeEditedParameters converts the text with
        /// uint.Parse, which throws if the text does not parse.
        /// </summary>
        private string _readTimeoutInMs = "1000";
        [CustomValidation(typeof(CommunicationChannelMakingViewModel), nameof(ValidateUint))]
        public string ReadTimeoutInMs
        {
            get => _readTimeoutInMs;
            set => SetProperty(ref _readTimeoutInMs, value, validate: true);
        }

        private string _writeTimeoutInMs = "500";
        [CustomValidation(typeof(CommunicationChannelMakingViewModel), nameof(ValidateUint))]
        public string WriteTimeoutInMs
        {
            get => _writeTimeoutInMs;
            set => SetProperty(ref _writeTimeoutInMs, value, validate: true);
        }

        /// <summary>
        /// The used-port list is captured once before the loop, so channels added to the parent
        /// later are not excluded.
        /// </summary>
        private async Task ScanComPorts()
        {
            _scanPortsInProgress = true;

            List<string> usedComPorts = null;
            // When editing, no ports are excluded, so the list also holds this node's own port and
            // the ports of other channels. Saving then moves a shared port to this node.
            if (NodeToEdit == null)
            {
                // Если ничего не редактируем, то берём все свободные порты
                usedComPorts = [.. _parent.Children.Cast<CommunicationChannelNode>().Select(item => item.ComPort)];
            }
            do
            {
                if (usedComPorts != null)
                {
                    // For example, system ports COM1, COM3 and COM4, with another channel on COM3,
                    // give COM1 and COM4.
                    AvailableComPorts = [.. SerialPort.GetPortNames().Except(usedComPorts)];
                }
                else
                {
                    AvailableComPorts = SerialPort.GetPortNames();
                }
                // Если порт не выбран, или не присутствует в списке доступных, выбираем первый порт
                if (string.IsNullOrEmpty(SelectedComPort) || !AvailableComPorts.Contains(SelectedComPort))
                    SelectedComPort = AvailableComPorts.Count > 0 ? AvailableComPorts[0] : null;

                // The flag is checked only after this delay, so the loop can run for up to one
                // more second after closing.
                await Task.Delay(1000);
            } while (_scanPortsInProgress);
        }

        protected override void OnClosing()
        {
            _scanPortsInProgress = false;
        }

        /// <summary>
        /// The type check throws ArgumentException for any node that is not a
        /// CommunicationChannelNode. The base copy runs before this method's own fields are
        /// written.
        /// </summary>
        protected override void SaveNodeEditedParameters(ServerNode nodeToEdit)
        {
            if (nodeToEdit is not CommunicationChannelNode typedNodeToEdit)
                throw new ArgumentException();

            base.SaveNodeEditedParameters(nodeToEdit);
            typedNodeToEdit.ComPort = SelectedComPort;
            typedNodeToEdit.BaudRating = SelectedBaudRating;
            typedNodeToEdit.Parity = SelectedParity;
            typedNodeToEdit.StopBits = SelectedStopBits;
            // This uses the same NumberStyles as ValidateUint, so text that passed validation also
            // parses here.
            typedNodeToEdit.ReadTimeoutInMs = uint.Parse(ReadTimeoutInMs, NumberStyles.Integer);
            typedNodeToEdit.WriteTimeoutInMs = uint.Parse(WriteTimeoutInMs, NumberStyles.Integer);

            // Если редактируем узел
            if (NodeToEdit != null)
            {
                // Очищаем порт у других каналов, если такой выбран
                foreach (var item in _parent.Children
                    .Except([NodeToEdit])
                    .Cast<CommunicationChannelNode>()
                    .ToList())
                {
                    // This compares against the port just written to this node. Any other channel
                    // under the parent that holds that port gets null.
                    if (item.ComPort == _selectedComPort)
                        item.ComPort = null;
                }
            }
        }

        /// <summary>
        /// A new channel gets default names and the first entry of each option list. Its timeouts
        /// keep the field defaults of 1000 and 500 ms, and its port is left to the scan loop. An
        /// existing node supplies every field, and its timeouts are turned back into strings. The
        /// base method runs last.
        /// </summary>
        protected override void AssignProperties(ServerNode nodeToEdit)
        {
            if (nodeToEdit == null)
            {
                SymbolicName = "NewCommunicationChannel";
                DisplayName = "Новый канал связи";
                SelectedBaudRating = BaudRatingList[0];
                SelectedParity = ParityList[0];
                SelectedStopBits = StopBitsList[0];
            }
            else
            {
                var typedNodeToEdit = (CommunicationChannelNode) nodeToEdit;

                SelectedComPort = typedNodeToEdit.ComPort;
                SelectedBaudRating = typedNodeToEdit.BaudRating;
                SelectedParity = typedNodeToEdit.Parity;
                SelectedStopBits = typedNodeToEdit.StopBits;
                ReadTimeoutInMs = typedNodeToEdit.ReadTimeoutInMs.ToString();
                WriteTimeoutInMs = typedNodeToEdit.WriteTimeoutInMs.ToString();
            }
            base.AssignProperties(nodeToEdit);
        }
    }
}
