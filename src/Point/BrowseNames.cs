#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Point
{
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    public static class BrowseNames
    {
        /// <summary>
        /// The BrowseName for the AddressObjectType component.
        /// </summary>
        public const string AddressObjectType = "AddressObjectType";

        /// <summary>
        /// The BrowseName for the Device component.
        /// </summary>
        public const string Device = "Device";

        /// <summary>
        /// The BrowseName for the RootFolder component.
        /// </summary>
        public const string RootFolder = "RootFolder";

        /// <summary>
        /// The BrowseName for the CommunicationChannel component.
        /// </summary>
        public const string CommunicationChannel = "CommunicationChannel";

        /// <summary>
        /// The BrowseName for the ComPort component.
        /// </summary>
        public const string ComPort = "ComPort";

        /// <summary>
        /// The BrowseName for the ReadTimeoutInMs component.
        /// </summary>
        public const string ReadTimeoutInMs = "ReadTimeoutInMs";

        /// <summary>
        /// The BrowseName for the WriteTimeoutInMs component.
        /// </summary>
        public const string WriteTimeoutInMs = "WriteTimeoutInMs";

        /// <summary>
        /// The BrowseName for the DelayAfterErrorInSeconds component.
        /// </summary>
        public const string DelayAfterErrorInSeconds = "DelayAfterErrorInSeconds";

        /// <summary>
        /// The BrowseName for the DataRate component.
        /// </summary>
        public const string DataRate = "DataRate";

        /// <summary>
        /// The BrowseName for the Parity component.
        /// </summary>
        public const string Parity = "Parity";

        /// <summary>
        /// The BrowseName for the DevicesFolder component.
        /// </summary>
        public const string DevicesFolder = "DevicesFolder";

        /// <summary>
        /// The BrowseName for the R1_D1_Rs485BaudRating component.
        /// </summary>
        public const string R1_D1_Rs485BaudRating = "R1_D1_Rs485BaudRating";

        /// <summary>
        /// The BrowseName for the R1_D1_Rs485StopBits component.
        /// </summary>
        public const string R1_D1_Rs485StopBits = "R1_D1_Rs485StopBits";

        /// <summary>
        /// The BrowseName for the AnalogOutputWorkStatus component.
        /// </summary>
        public const string AnalogOutputWorkStatus = "AnalogOutputWorkStatus";

        /// <summary>
        /// The BrowseName for the ConverterStatus component.
        /// </summary>
        public const string ConverterStatus = "ConverterStatus";

        /// <summary>
        /// The BrowseName for the RadioModuleStatus component.
        /// </summary>
        public const string RadioModuleStatus = "RadioModuleStatus";

        /// <summary>
        /// The BrowseName for the RelayStatus component.
        /// </summary>
        public const string RelayStatus = "RelayStatus";

        /// <summary>
        /// The BrowseName for the ArchiveAvailability component.
        /// </summary>
        public const string ArchiveAvailability = "ArchiveAvailability";

        /// <summary>
        /// The BrowseName for the Address component.
        /// </summary>
        public const string Address = "Address";

        /// <summary>
        /// The BrowseName for the SlaveId component.
        /// </summary>
        public const string SlaveId = "SlaveId";

        /// <summary>
        /// The BrowseName for the BaudRating component.
        /// </summary>
        public const string BaudRating = "BaudRating";

        /// <summary>
        /// The BrowseName for the Rs485BaudRating component.
        /// </summary>
        public const string Rs485BaudRating = "Rs485BaudRating";

        /// <summary>
        /// The BrowseName for the Rs485Parity component.
        /// </summary>
        public const string Rs485Parity = "Rs485Parity";

        /// <summary>
        /// The BrowseName for the Rs485StopBits component.
        /// </summary>
        public const string Rs485StopBits = "Rs485StopBits";

        /// <summary>
        /// The BrowseName for the StopBits component.
        /// </summary>
        public const string StopBits = "StopBits";

        /// <summary>
        /// The BrowseName for the ParametersFolder component.
        /// </summary>
        public const string ParametersFolder = "ParametersFolder";

        /// <summary>
        /// The BrowseName for the ParameterVariableType component.
        /// </summary>
        public const string ParameterVariableType = "ParameterVariableType";

        /// <summary>
        /// The BrowseName for the Min component.
        /// </summary>
        public const string Min = "Min";

        /// <summary>
        /// The BrowseName for the Max component.
        /// </summary>
        public const string Max = "Max";

        /// <summary>
        /// The BrowseName for the Count component.
        /// </summary>
        public const string Count = "Count";

        /// <summary>
        /// The BrowseName for the Start component.
        /// </summary>
        public const string Start = "Start";

        /// <summary>
        /// The BrowseName for the SIUnit component.
        /// </summary>
        public const string SIUnit = "SIUnit";

        /// <summary>
        /// The BrowseName for the VerificationStatus component.
        /// </summary>
        public const string VerificationStatus = "VerificationStatus";

        /// <summary>
        /// The BrowseName for the ControlFunctionType component.
        /// </summary>
        public const string ControlFunctionType = "ControlFunctionType";

        /// <summary>
        /// The BrowseName for the FrequencyRange component.
        /// </summary>
        public const string FrequencyRange = "FrequencyRange";

        /// <summary>
        /// The BrowseName for the P2PFrequency component.
        /// </summary>
        public const string P2PFrequency = "P2PFrequency";

        /// <summary>
        /// The BrowseName for the SendReceivingDataAcknowledgment component.
        /// </summary>
        public const string SendReceivingDataAcknowledgment = "SendReceivingDataAcknowledgment";

        /// <summary>
        /// The BrowseName for the DeviceType component.
        /// </summary>
        public const string DeviceType = "DeviceType";

        /// <summary>
        /// The BrowseName for the OutputType component.
        /// </summary>
        public const string OutputType = "OutputType";

        /// <summary>
        /// The BrowseName for the OutputErrorLevel component.
        /// </summary>
        public const string OutputErrorLevel = "OutputErrorLevel";

        /// <summary>
        /// The BrowseName for the OutputErrorLevel_1_27 component.
        /// </summary>
        public const string OutputErrorLevel_1_27 = "OutputErrorLevel_1_27";

        /// <summary>
        /// The BrowseName for the ErrorFlag component.
        /// </summary>
        public const string ErrorFlag = "ErrorFlag";
        
        /// <summary>
        /// The BrowseName for the ErrorCount component.
        /// </summary>
        public const string ErrorCount = "ErrorCount";
        
        /// <summary>
        /// The BrowseName for the Pi001M_SensorType component.
        /// </summary>
        public const string Pi001M_SensorType = "Pi001M_SensorType";

        /// <summary>
        /// The BrowseName for the RelayType component.
        /// </summary>
        public const string RelayType = "RelayType";

        /// <summary>
        /// The BrowseName for the RelayTrackableVariable component.
        /// </summary>
        public const string RelayTrackableVariable = "RelayTrackableVariable";

        /// <summary>
        /// The BrowseName for the RelayTrackableVariable_1_27 component.
        /// </summary>
        public const string RelayTrackableVariable_1_27 = "RelayTrackableVariable_1_27";

        /// <summary>
        /// The BrowseName for the RelayTrigger component.
        /// </summary>
        public const string RelayTrigger = "RelayTrigger";

        /// <summary>
        /// The BrowseName for the ValueRange component.
        /// </summary>
        public const string ValueRange = "ValueRange";

        /// <summary>
        /// The BrowseName for the Nodes_BinarySchema component.
        /// </summary>
        public const string Nodes_BinarySchema = "Point";

        /// <summary>
        /// The BrowseName for the Nodes_XmlSchema component.
        /// </summary>
        public const string Nodes_XmlSchema = "Point";
    }
}
