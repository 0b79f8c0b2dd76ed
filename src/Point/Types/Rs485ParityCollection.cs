using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Opc.Ua;

#pragma warning disable 1591 // missing comments 

namespace Point
{
    /// <summary>
    /// A collection of Rs485Parity objects.
    /// </summary>
    [CollectionDataContractAttribute(Name = "ListOfRs485Parity", Namespace = "http://www.vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName = "Rs485Parity")]
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class Rs485ParityCollection : List<Rs485Parity>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the collection with default values.
        /// </summary>
        public Rs485ParityCollection() {}
        
        /// <summary>
        /// Initializes the collection with an initial capacity.
        /// </summary>
        public Rs485ParityCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with another collection.
        /// </summary>
        public Rs485ParityCollection(IEnumerable<Rs485Parity> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator Rs485ParityCollection(Rs485Parity[] values)
        {
            if (values != null)
            {
                return new Rs485ParityCollection(values);
            }
            
            return new Rs485ParityCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator Rs485Parity[](Rs485ParityCollection values)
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
            return (Rs485ParityCollection)this.MemberwiseClone();
        }

        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        public new object MemberwiseClone()
        {
            Rs485ParityCollection clone = new Rs485ParityCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((Rs485Parity)Utils.Clone(this[ii]));
            }
            
            return clone;
        }
        #endregion
    }
}
