using System.CodeDom.Compiler;
using Opc.Ua;

namespace Point
{
    /// <summary>
    /// A class that declares constants for all DataTypes in the Model Design.
    /// </summary>
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public static class DataTypeIds
    {
        /// <summary>
        /// The identifier for the ErrorFlag DataType.
        /// </summary>
        public static readonly ExpandedNodeId ErrorFlag = new ExpandedNodeId(1u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the AnalogOutputWorkStatus DataType.
        /// </summary>
        public static readonly ExpandedNodeId AnalogOutputWorkStatus = new ExpandedNodeId(3u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ConverterStatus DataType.
        /// </summary>
        public static readonly ExpandedNodeId ConverterStatus = new ExpandedNodeId(5u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RadioModuleStatus DataType.
        /// </summary>
        public static readonly ExpandedNodeId RadioModuleStatus = new ExpandedNodeId(7u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ArchiveAvailability DataType.
        /// </summary>
        public static readonly ExpandedNodeId ArchiveAvailability = new ExpandedNodeId(9u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Rs485Parity DataType.
        /// </summary>
        public static readonly ExpandedNodeId Rs485Parity = new ExpandedNodeId(11u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the OutputType DataType.
        /// </summary>
        public static readonly ExpandedNodeId OutputType = new ExpandedNodeId(13u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the OutputErrorLevel DataType.
        /// </summary>
        public static readonly ExpandedNodeId OutputErrorLevel = new ExpandedNodeId(15u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the OutputErrorLevel_1_27 DataType.
        /// </summary>
        public static readonly ExpandedNodeId OutputErrorLevel_1_27 = new ExpandedNodeId(17u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayType DataType.
        /// </summary>
        public static readonly ExpandedNodeId RelayType = new ExpandedNodeId(19u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayTrackableVariable DataType.
        /// </summary>
        public static readonly ExpandedNodeId RelayTrackableVariable = new ExpandedNodeId(21u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayTrackableVariable_1_27 DataType.
        /// </summary>
        public static readonly ExpandedNodeId RelayTrackableVariable_1_27 = new ExpandedNodeId(23u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayStatus DataType.
        /// </summary>
        public static readonly ExpandedNodeId RelayStatus = new ExpandedNodeId(25u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the RelayTrigger DataType.
        /// </summary>
        public static readonly ExpandedNodeId RelayTrigger = new ExpandedNodeId(27u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the FrequencyRange DataType.
        /// </summary>
        public static readonly ExpandedNodeId FrequencyRange = new ExpandedNodeId(29u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the DataRate DataType.
        /// </summary>
        public static readonly ExpandedNodeId DataRate = new ExpandedNodeId(31u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the P2PFrequency DataType.
        /// </summary>
        public static readonly ExpandedNodeId P2PFrequency = new ExpandedNodeId(33u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the SendReceivingDataAcknowledgment DataType.
        /// </summary>
        public static readonly ExpandedNodeId SendReceivingDataAcknowledgment = new ExpandedNodeId(35u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the SIUnit DataType.
        /// </summary>
        public static readonly ExpandedNodeId SIUnit = new ExpandedNodeId(37u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the VerificationStatus DataType.
        /// </summary>
        public static readonly ExpandedNodeId VerificationStatus = new ExpandedNodeId(39u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the ControlFunctionType DataType.
        /// </summary>
        public static readonly ExpandedNodeId ControlFunctionType = new ExpandedNodeId(41u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Rs485BaudRating DataType.
        /// </summary>
        public static readonly ExpandedNodeId Rs485BaudRating = new ExpandedNodeId(43u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Rs485StopBits DataType.
        /// </summary>
        public static readonly ExpandedNodeId Rs485StopBits = new ExpandedNodeId(45u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the R1_D1_Rs485BaudRating DataType.
        /// </summary>
        public static readonly ExpandedNodeId R1_D1_Rs485BaudRating = new ExpandedNodeId(84u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the R1_D1_Rs485StopBits DataType.
        /// </summary>
        public static readonly ExpandedNodeId R1_D1_Rs485StopBits = new ExpandedNodeId(86u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the Pi001M_SensorType DataType.
        /// </summary>
        public static readonly ExpandedNodeId Pi001M_SensorType = new ExpandedNodeId(47u, "http://www.vendor.example/PointOpcUaTypesModel/");

        /// <summary>
        /// The identifier for the DeviceType DataType.
        /// </summary>
        public static readonly ExpandedNodeId DeviceType = new ExpandedNodeId(74u, "http://www.vendor.example/PointOpcUaTypesModel/");
    }
}
