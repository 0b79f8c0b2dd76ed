using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Reflection;
using System.Xml.Serialization;
using Opc.Ua;


#pragma warning disable 1591

namespace Point
{
    #region SendReceivingDataAcknowledgment Enumeration
    #if (!OPCUA_EXCLUDE_SendReceivingDataAcknowledgment)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [DataContract(Namespace = "http://www.vendor.example/OpcUaTypesModel/Types.xsd")]
    public enum SendReceivingDataAcknowledgment
    {
        [EnumMember(Value = "DontSend_0")]
        DontSend = 0,

        [EnumMember(Value = "Send_1")]
        Send = 1,
    }
    #endif
    #endregion

    #region RelayTrigger Enumeration
    #if (!OPCUA_EXCLUDE_RelayTrigger)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [DataContract(Namespace = "http://www.vendor.example/OpcUaTypesModel/Types.xsd")]
    public enum RelayTrigger
    {
        [EnumMember(Value = "None_0")]
        None = 0,

        [EnumMember(Value = "BaseStationError_1")]
        BaseStationError = 1,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel0_2")]
        ReceiveMessageTimeoutChannel0 = 2,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel1_3")]
        ReceiveMessageTimeoutChannel1 = 3,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel2_4")]
        ReceiveMessageTimeoutChannel2 = 4,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel3_5")]
        ReceiveMessageTimeoutChannel3 = 5,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel4_6")]
        ReceiveMessageTimeoutChannel4 = 6,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel5_7")]
        ReceiveMessageTimeoutChannel5 = 7,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel6_8")]
        ReceiveMessageTimeoutChannel6 = 8,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel7_9")]
        ReceiveMessageTimeoutChannel7 = 9,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel8_10")]
        ReceiveMessageTimeoutChannel8 = 10,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel9_11")]
        ReceiveMessageTimeoutChannel9 = 11,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel10_12")]
        ReceiveMessageTimeoutChannel10 = 12,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel11_13")]
        ReceiveMessageTimeoutChannel11 = 13,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel12_14")]
        ReceiveMessageTimeoutChannel12 = 14,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel13_15")]
        ReceiveMessageTimeoutChannel13 = 15,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel14_16")]
        ReceiveMessageTimeoutChannel14 = 16,

        [EnumMember(Value = "ReceiveMessageTimeoutChannel15_17")]
        ReceiveMessageTimeoutChannel15 = 17,

        [EnumMember(Value = "ReceiveMessageTimeoutAnyChannel_18")]
        ReceiveMessageTimeoutAnyChannel = 18,

        [EnumMember(Value = "ConverterErrorChannel0_19")]
        ConverterErrorChannel0 = 19,

        [EnumMember(Value = "ConverterErrorChannel1_20")]
        ConverterErrorChannel1 = 20,

        [EnumMember(Value = "ConverterErrorChannel2_21")]
        ConverterErrorChannel2 = 21,

        [EnumMember(Value = "ConverterErrorChannel3_22")]
        ConverterErrorChannel3 = 22,

        [EnumMember(Value = "ConverterErrorChannel4_23")]
        ConverterErrorChannel4 = 23,

        [EnumMember(Value = "ConverterErrorChannel5_24")]
        ConverterErrorChannel5 = 24,

        [EnumMember(Value = "ConverterErrorChannel6_25")]
        ConverterErrorChannel6 = 25,

        [EnumMember(Value = "ConverterErrorChannel7_26")]
        ConverterErrorChannel7 = 26,

        [EnumMember(Value = "ConverterErrorChannel8_27")]
        ConverterErrorChannel8 = 27,

        [EnumMember(Value = "ConverterErrorChannel9_28")]
        ConverterErrorChannel9 = 28,

        [EnumMember(Value = "ConverterErrorChannel10_29")]
        ConverterErrorChannel10 = 29,

        [EnumMember(Value = "ConverterErrorChannel11_30")]
        ConverterErrorChannel11 = 30,

        [EnumMember(Value = "ConverterErrorChannel12_31")]
        ConverterErrorChannel12 = 31,

        [EnumMember(Value = "ConverterErrorChannel13_32")]
        ConverterErrorChannel13 = 32,

        [EnumMember(Value = "ConverterErrorChannel14_33")]
        ConverterErrorChannel14 = 33,

        [EnumMember(Value = "ConverterErrorChannel15_34")]
        ConverterErrorChannel15 = 34,

        [EnumMember(Value = "ConverterErrorAnyChannel_35")]
        ConverterErrorAnyChannel = 35,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel0_36")]
        ValueLowerMinMinusHysteresisChannel0 = 36,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel1_37")]
        ValueLowerMinMinusHysteresisChannel1 = 37,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel2_38")]
        ValueLowerMinMinusHysteresisChannel2 = 38,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel3_39")]
        ValueLowerMinMinusHysteresisChannel3 = 39,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel4_40")]
        ValueLowerMinMinusHysteresisChannel4 = 40,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel5_41")]
        ValueLowerMinMinusHysteresisChannel5 = 41,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel6_42")]
        ValueLowerMinMinusHysteresisChannel6 = 42,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel7_43")]
        ValueLowerMinMinusHysteresisChannel7 = 43,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel8_44")]
        ValueLowerMinMinusHysteresisChannel8 = 44,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel9_45")]
        ValueLowerMinMinusHysteresisChannel9 = 45,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel10_46")]
        ValueLowerMinMinusHysteresisChannel10 = 46,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel11_47")]
        ValueLowerMinMinusHysteresisChannel11 = 47,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel12_48")]
        ValueLowerMinMinusHysteresisChannel12 = 48,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel13_49")]
        ValueLowerMinMinusHysteresisChannel13 = 49,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel14_50")]
        ValueLowerMinMinusHysteresisChannel14 = 50,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisChannel15_51")]
        ValueLowerMinMinusHysteresisChannel15 = 51,

        [EnumMember(Value = "ValueLowerMinMinusHysteresisAnyChannel_52")]
        ValueLowerMinMinusHysteresisAnyChannel = 52,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel0_53")]
        ValueHigherMaxPlusHysteresisChannel0 = 53,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel1_54")]
        ValueHigherMaxPlusHysteresisChannel1 = 54,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel2_55")]
        ValueHigherMaxPlusHysteresisChannel2 = 55,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel3_56")]
        ValueHigherMaxPlusHysteresisChannel3 = 56,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel4_57")]
        ValueHigherMaxPlusHysteresisChannel4 = 57,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel5_58")]
        ValueHigherMaxPlusHysteresisChannel5 = 58,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel6_59")]
        ValueHigherMaxPlusHysteresisChannel6 = 59,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel7_60")]
        ValueHigherMaxPlusHysteresisChannel7 = 60,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel8_61")]
        ValueHigherMaxPlusHysteresisChannel8 = 61,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel9_62")]
        ValueHigherMaxPlusHysteresisChannel9 = 62,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel10_63")]
        ValueHigherMaxPlusHysteresisChannel10 = 63,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel11_64")]
        ValueHigherMaxPlusHysteresisChannel11 = 64,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel12_65")]
        ValueHigherMaxPlusHysteresisChannel12 = 65,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel13_66")]
        ValueHigherMaxPlusHysteresisChannel13 = 66,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel14_67")]
        ValueHigherMaxPlusHysteresisChannel14 = 67,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisChannel15_68")]
        ValueHigherMaxPlusHysteresisChannel15 = 68,

        [EnumMember(Value = "ValueHigherMaxPlusHysteresisAnyChannel_69")]
        ValueHigherMaxPlusHysteresisAnyChannel = 69,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel0_70")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel0 = 70,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel1_71")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel1 = 71,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel2_72")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel2 = 72,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel3_73")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel3 = 73,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel4_74")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel4 = 74,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel5_75")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel5 = 75,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel6_76")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel6 = 76,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel7_77")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel7 = 77,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel8_78")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel8 = 78,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel9_79")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel9 = 79,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel10_80")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel10 = 80,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel11_81")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel11 = 81,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel12_82")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel12 = 82,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel13_83")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel13 = 83,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel14_84")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel14 = 84,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel15_85")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisChannel15 = 85,

        [EnumMember(Value = "ValueHigherMaxPlusOrLowerMinMinusHysteresisAnyChannel_86")]
        ValueHigherMaxPlusOrLowerMinMinusHysteresisAnyChannel = 86,
    }
    #endif
    #endregion

    #region SIUnit Enumeration
    #if (!OPCUA_EXCLUDE_SIUnit)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [DataContract(Namespace = "http://www.vendor.example/OpcUaTypesModel/Types.xsd")]
    public enum SIUnit
    {
        [EnumMember(Value = "NotDefined_0")]
        NotDefined = 0,

        [EnumMember(Value = "Unit_InH2O_1")]
        Unit_InH2O = 1,

        [EnumMember(Value = "Unit_InHg_2")]
        Unit_InHg = 2,

        [EnumMember(Value = "Unit_ftH2O_3")]
        Unit_ftH2O = 3,

        [EnumMember(Value = "Unit_mmH2O_4")]
        Unit_mmH2O = 4,

        [EnumMember(Value = "Unit_mmHg_5")]
        Unit_mmHg = 5,

        [EnumMember(Value = "Unit_psi_6")]
        Unit_psi = 6,

        [EnumMember(Value = "Unit_bar_7")]
        Unit_bar = 7,

        [EnumMember(Value = "Unit_mbar_8")]
        Unit_mbar = 8,

        [EnumMember(Value = "Unit_g_cm2_9")]
        Unit_g_cm2 = 9,

        [EnumMember(Value = "Unit_kg_cm2_10")]
        Unit_kg_cm2 = 10,

        [EnumMember(Value = "Unit_Pa_11")]
        Unit_Pa = 11,

        [EnumMember(Value = "Unit_kPa_12")]
        Unit_kPa = 12,

        [EnumMember(Value = "Unit_torr_13")]
        Unit_torr = 13,

        [EnumMember(Value = "Unit_atm_14")]
        Unit_atm = 14,

        [EnumMember(Value = "Unit_DegreesC_32")]
        Unit_DegreesC = 32,

        [EnumMember(Value = "Unit_DegreesF_33")]
        Unit_DegreesF = 33,

        [EnumMember(Value = "Unit_DegreesRk_34")]
        Unit_DegreesRk = 34,

        [EnumMember(Value = "Unit_K_35")]
        Unit_K = 35,

        [EnumMember(Value = "Unit_mV_36")]
        Unit_mV = 36,

        [EnumMember(Value = "Unit_Omega_37")]
        Unit_Omega = 37,

        [EnumMember(Value = "Unit_mA_39")]
        Unit_mA = 39,

        [EnumMember(Value = "Unit_Percent_57")]
        Unit_Percent = 57,

        [EnumMember(Value = "Unit_V_58")]
        Unit_V = 58,

        [EnumMember(Value = "Unit_InH2O_60DegreesF_145")]
        Unit_InH2O_60DegreesF = 145,

        [EnumMember(Value = "Unit_kOmega_163")]
        Unit_kOmega = 163,

        [EnumMember(Value = "Unit_cmH2O_4DegreesC_170")]
        Unit_cmH2O_4DegreesC = 170,

        [EnumMember(Value = "Unit_mH2O_4DegreesC_171")]
        Unit_mH2O_4DegreesC = 171,

        [EnumMember(Value = "Unit_cmHg_172")]
        Unit_cmHg = 172,

        [EnumMember(Value = "Unit_lb_ft2_173")]
        Unit_lb_ft2 = 173,

        [EnumMember(Value = "Unit_hPa_174")]
        Unit_hPa = 174,

        [EnumMember(Value = "Unit_psia_175")]
        Unit_psia = 175,

        [EnumMember(Value = "Unit_kg_m2_176")]
        Unit_kg_m2 = 176,

        [EnumMember(Value = "Unit_ftH2O_4DegreesC_177")]
        Unit_ftH2O_4DegreesC = 177,

        [EnumMember(Value = "Unit_ftH2O_60DegreesF_178")]
        Unit_ftH2O_60DegreesF = 178,

        [EnumMember(Value = "Unit_mHg_179")]
        Unit_mHg = 179,

        [EnumMember(Value = "Unit_Mpsi_180")]
        Unit_Mpsi = 180,

        [EnumMember(Value = "Unit_oz_in2_181")]
        Unit_oz_in2 = 181,

        [EnumMember(Value = "Unit_MPa_237")]
        Unit_MPa = 237,

        [EnumMember(Value = "Unit_InH2O_4DegreesC_238")]
        Unit_InH2O_4DegreesC = 238,

        [EnumMember(Value = "Unit_mmH2O_4DegreesC_239")]
        Unit_mmH2O_4DegreesC = 239,

        [EnumMember(Value = "NotUsed_240")]
        NotUsed = 240,

        [EnumMember(Value = "Missing_251")]
        Missing = 251,

        [EnumMember(Value = "Unknown_252")]
        Unknown = 252,

        [EnumMember(Value = "Special_253")]
        Special = 253,
    }
    #endif
    #endregion

    #region Rs485BaudRating Enumeration
    #if (!OPCUA_EXCLUDE_Rs485BaudRating)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [DataContract(Namespace = "http://www.vendor.example/OpcUaTypesModel/Types.xsd")]
    public enum Rs485BaudRating
    {
        [EnumMember(Value = "Baud300_0")]
        Baud300 = 0,

        [EnumMember(Value = "Baud600_1")]
        Baud600 = 1,

        [EnumMember(Value = "Baud1200_2")]
        Baud1200 = 2,

        [EnumMember(Value = "Baud2400_3")]
        Baud2400 = 3,

        [EnumMember(Value = "Baud4800_4")]
        Baud4800 = 4,

        [EnumMember(Value = "Baud9600_5")]
        Baud9600 = 5,

        [EnumMember(Value = "Baud19200_6")]
        Baud19200 = 6,

        [EnumMember(Value = "Baud38400_7")]
        Baud38400 = 7,

        [EnumMember(Value = "Baud43000_8")]
        Baud43000 = 8,

        [EnumMember(Value = "Baud56000_9")]
        Baud56000 = 9,

        [EnumMember(Value = "Baud57600_10")]
        Baud57600 = 10,

        [EnumMember(Value = "Baud115200_11")]
        Baud115200 = 11,
    }
    #endif
    #endregion

    #region Rs485StopBits Enumeration
    #if (!OPCUA_EXCLUDE_Rs485StopBits)
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [DataContract(Namespace = "http://www.vendor.example/OpcUaTypesModel/Types.xsd")]
    public enum Rs485StopBits
    {
        [EnumMember(Value = "OneBit_0")]
        OneBit = 0,

        [EnumMember(Value = "OnePointFiveBit_1")]
        OnePointFiveBit = 1,

        [EnumMember(Value = "TwoBits_2")]
        TwoBits = 2,
    }
    #endif
    #endregion

    #region VariableTypes Class
    #if (!OPCUA_EXCLUDE_VariableTypes)
    /// <summary>
    /// Stores a set of Variable type definitions.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    public static class VariableTypes
    {
        /// <summary>
        /// The identifier for the ParameterVariableType Variable.
        /// </summary>
        public const uint ParameterVariableType = 55;
    }
    #endif
    #endregion

    #region Variables Class
    #if (!OPCUA_EXCLUDE_Variables)
    /// <summary>
    /// A class that declares constants for all Variables in the Model.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    public static class Variables
    {
        /// <summary>
        /// The identifier for the ErrorFlag_OptionSetValues Variable.
        /// </summary>
        public const uint ErrorFlag_OptionSetValues = 2;

        /// <summary>
        /// The identifier for the AnalogOutputWorkStatus_OptionSetValues Variable.
        /// </summary>
        public const uint AnalogOutputWorkStatus_OptionSetValues = 4;

        /// <summary>
        /// The identifier for the ConverterStatus_OptionSetValues Variable.
        /// </summary>
        public const uint ConverterStatus_OptionSetValues = 6;

        /// <summary>
        /// The identifier for the RadioModuleStatus_OptionSetValues Variable.
        /// </summary>
        public const uint RadioModuleStatus_OptionSetValues = 8;

        /// <summary>
        /// The identifier for the ArchiveAvailability_EnumStrings Variable.
        /// </summary>
        public const uint ArchiveAvailability_EnumStrings = 10;

        /// <summary>
        /// The identifier for the Rs485Parity_EnumStrings Variable.
        /// </summary>
        public const uint Rs485Parity_EnumStrings = 12;

        /// <summary>
        /// The identifier for the OutputType_EnumStrings Variable.
        /// </summary>
        public const uint OutputType_EnumStrings = 14;

        /// <summary>
        /// The identifier for the OutputErrorLevel_EnumStrings Variable.
        /// </summary>
        public const uint OutputErrorLevel_EnumStrings = 16;

        /// <summary>
        /// The identifier for the OutputErrorLevel_1_27_EnumStrings Variable.
        /// </summary>
        public const uint OutputErrorLevel_1_27_EnumStrings = 18;

        /// <summary>
        /// The identifier for the RelayType_EnumStrings Variable.
        /// </summary>
        public const uint RelayType_EnumStrings = 20;

        /// <summary>
        /// The identifier for the RelayTrackableVariable_EnumStrings Variable.
        /// </summary>
        public const uint RelayTrackableVariable_EnumStrings = 22;

        /// <summary>
        /// The identifier for the RelayTrackableVariable_1_27_EnumStrings Variable.
        /// </summary>
        public const uint RelayTrackableVariable_1_27_EnumStrings = 24;

        /// <summary>
        /// The identifier for the RelayStatus_EnumStrings Variable.
        /// </summary>
        public const uint RelayStatus_EnumStrings = 26;

        /// <summary>
        /// The identifier for the RelayTrigger_EnumStrings Variable.
        /// </summary>
        public const uint RelayTrigger_EnumStrings = 28;

        /// <summary>
        /// The identifier for the FrequencyRange_EnumStrings Variable.
        /// </summary>
        public const uint FrequencyRange_EnumStrings = 30;

        /// <summary>
        /// The identifier for the DataRate_EnumStrings Variable.
        /// </summary>
        public const uint DataRate_EnumStrings = 32;

        /// <summary>
        /// The identifier for the P2PFrequency_EnumStrings Variable.
        /// </summary>
        public const uint P2PFrequency_EnumStrings = 34;

        /// <summary>
        /// The identifier for the SendReceivingDataAcknowledgment_EnumStrings Variable.
        /// </summary>
        public const uint SendReceivingDataAcknowledgment_EnumStrings = 36;

        /// <summary>
        /// The identifier for the SIUnit_EnumValues Variable.
        /// </summary>
        public const uint SIUnit_EnumValues = 38;

        /// <summary>
        /// The identifier for the VerificationStatus_EnumStrings Variable.
        /// </summary>
        public const uint VerificationStatus_EnumStrings = 40;

        /// <summary>
        /// The identifier for the ControlFunctionType_EnumStrings Variable.
        /// </summary>
        public const uint ControlFunctionType_EnumStrings = 42;

        /// <summary>
        /// The identifier for the Rs485BaudRating_EnumStrings Variable.
        /// </summary>
        public const uint Rs485BaudRating_EnumStrings = 44;

        /// <summary>
        /// The identifier for the Rs485StopBits_EnumStrings Variable.
        /// </summary>
        public const uint Rs485StopBits_EnumStrings = 46;

        /// <summary>
        /// The identifier for the R1_D1_Rs485BaudRating_EnumStrings Variable.
        /// </summary>
        public const uint R1_D1_Rs485BaudRating_EnumStrings = 85;

        /// <summary>
        /// The identifier for the R1_D1_Rs485StopBits_EnumStrings Variable.
        /// </summary>
        public const uint R1_D1_Rs485StopBits_EnumStrings = 87;

        /// <summary>
        /// The identifier for the Pi001M_SensorType_EnumStrings Variable.
        /// </summary>
        public const uint Pi001M_SensorType_EnumStrings = 48;

        /// <summary>
        /// The identifier for the AddressObjectType_Start Variable.
        /// </summary>
        public const uint AddressObjectType_Start = 50;

        /// <summary>
        /// The identifier for the AddressObjectType_Count Variable.
        /// </summary>
        public const uint AddressObjectType_Count = 51;

        /// <summary>
        /// The identifier for the ValueRange_Min Variable.
        /// </summary>
        public const uint ValueRange_Min = 53;

        /// <summary>
        /// The identifier for the ValueRange_Max Variable.
        /// </summary>
        public const uint ValueRange_Max = 54;

        /// <summary>
        /// The identifier for the ParameterVariableType_Address_Start Variable.
        /// </summary>
        public const uint ParameterVariableType_Address_Start = 57;

        /// <summary>
        /// The identifier for the ParameterVariableType_Address_Count Variable.
        /// </summary>
        public const uint ParameterVariableType_Address_Count = 58;

        /// <summary>
        /// The identifier for the CommunicationChannel_ComPort Variable.
        /// </summary>
        public const uint CommunicationChannel_ComPort = 61;

        /// <summary>
        /// The identifier for the CommunicationChannel_BaudRating Variable.
        /// </summary>
        public const uint CommunicationChannel_BaudRating = 62;

        /// <summary>
        /// The identifier for the CommunicationChannel_Parity Variable.
        /// </summary>
        public const uint CommunicationChannel_Parity = 63;

        /// <summary>
        /// The identifier for the CommunicationChannel_StopBits Variable.
        /// </summary>
        public const uint CommunicationChannel_StopBits = 64;

        /// <summary>
        /// The identifier for the CommunicationChannel_ReadTimeoutInMs Variable.
        /// </summary>
        public const uint CommunicationChannel_ReadTimeoutInMs = 65;

        /// <summary>
        /// The identifier for the CommunicationChannel_WriteTimeoutInMs Variable.
        /// </summary>
        public const uint CommunicationChannel_WriteTimeoutInMs = 66;

        /// <summary>
        /// The identifier for the Device_SlaveId Variable.
        /// </summary>
        public const uint Device_SlaveId = 69;

        /// <summary>
        /// The identifier for the Device_DeviceType Variable.
        /// </summary>
        public const uint Device_DeviceType = 70;

        /// <summary>
        /// The identifier for the Device_ErrorCount Variable.
        /// </summary>
        public const uint Device_ErrorCount = 71;

        /// <summary>
        /// The identifier for the Device_DelayAfterErrorInSeconds Variable.
        /// </summary>
        public const uint Device_DelayAfterErrorInSeconds = 72;

        /// <summary>
        /// The identifier for the DeviceType_EnumStrings Variable.
        /// </summary>
        public const uint DeviceType_EnumStrings = 75;

        /// <summary>
        /// The identifier for the Nodes_BinarySchema Variable.
        /// </summary>
        public const uint Nodes_BinarySchema = 76;

        /// <summary>
        /// The identifier for the Nodes_BinarySchema_NamespaceUri Variable.
        /// </summary>
        public const uint Nodes_BinarySchema_NamespaceUri = 78;

        /// <summary>
        /// The identifier for the Nodes_BinarySchema_Deprecated Variable.
        /// </summary>
        public const uint Nodes_BinarySchema_Deprecated = 79;

        /// <summary>
        /// The identifier for the Nodes_XmlSchema Variable.
        /// </summary>
        public const uint Nodes_XmlSchema = 80;

        /// <summary>
        /// The identifier for the Nodes_XmlSchema_NamespaceUri Variable.
        /// </summary>
        public const uint Nodes_XmlSchema_NamespaceUri = 82;

        /// <summary>
        /// The identifier for the Nodes_XmlSchema_Deprecated Variable.
        /// </summary>
        public const uint Nodes_XmlSchema_Deprecated = 83;
    }
    #endif
    #endregion
}
