using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.AlarmsAndEvents.Browsing
{
    /// <summary>
    /// Properties of OPC-A&E address space browsing, relating to individual nodes.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    public class AENodeBrowseFilter : ICloneable
    {
        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] AENodeBrowseFilter left, [CanBeNull] AENodeBrowseFilter right)
        {
            // The static Equals handles nulls (two nulls are equal, one null is not) before the
            // virtual Equals is called, so neither operand has to be non-null.
            return (Equals(left, right));
        }

        /// <summary>
        /// Non-equality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] AENodeBrowseFilter left, [CanBeNull] AENodeBrowseFilter right)
        {
            return (!Equals(left, right));
        }

        ///<summary>
        ///A server specific filter string (empty string for no filtering).
        ///</summary>
        [Description("A server specific filter string (empty string for no filtering).")]
        [DisplayName("Vendor Filter")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [NotNull]
        [DefaultValue("")]
        public string VendorFilter
        {
            get { return _vendorFilter; }
            set
            {
                // Null is rejected so that the field stays non-null. GetHashCode and the equality
                // check rely on this.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _vendorFilter = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private string _vendorFilter = "";

        /// <summary>
        /// Determines whether the object instance is equal to another object.
        /// Required by the FxCop rule.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            // Requires the exact same runtime type, so an instance of a subclass never equals a
            // base instance, even with the same filter.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((AENodeBrowseFilter) obj);
        }

        /// <summary>
        /// Get a hash code that is compatible with Equals (required by the FxCop rule).
        /// </summary>
        public override int GetHashCode()
        {
            // Uses the same field that equality compares, so equal filters give equal hash codes.
            // The value can change through the setter, so the hash of a stored instance can change
            // too.
            return _vendorFilter.GetHashCode();
        }

        /// <summary>
        /// Clone operator.
        /// </summary>
        public virtual object Clone()
        {
            // Copies through the setter, so the non-null rule is enforced on the clone as well.
            // Because the clone is always the base type, a subclass must override Clone to keep
            // its own type.
            var clone = new AENodeBrowseFilter();
            clone.VendorFilter = VendorFilter;
            return clone;
        }

        
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        
        protected bool Equals([NotNull] AENodeBrowseFilter other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");
            // The strings are compared by ordinal value, so filters that differ only in case are
            // not equal.
            return ReferenceEquals(this, other) || Equals(other._vendorFilter, _vendorFilter);
        }
    }
}
