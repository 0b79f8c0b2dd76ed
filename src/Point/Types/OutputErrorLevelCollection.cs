using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Opc.Ua;

#pragma warning disable 1591 // missing comments 

namespace Point
{
    /// <summary>
    /// A collection of OutputErrorLevel objects.
    /// </summary>
    [CollectionDataContractAttribute(Name = "ListOfOutputErrorLevel", Namespace = "http://www.vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName = "OutputErrorLevel")]
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class OutputErrorLevelCollection : List<OutputErrorLevel>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the collection with default values.
        /// </summary>
        public OutputErrorLevelCollection() {}
        
        /// <summary>
        /// Initializes the collection with an initial capacity.
        /// </summary>
        public OutputErrorLevelCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with another collection.
        /// </summary>
        public OutputErrorLevelCollection(IEnumerable<OutputErrorLevel> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator OutputErrorLevelCollection(OutputErrorLevel[] values)
        {
            if (values != null)
            {
                return new OutputErrorLevelCollection(values);
            }
            
            return new OutputErrorLevelCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator OutputErrorLevel[](OutputErrorLevelCollection values)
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
            return (OutputErrorLevelCollection)this.MemberwiseClone();
        }

        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        public new object MemberwiseClone()
        {
            OutputErrorLevelCollection clone = new OutputErrorLevelCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((OutputErrorLevel)Utils.Clone(this[ii]));
            }
            
            return clone;
        }
        #endregion
    }
}
