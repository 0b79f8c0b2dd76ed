using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using Opc.Ua;

#pragma warning disable 1591 // missing comments 

namespace Point
{
    /// <summary>
    /// A collection of ErrorFlag objects.
    /// </summary>
    [CollectionDataContractAttribute(Name = "ListOfErrorFlag", Namespace = "http://www.vendor.example/PointOpcUaTypesModel/Types.xsd", ItemName = "ErrorFlag")]
    [GeneratedCode("Opc.Ua.ModelCompiler", "1.0.0.0")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    public class ErrorFlagCollection : List<ErrorFlag>, ICloneable
    {
        #region Constructors
        /// <summary>
        /// Initializes the collection with default values.
        /// </summary>
        public ErrorFlagCollection() {}
        
        /// <summary>
        /// Initializes the collection with an initial capacity.
        /// </summary>
        public ErrorFlagCollection(int capacity) : base(capacity) {}

        /// <summary>
        /// Initializes the collection with another collection.
        /// </summary>
        public ErrorFlagCollection(IEnumerable<ErrorFlag> collection) : base(collection) {}

        /// <summary>
        /// Converts an array to a collection.
        /// </summary>
        public static implicit operator ErrorFlagCollection(ErrorFlag[] values)
        {
            if (values != null)
            {
                return new ErrorFlagCollection(values);
            }
            
            return new ErrorFlagCollection();
        }

        /// <summary>
        /// Converts a collection to an array.
        /// </summary>
        public static explicit operator ErrorFlag[](ErrorFlagCollection values)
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
            return (ErrorFlagCollection)this.MemberwiseClone();
        }

        /// <summary>
        /// Creates a deep copy of the collection.
        /// </summary>
        public new object MemberwiseClone()
        {
            ErrorFlagCollection clone = new ErrorFlagCollection(this.Count);
            
            for (int ii = 0; ii < this.Count; ii++)
            {
                clone.Add((ErrorFlag)Utils.Clone(this[ii]));
            }
            
            return clone;
        }
        #endregion
    }
}
