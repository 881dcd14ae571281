using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents a base class for user token.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, " + SolutionInfo.FullVersionAndToken)]
    [ContractClass(typeof(UAUserTokenContract))]
    public abstract class UAUserToken
    {
        /// <summary>
        /// Indicates whether this instance "represents nothing".
        /// </summary>
        [Browsable(false)]
        public abstract Boolean IsNull { get; }

        /// <summary>
        /// Returns the User Identity object to pass to SDK.
        /// </summary>
        /// <param name="sdkEndpointDescription">The SDK endpoint description.</param>
        /// <param name="sdkUserTokenPolicy">The SDK user token policy.</param>
        [NotNull]
        internal abstract UserIdentity MakeSdkUserIdentity(
            [NotNull] EndpointDescription sdkEndpointDescription, [NotNull] UserTokenPolicy sdkUserTokenPolicy);

        #region 'object' overrides

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        public static Boolean operator ==([CanBeNull] UAUserToken left, [CanBeNull] UAUserToken right)
        {
            // This calls the static Object.Equals, so it is null-tolerant and dispatches to the
            // virtual Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        public static Boolean operator !=([CanBeNull] UAUserToken left, [CanBeNull] UAUserToken right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Test for equality with another object.
        /// </summary>
        /// <param name="obj">The other object to test for equality.</param>
        public override Boolean Equals([CanBeNull] Object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required, so tokens of different concrete types are never
            // equal.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UAUserToken) obj);
        }

        /// <summary>
        /// Returns the hash code.
        /// </summary>
        public override Int32 GetHashCode()
        {
            // A constant hash is consistent with a base equality that compares no members; derived
            // types mix their own fields into it.
            return 0;
        }

        #endregion
        #region Non-public members

        /// <summary>
        /// Returns a value indicating whether this instance is equal to the other instance.
        /// </summary>
        /// <param name="other">The other instance to compare with this instance.</param>
        /// <returns>
        /// True if the two instances are equal.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        protected Boolean MembersEqual([NotNull] UAUserToken other)
        {
            // The base contributes no state, so it always reports equal for non-null input.
            ContractUtils.RequiresNotNull(other, "other");

            return
                true
                ;
        }

        #endregion
    }

}
