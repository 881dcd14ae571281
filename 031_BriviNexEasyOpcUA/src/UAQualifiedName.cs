using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Toolkit;
using BriviNex.EasyOpc.UA.Toolkit.Model;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Represents an OPC-UA qualified name.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A qualified name is defined by a pair of a namespace and a name.
    /// OPC-UA qualified name can be converted to/from common .NET objects
    /// to simplify representation and use in .NET.
    /// </para>
    /// <para>
    /// <b>UAQualifiedName</b> type is not suitable for use in tabular data binding
    /// (e.g. <b>DataGridView</b> control), as such binding would not be readable
    /// and the benefit is questionable. If you want to bind a list to a grid, consider
    /// <see cref="UAAttributes"/>.<see cref="UAQualifiedName"/> property instead.
    /// </para>
    /// </remarks>
    /// <seealso cref="UANodeDescription.BrowseName"/>
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAQualifiedName))]
    [TypeConverter(typeof(UAQualifiedNameConverter))]
    [Designable]
    [Serializable]
    public sealed class UAQualifiedName : IComparable
    {
        /// <summary>
        /// Represents a default value for <see cref="ExpandedText"/> property.
        /// </summary>
        /// <remarks>
        /// Default value is the same as <see cref="Null"/>.<see cref="ExpandedText"/> (which is "").
        /// </remarks>
        public const string DefaultAsString = "";

        /// <summary>
        /// Represents a default value for <see cref="ExpandedText"/> property.
        /// </summary>
        /// <remarks>
        /// Default value is the same as <see cref="Null"/>.<see cref="ExpandedText"/> (which is "").
        /// </remarks>
        public const string DefaultExpandedText = "";

        /// <summary>
        /// Represents a default value for <see cref="IsNull"/> property.
        /// </summary>
        /// <remarks>
        /// Default value is the same as <see cref="Null"/>.<see cref="IsNull"/> (which is <b>true</b>).
        /// </remarks>
        public const bool DefaultIsNull = true;

        /// <summary>
        /// Represents a default value for <see cref="Name"/> property.
        /// </summary>
        /// <remarks>
        /// Default value is the same as <see cref="Null"/>.<see cref="Name"/> (which is "").
        /// </remarks>
        public const string DefaultName = "";

        /// <summary>
        /// Represents a default value for <see cref="NamespaceUriString"/> property.
        /// </summary>
        /// <remarks>
        /// Default value is the same as <see cref="Null"/>.<see cref="NamespaceUriString"/> (which is "").
        /// </remarks>
        public const string DefaultNamespaceUriString = "";

        /// <summary>
        /// Holds the actual storage for the <see cref="ExpandedText"/> property.
        /// </summary>
        [NonSerialized]
        [NotNull]
        private string _expandedText;

        /// <summary>
        /// Holds the actual storage for the <see cref="Name"/> property.
        /// </summary>
        [NotNull]
        private string _name;

        /// <summary>
        /// Holds the actual storage for the <see cref="NamespaceUriString"/> property.
        /// </summary>
        [NotNull]
        private string _namespaceUriString;

        /// <summary>
        /// Initializes a new instance of the <see cref="UAQualifiedName"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public UAQualifiedName()
            : this("", "")
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAQualifiedName"/> class.
        /// </summary>
        /// <param name="expandedText">Expanded text.</param>
        /// <exception cref="ArgumentNullException">
        /// Argument <paramref name="expandedText"/> is <b>null</b>.
        /// </exception>
        public UAQualifiedName([NotNull] string expandedText)
        {
            // Note: Adding for NYI in ToolLib
#pragma warning disable 612
            ValueValidation.ValidateNotNull(expandedText, "expandedText");
#pragma warning restore 612

            // Goes through the setter, so this constructor parses. The text needs a namespace URI
            // or must be "", otherwise the format exception propagates.
            ExpandedText = expandedText;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAQualifiedName"/> class.
        /// </summary>
        /// <param name="namespaceUriString">Namespace URI string.</param>
        /// <param name="name">The name.</param>
        /// <exception cref="ArgumentNullException">
        /// Argument <paramref name="namespaceUriString"/> or <paramref name="name"/> is <b>null</b>.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UAQualifiedName([NotNull] string namespaceUriString, [NotNull] string name)
        {
            // Note: Adding for NYI in ToolLib
#pragma warning disable 612
            ValueValidation.ValidateNotNull(namespaceUriString, "namespaceUriString");
            ValueValidation.ValidateNotNull(name, "name");
#pragma warning restore 612

            // Fields are assigned directly and the text is formatted once. Going through the
            // property setters would re-format after each part.
            _namespaceUriString = namespaceUriString;
            _name = name;
            UpdateExpandedText();
        }

        /// <summary>
        /// Gets an instance of an OPC-UA qualified name that is <b>null</b> - both
        /// namespace and the name are empty strings.
        /// </summary>
        /// <remarks>
        /// Properties <see cref="ExpandedText"/> and <see cref="IsNull"/> have a different
        /// semantics here; <b>ExpandedText</b> has value <b>""</b> while <b>IsNull</b> has value
        /// <b>true</b>.
        /// </remarks>
        [NotNull]
        public static UAQualifiedName Null
        {
            // A fresh instance on each access. The type is mutable, so a shared instance could be
            // altered by one caller and seen by all.
            get { return new UAQualifiedName(); }
        }

        /// <summary>
        /// Compares two instances of this type for equality.
        /// </summary>
        /// <param name="qualifiedName1">First qualified name.</param>
        /// <param name="qualifiedName2">Second qualified name.</param>
        /// <returns>
        /// <b>true</b> if the instances are equal. <b>false</b> otherwise.
        /// </returns>
        public static bool operator ==(
            [CanBeNull] UAQualifiedName qualifiedName1, [CanBeNull] UAQualifiedName qualifiedName2)
        {
            // Covers both sides null. After this, a null left side with a non-null right side is
            // unequal, and a null right side is handled by Equals.
            if (ReferenceEquals(qualifiedName1, qualifiedName2))
                return true;
            if (ReferenceEquals(qualifiedName1, null))
                return false;
            return qualifiedName1.Equals(qualifiedName2);
        }

        /// <summary>
        /// Compares two instances of this type for inequality.
        /// </summary>
        /// <param name="qualifiedName1">First qualified name.</param>
        /// <param name="qualifiedName2">Second qualified name.</param>
        /// <returns>
        /// <b>true</b> if the instances are not equal. <b>false</b> otherwise.
        /// </returns>
        public static bool operator !=(
            [CanBeNull] UAQualifiedName qualifiedName1, [CanBeNull] UAQualifiedName qualifiedName2)
        {
            return !(qualifiedName1 == qualifiedName2);
        }

        /// <summary>
        /// Operator "less-than" for the type.
        /// </summary>
        /// <param name="value1">Left-hand side value.</param>
        /// <param name="value2">Right-hand side value.</param>
        /// <returns>
        /// <b>true</b> if the left-hand side operand is less than the right-hand side operand,
        /// <b>false</b> otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "value1")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "value2")]
        public static bool operator <([CanBeNull] UAQualifiedName value1, [CanBeNull] UAQualifiedName value2)
        {
            // Same as object.Equals(value1, value2).
            if (ReferenceEquals(value1, value2))
                return false;

            // Here value2 is always != null

            // Does handle null.
            if (ReferenceEquals(value1, null))
                return true;

            // Here value1 is always != null

            return value1.CompareTo(value2) < 0;
        }

        /// <summary>
        /// Operator "greater-than" for the type.
        /// </summary>
        /// <param name="value1">Left-hand side value.</param>
        /// <param name="value2">Right-hand side value.</param>
        /// <returns>
        /// <b>true</b> if the left-hand side operand is greater than the right-hand side operand,
        /// <b>false</b> otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "value1")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "value2")]
        public static bool operator >([CanBeNull] UAQualifiedName value1, [CanBeNull] UAQualifiedName value2)
        {
            // Same as object.Equals(value1, value2).
            if (ReferenceEquals(value1, value2))
                return false;

            // Here value2 is always != null

            // Does handle null.
            if (ReferenceEquals(value1, null))
                return false;

            // Here value1 is always != null

            return value1.CompareTo(value2) > 0;
        }

        /// <summary>
        /// Converts the specified string to an <see cref="UAQualifiedName"/> object.
        /// </summary>
        /// <param name="expandedText">Expanded text.</param>
        /// <returns>
        /// An instance of <see cref="UAQualifiedName"/> class.
        /// </returns>
        [NotNull]
        public static implicit operator UAQualifiedName([CanBeNull] string expandedText)
        {
            // A null string converts to a Null-equivalent instance, never to a null reference.
            return new UAQualifiedName(expandedText ?? DefaultExpandedText);
        }

        /// <summary>
        /// Converts the specified <see cref="UAQualifiedName"/> object to a string.
        /// </summary>
        /// <param name="qualifiedName">Expression to evaluate.</param>
        /// <returns>
        /// An expanded text with qualified name.
        /// </returns>
        [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
        [NotNull]
        public static implicit operator string([CanBeNull] UAQualifiedName qualifiedName)
        {
            // A null reference converts to "", which converts back to a Null-equivalent instance
            // rather than null.
            if (qualifiedName != null)
                return qualifiedName.ExpandedText;

            return DefaultExpandedText;
        }

        /// <summary>
        /// Converts the specified <b>string</b> representation of an OPC-UA qualified name
        /// to the equivalent <see cref="UAQualifiedName"/> instance.
        /// </summary>
        /// <param name="expandedText">A string containing an OPC-UA qualified name to convert.
        /// For this method to succeed, the string has to be either in the namespace index form,
        /// in the namespace URI form, or it has to be only the name part, in which case
        /// <paramref name="defaultNamespaceUriString"/> needs to be specified.
        /// </param>
        /// <param name="defaultNamespaceUriString">
        /// Default namespace URI string, or <b>null</b> if such is not available.
        /// </param>
        /// <returns>
        /// An instance of the <b>UAQualifiedName</b> structure equivalent to the qualified name contained in <paramref name="expandedText"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// Argument <paramref name="expandedText"/> is <b>null</b>.
        /// </exception>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        [NotNull]
        public static UAQualifiedName Parse([NotNull] string expandedText, [CanBeNull] string defaultNamespaceUriString)
        {
            // Note: Adding for NYI in ToolLib
#pragma warning disable 612
            ValueValidation.ValidateNotNull(expandedText, "expandedText");
#pragma warning restore 612

            // TryParse reports failure through its return value. Parse turns that into a throw, so
            // on return qualifiedName is never null.
            UAQualifiedName qualifiedName;
            Exception exception = TryParse(expandedText, defaultNamespaceUriString, out qualifiedName);

            // ReSharper disable once PossibleNullReferenceException
            if (exception != null)
                throw exception;

            return qualifiedName;
        }

        /// <summary>
        /// Tries to convert a <b>string</b> representation to an OPC-UA qualified name.
        /// </summary>
        /// <param name="s">The OPC-UA qualified name in expanded notation to parse.</param>
        /// <param name="defaultNamespaceUriString">
        /// Default namespace URI string to use if <paramref name="s"/> does not specify a namespace URI. This argument is optional.
        /// </param>
        /// <param name="qualifiedName">When this method returns, contains the <see cref="UAQualifiedName"/> equivalent to <paramref name="s"/>, 
        /// or <b>null</b> if the conversion fails. The conversion fails if the s parameter is <b>null</b>, <see cref="String.Empty"/>, 
        /// or is not of the correct format.
        /// </param>
        /// <returns>
        /// <b>null</b> if <paramref name="s"/> is a valid representation of an OPC-UA qualified name, a pointer to the exception object if it's not.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [CanBeNull]
        public static Exception TryParse(
            [NotNull] string s, [CanBeNull] string defaultNamespaceUriString, [CanBeNull] out UAQualifiedName qualifiedName)
        {
            // Note: Adding for NYI in ToolLib
#pragma warning disable 612
            ValueValidation.ValidateNotNull(s, "s");
#pragma warning restore 612

            string namespaceUriString;
            string name;
            // The parts are validated before construction, so the constructor below receives
            // non-null strings.
            Exception exception = TryParse(s, defaultNamespaceUriString, out namespaceUriString, out name);
            if (exception != null)
            {
                qualifiedName = null;
                return exception;
            }

            // ReSharper disable once AssignNullToNotNullAttribute
            qualifiedName = new UAQualifiedName(namespaceUriString, name);
            return null;
        }

        /// <summary>
        /// Builds the text form of the pair through the SDK's ExpandedNodeId formatter. A null
        /// namespace formats the name without namespace qualification. A non-null URI U and name N
        /// follow the nsu=U;s=N notation.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static string MakeExpandedText([CanBeNull] string namespaceUriString, [NotNull] string name)
        {
            Opc.Ua.ExpandedNodeId sdkQualifiedNameAsExpandedNodeId = null;
            UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ExpandedNodeId",
                () => sdkQualifiedNameAsExpandedNodeId = new Opc.Ua.ExpandedNodeId(name, namespaceUriString)
                );

            String expandedText = null;
            UAEngineBase.PerformSdkAction(UASdkCallType.Object, "ExpandedNodeId.Format",
                () => expandedText = sdkQualifiedNameAsExpandedNodeId.Format()
                );

            return expandedText;
        }

        /// <summary>
        /// Never throws for bad input; each failure returns an exception instead. The out
        /// parameters are set to null first, so they are null on every failure path.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static Exception TryParse(
            [NotNull] string s, [CanBeNull] string defaultNamespaceUriString,
            [CanBeNull] out string namespaceUriString, [CanBeNull] out string name)
        {
            namespaceUriString = null;
            name = null;

            Opc.Ua.ExpandedNodeId sdkExpandedNodeId = null;
            Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Method, "ExpandedNodeId.Parse",
                () => sdkExpandedNodeId = Opc.Ua.ExpandedNodeId.Parse(s)
                );

            // An SDK parse failure is returned as the inner exception of a format exception, so
            // callers see a single exception type for every parse failure.
            if (exception != null)
                return new UAQualifiedNameFormatException(Resource1.UAQualifiedName_TryParse_SdkException, exception);

            // Only string identifiers can carry a name. Numeric, GUID or opaque node IDs are
            // rejected even though they parse.
            if (sdkExpandedNodeId.IdType != Opc.Ua.IdType.String)
                return new UAQualifiedNameFormatException(Resource1.UAQualifiedName_TryParse_NotAStringId);

            // NamespaceUri is null when the text has no URI, which covers both a plain name and
            // the namespace-index form.
            namespaceUriString = sdkExpandedNodeId.NamespaceUri;
            if (namespaceUriString == null)
            {
                // Only null means "no default". An empty default namespace is accepted and yields
                // an empty namespace part.
                if (defaultNamespaceUriString == null)
                    return new UAQualifiedNameFormatException(
                        Toolkit.Resource1.UAQualifiedName_TryParse_NoNamespaceUri);

                namespaceUriString = defaultNamespaceUriString;
            }

            // The identifier is a string here because of the IdType check. The fallback keeps the
            // NotNull contract on the name.
            name = (sdkExpandedNodeId.Identifier as string) ?? "";

            return null;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an integer that indicates whether
        /// the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared.
        /// The return value has these meanings:
        /// <list type="table">
        /// <listheader>
        /// <term>Value</term>
        /// <description>Meaning</description>
        /// </listheader>
        /// <item>
        /// <term>Less than zero</term>
        /// <description>This instance precedes <paramref name="obj"/> in the sort order.</description>
        /// </item>
        /// <item>
        /// <term>Zero</term>
        /// <description>This instance occurs in the same position in the sort order as <paramref name="obj"/>.</description>
        /// </item>
        /// <item>
        /// <term>Greater than zero</term>
        /// <description>This instance follows <paramref name="obj"/> in the sort order.</description>
        /// </item>
        /// </list>
        /// </returns>
        public int CompareTo([CanBeNull] object obj)
        {
            // Objects of other types are not rejected. They are treated like null.
            UAQualifiedName other = obj as UAQualifiedName;
            string otherExpandedText = null;
            if (other != null)
                otherExpandedText = other.ExpandedText;

            // Ordinal comparison of the formatted text is case-sensitive and culture-independent,
            // and it orders the same way Equals and GetHashCode match. A null or foreign obj
            // compares as a null string, which String.Compare sorts before any string, so the
            // result is then positive.
            return String.Compare(ExpandedText, otherExpandedText, StringComparison.Ordinal);
        }

        /// <summary>
        /// Gets or sets the expanded text.
        /// </summary>
        /// <value>
        /// The expanded text.
        /// </value>
        /// <remarks>
        /// When set, then the <see cref="Name"/> and <see cref="NamespaceUriString"/> properties are changed
        /// based on the value that is being set. When an empty string is set, unlike other properties,
        /// <b>ExpandedText</b> is not changed in reaction. This is done in order to keep the read-back value of
        /// <b>ExpandedText</b> after <b>Dsp.Save</b> the same; a common behavior (even though minor) desired by
        /// .NET Property Grid.
        /// </remarks>
        [DefaultValue("")]
        [Category("Misc")]
        [XmlIgnore]
        [NotNull]
        [Description("Expanded text of the qualified name.")]
        public string ExpandedText
        {
            get { return _expandedText; }
            set
            {
                // Note: Adding for NYI in ToolLib
#pragma warning disable 612
                ValueValidation.ValidateNotNull(value, "value");
#pragma warning restore 612

                // An empty value is not parsed. It resets both parts to the Null state, so
                // assigning "" always succeeds and yields IsNull == true.
                if (StringExtension.IsEmpty(value))
                {
                    _namespaceUriString = DefaultNamespaceUriString;
                    _name = DefaultName;
                }
                else
                {
                    // No default namespace is passed, so the text must carry its own namespace
                    // URI. A bare name or a namespace-index form has no URI and is rejected with a
                    // format exception. The parts are assigned only after a successful parse.
                    string namespaceUriString;
                    string name;
                    Exception exception = TryParse(value, null, out namespaceUriString, out name);
                    if (exception != null)
                        throw exception;
                    _namespaceUriString = namespaceUriString;
                    _name = name;
                }

                // The stored text is always re-formatted from the parsed parts, never kept as
                // given. Two different spellings of the same pair read back identically and
                // compare equal.
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Determines whether the OPC-UA qualified name is null.
        /// </summary>
        /// <value>
        /// <b>true</b> if the OPC-UA qualified name is null; otherwise, <b>false</b>.
        /// </value>
        [DefaultValue(DefaultIsNull)]
        [Description("Determines whether the OPC-UA qualified name is null.")]
        [Category("Classification")]
        public bool IsNull
        {
            get
            {
                // Both parts must be empty. A name with an empty namespace is not Null, and it
                // still gets formatted text.
                return StringExtension.IsEmpty(NamespaceUriString) && StringExtension.IsEmpty(Name);
            }
        }

        /// <summary>
        /// Gets or sets the name part of the qualified name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [Category("General")]
        [DefaultValue(DefaultName)]
        [NotNull]
        [Description("The name part of the qualified name (the part without namespace qualification).")]
        public string Name
        {
            get { return _name; }
            set
            {
                // Note: Adding for NYI in ToolLib
#pragma warning disable 612
                ValueValidation.ValidateNotNull(value, "value");
#pragma warning restore 612

                // Skips re-formatting when nothing changes.
                if (value == _name)
                    return;
                _name = value;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Gets or sets the namespace URI string.
        /// </summary>
        /// <value>
        /// The namespace URI string.
        /// </value>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue(DefaultNamespaceUriString)]
        [Description("Namespace URI string. Determines the namespace of the qualified name.")]
        [Category("General")]
        public string NamespaceUriString
        {
            get { return _namespaceUriString; }
            set
            {
                // Note: Adding for NYI in ToolLib
#pragma warning disable 612
                ValueValidation.ValidateNotNull(value, "value");
#pragma warning restore 612

                // Skips re-formatting when nothing changes.
                if (value == _namespaceUriString)
                    return;
                _namespaceUriString = value;

                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Checks equality of this object and another one.
        /// </summary>
        /// <param name="obj">Object to compare with.</param>
        /// <returns>
        /// <b>true</b> if the objects represent equal values, <b>false</b> otherwise.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Any non-UAQualifiedName, including null, is unequal.
            UAQualifiedName other = obj as UAQualifiedName;
            if (other == null)
                return false;

            return Equals(other);
        }

        /// <summary>
        /// Indicates whether this instance and a specified other object are equal.
        /// </summary>
        /// <param name="other">Another object to compare to. May be <b>null</b>.</param>
        /// <returns>
        /// <b>true</b> if this instance and <paramref name="other"/> are equal; otherwise, <b>false</b>.
        /// </returns>
        public bool Equals([CanBeNull] UAQualifiedName other)
        {
            // Resolves through operator == with a null right side. That operator returns true only
            // for a null argument here, so there is no recursion back into this method.
            if (other == null)
                return false;

            // Equality is on the formatted text, so it matches CompareTo returning zero and
            // GetHashCode.
            return ExpandedText == other.ExpandedText;
        }

        /// <summary>
        /// Formats this instance as a string, omitting the namespace qualification if it corresponds
        /// to the specified default namespace.
        /// </summary>
        /// <param name="defaultNamespaceUriString">Namespace URI string. May be <b>null</b>.</param>
        /// <returns>
        /// Formatted string.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [NotNull]
        public string Format([CanBeNull] string defaultNamespaceUriString)
        {
            // The Null pair formats as "" regardless of the default namespace.
            if (IsNull)
                return DefaultExpandedText;

            // A namespace equal to the default is dropped from the output. With default U, the
            // pair (U, N) formats as just the name form, while any other namespace is kept.
            string namespaceUriString = _namespaceUriString == defaultNamespaceUriString
                ? null
                : _namespaceUriString;

            return MakeExpandedText(namespaceUriString, _name);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Hashes the same text that Equals compares. Changing Name or NamespaceUriString
            // changes the hash, so an instance should not be mutated while it is a key.
            return ExpandedText.GetHashCode();
        }

        /// <summary>
        /// Returns the name, without the namespace qualification.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            // Namespace is omitted, so names from different namespaces give the same string. Use
            // ExpandedText for a form that parses back.
            return Name;
        }

        /// <summary>
        /// _expandedText is not serialized, so it must be rebuilt from the deserialized parts.
        /// Without this, binary or data-contract deserialization would leave it null, breaking
        /// Equals, GetHashCode and CompareTo.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            UpdateExpandedText();
        }

        private void UpdateExpandedText()
        {
            // A Null pair maps to "" instead of a formatted empty pair. This keeps ExpandedText
            // equal to DefaultExpandedText for Null and lets the empty-string setter path
            // round-trip.
            _expandedText = IsNull
                ? DefaultExpandedText
                : MakeExpandedText(_namespaceUriString, _name);
        }
    }
}
