using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Opc.Ua;

#pragma warning disable 1591 // missing comments 

namespace Point
{
    /// <summary>
    /// A collection of RadioModuleStatus objects.
    /// </summary>
    [CollectionDataContractAttribute(Name = "ListOfRadioModuleStatus", Namespace = "http://www.vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName = "RadioModuleStatus")]
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class RadioModuleStatusCollection : List<RadioModuleStatus>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the collection with default values.
        /// </summary>
        public RadioModuleStatusCollection() {}
        
        /// <summary>
        /// Initializes the collection with an initial capacity.
        /// </summary>
        public RadioModuleStatusCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with another collection.
        /// </summary>
        public RadioModuleStatusCollection(IEnumerable<RadioModuleStatus> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator RadioModuleStatusCollection(RadioModuleStatus[] values)
        {
            if (values != null)
            {
                return new RadioModuleStatusCollection(values);
            }
            
            return new RadioModuleStatusCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator RadioModuleStatus[](RadioModuleStatusCollection values)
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
            return (RadioModuleStatusCollection)this.MemberwiseClone();
        }

        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        public new object MemberwiseClone()
        {
            RadioModuleStatusCollection clone = new RadioModuleStatusCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((RadioModuleStatus)Utils.Clone(this[ii]));
            }
            
            return clone;
        }
        #endregion
    }
}
