using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.OperationModel;

#pragma warning disable 618

namespace BriviNex.EasyOpc.UA.Connectivity
{
    /// <summary>
    /// An OPC Attribute Point.
    /// </summary>
    /// <seealso href="@ua_points" />
    [ComVisible(false)]
    [CLSCompliant(true)]
    [ToolboxBitmap(typeof (UAAttributePoint))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UAAttributePoint : UAPoint, ICloneable
    {
        /// <summary>
        /// Default value of the <see cref="AttributeId"/> property:
        /// <see cref="UAAttributeId.Value"/>.
        /// </summary>
        public const UAAttributeId DefaultAttributeId = UAAttributeId.Value;

        /// <summary>
        /// Backing storage for the <see cref="AttributeId"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAAttributeId _attributeId;

        /// <summary>
        /// Backing storage for the <see cref="IndexRangeList"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UAIndexRangeList _indexRangeList;

        /// <summary>
        /// Backing storage for the <see cref="NodeDescriptor"/> property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private UANodeDescriptor _nodeDescriptor;

        /// <summary>
        /// Initializes a new instance of the <see cref="UAAttributePoint"/> class.
        /// </summary>
        public UAAttributePoint()
            : this(UAEndpointDescriptor.Null, UANodeDescriptor.Null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAAttributePoint"/> class.
        /// </summary>
        /// <param name="endpointDescriptor">Value to use.</param>
        /// <param name="nodeDescriptor">Value to use.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAAttributePoint([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
            : this(endpointDescriptor, nodeDescriptor, DefaultAttributeId)
        {
            // Restates the non-null preconditions on this overload as well, so its own contract
            // shows them; the chained constructor receives the same two arguments.
            Contract.Requires<ArgumentNullException>(!(endpointDescriptor == null), "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(!(nodeDescriptor == null), "nodeDescriptor");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAAttributePoint"/> class.
        /// </summary>
        /// <param name="endpointDescriptor">Value to use.</param>
        /// <param name="nodeDescriptor">Value to use.</param>
        /// <param name="attributeId">Value to use.</param>
        /// <param name="indexRangeList">Value to use.</param>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAAttributePoint([NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor, UAAttributeId attributeId, [NotNull] UAIndexRangeList indexRangeList)
            : base(endpointDescriptor)
        {
            // Null is rejected for all three reference arguments so the [NotNull] fields below
            // never start out null.
            Contract.Requires<ArgumentNullException>(!(endpointDescriptor == null), "endpointDescriptor");
            Contract.Requires<ArgumentNullException>(!(nodeDescriptor == null), "nodeDescriptor");
            Contract.Requires<ArgumentNullException>(!(indexRangeList == null), "indexRangeList");
            // The descriptor and the list are stored by reference, not copied, so this instance
            // shares them with the caller.
            _nodeDescriptor = nodeDescriptor;
            _attributeId = attributeId;
            _indexRangeList = indexRangeList;
        }

        /// <summary>
        /// Default value of the <see cref="IndexRangeList"/> property:
        /// <see cref="UAIndexRangeList.Empty"/>.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public static UAIndexRangeList DefaultIndexRangeList => UAIndexRangeList.Empty;

        /// <summary>
        /// Default value of the <see cref="NodeDescriptor"/> property:
        /// <see cref="UANodeDescriptor.Null"/>.
        /// </summary>
        [NotNull]
        public static UANodeDescriptor DefaultNodeDescriptor => UANodeDescriptor.Null;

        /// <summary>
        /// Determines whether two specified values are equal.
        /// </summary>
        /// <param name="first">First value to compare.</param>
        /// <param name="second">Second value to compare.</param>
        /// <returns>
        /// <b>true</b> if the two values are equal; otherwise, <b>false</b>.
        /// </returns>
        // ReSharper disable once JetBrains.Annotations.CannotApplyEqualityOperatorToType
        public static bool operator ==([CanBeNull] UAAttributePoint first, [CanBeNull] UAAttributePoint second)
        {
            // ReSharper disable once EqualExpressionComparison
            if (ReferenceEquals(first, second)) return true;
            // The reference test above already made two nulls equal; here exactly one side is
            // null, so the pair differs and Equals is never called on null.
            if (ReferenceEquals(first, null)
                || ReferenceEquals(second, null)) return false;
            // Both sides are non-null here, so the virtual Equals decides, including its
            // exact-type rule.
            return first.Equals(second);
        }

        /// <summary>
        /// Determines whether two specified values are different.
        /// </summary>
        /// <param name="first">First value to compare.</param>
        /// <param name="second">Second value to compare.</param>
        /// <returns>
        /// <b>true</b> if the two values are different; otherwise, <b>false</b>.
        /// </returns>
        // ReSharper disable once JetBrains.Annotations.CannotApplyEqualityOperatorToType
        public static bool operator !=([CanBeNull] UAAttributePoint first, [CanBeNull] UAAttributePoint second)
        {
            // Defined through == so the two operators can never disagree.
            return !(first == second);
        }

        /// <summary>
        /// Conversion from a <see cref="UAAttributePoint"/> to <see cref="BriviNex.EasyOpc.UA.OperationModel.UAAttributeArguments"/>.
        /// </summary>
        [CanBeNull]
        [ContractAnnotation("null => null; notnull => notnull")]
        public static explicit operator UAAttributeArguments([CanBeNull] UAAttributePoint attributePoint)
        {
            // Same path as ToUAAttributeArguments, so the cast and the method give equal results,
            // null included.
            return ToUAAttributeArguments(attributePoint);
        }

        /// <summary>
        /// Converts instance of the <see cref="UAAttributePoint"/> class to an equivalent instance
        /// of the <see cref="BriviNex.EasyOpc.UA.OperationModel.UAAttributeArguments"/> class.
        /// </summary>
        /// <param name="attributePoint">Original value.</param>
        /// <returns>
        /// Converted value.
        /// </returns>
        [CanBeNull]
        [ContractAnnotation("null => null; notnull => notnull")]
        public static UAAttributeArguments ToUAAttributeArguments([CanBeNull] UAAttributePoint attributePoint)
        {
            // Null maps to null instead of throwing, as the contract annotation states.
            if (attributePoint == null) return null;
            // The index range list goes into the arguments along with the other members.
            return new UAAttributeArguments(attributePoint.EndpointDescriptor, attributePoint.NodeDescriptor, attributePoint.AttributeId, attributePoint.IndexRangeList);
        }

        /// <summary>
        /// Gets or sets the OPC node descriptor.
        /// </summary>
        [Description("Gets or sets the OPC node descriptor.")]
        // For making it designer-serializable - start
        [PropertyBehavior(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [NotNull]
        [ValidValues(typeof (UANodeDescriptor))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UANodeDescriptorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof (ArgumentNullException))]
        public UANodeDescriptor NodeDescriptor
        {
            get { return _nodeDescriptor; }
            set
            {
                // Rejects null so the [NotNull] field invariant holds; GetHashCode calls
                // NodeDescriptor.GetHashCode without a check.
                Contract.Requires<ArgumentNullException>(!(value == null), "value");
                _nodeDescriptor = value;
            }
        }

        /// <summary>
        /// Gets or sets the attribute Id.
        /// </summary>
        [Description("Attribute Id. Identifies an attribute of a node.")]
        // For making it designer-serializable - start
        [PropertyBehavior(true)]
        [DefaultValue(DefaultAttributeId)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        // For making it designer-serializable - stop
        [ValidValues(typeof (UAAttributeId))]
        public UAAttributeId AttributeId
        {
            get { return _attributeId; }
            set
            {
                Contract.Requires<ArgumentNullException>(!(value == null), "value");
                _attributeId = value;
            }
        }

        /// <summary>
        /// Gets or sets the list of index ranges for individual array dimensions.
        /// </summary>
        [Category("Object")]
        [Description("List of index ranges for individual array dimensions.")]
        // For making it designer-serializable - start
        [PropertyBehavior(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        // For making it designer-serializable - up to here
        [NotNull]
        [ValidValues(typeof (UAIndexRangeList))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAIndexRangeListInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        // For making it designer-serializable - stop
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public UAIndexRangeList IndexRangeList
        {
            get { return _indexRangeList; }
            set
            {
                // Rejects null so the field stays non-null; ShouldSerializeIndexRangeList and
                // ToUAAttributeArguments read it without a check.
                Contract.Requires<ArgumentNullException>(!(value == null), "value");
                _indexRangeList = value;
            }
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>
        /// Cloned object.
        /// </returns>
        [NotNull]
        public UAAttributePoint Clone()
        {
            // Typed clone; ICloneable.Clone forwards here, so both produce the same kind of copy.
            return new UAAttributePoint(this);
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">Object to compare to.</param>
        /// <returns>
        /// <b>true</b> if the specified object is equal to this instance;
        /// otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Exact type match rather than "is": a derived point never equals a base point, which
            // keeps Equals symmetric across the hierarchy.
            if (obj == null || GetType() != obj.GetType()) return false;
            var other = (UAAttributePoint) obj;
            // IndexRangeList is compared with UAIndexRangeList's == operator but left out of
            // GetHashCode, so equal points still hash alike; other members added here must also
            // go into the hash, or equal points could hash differently.
            return base.Equals(other)
                   && (other.NodeDescriptor == NodeDescriptor)
                   && (other.AttributeId == AttributeId)
                   && (other.IndexRangeList == IndexRangeList);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        /// <returns>
        /// Hash code of this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // ReSharper disable once NonReadonlyMemberInGetHashCode
            return base.GetHashCode()
                   ^ NodeDescriptor.GetHashCode()
                   ^ AttributeId.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // The attribute is printed only when it differs from Value, and index ranges are never
            // printed. With endpoint E and node N the default gives "E", "N"; any other attribute
            // adds a third, unquoted item after a comma. Invariant culture keeps the text the same
            // on every locale.
            return AttributeId != DefaultAttributeId
                       ? string.Format(CultureInfo.InvariantCulture, "\"{0}\", \"{1}\", {2}",
                             EndpointDescriptor, NodeDescriptor, AttributeId)
                       : string.Format(CultureInfo.InvariantCulture, "\"{0}\", \"{1}\"",
                             EndpointDescriptor, NodeDescriptor);
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>
        /// Cloned object.
        /// </returns>
        object ICloneable.Clone()
        {
            // The explicit implementation keeps the object-typed Clone off the class surface;
            // callers holding the class get the typed Clone.
            return Clone();
        }

        /// <summary>
        /// Resets the value of the <see cref="IndexRangeList"/> property to its default value.
        /// </summary>
        // This name pattern instructs the designer whether the property should be serialized/reset.
        private void ResetIndexRangeList()
        {
            // Goes through the setter, so the non-null precondition applies here too.
            IndexRangeList = DefaultIndexRangeList;
        }

        /// <summary>
        /// Determines whether the value of the <see cref="IndexRangeList"/> property should be serialized.
        /// </summary>
        /// <returns>
        /// <b>true</b> if the value of the <see cref="IndexRangeList"/> property
        /// should be serialized; otherwise, <b>false</b>.
        /// </returns>
        // This name pattern instructs the designer whether the property should be serialized/reset.
        private bool ShouldSerializeIndexRangeList()
        {
            // The designer writes the list only when it differs from Empty under
            // UAIndexRangeList's == operator; a default list produces no generated code.
            return !(IndexRangeList == DefaultIndexRangeList);
        }

        /// <summary>
        /// Resets the value of the <see cref="NodeDescriptor"/> property to its default value.
        /// </summary>
        // This name pattern instructs the designer whether the property should be serialized/reset.
        private void ResetNodeDescriptor()
        {
            // Goes through the setter, like ResetIndexRangeList.
            NodeDescriptor = DefaultNodeDescriptor;
        }

        /// <summary>
        /// Determines whether the value of the <see cref="NodeDescriptor"/> property should be serialized.
        /// </summary>
        /// <returns>
        /// <b>true</b> if the value of the <see cref="NodeDescriptor"/> property
        /// should be serialized; otherwise, <b>false</b>.
        /// </returns>
        // This name pattern instructs the designer whether the property should be serialized/reset.
        private bool ShouldSerializeNodeDescriptor()
        {
            // A Null descriptor counts as the default, so the designer emits no assignment for it.
            return !(NodeDescriptor == DefaultNodeDescriptor);
        }
    }
}
