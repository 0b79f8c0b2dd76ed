#pragma warning disable 1591

using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Point
{
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    [System.FlagsAttribute()]
    public enum ErrorFlag : ushort
    {
        [EnumMember(Value="None_0")]
        None = 0,
        [EnumMember(Value="FactorySettingsSectorDamaged_1")]
        FactorySettingsSectorDamaged = 1,
        [EnumMember(Value="ReserveSettingsSectorDamaged_2")]
        ReserveSettingsSectorDamaged = 2,
        [EnumMember(Value="SettingsSectorDamaged_4")]
        SettingsSectorDamaged = 4,
        [EnumMember(Value="AnalogOutput1Error_8")]
        AnalogOutput1Error = 8,
        [EnumMember(Value="AnalogOutput2Error_16")]
        AnalogOutput2Error = 16,
        [EnumMember(Value="AnalogOutput3Error_32")]
        AnalogOutput3Error = 32,
        [EnumMember(Value="AnalogOutput4Error_64")]
        AnalogOutput4Error = 64,
        [EnumMember(Value="MeasureArchiveError_128")]
        MeasureArchiveError = 128,
        [EnumMember(Value="RealTimeWatchError_256")]
        RealTimeWatchError = 256,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    [System.FlagsAttribute()]
    public enum AnalogOutputWorkStatus : ushort
    {
        [EnumMember(Value="None_0")]
        None = 0,
        [EnumMember(Value="NoConnectionToModule_1")]
        NoConnectionToModule = 1,
        [EnumMember(Value="WrongOutput_2")]
        WrongOutput = 2,
        [EnumMember(Value="OutputInSaturation_4")]
        OutputInSaturation = 4,
        [EnumMember(Value="OutputInErrorState_8")]
        OutputInErrorState = 8,
        [EnumMember(Value="OutputInFixedValue_16")]
        OutputInFixedValue = 16,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    [System.FlagsAttribute()]
    public enum ConverterStatus : ushort
    {
        [EnumMember(Value="None_0")]
        None = 0,
        [EnumMember(Value="PVOutOfRange_1")]
        PVOutOfRange = 1,
        [EnumMember(Value="SVOutOfRange_2")]
        SVOutOfRange = 2,
        [EnumMember(Value="CurrentLoopInSaturation_4")]
        CurrentLoopInSaturation = 4,
        [EnumMember(Value="CurrentLoopInFixedValue_8")]
        CurrentLoopInFixedValue = 8,
        [EnumMember(Value="AdditionalWorkStatusesAreAvailable_16")]
        AdditionalWorkStatusesAreAvailable = 16,
        [EnumMember(Value="ColdStart_32")]
        ColdStart = 32,
        [EnumMember(Value="ConfigurationChanged_64")]
        ConfigurationChanged = 64,
        [EnumMember(Value="DeviceIsFaulty_128")]
        DeviceIsFaulty = 128,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    [System.FlagsAttribute()]
    public enum RadioModuleStatus : ushort
    {
        [EnumMember(Value="None_0")]
        None = 0,
        [EnumMember(Value="FactorySettingsSectorDamaged_1")]
        FactorySettingsSectorDamaged = 1,
        [EnumMember(Value="ReserveSettingsSectorDamaged_2")]
        ReserveSettingsSectorDamaged = 2,
        [EnumMember(Value="SettingsSectorDamaged_4")]
        SettingsSectorDamaged = 4,
        [EnumMember(Value="ADCError_8")]
        ADCError = 8,
        [EnumMember(Value="SecondaryConverterError_16")]
        SecondaryConverterError = 16,
        [EnumMember(Value="ReedSwitchActivationDetected_32")]
        ReedSwitchActivationDetected = 32,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum ArchiveAvailability
    {
        [EnumMember(Value="NonAvailable_0")]
        NonAvailable = 0,
        [EnumMember(Value="Available_1")]
        Available = 1,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum Rs485Parity
    {
        [EnumMember(Value="None_0")]
        None = 0,
        [EnumMember(Value="Even_1")]
        Even = 1,
        [EnumMember(Value="Odd_2")]
        Odd = 2,
        [EnumMember(Value="Mark_3")]
        Mark = 3,
        [EnumMember(Value="Space_4")]
        Space = 4,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum OutputType
    {
        [EnumMember(Value="None_0")]
        None = 0,
        [EnumMember(Value="Milliamps420_1")]
        Milliamps420 = 1,
        [EnumMember(Value="Milliamps05_2")]
        Milliamps05 = 2,
        [EnumMember(Value="Milliamps020_3")]
        Milliamps020 = 3,
        [EnumMember(Value="Volts05_4")]
        Volts05 = 4,
        [EnumMember(Value="Volts010_5")]
        Volts010 = 5,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum OutputErrorLevel
    {
        [EnumMember(Value="Low_0")]
        Low = 0,
        [EnumMember(Value="High_1")]
        High = 1,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum OutputErrorLevel_1_27
    {
        [EnumMember(Value="Low_0")]
        Low = 0,
        [EnumMember(Value="High_1")]
        High = 1,
        [EnumMember(Value="LastValidValu_2")]
        LastValidValu = 2,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum RelayType
    {
        [EnumMember(Value="Nothing_0")]
        Nothing = 0,
        [EnumMember(Value="Breaker_1")]
        Breaker = 1,
        [EnumMember(Value="BreakerWithBackTransition_2")]
        BreakerWithBackTransition = 2,
        [EnumMember(Value="OneSecondImpulse_3")]
        OneSecondImpulse = 3,
        [EnumMember(Value="THREESecondImpulse_4")]
        THREESecondImpulse = 4,
        [EnumMember(Value="FIVESecondImpuls_5")]
        FIVESecondImpuls = 5,
        [EnumMember(Value="Controllable_6")]
        Controllable = 6,
        [EnumMember(Value="Signaling_7")]
        Signaling = 7,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum RelayTrackableVariable
    {
        [EnumMember(Value="Current_0")]
        Current = 0,
        [EnumMember(Value="PV_1")]
        PV = 1,
        [EnumMember(Value="Percent_2")]
        Percent = 2,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum RelayTrackableVariable_1_27
    {
        [EnumMember(Value="Current_0")]
        Current = 0,
        [EnumMember(Value="PV_1")]
        PV = 1,
        [EnumMember(Value="Percent_2")]
        Percent = 2,
        [EnumMember(Value="BatteryCharge_3")]
        BatteryCharge = 3,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum RelayStatus
    {
        [EnumMember(Value="NonActive_0")]
        NonActive = 0,
        [EnumMember(Value="Active_1")]
        Active = 1,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum FrequencyRange
    {
        [EnumMember(Value="EU433_0")]
        EU433 = 0,
        [EnumMember(Value="CN24_1")]
        CN24 = 1,
        [EnumMember(Value="AS923_2_2")]
        AS923_2 = 2,
        [EnumMember(Value="AS923_3_3")]
        AS923_3 = 3,
        [EnumMember(Value="AS923_4_4")]
        AS923_4 = 4,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum DataRate
    {
        [EnumMember(Value="DR0_0")]
        DR0 = 0,
        [EnumMember(Value="DR1_1")]
        DR1 = 1,
        [EnumMember(Value="DR2_2")]
        DR2 = 2,
        [EnumMember(Value="DR3_3")]
        DR3 = 3,
        [EnumMember(Value="DR4_4")]
        DR4 = 4,
        [EnumMember(Value="DR5_5")]
        DR5 = 5,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum P2PFrequency
    {
        [EnumMember(Value="Freq865_7MHz_0")]
        Freq865_7MHz = 0,
        [EnumMember(Value="Freq868_7MHz_1")]
        Freq868_7MHz = 1,
        [EnumMember(Value="Freq869_3MHz_2")]
        Freq869_3MHz = 2,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum VerificationStatus
    {
        [EnumMember(Value="Disabled_0")]
        Disabled = 0,
        [EnumMember(Value="ModeActive_1")]
        ModeActive = 1,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum ControlFunctionType
    {
        [EnumMember(Value="Nothing_0")]
        Nothing = 0,
        [EnumMember(Value="WriteSettingsToROM_1")]
        WriteSettingsToROM = 1,
        [EnumMember(Value="WriteSettingsAsFactorySettings_2")]
        WriteSettingsAsFactorySettings = 2,
        [EnumMember(Value="ResetSettingsAsFactorySettings_3")]
        ResetSettingsAsFactorySettings = 3,
        [EnumMember(Value="RebootDevice_4")]
        RebootDevice = 4,
        [EnumMember(Value="SetDateTime_5")]
        SetDateTime = 5,
        [EnumMember(Value="OnOffVerificationMode_6")]
        OnOffVerificationMode = 6,
        [EnumMember(Value="SetRelay1State_7")]
        SetRelay1State = 7,
        [EnumMember(Value="SetRelay2State_8")]
        SetRelay2State = 8,
        [EnumMember(Value="SetAnalogOutput1Value_9")]
        SetAnalogOutput1Value = 9,
        [EnumMember(Value="SetAnalogOutput2Value_10")]
        SetAnalogOutput2Value = 10,
        [EnumMember(Value="SetAnalogOutput3Value_11")]
        SetAnalogOutput3Value = 11,
        [EnumMember(Value="SetAnalogOutput4Value_12")]
        SetAnalogOutput4Value = 12,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum R1_D1_Rs485BaudRating
    {
        [EnumMember(Value="Baud9600_0")]
        Baud9600 = 0,
        [EnumMember(Value="Baud19200_1")]
        Baud19200 = 1,
        [EnumMember(Value="Baud38400_2")]
        Baud38400 = 2,
        [EnumMember(Value="Baud57600_3")]
        Baud57600 = 3,
        [EnumMember(Value="Baud115200_4")]
        Baud115200 = 4,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum R1_D1_Rs485StopBits
    {
        [EnumMember(Value="OneBit_0")]
        OneBit = 0,
        [EnumMember(Value="TwoBits_1")]
        TwoBits = 1,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum Pi001M_SensorType : int
    {
        [EnumMember(Value="Pt100_0")]
        Pt100 = 0,
        [EnumMember(Value="Pt1000_1")]
        Pt1000 = 1,
        [EnumMember(Value="Pt10_2")]
        Pt10 = 2,
        [EnumMember(Value="Pt500_3")]
        Pt500 = 3,
        [EnumMember(Value="Pt800_4")]
        Pt800 = 4,
        [EnumMember(Value="Cu10_5")]
        Cu10 = 5,
        [EnumMember(Value="Cu50_6")]
        Cu50 = 6,
        [EnumMember(Value="Cu100_7")]
        Cu100 = 7,
        [EnumMember(Value="Tp_A1_8")]
        Tp_A1 = 8,
        [EnumMember(Value="Tp_A2_9")]
        Tp_A2 = 9,
        [EnumMember(Value="Tp_A3_10")]
        Tp_A3 = 10,
        [EnumMember(Value="Tp_Ha_K_11")]
        Tp_Ha_K = 11,
        [EnumMember(Value="Tp_Jk_J_12")]
        Tp_Jk_J = 12,
        [EnumMember(Value="Tp_Pp_R_13")]
        Tp_Pp_R = 13,
        [EnumMember(Value="Tp_Pp_S_14")]
        Tp_Pp_S = 14,
        [EnumMember(Value="Tp_Mk_T_15")]
        Tp_Mk_T = 15,
        [EnumMember(Value="Tp_Hkn_E_16")]
        Tp_Hkn_E = 16,
        [EnumMember(Value="Tp_Pr_B_17")]
        Tp_Pr_B = 17,
        [EnumMember(Value="Tp_Nn_N_18")]
        Tp_Nn_N = 18,
    }
    
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0"), DataContract(Namespace = "http://www.devices.example/PointOpcUaTypesModel/Types.xsd")]
    public enum DeviceType : int
    {
        [EnumMember(Value="BaseStation_R1_D_0")]
        BaseStation_R1_D = 0,
        [EnumMember(Value="BaseStation_R1_D_1_27v_1")]
        BaseStation_R1_D_1_27v = 1,
        [EnumMember(Value="Pi001M_2")]
        Pi001M = 2,
    }
}
