using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Opc.Ua;

namespace Point
{
    #region OutputErrorLevel_1_27 Collection Class
    /// <summary>
    /// A collection of OutputErrorLevel_1_27 objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfOutputErrorLevel_1_27", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="OutputErrorLevel_1_27")]
    public class OutputErrorLevel_1_27Collection : List<OutputErrorLevel_1_27>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public OutputErrorLevel_1_27Collection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public OutputErrorLevel_1_27Collection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public OutputErrorLevel_1_27Collection(IEnumerable<OutputErrorLevel_1_27> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator OutputErrorLevel_1_27Collection(OutputErrorLevel_1_27[] values)
        {
            if (values != null)
            {
                return new OutputErrorLevel_1_27Collection(values);
            }

            return new OutputErrorLevel_1_27Collection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator OutputErrorLevel_1_27[](OutputErrorLevel_1_27Collection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (OutputErrorLevel_1_27Collection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            OutputErrorLevel_1_27Collection clone = new OutputErrorLevel_1_27Collection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((OutputErrorLevel_1_27)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region RelayType Collection Class
    /// <summary>
    /// A collection of RelayType objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfRelayType", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="RelayType")]
    public class RelayTypeCollection : List<RelayType>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public RelayTypeCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public RelayTypeCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public RelayTypeCollection(IEnumerable<RelayType> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator RelayTypeCollection(RelayType[] values)
        {
            if (values != null)
            {
                return new RelayTypeCollection(values);
            }

            return new RelayTypeCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator RelayType[](RelayTypeCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (RelayTypeCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            RelayTypeCollection clone = new RelayTypeCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((RelayType)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region RelayTrackableVariable Collection Class
    /// <summary>
    /// A collection of RelayTrackableVariable objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfRelayTrackableVariable", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="RelayTrackableVariable")]
    public class RelayTrackableVariableCollection : List<RelayTrackableVariable>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public RelayTrackableVariableCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public RelayTrackableVariableCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public RelayTrackableVariableCollection(IEnumerable<RelayTrackableVariable> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator RelayTrackableVariableCollection(RelayTrackableVariable[] values)
        {
            if (values != null)
            {
                return new RelayTrackableVariableCollection(values);
            }

            return new RelayTrackableVariableCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator RelayTrackableVariable[](RelayTrackableVariableCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (RelayTrackableVariableCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            RelayTrackableVariableCollection clone = new RelayTrackableVariableCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((RelayTrackableVariable)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region RelayTrackableVariable_1_27 Collection Class
    /// <summary>
    /// A collection of RelayTrackableVariable_1_27 objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfRelayTrackableVariable_1_27", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="RelayTrackableVariable_1_27")]
    public class RelayTrackableVariable_1_27Collection : List<RelayTrackableVariable_1_27>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public RelayTrackableVariable_1_27Collection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public RelayTrackableVariable_1_27Collection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public RelayTrackableVariable_1_27Collection(IEnumerable<RelayTrackableVariable_1_27> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator RelayTrackableVariable_1_27Collection(RelayTrackableVariable_1_27[] values)
        {
            if (values != null)
            {
                return new RelayTrackableVariable_1_27Collection(values);
            }

            return new RelayTrackableVariable_1_27Collection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator RelayTrackableVariable_1_27[](RelayTrackableVariable_1_27Collection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (RelayTrackableVariable_1_27Collection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            RelayTrackableVariable_1_27Collection clone = new RelayTrackableVariable_1_27Collection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((RelayTrackableVariable_1_27)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region RelayStatus Collection Class
    /// <summary>
    /// A collection of RelayStatus objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfRelayStatus", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="RelayStatus")]
    public class RelayStatusCollection : List<RelayStatus>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public RelayStatusCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public RelayStatusCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public RelayStatusCollection(IEnumerable<RelayStatus> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator RelayStatusCollection(RelayStatus[] values)
        {
            if (values != null)
            {
                return new RelayStatusCollection(values);
            }

            return new RelayStatusCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator RelayStatus[](RelayStatusCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (RelayStatusCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            RelayStatusCollection clone = new RelayStatusCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((RelayStatus)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region RelayTrigger Collection Class
    /// <summary>
    /// A collection of RelayTrigger objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfRelayTrigger", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="RelayTrigger")]
    public class RelayTriggerCollection : List<RelayTrigger>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public RelayTriggerCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public RelayTriggerCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public RelayTriggerCollection(IEnumerable<RelayTrigger> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator RelayTriggerCollection(RelayTrigger[] values)
        {
            if (values != null)
            {
                return new RelayTriggerCollection(values);
            }

            return new RelayTriggerCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator RelayTrigger[](RelayTriggerCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (RelayTriggerCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            RelayTriggerCollection clone = new RelayTriggerCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((RelayTrigger)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region FrequencyRange Collection Class
    /// <summary>
    /// A collection of FrequencyRange objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfFrequencyRange", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="FrequencyRange")]
    public class FrequencyRangeCollection : List<FrequencyRange>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public FrequencyRangeCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public FrequencyRangeCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public FrequencyRangeCollection(IEnumerable<FrequencyRange> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator FrequencyRangeCollection(FrequencyRange[] values)
        {
            if (values != null)
            {
                return new FrequencyRangeCollection(values);
            }

            return new FrequencyRangeCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator FrequencyRange[](FrequencyRangeCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (FrequencyRangeCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            FrequencyRangeCollection clone = new FrequencyRangeCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((FrequencyRange)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region DataRate Collection Class
    /// <summary>
    /// A collection of DataRate objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfDataRate", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="DataRate")]
    public class DataRateCollection : List<DataRate>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public DataRateCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public DataRateCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public DataRateCollection(IEnumerable<DataRate> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator DataRateCollection(DataRate[] values)
        {
            if (values != null)
            {
                return new DataRateCollection(values);
            }

            return new DataRateCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator DataRate[](DataRateCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (DataRateCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            DataRateCollection clone = new DataRateCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((DataRate)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region P2PFrequency Collection Class
    /// <summary>
    /// A collection of P2PFrequency objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfP2PFrequency", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="P2PFrequency")]
    public class P2PFrequencyCollection : List<P2PFrequency>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public P2PFrequencyCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public P2PFrequencyCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public P2PFrequencyCollection(IEnumerable<P2PFrequency> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator P2PFrequencyCollection(P2PFrequency[] values)
        {
            if (values != null)
            {
                return new P2PFrequencyCollection(values);
            }

            return new P2PFrequencyCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator P2PFrequency[](P2PFrequencyCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (P2PFrequencyCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            P2PFrequencyCollection clone = new P2PFrequencyCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((P2PFrequency)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region SendReceivingDataAcknowledgment Collection Class
    /// <summary>
    /// A collection of SendReceivingDataAcknowledgment objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfSendReceivingDataAcknowledgment", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="SendReceivingDataAcknowledgment")]
    public class SendReceivingDataAcknowledgmentCollection : List<SendReceivingDataAcknowledgment>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public SendReceivingDataAcknowledgmentCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public SendReceivingDataAcknowledgmentCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public SendReceivingDataAcknowledgmentCollection(IEnumerable<SendReceivingDataAcknowledgment> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator SendReceivingDataAcknowledgmentCollection(SendReceivingDataAcknowledgment[] values)
        {
            if (values != null)
            {
                return new SendReceivingDataAcknowledgmentCollection(values);
            }

            return new SendReceivingDataAcknowledgmentCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator SendReceivingDataAcknowledgment[](SendReceivingDataAcknowledgmentCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (SendReceivingDataAcknowledgmentCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            SendReceivingDataAcknowledgmentCollection clone = new SendReceivingDataAcknowledgmentCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((SendReceivingDataAcknowledgment)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region SIUnit Collection Class
    /// <summary>
    /// A collection of SIUnit objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfSIUnit", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="SIUnit")]
    public class SIUnitCollection : List<SIUnit>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public SIUnitCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public SIUnitCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public SIUnitCollection(IEnumerable<SIUnit> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator SIUnitCollection(SIUnit[] values)
        {
            if (values != null)
            {
                return new SIUnitCollection(values);
            }

            return new SIUnitCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator SIUnit[](SIUnitCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (SIUnitCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            SIUnitCollection clone = new SIUnitCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((SIUnit)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region VerificationStatus Collection Class
    /// <summary>
    /// A collection of VerificationStatus objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfVerificationStatus", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="VerificationStatus")]
    public class VerificationStatusCollection : List<VerificationStatus>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public VerificationStatusCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public VerificationStatusCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public VerificationStatusCollection(IEnumerable<VerificationStatus> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator VerificationStatusCollection(VerificationStatus[] values)
        {
            if (values != null)
            {
                return new VerificationStatusCollection(values);
            }

            return new VerificationStatusCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator VerificationStatus[](VerificationStatusCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (VerificationStatusCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            VerificationStatusCollection clone = new VerificationStatusCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((VerificationStatus)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region ControlFunctionType Collection Class
    /// <summary>
    /// A collection of ControlFunctionType objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfControlFunctionType", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="ControlFunctionType")]
    public class ControlFunctionTypeCollection : List<ControlFunctionType>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public ControlFunctionTypeCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public ControlFunctionTypeCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public ControlFunctionTypeCollection(IEnumerable<ControlFunctionType> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator ControlFunctionTypeCollection(ControlFunctionType[] values)
        {
            if (values != null)
            {
                return new ControlFunctionTypeCollection(values);
            }

            return new ControlFunctionTypeCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator ControlFunctionType[](ControlFunctionTypeCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (ControlFunctionTypeCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            ControlFunctionTypeCollection clone = new ControlFunctionTypeCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((ControlFunctionType)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region Rs485BaudRating Collection Class
    /// <summary>
    /// A collection of Rs485BaudRating objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfRs485BaudRating", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="Rs485BaudRating")]
    public class Rs485BaudRatingCollection : List<Rs485BaudRating>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public Rs485BaudRatingCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public Rs485BaudRatingCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public Rs485BaudRatingCollection(IEnumerable<Rs485BaudRating> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator Rs485BaudRatingCollection(Rs485BaudRating[] values)
        {
            if (values != null)
            {
                return new Rs485BaudRatingCollection(values);
            }

            return new Rs485BaudRatingCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator Rs485BaudRating[](Rs485BaudRatingCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (Rs485BaudRatingCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            Rs485BaudRatingCollection clone = new Rs485BaudRatingCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((Rs485BaudRating)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region Rs485StopBits Collection Class
    /// <summary>
    /// A collection of Rs485StopBits objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfRs485StopBits", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="Rs485StopBits")]
    public class Rs485StopBitsCollection : List<Rs485StopBits>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public Rs485StopBitsCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public Rs485StopBitsCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public Rs485StopBitsCollection(IEnumerable<Rs485StopBits> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator Rs485StopBitsCollection(Rs485StopBits[] values)
        {
            if (values != null)
            {
                return new Rs485StopBitsCollection(values);
            }

            return new Rs485StopBitsCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator Rs485StopBits[](Rs485StopBitsCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (Rs485StopBitsCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            Rs485StopBitsCollection clone = new Rs485StopBitsCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((Rs485StopBits)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region R1_D1_Rs485BaudRating Collection Class
    /// <summary>
    /// A collection of R1_D1_Rs485BaudRating objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfR1_D1_Rs485BaudRating", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="R1_D1_Rs485BaudRating")]
    public class R1_D1_Rs485BaudRatingCollection : List<R1_D1_Rs485BaudRating>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public R1_D1_Rs485BaudRatingCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public R1_D1_Rs485BaudRatingCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public R1_D1_Rs485BaudRatingCollection(IEnumerable<R1_D1_Rs485BaudRating> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator R1_D1_Rs485BaudRatingCollection(R1_D1_Rs485BaudRating[] values)
        {
            if (values != null)
            {
                return new R1_D1_Rs485BaudRatingCollection(values);
            }

            return new R1_D1_Rs485BaudRatingCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator R1_D1_Rs485BaudRating[](R1_D1_Rs485BaudRatingCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (R1_D1_Rs485BaudRatingCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            R1_D1_Rs485BaudRatingCollection clone = new R1_D1_Rs485BaudRatingCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((R1_D1_Rs485BaudRating)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region R1_D1_Rs485StopBits Collection Class
    /// <summary>
    /// A collection of R1_D1_Rs485StopBits objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfR1_D1_Rs485StopBits", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="R1_D1_Rs485StopBits")]
    public class R1_D1_Rs485StopBitsCollection : List<R1_D1_Rs485StopBits>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public R1_D1_Rs485StopBitsCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public R1_D1_Rs485StopBitsCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public R1_D1_Rs485StopBitsCollection(IEnumerable<R1_D1_Rs485StopBits> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator R1_D1_Rs485StopBitsCollection(R1_D1_Rs485StopBits[] values)
        {
            if (values != null)
            {
                return new R1_D1_Rs485StopBitsCollection(values);
            }

            return new R1_D1_Rs485StopBitsCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator R1_D1_Rs485StopBits[](R1_D1_Rs485StopBitsCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (R1_D1_Rs485StopBitsCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            R1_D1_Rs485StopBitsCollection clone = new R1_D1_Rs485StopBitsCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((R1_D1_Rs485StopBits)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region Pi001M_SensorType Collection Class
    /// <summary>
    /// A collection of Pi001M_SensorType objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfPi001M_SensorType", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="Pi001M_SensorType")]
    public class Pi001M_SensorTypeCollection : List<Pi001M_SensorType>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public Pi001M_SensorTypeCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public Pi001M_SensorTypeCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public Pi001M_SensorTypeCollection(IEnumerable<Pi001M_SensorType> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator Pi001M_SensorTypeCollection(Pi001M_SensorType[] values)
        {
            if (values != null)
            {
                return new Pi001M_SensorTypeCollection(values);
            }

            return new Pi001M_SensorTypeCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator Pi001M_SensorType[](Pi001M_SensorTypeCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (Pi001M_SensorTypeCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            Pi001M_SensorTypeCollection clone = new Pi001M_SensorTypeCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((Pi001M_SensorType)Utils.Clone(this[ii]));
            }

            return clone;
        }
        #endregion
    }
    #endregion

    #region DeviceType Collection Class
    /// <summary>
    /// A collection of DeviceType objects.
    /// </summary>
    [GeneratedCodeAttribute("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [ExcludeFromCodeCoverage]
    [CollectionDataContract(Name = "ListOfDeviceType", Namespace = "http://www.opcua-vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName="DeviceType")]
    public class DeviceTypeCollection : List<DeviceType>, ICloneable
    {
        #region Public Methods
        /// <summary>
        /// Initializes an empty collection.
        /// </summary>
        public DeviceTypeCollection() {}

        /// <summary>
        /// Initializes the collection with the specified capacity.
        /// </summary>
        public DeviceTypeCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with the specified collection.
        /// </summary>
        public DeviceTypeCollection(IEnumerable<DeviceType> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator DeviceTypeCollection(DeviceType[] values)
        {
            if (values != null)
            {
                return new DeviceTypeCollection(values);
            }

            return new DeviceTypeCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator DeviceType[](DeviceTypeCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }

            return null;
        }
        
        /// <summary>
        /// Clones the collection.
        /// </summary>	
        public object Clone()
        {
            return (DeviceTypeCollection)this.MemberwiseClone();
        }
        
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>	
        public object MemberwiseClone()
        {            
            DeviceTypeCollection clone = new DeviceTypeCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((DeviceType)Utils.Clone(this[ii]));
            }

            return clone;
        }        
        #endregion
    }
    #endregion

}
