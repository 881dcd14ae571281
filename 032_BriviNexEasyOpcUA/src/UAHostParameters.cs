/*
 * Holds the settings for UA host discovery: whether the configured discovery endpoints are polled
 * in parallel, and the list of discovery URI template strings. Construction goes through Reset,
 * which installs the default URI list and flag, so a new instance and Default start out alike.
 * Equality, hashing and the ShouldSerialize check all read the URI array element by element and
 * then the flag, so the array is expected to stay non-null. The Reset and ShouldSerialize methods
 * for the list follow the component model naming pattern, letting a property grid restore it and
 * persist only a non-default list.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
//
// Contains parameters used during UA host discovery.
//
{
    [Serializable, Designable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAHostParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UAHostParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UAHostParameters
    {
        // Used both by Reset and by the DefaultValue attribute, so a designer treats true as the
        // unchanged value.
        public const bool DefaultParallelDiscovery = true;

        #region Creation and destruction
        #region Constructors
        // Reset is virtual, so an override in a derived class runs here before that class's own
        // constructor body has executed.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAHostParameters()
        //
        // Default constructor.
        //
        {
            Reset();
        } // UAHostParameters

        #endregion
        #endregion

        #region Automatic properties
        // Each read creates a new instance, so callers can change the returned object without
        // affecting later reads.
        [NotNull]
        public static UAHostParameters Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAHostParameters>();
                
                return (new UAHostParameters());
            }
        } // Default
        #endregion
        
        #region Properties
        [DefaultValue(DefaultParallelDiscovery)]
        [Description("When set to true, the server discovery will be attempted on configured discovery endpoints simultaneously.")]
        public bool ParallelDiscovery
        //
        // When true, all discovery endpoints will be polled simultaneously in several concurrent threads.
        // Otherwise they will be polled sequentially in the same order as they are configured.
        //
        { get; set; }

        // The auto-property keeps the array reference it is given, so later changes to the
        // caller's array show up here; GetHashCode calls GetHashCode on each element, so elements
        // are expected non-null.
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        [Description("The URLs of discovery endpoints that will be used for discovery tasks.")]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public string[] DiscoveryUriTemplateStrings
        //
        // URLs of discovery endpoints.
        //
        { get; set; }
        #endregion

        #region Operators
        // Delegates to the static object.Equals, which returns true for two nulls, false when only
        // one side is null, and otherwise calls the overridden Equals.
        public static bool operator ==([CanBeNull] UAHostParameters left, [CanBeNull] UAHostParameters right)
        //
        // Equality operator.
        // Works correctly also on null values (unlike compiler created version).
        //
        {
            return (Equals(left, right));
        } // op_Equality

        public static bool operator !=([CanBeNull] UAHostParameters left, [CanBeNull] UAHostParameters right)
        //
        // Inequality operator.
        // Works correctly also on null values (unlike compiler created version).
        //
        {
            return (!Equals(left, right));
        } // op_Inequality
        #endregion

        #region Equality, ToString and hash code overrides
        // An exact runtime type match, rather than an is-check, keeps equality symmetric when one
        // side is a derived type.
        public override bool Equals([CanBeNull] object obj)
        //
        // Determines whether the specified object is equivalent to the current object.
        //
        {
            if (ReferenceEquals(null, obj)) return (false);
            if (ReferenceEquals(this, obj)) return (true);
            // Different than usual, because of derived classes
            if (obj.GetType() != GetType()) return (false);
            return (MembersEqual((UAHostParameters)obj));
        } // Equals

        public override int GetHashCode()
        //
        // Returns a hash code for this instance.
        //
        {
            // Starting at 0 means the first step yields just the XOR of the element hashes, and an
            // empty array contributes 0. XOR ignores order, so {"a","b"} and {"b","a"} hash alike
            // while MembersEqual calls them unequal; that collision is allowed, and equal
            // instances still hash the same.
            int result = 0;
            // unchecked lets the multiplication by 397 wrap on overflow instead of throwing.
            unchecked
            {
                result = (result * 397) ^
                    (DiscoveryUriTemplateStrings.Aggregate(0, (current, s) => current ^ s.GetHashCode()));
                result = (result*397) ^ ParallelDiscovery.GetHashCode();
                return (result);
            } // unchecked
        } // GetHashCode
        #endregion

        #region Utility methods
        // Virtual so derived classes can restore their own settings too; an override needs to call
        // this base method so the URI list and flag are also reset.
        public virtual void Reset()
        //
        // Restores the instance to the default state.
        //
        {
            ResetDiscoveryUriTemplateStrings();
            ParallelDiscovery = DefaultParallelDiscovery;
        } // Reset

        [NotNull]
        public override string ToString()
        {
            // The doubled braces are format escapes, so the output reads, for example,
            // {ParallelDiscovery=True}; the URI list is not included.
            return (String.Format(CultureInfo.CurrentCulture, "{{ParallelDiscovery={0}}}", ParallelDiscovery));
        } // ToString
        #endregion

        #region Private and protected methods

        // Copies into a new array of the same length, so later changes to the source array don't
        // reach the copy; string.Clone returns the same string instance, which is harmless because
        // strings are immutable.
        [NotNull]
        private static string[] CloneDiscoveryUriTemplateStrings([NotNull] string[] discoveryUriTemplateStrings)
        {
            ContractUtils.RequiresNotNull(discoveryUriTemplateStrings, "discoveryUriTemplateStrings");
            ContractUtils.EnsuresNotNullResult<string[]>();

            string[] clone = new string[discoveryUriTemplateStrings.Length];
            for (int i = 0; i < clone.Length; ++i)
            {
                clone[i] = (string)discoveryUriTemplateStrings[i].Clone();
            } // for
            return (clone);
        } // CloneDiscoveryUriTemplateStrings

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAHostParameters other)
        //
        // Determines whether the members of this object are equal to the members of the specified object.
        //
        {
            ContractUtils.RequiresNotNull(other, "other");

            // SequenceEqual needs the same length, the same order and ordinal-equal strings, so
            // two distinct arrays holding the same URIs compare equal.
            return (
                DiscoveryUriTemplateStrings.SequenceEqual(other.DiscoveryUriTemplateStrings) &&
                (ParallelDiscovery == other.ParallelDiscovery)
                );
        } // MembersEqual

        #region Discovery URL strings property management
        protected void ResetDiscoveryUriTemplateStrings()
        //
        // Restores default values of the DiscoveryUriTemplateStrings property.
        //
        {
            DiscoveryUriTemplateStrings = DefaultDiscoveryUriTemplateStrings;
        } // ResetDiscoveryUriTemplateStrings

        protected bool ShouldSerializeDiscoveryUriTemplateStrings()
        //
        // Determines whether the DiscoveryUriTemplateStrings property should be serialized.
        //
        {
            // Returns false when the current list matches the default in length, order and
            // content, so an unchanged list is left out of serialized output.
            return (!DiscoveryUriTemplateStrings.SequenceEqual(DefaultDiscoveryUriTemplateStrings));
        } // ShouldSerializeDiscoveryUriTemplateStrings
        #endregion
        #endregion
    } // UAHostParameters
} // BriviNex.EasyOpc.UA
