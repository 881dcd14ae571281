using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.EasyOpc.DataAccess.AddressSpace;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// Defines values for a node in the OPC-DA address space, representing a property.
    /// </summary>
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DAPropertyBrowseNode : IDAPropertyBrowseNode
    {
        /// <summary>
        /// Determines whether specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns><b>true</b> if the specified object is equal to the current object; otherwise, <b>false</b>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] DAPropertyBrowseNode other)
        {
            // This null test runs through the overloaded ==, which goes through object.Equals and
            // so does not recurse.
            if (other == null)
                throw new ArgumentNullException(nameof(other), "value can not be a null reference (Nothing in Visual Basic)");

            // The static Equals compares PropertyElement because it can be null; the three
            // descriptors are called directly.
            return Equals(PropertyElement, other.PropertyElement) && PropertyDescriptor.Equals(other.PropertyDescriptor) && ServerDescriptor.Equals(other.ServerDescriptor) && NodeDescriptor.Equals(other.NodeDescriptor);
        }

        /// <summary>
        /// Determines whether specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// <b>true</b> if the specified object is equal to the current object; otherwise, <b>false</b>.
        /// </returns>        
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact runtime type match keeps equality symmetric with subclasses.
            if (obj.GetType() != GetType()) return false;
            return Equals((DAPropertyBrowseNode)obj);
        }

        /// <summary>
        /// Serves as a hash function for this type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current object.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // A null PropertyElement contributes 0, matching Equals where two nulls compare
                // equal; the same four members are used as in Equals.
                int result = PropertyElement != null ? PropertyElement.GetHashCode() : 0;
                result = (result * 397) ^ PropertyDescriptor.GetHashCode();
                result = (result * 397) ^ ServerDescriptor.GetHashCode();
                result = (result * 397) ^ NodeDescriptor.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // Shows the property descriptor only, without node or server.
            return PropertyDescriptor.ToString();
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns><b>true</b> if the specified operands are equal, <b>false</b> otherwise.</returns>
        public static bool operator ==([CanBeNull] DAPropertyBrowseNode left, [CanBeNull] DAPropertyBrowseNode right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns><b>true</b> if the specified operands are not equal, <b>false</b> otherwise.</returns>
        public static bool operator !=([CanBeNull] DAPropertyBrowseNode left, [CanBeNull] DAPropertyBrowseNode right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor">The OPC server descriptor.</param>
        /// <param name="nodeDescriptor">The OPC-DA node descriptor.</param>
        /// <param name="propertyDescriptor">The OPC-DA property descriptor.</param>
        /// <exception cref="ArgumentNullException"><paramref name="serverDescriptor"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="nodeDescriptor"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="propertyDescriptor"/> is <b>null</b>.</exception>
        public DAPropertyBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor)
            : this(serverDescriptor, nodeDescriptor, propertyDescriptor, null)
        {
            // The chained private constructor runs first and does no checks, so a null argument is
            // only rejected here, after the properties are assigned; the exception still prevents
            // the object from being returned.
            if (ReferenceEquals(serverDescriptor, null))
                throw new ArgumentNullException(nameof(serverDescriptor), "value can not be a null reference (Nothing in Visual Basic)");
            if (ReferenceEquals(nodeDescriptor, null))
                throw new ArgumentNullException(nameof(nodeDescriptor), "value can not be a null reference (Nothing in Visual Basic)");
            if (ReferenceEquals(propertyDescriptor, null))
                throw new ArgumentNullException(nameof(propertyDescriptor), "value can not be a null reference (Nothing in Visual Basic)");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor">The OPC server descriptor.</param>
        /// <param name="nodeDescriptor">The OPC-DA node descriptor.</param>
        /// <param name="propertyElement">The <see cref="DAPropertyElement"/> object for the property.</param>
        internal DAPropertyBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyElement propertyElement)
            : this(serverDescriptor, nodeDescriptor, propertyElement, propertyElement)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPropertyBrowseNode"/> class.
        /// </summary>
        /// <param name="serverDescriptor">The OPC server descriptor.</param>
        /// <param name="nodeDescriptor">The OPC-DA node descriptor.</param>
        /// <param name="propertyDescriptor">The OPC-DA property descriptor.</param>
        /// <param name="propertyElement">The <see cref="DAPropertyElement"/> object for the property.</param>
        private DAPropertyBrowseNode([NotNull] ServerDescriptor serverDescriptor, [NotNull] DANodeDescriptor nodeDescriptor, [NotNull] DAPropertyDescriptor propertyDescriptor, [CanBeNull] DAPropertyElement propertyElement)
        {
            // Does no checks; each public or internal caller is responsible for the null rules on
            // its arguments.
            ServerDescriptor = serverDescriptor;
            NodeDescriptor = nodeDescriptor;
            PropertyDescriptor = propertyDescriptor;
            // The element may be null, as the public three-argument constructor always passes it.
            PropertyElement = propertyElement;
        }

        /// <summary>
        /// Gets the OPC-DA node descriptor.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        [Description("Gets the OPC-DA node descriptor.")]
        public DANodeDescriptor NodeDescriptor { get; private set; }

        /// <summary>
        /// Gets the OPC server descriptor.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [NotNull]
        [Description("Gets the OPC server descriptor.")]
        public ServerDescriptor ServerDescriptor { get; private set; }

        /// <summary>
        /// Gets the OPC-DA property descriptor.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Gets the OPC-DA property descriptor.")]
        public DAPropertyDescriptor PropertyDescriptor { get; private set; }

        /// <summary>
        /// Gets information about the OPC-DA property.
        /// </summary>
        [DefaultValue(null)]
        [Description("Gets the information about the OPC-DA property.")]
        [CanBeNull]
        public DAPropertyElement PropertyElement { get; private set; }
    }
}
