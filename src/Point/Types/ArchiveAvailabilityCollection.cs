using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Opc.Ua;

#pragma warning disable 1591 // missing comments 

namespace Point
{
    /// <summary>
    /// A collection of ArchiveAvailability objects.
    /// </summary>
    [CollectionDataContractAttribute(Name = "ListOfArchiveAvailability", Namespace = "http://www.vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName = "ArchiveAvailability")]
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ArchiveAvailabilityCollection : List<ArchiveAvailability>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the collection with default values.
        /// </summary>
        public ArchiveAvailabilityCollection() {}
        
        /// <summary>
        /// Initializes the collection with an initial capacity.
        /// </summary>
        public ArchiveAvailabilityCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with another collection.
        /// </summary>
        public ArchiveAvailabilityCollection(IEnumerable<ArchiveAvailability> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator ArchiveAvailabilityCollection(ArchiveAvailability[] values)
        {
            if (values != null)
            {
                return new ArchiveAvailabilityCollection(values);
            }
            
            return new ArchiveAvailabilityCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator ArchiveAvailability[](ArchiveAvailabilityCollection values)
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
            return (ArchiveAvailabilityCollection)this.MemberwiseClone();
        }

        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        public new object MemberwiseClone()
        {
            ArchiveAvailabilityCollection clone = new ArchiveAvailabilityCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((ArchiveAvailability)Utils.Clone(this[ii]));
            }
            
            return clone;
        }
        #endregion
    }
}
