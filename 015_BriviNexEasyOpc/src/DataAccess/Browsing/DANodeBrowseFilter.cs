using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// A filter for <see cref="DANodeBrowseable.BrowseBranches" /> and <see cref="DANodeBrowseable.BrowseLeaves" /> methods.
    /// </summary>
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    public class DANodeBrowseFilter : ICloneable
    {
        /// <summary>
        /// The default filter for name pattern.
        /// </summary>
        public const string DefaultNamePattern = "";

        /// <summary>
        /// The default filter for vendor filter.
        /// </summary>
        public const string DefaultVendorFilter = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DANodeBrowseFilter()
        {
            // Empty strings mean no filtering, and they also keep both properties non-null from
            // construction on.
            NamePattern = DefaultNamePattern;
            VendorFilter = DefaultVendorFilter;
        }

        /// <summary>
        /// A wildcard string to filter the returned element names (empty string for no filtering).
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [DefaultValue(DefaultNamePattern)]
        [Description("A wildcard string to filter the returned element names (empty string for no filtering).")]
        [DisplayName("Name Pattern")]
        [NotNull]
        public string NamePattern
        {
            get => _namePattern;
            set
            {
                // Null is rejected through the contract, so NamePattern is never null and
                // GetHashCode can dereference it.
                Contract.Requires(value != null);

                _namePattern = value;
            }
        }

        /// <summary>
        /// A server specific filter string (empty string for no filtering).
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [DefaultValue(DefaultVendorFilter)]
        [Description("A server specific filter string (empty string for no filtering).")]
        [DisplayName("Vendor Filter")]
        [NotNull]
        public string VendorFilter
        {
            get => _vendorFilter;
            set
            {
                Contract.Requires(value != null);

                _vendorFilter = value;
            }
        }

        // Overrides
        /// <summary>
        /// Returns whether the given object has the same property values as the current object.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact-type check keeps a base filter from equaling a derived filter with the
            // same strings, so equality stays symmetric across subclasses.
            if (obj.GetType() != GetType()) return false;
            return Equals((DANodeBrowseFilter)obj);
        }

        /// <summary>
        /// Returns the hash value that corresponds to the values of properties.
        /// </summary>
        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyMemberInGetHashCode
            return NamePattern.GetHashCode() * 397 ^ VendorFilter.GetHashCode();
            // ReSharper restore NonReadonlyMemberInGetHashCode
        }

        /// <summary>
        /// Returns a new instance of this object, with values of all properties filled from the current object.
        /// </summary>
        public virtual object Clone()
        {
            // Derived classes override Clone so the copy keeps their runtime type, which Equals
            // requires.
            var result = new DANodeBrowseFilter
                {
                    NamePattern = NamePattern,
                    VendorFilter = VendorFilter,
                };
            return result;
        }

        /// <summary>
        /// Returns whether the given value is equal to the current value (the condition is not an equivalency relation).
        /// </summary>
        /// <param name="other">Instance of this class to compare with.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] DANodeBrowseFilter other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            Contract.EndContractBlock();

            if (ReferenceEquals(this, other)) return true;
            // Comparison is ordinal and case-sensitive, so "Abc" and "abc" patterns are different
            // filters.
            return Equals(other.NamePattern, NamePattern)
                && Equals(other.VendorFilter, VendorFilter);
        }
        #region Operators

        /// <summary>
        /// Returns whether the left object is equal to the right one (the condition is an
        ///  equivalency relation).
        /// </summary>
        /// <param name="left">First operand, can be <c>null</c>.</param>
        /// <param name="right">Second operand, can be <c>null</c>.</param>
        public static bool operator ==([CanBeNull] DANodeBrowseFilter left, [CanBeNull] DANodeBrowseFilter right)
        {
            // This goes through object.Equals, which handles nulls and then calls the virtual
            // Equals override.
            return Equals(left, right);
        }

        /// <summary>
        /// Returns whether the left object is not equal to the right one (the condition is
        ///  an equivalency relation).
        /// </summary>
        /// <param name="left">First operand, can be <c>null</c>.</param>
        /// <param name="right">Second operand, can be <c>null</c>.</param>
        public static bool operator !=([CanBeNull] DANodeBrowseFilter left, [CanBeNull] DANodeBrowseFilter right)
        {
            return !Equals(left, right);
        }
        #endregion

        private string _namePattern;
        private string _vendorFilter;
    }
}
