using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JetBrains.Annotations;
using Opc.Ua;
using ExpandedNodeId = Opc.Ua.ExpandedNodeId;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    ////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// OPC-UA qualified name.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////
    [Serializable]
    [TypeConverter(typeof(UAQualifiedNameConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Designable]
    [Instances(typeof(UAQualifiedName))]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed partial class UAQualifiedName : IComparable
    {
        #region // Constructors and destructor
        //
        // Constructors and destructor
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initializes a new instance of <see cref="UAQualifiedName"/>.
        /// </summary>
        /// <param name="expandedText">The complete qualified name, including the
        /// namespace part (if present).</param>
        ////////////////////////////////////////////////////////////////////////////////
        public UAQualifiedName([NotNull] string expandedText)
        {
            // The argument is only checked for null; no field is assigned here, so the name,
            // namespace and expanded text keep their unset values.
            ContractUtils.RequiresNotNull(expandedText, "expandedText");
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initializes a new instance of <see cref="UAQualifiedName"/>.
        /// </summary>
        /// <param name="namespaceUriString">Namespace URI string.</param>
        /// <param name="name">The name part of the identifier (the part without
        /// namespace qualification).</param>
        ////////////////////////////////////////////////////////////////////////////////
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public UAQualifiedName([NotNull] string namespaceUriString, [NotNull] string name)
        {
            // Both parts are checked for null but neither is stored, so the Name and
            // NamespaceUriString properties are not set by this constructor.
            ContractUtils.RequiresNotNull(namespaceUriString, "namespaceUriString");
            ContractUtils.RequiresNotNull(name, "name");
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Initializes a new instance of <see cref="UAQualifiedName"/>.
        /// </summary>
        /// <param name="qualifiedName">A qualified name.</param>
        ////////////////////////////////////////////////////////////////////////////////
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAQualifiedName([NotNull] UAQualifiedName qualifiedName)
            : this(qualifiedName.NamespaceUriString, qualifiedName.Name)
        {
            // This check runs only after the chained constructor has already read the properties
            // of qualifiedName, so a null argument fails there first with a NullReferenceException
            // rather than with this contract.
            ContractUtils.RequiresNotNull(qualifiedName, "qualifiedName");
        }
        #endregion


        #region // Static methods and properties
        //
        // Static methods and properties
        //

        #region // Public definitions
        //
        // Public definitions
        //

        #region // Constants
        //
        // Constants
        //

        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Default value of the related property or parameter.
        /// </summary>
        ////////////////////////////////////////////////////////////////////////////////

        public const string DefaultName = "";
        public const string DefaultNamespaceUriString = "";
        public const string DefaultExpandedText = "";
        public const string DefaultAsString = "";
        /// <summary>
        /// A new name reports IsNull as true because IsNull holds exactly when both the namespace
        /// and the name are empty, which matches the empty defaults above.
        /// </summary>
        public const bool DefaultIsNull = true;
        #endregion


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns a null qualified name.
        /// </summary>
        /// <returns>
        /// Null qualified name. Useful especially to indicate "not specified".
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        public static UAQualifiedName Null
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAQualifiedName>();
                // A new instance is built on every call, so callers may modify the result without
                // affecting later calls; compare with == or IsNull, not by reference.
                return new UAQualifiedName("", "");
            }
        }
        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Returns a value indicating whether two <see cref="UAQualifiedName"/> objects are equal.
        /// </summary>
        /// <param name="qualifiedName1">First UA qualified name to compare.</param>
        /// <param name="qualifiedName2">second UA qualified name to compare.</param>
        /// <returns>
        /// true if the objects are considered equal; false if they are not.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public static bool operator ==([CanBeNull] UAQualifiedName qualifiedName1,
            [CanBeNull] UAQualifiedName qualifiedName2)
        {
            // This reference check also covers two null operands, which must count as equal.
            if (ReferenceEquals(qualifiedName1, qualifiedName2))
                return true;
            // Only the left operand can still be null here; a null right operand is handled by
            // Equals, which returns false.
            if (ReferenceEquals(qualifiedName1, null))
                return false;
            // (No need to compare qualifiedName2 as we have already handled operands
            // where the reference is the same)
            return qualifiedName1.Equals(qualifiedName2);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Compares two <see cref="UAQualifiedName"/> objects and returns a value indicating whether they are
        /// not equal.
        /// </summary>
        /// <param name="qualifiedName1">First <see cref="UAQualifiedName"/> to compare.</param>
        /// <param name="qualifiedName2">Second <see cref="UAQualifiedName"/> to compare.</param>
        /// <returns>
        /// true if the objects are considered not equal; false if they are equal.
        /// </returns>
        ////////////////////////////////////////////////////////////////////////////////
        public static bool operator !=([CanBeNull] UAQualifiedName qualifiedName1,
            [CanBeNull] UAQualifiedName qualifiedName2)
        {
            return !(qualifiedName1 == qualifiedName2);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Less-than operator.
        /// </summary>
        /// <param name="value1">Left-side value.</param>
        /// <param name="value2">Right-side value</param>
        /// <returns>Result of comparison.</returns>
        ////////////////////////////////////////////////////////////////////////////////
        public static bool operator <([CanBeNull] UAQualifiedName value1,
            [CanBeNull] UAQualifiedName value2)
        {
            // A null left operand sorts before any non-null right operand, while two nulls are not
            // less than each other.
            if (ReferenceEquals(value1, value2))
                return false;
            if (ReferenceEquals(value1, null))
                return true;
            // (No need to compare value2 as we have already handled operands
            // where the reference is the same)
            return value1.CompareTo(value2) < 0;
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Greater-than operator.
        /// </summary>
        /// <param name="value1">Left-side value.</param>
        /// <param name="value2">Right-side value.</param>
        /// <returns>Result of comparison.</returns>
        ////////////////////////////////////////////////////////////////////////////////
        public static bool operator >([CanBeNull] UAQualifiedName value1,
            [CanBeNull] UAQualifiedName value2)
        {
            if (ReferenceEquals(value1, value2))
                return false;
            // A null left operand is never greater; a non-null left with a null right goes through
            // CompareTo, which compares against a null string.
            if (ReferenceEquals(value1, null))
                return false;
            // (No need to compare value2 as we have already handled operands
            // where the reference is the same)
            return value1.CompareTo(value2) > 0;
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Implicit cast from string to UA qualified name
        /// </summary>
        /// <param name="expandedText">The expanded text to cast from.</param>
        /// <returns>The result of the cast.</returns>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        public static implicit operator UAQualifiedName([CanBeNull] string expandedText)
        {
            ContractUtils.EnsuresNotNullResult<UAQualifiedName>();
            // The parameter is marked CanBeNull, but the constructor requires a non-null string,
            // so casting null fails the contract.
            return new UAQualifiedName(expandedText);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Implicit cast from UA qualified name to string.
        /// </summary>
        /// <param name="qualifiedName">The UA qualified name to cast from.</param>
        /// <returns>The result of the cast.</returns>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        public static implicit operator string([CanBeNull] UAQualifiedName qualifiedName)
        {
            ContractUtils.EnsuresNotNullResult<string>();
            // A null qualified name converts to the empty string, matching DefaultExpandedText, so
            // the result is never null.
            return (qualifiedName != null) ? qualifiedName.ExpandedText : "";
        }


        ////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Parses the string to return a matching <see cref="UAQualifiedName"/> object.
        /// </summary>
        /// <param name="expandedText">Expanded text to initialize the qualified name.</param>
        /// <param name="defaultNamespaceUriString">The default namespace.</param>
        /// <returns>Parsed UA qualified name.</returns>
        ////////////////////////////////////////////////////////////////////////////////
        [NotNull]
        [SuppressMessage("Microsoft.Naming",
            "CA1720:IdentifiersShouldNotContainTypeNames",
            MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings",
            MessageId = "1#")]
        public static UAQualifiedName Parse(
            [NotNull] string expandedText, [CanBeNull] string defaultNamespaceUriString)
        {
            ContractUtils.RequiresNotNull(expandedText, "expandedText");
            ContractUtils.EnsuresNotNullResult<UAQualifiedName>();

            // The text is parsed with the OPC UA stack's expanded node ID syntax, so a malformed
            // string surfaces the stack's parse exception.
            Opc.Ua.ExpandedNodeId sdkExpandedNodeId = Opc.Ua.ExpandedNodeId.Parse(expandedText);
            // The namespace from the text wins over the given default, and an empty string is used
            // when neither is present, so the required non-null precondition holds. A numeric
            // identifier cannot become a name, so the fixed placeholder text is stored instead.
            return new UAQualifiedName(
                sdkExpandedNodeId.NamespaceUri ?? defaultNamespaceUriString ?? "",
                sdkExpandedNodeId.IdType == IdType.Numeric ? "Cannot-convert-to-string"
                    : sdkExpandedNodeId.Identifier.ToString()
                );
        }
        #endregion


        #region // Non-public definitions
        //
        // Non-public definitions
        //

        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static string MakeExpandedText([CanBeNull] string namespaceUriString,
            [NotNull] string name)
        {
            ContractUtils.RequiresNotNull(name, "name");
            ContractUtils.EnsuresNotNullResult<string>();

            // Produe expanded text by converting into an expanded node ID first
            var sdkQualifiedNameAsExpandedNodeId = new Opc.Ua.ExpandedNodeId(name, namespaceUriString);
            // The expanded text is whatever the stack formats for an expanded node ID with this
            // string identifier and namespace URI, so equality and ordering follow that format.
            var expandedText = sdkQualifiedNameAsExpandedNodeId.Format();
            Contract.Assume(expandedText != null);
            return expandedText;
        }
        #endregion
        #endregion


        #region // Public methods
        //
        // Public methods
        //

        public int CompareTo([CanBeNull] object obj)
        {
            // Any argument that is not a UAQualifiedName, including null, is compared as a null
            // string.
            var qualifiedName = obj as UAQualifiedName;
            string compareTarget = null;
            if (qualifiedName != null)
                compareTarget = qualifiedName.ExpandedText;
            // The ordinal comparison is case-sensitive and culture-independent, and String.Compare
            // treats a null target as smaller, so every name sorts after a non-name.
            return String.Compare(this.ExpandedText, compareTarget, StringComparison.Ordinal);
        }


        [NotNull]
        [XmlIgnore]
        [System.ComponentModel.Category("Misc")]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue("")]
        [Description("Expanded text of the qualified name.")]
        public string ExpandedText
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _expandedText;
            }

            [param: NotNull]
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                // The assigned text is parsed into the name and namespace, and the expanded text
                // is then rebuilt from them by UpdateExpandedText.
                _expandedText = value;
                if (value.IsEmpty())
                {
                    _name = "";
                    _namespaceUriString = "";
                }
                else
                {
                    Opc.Ua.ExpandedNodeId sdkExpandedNodeId = Opc.Ua.ExpandedNodeId.Parse(value);
                    _namespaceUriString = sdkExpandedNodeId.NamespaceUri ?? "";
                    _name = sdkExpandedNodeId.IdType == IdType.Numeric ? "Cannot-convert-to-string"
                        : sdkExpandedNodeId.Identifier.ToString();
                }
                UpdateExpandedText();
            }
        }


        [Description("Determines whether the OPC-UA qualified name is null.")]
        [System.ComponentModel.Category("Classification")]
        [DefaultValue(true)]
        public bool IsNull
        {
            get
            {
                // An empty namespace with a non-empty name is not null, so its expanded text is
                // formatted rather than left empty.
                return NamespaceUriString.IsEmpty() && Name.IsEmpty();
            }
        }


        [System.ComponentModel.Category("General")]
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue("")]
        [Description("The name part of the qualified name (the part without namespace qualification).")]
        [NotNull]
        public string Name
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _name;
            }

            [param: NotNull]
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _name = value;
                // Every setter of a part recomputes the expanded text, because equality, hashing
                // and ordering all use ExpandedText only.
                UpdateExpandedText();
            }
        }


        [System.ComponentModel.Category("General")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue("")]
        [Description("Namespace URI string. Determines the namespace of the qualified name.")]
        [NotNull]
        [RefreshProperties(RefreshProperties.All)]
        public string NamespaceUriString
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _namespaceUriString;
            }

            [param: NotNull]
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _namespaceUriString = value;
                UpdateExpandedText();
            }
        }
        #endregion


        #region // Private methods
        //
        // Private methods
        //

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_expandedText != null);
            Contract.Invariant(_name != null);
            Contract.Invariant(_namespaceUriString != null);
        }


        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            // The expanded text is marked NonSerialized, so it must be rebuilt from the serialized
            // name and namespace after binary deserialization, or it would be null and break the
            // invariant.
            UpdateExpandedText();
        }


        private void UpdateExpandedText()
        {
            // A null name always gets empty expanded text, so all null names are equal and share
            // the hash of the empty string.
            _expandedText = IsNull ? "" : MakeExpandedText(_namespaceUriString, _name);
        }
        #endregion


        #region // Fields
        //
        // Fields
        //

        [NonSerialized]
        [NotNull]
        private string _expandedText;

        [NotNull]
        private string _name;

        [NotNull]
        private string _namespaceUriString;
        #endregion
    }
}
