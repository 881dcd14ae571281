using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.Browsing
{
    /// <summary>
    /// A filter for Branch browsing methods.
    /// </summary>
    [Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class DABranchBrowseFilter : DANodeBrowseFilter
    {
        #region Operators

        /// <summary>
        /// Returns whether the left object is equal to the right one (the condition is an equivalency relation).
        /// </summary>
        /// <param name="left">First operand, can be <c>null</c>.</param>
        /// <param name="right">Second operand, can be <c>null</c>.</param>
        public static bool operator ==([CanBeNull] DABranchBrowseFilter left, [CanBeNull] DABranchBrowseFilter right)
        {
            // This is static object.Equals, so two nulls are equal, one null is unequal, and
            // otherwise the virtual override decides.
            return Equals(left, right);
        }

        /// <summary>
        /// Returns whether the left object is not equal to the right one (the condition is
        ///  an equivalency relation).
        /// </summary>
        /// <param name="left">First operand, can be <c>null</c>.</param>
        /// <param name="right">Second operand, can be <c>null</c>.</param>
        public static bool operator !=([CanBeNull] DABranchBrowseFilter left, [CanBeNull] DABranchBrowseFilter right)
        {
            return !Equals(left, right);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Returns whether the given object has the same property values as the current object.
        /// </summary>

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // A plain DANodeBrowseFilter with the same strings is never equal to a
            // DABranchBrowseFilter.
            if (obj.GetType() != GetType()) return false;
            return Equals((DABranchBrowseFilter)obj);
        }

        /// <summary>
        /// Returns the hash value that corresponds to the values of properties.
        /// </summary>

        public override int GetHashCode()
        {
            // No fields are added, so the base hash over NamePattern and VendorFilter stays
            // consistent with Equals.
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns a new instance of this object, with values of all properties filled from the current object.
        /// </summary>
        public override object Clone()
        {
            // A new DABranchBrowseFilter is created instead of calling base Clone, so the copy is
            // not reduced to the base type.
            var result = new DABranchBrowseFilter
                {
                    NamePattern = NamePattern,
                    VendorFilter = VendorFilter,
                };
            return result;
        }
        #endregion

        #region Equals

        /// <summary>
        /// Returns whether the <c>other</c> object is equal to the current one (the condition is an equivalency relation).
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
        protected bool Equals([NotNull] DABranchBrowseFilter other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));
            Contract.EndContractBlock();

            // The base comparison covers all state, since this type adds no properties.
            return base.Equals(other);
        }
        #endregion
    }
}
