using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Opc.Ua;

#pragma warning disable 1591 // missing comments 

namespace Point
{
    /// <summary>
    /// A collection of ConverterStatus objects.
    /// </summary>
    [CollectionDataContractAttribute(Name = "ListOfConverterStatus", Namespace = "http://www.vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName = "ConverterStatus")]
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ConverterStatusCollection : List<ConverterStatus>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the collection with default values.
        /// </summary>
        public ConverterStatusCollection() {}
        
        /// <summary>
        /// Initializes the collection with an initial capacity.
        /// </summary>
        public ConverterStatusCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with another collection.
        /// </summary>
        public ConverterStatusCollection(IEnumerable<ConverterStatus> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator ConverterStatusCollection(ConverterStatus[] values)
        {
            if (values != null)
            {
                return new ConverterStatusCollection(values);
            }
            
            return new ConverterStatusCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator ConverterStatus[](ConverterStatusCollection values)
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
            return (ConverterStatusCollection)this.MemberwiseClone();
        }

        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        public new object MemberwiseClone()
        {
            ConverterStatusCollection clone = new ConverterStatusCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((ConverterStatus)Utils.Clone(this[ii]));
            }
            
            return clone;
        }
        #endregion
    }
}
