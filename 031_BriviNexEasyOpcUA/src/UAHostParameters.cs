using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// UA host parameters.
    /// </summary>
    /// <remarks>
    /// <para>Instances of this class are used by the methods and classes of
    /// <see cref="BriviNex.EasyOpc.UA.UAHostFactory"/>.</para>
    /// </remarks>
    /// <seealso cref="BriviNex.EasyOpc.UA.UAHostFactory"/>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.UAHostParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAHostParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [BriviNex.BaseLib.Annotations.Designable]
    public class UAHostParameters
    {
        #region Constants

        /// <summary>Constant representing the default value for the <see cref="ParallelDiscovery"/> property.</summary>
        public const bool DefaultParallelDiscovery = true;
        
        #endregion

        #region Construction

        /// <summary>Default constructor. Creates a new instance with its members set to default values.</summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostParameters()
        {
            // Reset is virtual, so an override in a derived class runs here before that class's
            // constructor body has run.
            Reset();
        }

        /// <summary>Copy constructor.</summary>
        /// <param name="hostParameters">Configuration parameters whose values to copy.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAHostParameters([NotNull] UAHostParameters hostParameters)
        {
            if (hostParameters == null) throw new ArgumentNullException("hostParameters");
            // Null elements are refused because GetHashCode calls GetHashCode on every element and
            // would throw on a null one.
            Contract.Requires<ArgumentException>(
                Contract.ForAll(hostParameters.DiscoveryUriTemplateStrings, s => s != null));

            // Reset first gives every member its default, so any member not copied below still
            // ends up in a defined state rather than null.
            Reset();
            ParallelDiscovery = hostParameters.ParallelDiscovery;

            // This is copied, but it should never end up with a null value, as asserted by the contract.
            var clone = CloneDiscoveryUriTemplateStrings(hostParameters.DiscoveryUriTemplateStrings);
            // Clone returns a new array holding the same string references. Replacing an element
            // in the copy or in the source therefore leaves the other unchanged.
            DiscoveryUriTemplateStrings = clone;
        }

        /// <summary>
        /// Creates new instance of the <see cref="UAHostParameters"/> class with its properties
        /// set to their default values.
        /// </summary>
        [NotNull]
        public static UAHostParameters Default
        {
            // Builds a fresh instance on every read, so callers can change it without affecting
            // later reads.
            get { return new UAHostParameters(); }
        }

        public static bool operator ==([CanBeNull] UAHostParameters left, [CanBeNull] UAHostParameters right)
        {
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UAHostParameters left, [CanBeNull] UAHostParameters right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Private Properties

        /// <summary>The default value for the <see cref="DiscoveryUriTemplateStrings"/> property.
        /// The results are never null.</summary>
        [NotNull]
        private static string[] DefaultDiscoveryUriTemplateStrings
        {
            // Builds a new array on each read, so Reset never hands out an array that another
            // instance or ShouldSerializeDiscoveryUriTemplateStrings also holds. Order matters,
            // because equality compares elements by position.
            get { return new List<string>
            {
                UADiscovery.FormatUriTemplateString("opc.tcp", 4840, "UADiscovery"),
                UADiscovery.FormatUriTemplateString("http", -1, "UADiscovery/Default.svc"),
                UADiscovery.FormatUriTemplateString("http", 52601,
                    "UADiscovery"),
                UADiscovery.FormatUriTemplateString("opc.tcp", 4840, ""),
                UADiscovery.FormatUriTemplateString("https", 4843, "")
            }.ToArray(); }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Computes a clone for a given discovery URI template strings.
        /// </summary>
        /// <param name="discoveryUriTemplateStrings">The discovery URI template strings for which the clone is to be
        /// computed. Must not contain null Strings in the elements.</param>
        /// <returns>The clone.</returns>
        [NotNull]
        private static string[] CloneDiscoveryUriTemplateStrings([NotNull] string[] discoveryUriTemplateStrings)
        {
            // Array.Clone is shallow and returns object. The strings are shared, which has no
            // effect on either array because strings are immutable.
            return (string[]) discoveryUriTemplateStrings.Clone();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.
        /// </summary>
        [DefaultValue(DefaultParallelDiscovery)]
        [Description("When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.")]
        public bool ParallelDiscovery { get; set; }

        /// <summary>
        /// The URLs of discovery endpoints that will be used for discovery tasks.
        /// </summary>
        /// <remarks>
        /// <para>Default value of this property is:</para>
        /// <code>
        ///   ["opc.tcp://{0}:4840/UADiscovery", "http://{0}/UADiscovery/Default.svc", "http://{0}:52601/UADiscovery",
        ///       "opc.tcp://{0}:4840", "https://{0}:4843"]
        /// </code>
        /// <para>Must not be a null reference.</para>
        /// </remarks>
        [NotNull]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [Description("The URLs of discovery endpoints that will be used for discovery tasks.")]
        public string[] DiscoveryUriTemplateStrings
        {
            // Returns the stored array itself, not a copy; changing its elements changes this
            // instance's equality and hash.
            get { return this.discoveryUriTemplateStrings; }
            set
            {
                // Verify arguments
                Contract.Requires(value != null);

                // Keeps the caller's array without copying it, so later changes the caller makes
                // to that array show through here. Only the copy constructor clones.
                this.discoveryUriTemplateStrings = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Checks for equality with another object.
        /// </summary>
        /// <param name="obj">The object with which to check for equality.</param>
        /// <returns>True if objects are equal.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type match keeps Equals symmetric across derived classes and guarantees
            // that the cast below succeeds.
            if (obj.GetType() != GetType()) return false;
            return MembersEqual((UAHostParameters)obj);
        }

        /// <summary>
        /// Returns the hash code.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            int result = 0;
            // Element hashes are combined by XOR, which ignores order. Reordered arrays therefore
            // hash alike even though MembersEqual treats them as different. Equal strings cancel
            // in pairs, so ["a", "a"] hashes like an empty array: both give 0. A null element
            // throws NullReferenceException.
            result = (result*397) ^ DiscoveryUriTemplateStrings.Aggregate(0, (current, s) => current ^ s.GetHashCode());
            // Boolean.GetHashCode is 1 for true and 0 for false.
            result = (result*397) ^ ParallelDiscovery.GetHashCode();
            return result;
        }

        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
        public virtual void Reset()
        {
            ResetDiscoveryUriTemplateStrings();
            ParallelDiscovery = DefaultParallelDiscovery;
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="UAHostParameters"/>.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents the current <see cref="UAHostParameters"/>.</returns>
        [NotNull]
        public override string ToString()
        {
            // Doubled braces print as literal braces, so the output is, for example,
            // "{ParallelDiscovery=True}". The discovery URIs are not included.
            return String.Format(CultureInfo.CurrentCulture, "{{ParallelDiscovery={0}}}", ParallelDiscovery);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Checks for value equality of all the members with another object.
        /// </summary>
        /// <param name="other">The object with which to compare.</param>
        /// <returns>True if all members are equal.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAHostParameters other)
        {
            if (other == null) throw new ArgumentNullException("other");

            // SequenceEqual checks length and position with ordinal, case-sensitive string
            // equality, so the same URIs in a different order compare unequal.
            return DiscoveryUriTemplateStrings.SequenceEqual(other.DiscoveryUriTemplateStrings)
                   && ParallelDiscovery.Equals(other.ParallelDiscovery);
        }

        /// <summary>
        /// Resets the value of the <see cref="DiscoveryUriTemplateStrings"/> property to its default value.
        /// </summary>
        protected void ResetDiscoveryUriTemplateStrings()
        {
            DiscoveryUriTemplateStrings = DefaultDiscoveryUriTemplateStrings;
        }

        /// <summary>
        /// Determines whether the value of the <see cref="DiscoveryUriTemplateStrings"/> property requires serialization
        /// to code.
        /// </summary>
        /// <returns><see langword="true"/> if the property value should be serialized, <see langword="false"/> otherwise.</returns>
        protected bool ShouldSerializeDiscoveryUriTemplateStrings()
        {
            // The component model looks for ShouldSerialize and Reset methods by this naming
            // pattern, for the property grid and for designer serialization. Content is compared,
            // not references, so an array equal to the defaults counts as default even when it is
            // a different instance.
            return !DiscoveryUriTemplateStrings.SequenceEqual(DefaultDiscoveryUriTemplateStrings);
        }

        #endregion

        #region Private Fields

        // Every constructor assigns this through Reset before returning.
        private string[] discoveryUriTemplateStrings;

        #endregion
    }
}
