using System.CodeDom.Compiler;
using Opc.Ua;

namespace Point
{
    /// <summary>
    /// A class that declares constants for all Variables in the Model Design.
    /// </summary>
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class VariableIds
    {
        /// <summary>
        /// The identifier for the ErrorFlag_OptionSetValues Variable.
        /// </summary>
        public static readonly ExpandedNodeId ErrorFlag_OptionSetValues = new ExpandedNodeId(2u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the AnalogOutputWorkStatus_OptionSetValues Variable.
        /// </summary>
        public static readonly ExpandedNodeId AnalogOutputWorkStatus_OptionSetValues = new ExpandedNodeId(4u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ConverterStatus_OptionSetValues Variable.
        /// </summary>
        public static readonly ExpandedNodeId ConverterStatus_OptionSetValues = new ExpandedNodeId(6u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RadioModuleStatus_OptionSetValues Variable.
        /// </summary>
        public static readonly ExpandedNodeId RadioModuleStatus_OptionSetValues = new ExpandedNodeId(8u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ArchiveAvailability EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId ArchiveAvailability_EnumStrings = new ExpandedNodeId(10u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Rs485Parity EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId Rs485Parity_EnumStrings = new ExpandedNodeId(12u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the OutputType EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId OutputType_EnumStrings = new ExpandedNodeId(14u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the OutputErrorLevel EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId OutputErrorLevel_EnumStrings = new ExpandedNodeId(16u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the OutputErrorLevel_1_27 EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId OutputErrorLevel_1_27_EnumStrings = new ExpandedNodeId(18u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayType EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId RelayType_EnumStrings = new ExpandedNodeId(20u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayTrackableVariable EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId RelayTrackableVariable_EnumStrings = new ExpandedNodeId(22u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayTrackableVariable_1_27 EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId RelayTrackableVariable_1_27_EnumStrings = new ExpandedNodeId(24u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayStatus EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId RelayStatus_EnumStrings = new ExpandedNodeId(26u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayTrigger EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId RelayTrigger_EnumStrings = new ExpandedNodeId(28u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the FrequencyRange EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId FrequencyRange_EnumStrings = new ExpandedNodeId(30u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the DataRate EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId DataRate_EnumStrings = new ExpandedNodeId(32u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the P2PFrequency EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId P2PFrequency_EnumStrings = new ExpandedNodeId(34u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the SendReceivingDataAcknowledgment EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId SendReceivingDataAcknowledgment_EnumStrings = new ExpandedNodeId(36u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the SIUnit EnumValues.
        /// </summary>
        public static readonly ExpandedNodeId SIUnit_EnumValues = new ExpandedNodeId(38u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the VerificationStatus EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId VerificationStatus_EnumStrings = new ExpandedNodeId(40u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ControlFunctionType EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId ControlFunctionType_EnumStrings = new ExpandedNodeId(42u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Rs485BaudRating EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId Rs485BaudRating_EnumStrings = new ExpandedNodeId(44u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Rs485StopBits EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId Rs485StopBits_EnumStrings = new ExpandedNodeId(46u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the R1_D1_Rs485BaudRating EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId R1_D1_Rs485BaudRating_EnumStrings = new ExpandedNodeId(85u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the R1_D1_Rs485StopBits EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId R1_D1_Rs485StopBits_EnumStrings = new ExpandedNodeId(87u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Pi001M_SensorType EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId Pi001M_SensorType_EnumStrings = new ExpandedNodeId(48u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the AddressObjectType_Start Variable.
        /// </summary>
        public static readonly ExpandedNodeId AddressObjectType_Start = new ExpandedNodeId(50u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the AddressObjectType_Count Variable.
        /// </summary>
        public static readonly ExpandedNodeId AddressObjectType_Count = new ExpandedNodeId(51u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ValueRange_Min Variable.
        /// </summary>
        public static readonly ExpandedNodeId ValueRange_Min = new ExpandedNodeId(53u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ValueRange_Max Variable.
        /// </summary>
        public static readonly ExpandedNodeId ValueRange_Max = new ExpandedNodeId(54u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ParameterVariableType_Address_Start Variable.
        /// </summary>
        public static readonly ExpandedNodeId ParameterVariableType_Address_Start = new ExpandedNodeId(57u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ParameterVariableType_Address_Count Variable.
        /// </summary>
        public static readonly ExpandedNodeId ParameterVariableType_Address_Count = new ExpandedNodeId(58u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the CommunicationChannel_ComPort Variable.
        /// </summary>
        public static readonly ExpandedNodeId CommunicationChannel_ComPort = new ExpandedNodeId(61u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the CommunicationChannel_BaudRating Variable.
        /// </summary>
        public static readonly ExpandedNodeId CommunicationChannel_BaudRating = new ExpandedNodeId(62u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the CommunicationChannel_Parity Variable.
        /// </summary>
        public static readonly ExpandedNodeId CommunicationChannel_Parity = new ExpandedNodeId(63u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the CommunicationChannel_StopBits Variable.
        /// </summary>
        public static readonly ExpandedNodeId CommunicationChannel_StopBits = new ExpandedNodeId(64u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the CommunicationChannel_ReadTimeoutInMs Variable.
        /// </summary>
        public static readonly ExpandedNodeId CommunicationChannel_ReadTimeoutInMs = new ExpandedNodeId(65u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the CommunicationChannel_WriteTimeoutInMs Variable.
        /// </summary>
        public static readonly ExpandedNodeId CommunicationChannel_WriteTimeoutInMs = new ExpandedNodeId(66u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Device_SlaveId Variable.
        /// </summary>
        public static readonly ExpandedNodeId Device_SlaveId = new ExpandedNodeId(69u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Device_DeviceType Variable.
        /// </summary>
        public static readonly ExpandedNodeId Device_DeviceType = new ExpandedNodeId(70u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Device_ErrorCount Variable.
        /// </summary>
        public static readonly ExpandedNodeId Device_ErrorCount = new ExpandedNodeId(71u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Device_DelayAfterErrorInSeconds Variable.
        /// </summary>
        public static readonly ExpandedNodeId Device_DelayAfterErrorInSeconds = new ExpandedNodeId(72u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the DeviceType EnumStrings.
        /// </summary>
        public static readonly ExpandedNodeId DeviceType_EnumStrings = new ExpandedNodeId(75u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Nodes_BinarySchema Variable.
        /// </summary>
        public static readonly ExpandedNodeId Nodes_BinarySchema = new ExpandedNodeId(76u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Nodes_BinarySchema_NamespaceUri Variable.
        /// </summary>
        public static readonly ExpandedNodeId Nodes_BinarySchema_NamespaceUri = new ExpandedNodeId(78u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Nodes_BinarySchema_Deprecated Variable.
        /// </summary>
        public static readonly ExpandedNodeId Nodes_BinarySchema_Deprecated = new ExpandedNodeId(79u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Nodes_XmlSchema Variable.
        /// </summary>
        public static readonly ExpandedNodeId Nodes_XmlSchema = new ExpandedNodeId(80u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Nodes_XmlSchema_NamespaceUri Variable.
        /// </summary>
        public static readonly ExpandedNodeId Nodes_XmlSchema_NamespaceUri = new ExpandedNodeId(82u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Nodes_XmlSchema_Deprecated Variable.
        /// </summary>
        public static readonly ExpandedNodeId Nodes_XmlSchema_Deprecated = new ExpandedNodeId(83u, "http://www.vendor.example/PointOpcUaTypesModel/");
    }
}
