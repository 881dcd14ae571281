using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// Defines values of filter for browsing OPC-DA leaf nodes.
    /// </summary>
    [Designable]
    public class DALeafBrowseFilter : DANodeBrowseFilter
    {
        #region Operator functions

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns><b>true</b> if the specified operands are equal, <b>false</b> otherwise.</returns>
        public static bool operator ==([CanBeNull] DALeafBrowseFilter left, [CanBeNull] DALeafBrowseFilter right)
        {
            // Delegates to object.Equals, which treats two nulls as equal, one null as unequal,
            // and otherwise calls the overridden Equals(object), so the operator never recurses
            // into itself.
            return Equals(left, right);
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns><b>true</b> if the specified operands are not equal, <b>false</b> otherwise.</returns>
        public static bool operator !=([CanBeNull] DALeafBrowseFilter left, [CanBeNull] DALeafBrowseFilter right)
        {
            // Negation of the same static object.Equals call, so == and != always give opposite
            // answers, null operands included.
            return !Equals(left, right);
        }

        #endregion

        /// <summary>
        /// Specifies to only return nodes of certain data type. Using <see cref="VarType"/><c>.Empty</c> disables filtering by data type.
        /// </summary>
        /// <exception cref="ArgumentNullException">The specified value is <b>null</b>.</exception>
        [DefaultValue(typeof(VarType), "Empty")]
        [DisplayName("Data Type")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("Specifies to only return nodes of certain data type. Use Empty for no filtering.")]
        [NotNull]
        public VarType DataType
        {
            get { return _dataType; }

            set
            {
                // VarType.Empty, not null, is the way to turn off data type filtering, so a null
                // is rejected here and the field always holds an instance that Equals and
                // GetHashCode can dereference.
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException(nameof(value), "value can not be a null reference (Nothing in Visual Basic)");

                _dataType = value;
            }
        }

        /// <summary>
        /// Specifies that only readable items must be enumerated.
        /// </summary>
        [DisplayName("Require Readable")]
        [DefaultValue(false)]
        [Description("Determines whether the leaves returned by the filter must be readable.")]
        public bool RequireReadable { get; set; }

        /// <summary>
        /// Specifies that only writable items must be enumerated.
        /// </summary>
        [Description("Determines whether the leaves returned by the filter must be writable.")]
        [DisplayName("Require Writable")]
        [DefaultValue(false)]
        public bool RequireWritable { get; set; }

        /// <summary>
        /// Determines whether specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        /// <b>true</b> if the specified object is equal to the current object; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact runtime type match is required, so a subclass instance never equals a plain
            // DALeafBrowseFilter even when all shared fields match; this keeps equality symmetric.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((DALeafBrowseFilter)obj);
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
                // Starting from the base hash folds in the base filter state, matching the
                // base.Equals call in the typed Equals; two equal filters must give equal hashes.
                int result = base.GetHashCode();
                // The multiply by 397 spreads each field before the XOR, so swapping the values of
                // RequireReadable and RequireWritable still changes the result; unchecked lets the
                // multiply wrap on overflow instead of throwing.
                result = (result * 397) ^ _dataType.GetHashCode();
                result = (result * 397) ^ RequireReadable.GetHashCode();
                result = (result * 397) ^ RequireWritable.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Clones (deep copies) the current object.
        /// </summary>
        /// <returns>
        /// Deep copy (clone) of the current object.
        /// </returns>
        public override object Clone()
        {
            DALeafBrowseFilter clone = new DALeafBrowseFilter();
            // Goes through the setter, so the clone gets the same null check; DataType is shared
            // by reference, not copied.
            clone.DataType = DataType;
            // The base filter fields are copied explicitly because the clone is built with new,
            // not through a base Clone call; a field added to the base class must also be copied
            // here.
            clone.NamePattern = NamePattern;
            clone.RequireReadable = RequireReadable;
            clone.VendorFilter = VendorFilter;
            clone.RequireWritable = RequireWritable;
            return clone;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] DALeafBrowseFilter other)
        {
            // With both operands typed as DALeafBrowseFilter, this == binds to the overloaded
            // operator, which goes through object.Equals and only compares a null against
            // non-null, so no recursion.
            if (other == null)
                throw new ArgumentNullException(nameof(other), "value can not be a null reference (Nothing in Visual Basic)");

            // Each field compared here must also feed GetHashCode; adding one to only one of the
            // two would break hashed collections.
            return ReferenceEquals(this, other) || base.Equals(other) && Equals(other._dataType, _dataType) && other.RequireReadable.Equals(RequireReadable) && other.RequireWritable.Equals(RequireWritable);
        }

        /// <summary>
        /// The data type.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VarType _dataType = VarTypes.Empty;
    }
}
