/*
 * Holds the engineering-unit description of a value: a namespace URI string, an integer unit id, a
 * display name and a long description. The constructors pass every field through the public
 * property setters, whose not-null checks keep the three string fields non-null. The explicit
 * _UAEUInformation members let COM callers read and write the same state, and turn a null string
 * into "" before it reaches those setters. Equality compares all four fields, the == and !=
 * operators route through it, and ToString chooses the text shown for the unit.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.DataAccess
{
    // ClassInterfaceType.None means COM clients see only the members of _UAEUInformation, the
    // default interface named in the next attribute.
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof (_UAEUInformation))]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.DataAccess.UAEUInformationInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof (UAEUInformation))]
    [ComVisible(true)]
    [Guid("2C6C44D7-7437-4F60-BF1C-5F783F4BDDCD")]
    [Designable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "UAEU")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EngineeringUnits")]
    [System.ComponentModel.Description("This structure contains information about the EngineeringUnits.")]
    public class UAEUInformation : _UAEUInformation
    {
        // Unit id used when none is given. The default constructor passes it and the DefaultValue
        // attribute on UnitId refers to it, so both follow any change to this constant.
        public const int DefaultUnitId = -1;

        // Backing field of Description; the checked setter and the invariant method keep it
        // non-null.
        [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _description;

        // Backing field of DisplayName, kept non-null the same way as _description.
        [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _displayName;

        // Backing field of NamespaceUriString, kept non-null the same way as _description.
        [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _namespaceUriString;

        #region Construction

        // Starts with empty strings and DefaultUnitId, so a new object already meets the non-null
        // invariant and its ToString returns "".
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAEUInformation()
            : this("", DefaultUnitId, "", "")
        {
        }

        // Any null string argument is rejected by the contract calls before any field is set.
        // Values are then assigned through the properties rather than the fields, so each setter's
        // own not-null check runs as well.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public UAEUInformation([NotNull] string namespaceUriString, int unitId, [NotNull] string displayName, [NotNull] string description)
        {
            // Contract
            ContractUtils.RequiresNotNull(namespaceUriString, "namespaceUriString");
            ContractUtils.RequiresNotNull(unitId, "unitId");
            ContractUtils.RequiresNotNull(displayName, "displayName");
            ContractUtils.RequiresNotNull(description, "description");

            // Middle
            NamespaceUriString = namespaceUriString;
            // UnitId has no check, so any int is accepted, including negative values such as
            // DefaultUnitId.
            UnitId = unitId;
            DisplayName = displayName;
            Description = description;
        }

        // Copy constructor: reads the four values from the source and hands them to the main
        // constructor. The copy shares only immutable strings with the source, so later changes to
        // either object do not affect the other.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "eu")]
        public UAEUInformation([NotNull] UAEUInformation euInformation)
            : this(euInformation.NamespaceUriString, euInformation.UnitId, euInformation.DisplayName,
                euInformation.Description)
        {
            // Contract
            ContractUtils.RequiresNotNull(euInformation, "euInformation");
        }

        #endregion

        #region Operators

        // Both operators call the static object.Equals. It returns true for two nulls and false
        // when only one side is null; otherwise the virtual Equals(object) below decides.
        public static bool operator ==([CanBeNull] UAEUInformation left, [CanBeNull] UAEUInformation right)
        {
            // Middle
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UAEUInformation left, [CanBeNull] UAEUInformation right)
        {
            // Middle
            return !Equals(left, right);
        }

        #endregion

        #region Properties

        // The InvalidValue attribute records that assigning null is expected to raise
        // ArgumentNullException, in line with the setter's not-null check.
        [System.ComponentModel.Description("Contains the full name of the engineering unit such as ”hour” or ”meter per second”.")]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof (string))]
        [InvalidValue((string) null, typeof (ArgumentNullException))]
        [System.ComponentModel.DefaultValue("")]
        [PropertyBehavior(true)]
        [NotNull]
        public string Description
        {
            // EnsuresNotNullResult states the non-null postcondition, which holds because every
            // assignment in this class goes through the checked setter.
            get
            {
                // Contract
                ContractUtils.EnsuresNotNullResult<string>();

                // Middle
                return _description;
            }
            set
            {
                // Contract
                ContractUtils.RequiresNotNull(value, "value");

                // Middle
                _description = value;
            }
        }

        [ValidValues(typeof (string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue((string) null, typeof (ArgumentNullException))]
        [PropertyBehavior(true)]
        [System.ComponentModel.Description("The display name of the engineering unit is typically the abbreviation of the engineering unit, e.g. ”h” for hour or ”m/s” for meter per second.")]
        [System.ComponentModel.DefaultValue("")]
        [NotNull]
        public string DisplayName
        {
            get
            {
                // Contract
                ContractUtils.EnsuresNotNullResult<string>();

                // Middle
                return _displayName;
            }
            set
            {
                // Contract
                ContractUtils.RequiresNotNull(value, "value");

                // Middle
                _displayName = value;
            }
        }

        /// <summary> GENERATED

        /// Identifies the organization (company, standards organization) that defines the EUInformation.
        /// </summary>
        /// 
        ///
        /// <remarks>
        /// Type: System.String.
        ///
        /// Default value: "".
        /// </remarks>
        [ValidValues(typeof (string))]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_EUInformation")]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue((string) null, typeof (ArgumentNullException))]
        [PropertyBehavior(true)]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [System.ComponentModel.Description("Identifies the organization (company, standards organization) that defines the EUInformation.")]
        [System.ComponentModel.DefaultValue("")]
        [NotNull]
        public string NamespaceUriString
        {
            get
            {
                // Contract
                ContractUtils.EnsuresNotNullResult<string>();

                // Middle
                return _namespaceUriString;
            }
            set
            {
                // Contract
                ContractUtils.RequiresNotNull(value, "value");

                // Middle
                _namespaceUriString = value;
            }
        }

        // A plain auto-property with no contract. DefaultValue ties it to DefaultUnitId (-1), and
        // the ValidValue attributes list 0, 2 and -2 as values it accepts.
        [System.ComponentModel.DefaultValue(DefaultUnitId)]
        [System.ComponentModel.Description("Identifier for programmatic evaluation.")]
        [ValidValue(0)]
        [ValidValue(2)]
        [ValidValues(typeof (int))]
        [ValidValue(-2)]
        [PropertyBehavior(true)]
        public int UnitId { get; set; }

        #endregion

        #region Object Model

        // The exact runtime-type check means a subclass instance never equals a plain
        // UAEUInformation, even with identical fields, which keeps the comparison symmetric.
        public override bool Equals(object obj)
        {
            if (null == obj)
                return false;
            // Two references to the same object skip the field comparison.
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            // The cast cannot fail because the runtime types were just found identical; the
            // protected overload then compares the fields.
            return Equals((UAEUInformation) obj);
        }

        // Hashes only the namespace URI string and the unit id. Objects that are equal under
        // Equals have all four fields equal, so they also hash alike, while objects that differ
        // only in their texts share a hash.
        public override int GetHashCode()
        {
            return NamespaceUriString.GetHashCode() ^ UnitId.GetHashCode();
        }

        // Returns "" unless both Description and NamespaceUriString are non-empty; in that case it
        // prefers DisplayName and falls back to Description. For example, namespace "x",
        // DisplayName "m/s" and Description "meter per second" give "m/s". With DisplayName "" the
        // result is "meter per second", and with namespace "" it is "" whatever the texts are.
        [NotNull]
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Description))
                return "";
            if (string.IsNullOrEmpty(NamespaceUriString))
                return "";

            if (!string.IsNullOrEmpty(DisplayName))
                return DisplayName;

            return Description;
        }

        #endregion

        #region Internal Interface

        // COM-facing text of the unit, identical to what ToString returns.
        string _UAEUInformation.DisplayString
        {
            get { return ToString(); }
        }

        string _UAEUInformation.Description
        {
            get { return Description; }
            // A null from a COM caller becomes "" so the class property's not-null check does not
            // throw. DisplayName and NamespaceUriString below follow the same rule.
            set { Description = value ?? ""; }
        }

        string _UAEUInformation.DisplayName
        {
            get { return DisplayName; }
            set { DisplayName = value ?? ""; }
        }

        string _UAEUInformation.NamespaceUriString
        {
            get { return NamespaceUriString; }
            set { NamespaceUriString = value ?? ""; }
        }

        #endregion

        #region Equality Members

        // Compares the fields directly, using ordinal string equality and exact integer equality,
        // and requires all four to match. It is protected, so outside callers reach it through
        // Equals(object) or the operators.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAEUInformation other)
        {
            // Contract
            ContractUtils.RequiresNotNull(other, "other");

            // Middle
            return _description == other._description && _displayName == other._displayName &&
                   _namespaceUriString == other._namespaceUriString && UnitId == other.UnitId;
        }

        #endregion

        #region Contract

        // Code Contracts invariant method: when runtime contract checking is enabled, these
        // conditions are checked after public members run. They restate the non-null rule that the
        // setters enforce.
        [System.Diagnostics.Contracts.ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            #region Code Contracts

            System.Diagnostics.Contracts.Contract.Invariant(_description != null);
            System.Diagnostics.Contracts.Contract.Invariant(_displayName != null);
            System.Diagnostics.Contracts.Contract.Invariant(_namespaceUriString != null);

            #endregion // Code Contracts
        }

        // Lets COM clients, who reach the object only through _UAEUInformation, obtain its runtime
        // Type.
        Type _UAEUInformation.GetType()
        {
            return GetType();
        }

        #endregion // Contract
    }
}
