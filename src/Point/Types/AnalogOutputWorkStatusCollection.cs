using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Opc.Ua;

#pragma warning disable 1591 // missing comments 

namespace Point
{
    /// <summary>
    /// A collection of AnalogOutputWorkStatus objects.
    /// </summary>
    [CollectionDataContractAttribute(Name = "ListOfAnalogOutputWorkStatus", Namespace = "http://www.vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName = "AnalogOutputWorkStatus")]
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class AnalogOutputWorkStatusCollection : List<AnalogOutputWorkStatus>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the collection with default values.
        /// </summary>
        public AnalogOutputWorkStatusCollection() {}
        
        /// <summary>
        /// Initializes the collection with an initial capacity.
        /// </summary>
        public AnalogOutputWorkStatusCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with another collection.
        /// </summary>
        public AnalogOutputWorkStatusCollection(IEnumerable<AnalogOutputWorkStatus> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator AnalogOutputWorkStatusCollection(AnalogOutputWorkStatus[] values)
        {
            if (values != null)
            {
                return new AnalogOutputWorkStatusCollection(values);
            }
            
            return new AnalogOutputWorkStatusCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator AnalogOutputWorkStatus[](AnalogOutputWorkStatusCollection values)
        {
            if (values != null)
            {
                return values.ToArray();
            }
            
            return null;
        }
        #endregion

        #region ICloneable Methods
        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        public object Clone()
        {
            return (AnalogOutputWorkStatusCollection)this.MemberwiseClone();
        }

        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        public new object MemberwiseClone()
        {
            AnalogOutputWorkStatusCollection clone = new AnalogOutputWorkStatusCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((AnalogOutputWorkStatus)Utils.Clone(this[ii]));
            }
            
            return clone;
        }
        #endregion
    }
}
