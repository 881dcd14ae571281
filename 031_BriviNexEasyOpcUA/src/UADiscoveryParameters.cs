using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A structure containing parameters related to server discovery.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UADiscoveryParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UADiscoveryParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Serializable]
    [Designable]
    public class UADiscoveryParameters
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UADiscoveryParameters()
        {
            // DiscoveryTimeout is assigned through its validating setter, so the default 15000
            // must pass TimeoutUtilities.IsValidTimeout, or every construction fails.
            Reset();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="discoveryParameters"></param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UADiscoveryParameters
        ([NotNull] UADiscoveryParameters discoveryParameters)
        {
            if (discoveryParameters == null) throw new ArgumentNullException("discoveryParameters");
            Contract.EndContractBlock();

            Reset(); // In case a later version adds some new stuff that is not here yet.
            // Both values go through the public setters, so the timeout is checked again even
            // though the source object already accepted it.
            this.CheckApplicationDescription = discoveryParameters.CheckApplicationDescription;
            this.DiscoveryTimeout = discoveryParameters.DiscoveryTimeout;
        }

        /// <summary>
        /// Default value;
        /// </summary>
        [NotNull]
        public static UADiscoveryParameters Default
        {
            // A new instance is built on every get, so changes made by one caller never reach
            // another.
            get { return new UADiscoveryParameters(); }
        }

        /// <summary>
        /// Checks whether all members are equal.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==([CanBeNull] UADiscoveryParameters left, [CanBeNull] UADiscoveryParameters right)
        {
            return object.Equals(left, right);
        }

        /// <summary>
        /// Checks whether some member is different.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=([CanBeNull] UADiscoveryParameters left, [CanBeNull] UADiscoveryParameters right)
        {
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Check the application description.
        /// </summary>
        [Description("Check the application description.")]
        [DefaultValue(DefaultCheckApplicationDescription)]
        public bool CheckApplicationDescription { get; set; }

        /// <summary>
        /// Default value;
        /// </summary>
        public const bool DefaultCheckApplicationDescription = false;

        /// <summary>
        /// A maximum time a server discovery can take (in milliseconds).
        /// </summary>
        [Description("A maximum time a server discovery can take (in milliseconds).")]
        [DefaultValue(DefaultDiscoveryTimeout)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [ValidValues("BriviNex.BaseLibFactory.Threading.TimeoutValidValues, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.Threading.TimeoutInvalidValues, BriviNex.BaseLibFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public int DiscoveryTimeout
        {
            get { return this.discoveryTimeoutField; }
            set
            {
                // Code Contracts runtime checking turns a failed check into the ContractException
                // named in InvalidValues. Contract.Requires is compiled only when CONTRACTS_FULL
                // is defined, so without the rewriter the value is stored as given.
                Contract.Requires(TimeoutUtilities.IsValidTimeout(value));
                this.discoveryTimeoutField = value;
            }
        }
        // ReSharper disable once InconsistentNaming
        /// <summary><!-- backing field --></summary>
        private int discoveryTimeoutField;

        /// <summary>
        /// Default value;
        /// </summary>
        public const int DefaultDiscoveryTimeout = 15000;

        /// <summary>
        /// Checks wheher the members are equal
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Exact type comparison means a derived instance never equals a base instance, which
            // keeps Equals symmetric.
            if (obj.GetType() != this.GetType())
                return false;
            return MembersEqual((UADiscoveryParameters) obj);
        }

        /// <summary>
        /// Gets the hash code for this object.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var result = 0;
                result = (result*397) ^ this.CheckApplicationDescription.GetHashCode();
                // An int's hash is the int itself. With the flag false and the timeout 15000 the
                // hash is 0*397 ^ 15000 = 15000. With the flag true it is 397 ^ 15000 = 15125.
                result = (result*397) ^ discoveryTimeoutField;
                return result;
            }
        }

        /// <summary>
        /// Resets to default values.
        /// </summary>
        public virtual void Reset()
        {
            // Execute in the alphabetical order.
            this.CheckApplicationDescription = DefaultCheckApplicationDescription;
            // Reset runs from both constructors, so a default that fails IsValidTimeout would make
            // every new instance throw.
            this.DiscoveryTimeout = DefaultDiscoveryTimeout;
        }

        /// <summary>
        /// Returns the string presentation of the object.
        /// </summary>
        /// <returns></returns>
        [NotNull]
        public override string ToString()
        {
            // The doubled braces print literal braces, so the default prints as
            // {DiscoveryTimeout=15000}. CheckApplicationDescription does not appear in the text.
            return string.Format(CultureInfo.CurrentCulture,
                "{{DiscoveryTimeout={0}}}",
                this.DiscoveryTimeout);
        }

        /// <summary>
        /// Checks whether the specific member is equal.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual
        ([NotNull] UADiscoveryParameters other)
        {
            // Equals only passes a non-null cast. The check covers derived classes that call this
            // protected method directly.
            if (other == null) throw new ArgumentNullException("other");
            Contract.EndContractBlock();

            // Execute in the alphabetical order.
            return (this.CheckApplicationDescription == other.CheckApplicationDescription) &&
                   (this.DiscoveryTimeout == other.DiscoveryTimeout);
        }
    } // UADiscoveryParameters

} // BriviNex.EasyOpc.UA
