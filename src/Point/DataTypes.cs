#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Point
{
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    public static class DataTypes
    {
        /// <summary>
        /// The identifier for the ErrorFlag DataType.
        /// </summary>
        public const uint ErrorFlag = 1;
        
        /// <summary>
        /// The identifier for the AnalogOutputWorkStatus DataType.
        /// </summary>
        public const uint AnalogOutputWorkStatus = 3;
        
        /// <summary>
        /// The identifier for the ConverterStatus DataType.
        /// </summary>
        public const uint ConverterStatus = 5;
        
        /// <summary>
        /// The identifier for the RadioModuleStatus DataType.
        /// </summary>
        public const uint RadioModuleStatus = 7;
        
        /// <summary>
        /// The identifier for the ArchiveAvailability DataType.
        /// </summary>
        public const uint ArchiveAvailability = 9;
        
        /// <summary>
        /// The identifier for the Rs485Parity DataType.
        /// </summary>
        public const uint Rs485Parity = 11;
        
        /// <summary>
        /// The identifier for the OutputType DataType.
        /// </summary>
        public const uint OutputType = 13;
        
        /// <summary>
        /// The identifier for the OutputErrorLevel DataType.
        /// </summary>
        public const uint OutputErrorLevel = 15;
        
        /// <summary>
        /// The identifier for the OutputErrorLevel_1_27 DataType.
        /// </summary>
        public const uint OutputErrorLevel_1_27 = 17;
        
        /// <summary>
        /// The identifier for the RelayType DataType.
        /// </summary>
        public const uint RelayType = 19;

        /// <summary>
        /// The identifier for the RelayTrackableVariable DataType.
        /// </summary>
        public const uint RelayTrackableVariable = 21;

        /// <summary>
        /// The identifier for the RelayTrackableVariable_1_27 DataType.
        /// </summary>
        public const uint RelayTrackableVariable_1_27 = 23;

        /// <summary>
        /// The identifier for the RelayStatus DataType.
        /// </summary>
        public const uint RelayStatus = 25;

        /// <summary>
        /// The identifier for the RelayTrigger DataType.
        /// </summary>
        public const uint RelayTrigger = 27;

        /// <summary>
        /// The identifier for the FrequencyRange DataType.
        /// </summary>
        public const uint FrequencyRange = 29;

        /// <summary>
        /// The identifier for the DataRate DataType.
        /// </summary>
        public const uint DataRate = 31;

        /// <summary>
        /// The identifier for the P2PFrequency DataType.
        /// </summary>
        public const uint P2PFrequency = 33;

        /// <summary>
        /// The identifier for the SendReceivingDataAcknowledgment DataType.
        /// </summary>
        public const uint SendReceivingDataAcknowledgment = 35;
        
        /// <summary>
        /// The identifier for the SIUnit DataType.
        /// </summary>
        public const uint SIUnit = 37;
        
        /// <summary>
        /// The identifier for the VerificationStatus DataType.
        /// </summary>
        public const uint VerificationStatus = 39;

        /// <summary>
        /// The identifier for the ControlFunctionType DataType.
        /// </summary>
        public const uint ControlFunctionType = 41;

        /// <summary>
        /// The identifier for the Rs485BaudRating DataType.
        /// </summary>
        public const uint Rs485BaudRating = 43;

        /// <summary>
        /// The identifier for the Rs485StopBits DataType.
        /// </summary>
        public const uint Rs485StopBits = 45;

        /// <summary>
        /// The identifier for the R1_D1_Rs485BaudRating DataType.
        /// </summary>
        public const uint R1_D1_Rs485BaudRating = 84;

        /// <summary>
        /// The identifier for the R1_D1_Rs485StopBits DataType.
        /// </summary>
        public const uint R1_D1_Rs485StopBits = 86;

        /// <summary>
        /// The identifier for the Pi001M_SensorType DataType.
        /// </summary>
        public const uint Pi001M_SensorType = 47;

        /// <summary>
        /// The identifier for the DeviceType DataType.
        /// </summary>
        public const uint DeviceType = 74;
    }
}
