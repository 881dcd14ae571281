/*
 * Holds the two settings that govern a UA server discovery, a flag for checking the application
 * description and a timeout in milliseconds, as a serializable, designer-editable value object.
 * Both constructors either call Reset or copy field by field. A new setting therefore has to be
 * added to Reset, the copy constructor, MembersEqual and GetHashCode together, or copies, equality
 * and hashing stop agreeing. Equality is by value: the operators delegate to Equals, which
 * requires an identical runtime type and then compares members.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Encapsulates UA discovery parameters.
    /// </summary>
    [Serializable]
    #region Attributes for testing

    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

    [Instances(typeof(UADiscoveryParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UADiscoveryParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    #endregion
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UADiscoveryParameters
    {
        #region Default value constants

        /// <summary>
        /// Default value of the <c>CheckApplicationDescription</c> property.
        /// </summary>
        public const bool DefaultCheckApplicationDescription = false;

        /// <summary>
        /// Default value of the <c>DiscoveryTimeout</c> property.
        /// </summary>
        public const int DefaultDiscoveryTimeout = 15000;
        #endregion

        #region Construction and destruction

        /// <summary>
        /// Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UADiscoveryParameters()
        {
            // Reset is virtual, so an override in a derived class runs here before that class's
            // own constructor body, and it must not rely on fields the derived constructor sets.
            Reset();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="discoveryParameters">The <see cref="T:UADiscoveryParameters" /> instance to copy.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UADiscoveryParameters([NotNull] UADiscoveryParameters discoveryParameters)
        {
            // The contract check rejects a null argument; if that check does not throw, the branch
            // below leaves the new instance at default values instead of dereferencing null.
            ContractUtils.RequiresNotNull(discoveryParameters, "discoveryParameters");
            if (discoveryParameters == null)
            {
                Reset();
                return;
            }
            // Copies each setting one by one; with only bool and int members, the new instance
            // shares no state with the source.
            CheckApplicationDescription = discoveryParameters.CheckApplicationDescription;
            DiscoveryTimeout = discoveryParameters.DiscoveryTimeout;
        }
        #endregion

        #region Default

        /// <summary>
        /// Default instance.
        /// </summary>
        [NotNull]
        public static UADiscoveryParameters Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UADiscoveryParameters>();
#pragma warning disable 162
                // Each read of Default builds a new instance, so a caller that changes the
                // returned object does not alter what later callers get.
                return new UADiscoveryParameters();
#pragma warning restore 162
            }
        }
        #endregion

        #region Equality operators

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] UADiscoveryParameters left, [CanBeNull] UADiscoveryParameters right)
        {
            // object.Equals(left, right) returns true when both are null and false when only one
            // is; otherwise it calls left.Equals(right), so these operators never throw on null
            // operands.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] UADiscoveryParameters left, [CanBeNull] UADiscoveryParameters right)
        {
            return !Equals(left, right);
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Check the application description.
        /// </summary>
        [Description("Check the application description.")]
        [DefaultValue(DefaultCheckApplicationDescription)]
        public bool CheckApplicationDescription { get; set; }

        /// <summary>
        /// A maximum time a server discovery can take (in milliseconds).
        /// </summary>
        [InvalidValues("BriviNex.BaseLibFactory.Threading.TimeoutInvalidValues, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ContractException))]

        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("A maximum time a server discovery can take (in milliseconds).")]
        [DefaultValue(DefaultDiscoveryTimeout)]
        [ValidValues("BriviNex.BaseLibFactory.Threading.TimeoutValidValues, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]

        public int DiscoveryTimeout { get; set; }
        #endregion

        #region Object methods and general

        #region Equals
        /// <summary>
        /// Equals.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Requires the exact same runtime type, so a derived instance never equals a base
            // instance even when both settings match; this also makes the cast below valid.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UADiscoveryParameters) obj);
        }
        #endregion

        #region GetHashCode
        /// <summary>
        /// GetHashCode.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = 0;
                // A bool hashes to 1 or 0, and the int timeout is used directly. For defaults:
                // 0*397 ^ 0 = 0, then 0*397 ^ 15000 = 15000. With the check flag set: 1*397 ^
                // 15000 = 15125. unchecked lets the multiplication wrap instead of throwing.
                result = result*397 ^ CheckApplicationDescription.GetHashCode();
                result = result * 397 ^ DiscoveryTimeout;
                return result;
            }
        }
        #endregion

        #region Reset
        /// <summary>
        /// Reset to default values.
        /// </summary>
        public virtual void Reset()
        {
            // The default constructor and the null path of the copy constructor both rely on this
            // to set the defaults, which match the DefaultValue attributes on the properties.
            CheckApplicationDescription = DefaultCheckApplicationDescription;
            DiscoveryTimeout = DefaultDiscoveryTimeout;
        }
        #endregion

        #region ToString

        /// <summary>
        /// String representation.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            // Only DiscoveryTimeout appears in the text. The doubled braces emit literal braces,
            // so a default instance prints {DiscoveryTimeout=15000}.
            return String.Format(CultureInfo.CurrentCulture, "{{DiscoveryTimeout={0}}}", DiscoveryTimeout);
        }
        #endregion
        #endregion

        #region Private members

        /// <summary>
        /// Compare internal members for equality.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UADiscoveryParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");
#pragma warning disable 162

            // Compares both settings with plain ==; Equals calls this only after it has confirmed
            // that other is non-null and of the same type.
            return
                (
                    (CheckApplicationDescription == other.CheckApplicationDescription) &&
                    (DiscoveryTimeout == other.DiscoveryTimeout)
                );

#pragma warning restore 162
        }

        [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // Declares for Code Contracts that DiscoveryTimeout must satisfy
            // TimeoutUtilities.IsValidTimeout. The auto-property setter itself does no range
            // check, and that utility defines the accepted range.
            Contract.Invariant(
                BriviNex.BaseLib.Threading.Utilities.TimeoutUtilities.IsValidTimeout(
                    DiscoveryTimeout));

        }
        #endregion
    }
}
