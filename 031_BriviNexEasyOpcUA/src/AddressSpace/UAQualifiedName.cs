using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.ComponentModel;
using System.Xml.Serialization;
using JetBrains.Annotations;
using Opc.Ua;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Parsing;
using BriviNex.EasyOpc.UA.Toolkit;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// An OPC-UA name qualified by a namespace.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAQualifiedName))]
    [ComVisible(true)]
    [Description("An OPC-UA name qualified by a namespace.")]
    [Designable]
    [Guid("2673FDA6-CDA0-41D4-9D2F-BFD1B99EAACA")]
    [Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UAQualifiedNameInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAQualifiedName))]
    [CLSCompliant(true)]
    [SecuritySafeCritical]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [TypeConverter(typeof(UAQualifiedNameConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed class UAQualifiedName : _UAQualifiedName, IComparable, IUAQualifiedName
    {
        /// <summary>
        /// The default value for the <see cref="ExpandedText"/> property of the <see cref="UAQualifiedName"/> class.
        /// </summary>
        public const string DefaultAsString = "";

        /// <summary>
        /// The default value for the <see cref="ExpandedText"/> property of the <see cref="UAQualifiedName"/> class.
        /// </summary>
        public const string DefaultExpandedText = "";

        /// <summary>
        /// The default value (indicating null qualified name) for the <see cref="IsNull"/> property
        /// of the <see cref="UAQualifiedName"/> class.
        /// </summary>
        public const bool DefaultIsNull = true;

        /// <summary>
        /// The default value for the <see cref="Name"/> property of the <see cref="UAQualifiedName"/> class.
        /// </summary>
        public const string DefaultName = "";

        /// <summary>
        /// The default value for the <see cref="NamespaceUriString"/> property of the <see cref="UAQualifiedName"/> class.
        /// </summary>
        public const string DefaultNamespaceUriString = "";
        /// <summary>
        /// The expanded text of the qualified name.
        /// </summary>
        [NonSerialized]
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _expandedText;
        /// <summary>
        /// The name part of the qualified name (the part without namespace qualification).
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        // ReSharper disable once InconsistentNaming
        private string _name;
        /// <summary>
        /// The namespace URI string. Determines the namespace of the qualified name.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _namespaceUriString;

        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <remarks>
        /// The object will be empty (null).
        /// </remarks>
        [SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
        public UAQualifiedName()
            : this(DefaultNamespaceUriString, DefaultName)
        {
        }

        /// <summary>
        /// The main constructor.
        /// </summary>
        /// <param name="expandedText">
        /// The expanded text of the qualified name.
        /// </param>
        public UAQualifiedName([NotNull] string expandedText)
        {
            if (expandedText == null)
                throw new ArgumentNullException("expandedText");

            // Going through the property setter parses the text and fills both parts. A malformed
            // value throws UAQualifiedNameFormatException from this constructor.
            ExpandedText = expandedText;
        }

        /// <summary>
        /// The main constructor.
        /// </summary>
        /// <param name = "namespaceUriString">
        /// The namespace URI string. Can be empty ("").
        /// </param>
        /// <param name = "name">The name part of the qualified name to initialize the instance with.</param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public UAQualifiedName([NotNull] string namespaceUriString, [NotNull] string name)
        {
            if (namespaceUriString == null)
                throw new ArgumentNullException("namespaceUriString");
            if (name == null)
                throw new ArgumentNullException("name");

            // The parts are stored as given and are not validated. Only the formatter sees them,
            // through UpdateExpandedText.
            _namespaceUriString = namespaceUriString;
            _name = name;
            UpdateExpandedText();
        }

        /// <summary>
        /// Returns a qualified name that is "empty", i.e. no parts are defined.
        /// </summary>
        [NotNull]
        public static UAQualifiedName Null
        {
            // A new instance is built on each call, so callers may mutate the result without
            // affecting other users of Null.
            get { return new UAQualifiedName(); }
        }

        /// <summary>
        /// Operator "equality".
        /// </summary>
        public static bool operator ==([CanBeNull] UAQualifiedName qualifiedName1, [CanBeNull] UAQualifiedName qualifiedName2)
        {
            // Checking references first lets two nulls compare equal, and a single null is unequal
            // to any instance, including a null qualified name.
            if (ReferenceEquals(qualifiedName1, qualifiedName2))
                return true;
            if (ReferenceEquals(qualifiedName1, null))
                return false;
            if (ReferenceEquals(qualifiedName2, null))
                return false;

            return qualifiedName1.Equals(qualifiedName2);
        }

        /// <summary>
        /// Operator "inequality".
        /// </summary>
        public static bool operator !=([CanBeNull] UAQualifiedName qualifiedName1, [CanBeNull] UAQualifiedName qualifiedName2)
        {
            return !(qualifiedName1 == qualifiedName2);
        }

        /// <summary>
        /// Operator "less than".
        /// </summary>
        public static bool operator <([CanBeNull] UAQualifiedName value1, [CanBeNull] UAQualifiedName value2)
        {
            // When both sides are null, that counts as equal here, so the result is false. A null
            // left side is less than any instance.
            if (ReferenceEquals(value1, value2))
                return false;
            if (ReferenceEquals(value1, null))
                return true;

            return value1.CompareTo(value2) < 0;
        }

        /// <summary>
        /// Operator "greater than".
        /// </summary>
        public static bool operator >([CanBeNull] UAQualifiedName value1, [CanBeNull] UAQualifiedName value2)
        {
            if (ReferenceEquals(value1, value2))
                return false;
            // A null left side is never greater. A null right side falls through to CompareTo,
            // which returns a positive value.
            if (ReferenceEquals(value1, null))
                return false;

            return value1.CompareTo(value2) > 0;
        }

        /// <summary>
        /// Converts the specified <see cref="String"/> to a <see cref="UAQualifiedName"/> object.
        /// </summary>
        /// <param name="expandedText">
        /// The expanded text of the qualified name. Can be null, in which case an empty instance is returned.
        /// </param>
        [NotNull]
        public static implicit operator UAQualifiedName([CanBeNull] string expandedText)
        {
            // A null string is mapped to "" so that the conversion always yields an instance,
            // namely the null qualified name, instead of throwing.
            return new UAQualifiedName(expandedText ?? "");
        }

        /// <summary>
        /// Converts the specified <see cref="UAQualifiedName"/> to a <see cref="String"/> object.
        /// </summary>
        /// <param name="qualifiedName">
        /// The qualified name. Can be null, in which case an empty string is returned.
        /// </param>
        [NotNull]
        public static implicit operator string([CanBeNull] UAQualifiedName qualifiedName)
        {
            // The == operator is used here, not a reference check. Because it treats null
            // consistently, a null reference converts to "".
            if (qualifiedName == null)
                return "";
            return qualifiedName.ExpandedText;
        }

        /// <summary>
        /// Parses a string into a new instance.
        /// </summary>
        /// <param name="expandedText">
        /// The expanded text of the qualified name. Can be empty ("").
        /// </param>
        /// <param name="defaultNamespaceUriString">
        /// Default namespace URI. Use null if there is none.
        /// </param>
        /// <returns>
        /// Returns resulting <see cref="UAQualifiedName"/> object.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UAQualifiedName Parse([NotNull] string expandedText, [CanBeNull] string defaultNamespaceUriString)
        {
            if (expandedText == null)
                throw new ArgumentNullException("expandedText");

            var parser = new UAQualifiedNameParser(defaultNamespaceUriString);
            return parser.Parse(expandedText);
        }

        /// <summary>
        /// Converts the specified <see cref="String"/> to a <see cref="UAQualifiedName"/> object.
        /// </summary>
        /// <param name="s">
        /// The input string. Can be empty ("", in which case <see cref="UAQualifiedName"/> object is also returned).
        /// </param>
        /// <param name="defaultNamespaceUriString">
        /// Default namespace URI. Use null if there is none.
        /// </param>
        /// <param name="qualifiedName">
        /// When the method returns, contains <see cref="UAQualifiedName"/> object that represents the qualified name
        /// contained in <paramref name="s"/>, or null if the parsing operation failed.
        /// </param>
        /// <returns>
        /// If some error occurred, an object identifying the error. If null is returned, there is no error.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "1#")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static IStringParsingError TryParse([NotNull] string s, [CanBeNull] string defaultNamespaceUriString,
            [CanBeNull] out UAQualifiedName qualifiedName)
        {
            if (s == null)
                throw new ArgumentNullException("s");

            var parser = new UAQualifiedNameParser(defaultNamespaceUriString);
            return parser.TryParse(s, out qualifiedName);
        }

        /// <summary>
        /// Creates an expanded text.
        /// </summary>
        /// <param name="namespaceUriString">
        /// The namespace URI part of the qualified name. Can be null.
        /// </param>
        /// <param name="name">The name part of the qualified name (the part without namespace qualification).</param>
        /// <returns>The expanded text.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        private static string MakeExpandedText([CanBeNull] string namespaceUriString, [NotNull] string name)
        {
            ExpandedNodeId sdkQualifiedNameAsExpandedNodeId = null;
            // The SDK ExpandedNodeId is used only as a formatter here, with the name as its
            // identifier and the namespace URI as its namespace. The exception returned by this
            // call is overwritten by the next call and never checked.
            Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "new ExpandedNodeId",
                diagnostics =>
                    {
                        diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
                            "value = \"{0}\", namespaceUri = \"{1}\"", name, namespaceUriString);
                    },
                diagnostics =>
                    {
                        diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
                            "@ = \"{0}\"", sdkQualifiedNameAsExpandedNodeId);
                    },
                () =>
                    {
                        sdkQualifiedNameAsExpandedNodeId = new ExpandedNodeId(name, namespaceUriString);
                    });

            string expandedText = null;
            // If construction failed above, the node id is still null here, and the result rests
            // on how PerformSdkAction deals with the exception from Format. The method then
            // returns null even though it is marked [NotNull].
            exception = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "ExpandedNodeId.Format",
                diagnostics =>
                    {
                        diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
                            "this = \"{0}\"", sdkQualifiedNameAsExpandedNodeId);
                    },
                diagnostics =>
                    {
                        diagnostics.Details = String.Format(CultureInfo.InvariantCulture,
                            "@ = \"{0}\"", expandedText);
                    },
                () =>
                    {
                        expandedText = sdkQualifiedNameAsExpandedNodeId.Format();
                    });

            return expandedText;
        }

        /// <summary>
        /// Determines whether this instance of UAQualifiedName is equal to another UAQualifiedName.
        /// </summary>
        /// <param name = "obj">An UAQualifiedName to compare to this instance.</param>
        /// <returns>true if obj has the same value as this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is UAQualifiedName other))
                return false;
            return Equals(other);
        }

        /// <summary>
        /// Re-implements <see cref="object.GetHashCode"/>.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses the same expanded text that Equals compares, so equal instances always
            // hash alike. The cached text changes when a part changes, so an instance used as a
            // dictionary key must not be mutated.
            return ExpandedText.GetHashCode();
        }

        /// <summary>
        /// Translates a qualified name to its string representation (the <see cref="Name"/>).
        /// </summary>
        /// <returns>
        /// A string representing the qualified name.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // This returns only the name part, so two names in different namespaces can show the
            // same text. Equality uses ExpandedText, not this.
            return Name;
        }

        /// <summary>
        /// Compares this instance to a specified object. Makes it comparable with everything.
        /// </summary>
        /// <param name="obj">Object to compare this instance to.</param>
        /// <returns>-1 if this object is less than the value parameter, 0 if they are equal, 1 if this object is greater.</returns>
        public int CompareTo([CanBeNull] object obj)
        {
            var other = obj as UAQualifiedName;
            string otherExpandedText = null;
            if (other != null)
                otherExpandedText = other.ExpandedText;
            // Ordering is ordinal on the expanded text. A non-UAQualifiedName or null argument
            // becomes a null string, and String.Compare sorts null before any string, so this
            // instance compares as greater (1).
            return String.Compare(ExpandedText, otherExpandedText, StringComparison.Ordinal);
        }

        /// <summary>
        /// Expanded text of the qualified name.
        /// </summary>
        [DefaultValue(DefaultExpandedText)]
        [Category("Misc")]
        [Description("Expanded text of the qualified name.")]
        [XmlIgnore]
        [PropertyBehavior(false)]
        [ValidValues(typeof(String))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [RefreshProperties(RefreshProperties.All)]
        public string ExpandedText
        {
            get { return _expandedText; }

            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // Empty text is handled before the parser because the parser is not asked to
                // accept "". It maps to the null qualified name, whose parts are both empty.
                if (value.IsEmpty())
                {
                    _namespaceUriString = DefaultNamespaceUriString;
                    _name = DefaultName;
                }
                else
                {
                    // The parser gets no default namespace, so a namespace is set only when the
                    // text names one explicitly. The parts are assigned only after a successful
                    // parse, so a format exception leaves the object as it was.
                    var parser = new UAQualifiedNameParser(null);
                    string namespaceUriString;
                    string name;
                    IStringParsingError result = parser.TryParse(value,
                        out namespaceUriString, out name);
                    if (result != null)
                        throw new UAQualifiedNameFormatException(result.Message, result.InnerException);
                    _namespaceUriString = namespaceUriString;
                    _name = name;
                }
                // The text is rebuilt from the parts, not copied from the input, so different
                // notations of the same name end up with one canonical form and compare equal.
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Determines whether the OPC-UA qualified name is null.
        /// </summary>
        [Description("Determines whether the OPC-UA qualified name is null.")]
        [DefaultValue(DefaultIsNull)]
        [Category("Classification")]
        public bool IsNull
        {
            // Null means both parts are empty. A name with only a namespace, or only a name, is
            // not null.
            get { return NamespaceUriString.IsEmpty() && Name.IsEmpty(); }
        }

        /// <summary>
        /// The name part of the qualified name (the part without namespace qualification).
        /// </summary>
        [Category("General")]
        [ValidValues(typeof(String))]
        [ValidValues(@"BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue(DefaultName)]
        [Description("The name part of the qualified name (the part without namespace qualification).")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        // ReSharper disable once InconsistentNaming
        public string Name
        {
            get { return _name; }

            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // Returning early skips a needless reformat through the SDK when the value is
                // unchanged.
                if (value == _name)
                    return;

                _name = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Namespace URI string. Determines the namespace of the qualified name.
        /// </summary>
        [Category("General")]
        [ValidValues(typeof(String))]
        [ValidValues(@"BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("Namespace URI string. Determines the namespace of the qualified name.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue(DefaultNamespaceUriString)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        public string NamespaceUriString
        {
            get { return _namespaceUriString; }

            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                // Returning early skips a needless reformat through the SDK when the value is
                // unchanged.
                if (value == _namespaceUriString)
                    return;

                _namespaceUriString = value;
                UpdateExpandedText();
            }
        }

        /// <summary>
        /// Implements <see cref="_UAQualifiedName.DisplayString"/>.
        /// </summary>
        string _UAQualifiedName.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Implements <see cref="_UAQualifiedName.ExpandedText"/>.
        /// </summary>
        string _UAQualifiedName.ExpandedText
        {
            get { return ExpandedText; }
            // COM callers may pass null, which is coerced to the default instead of throwing
            // ArgumentNullException.
            set { ExpandedText = value ?? DefaultExpandedText; }
        }

        /// <summary>
        /// Implements <see cref="_UAQualifiedName.Name"/>.
        /// </summary>
        string _UAQualifiedName.Name
        {
            get { return Name; }
            // COM callers may pass null, which is coerced to the default instead of throwing
            // ArgumentNullException.
            set { Name = value ?? DefaultName; }
        }

        /// <summary>
        /// Implements <see cref="_UAQualifiedName.NamespaceUriString"/>.
        /// </summary>
        string _UAQualifiedName.NamespaceUriString
        {
            get { return NamespaceUriString; }
            // COM callers may pass null, which is coerced to the default instead of throwing
            // ArgumentNullException.
            set { NamespaceUriString = value ?? DefaultNamespaceUriString; }
        }


        /// <summary>
        /// Format as a string (OPC-UA notation).
        /// </summary>
        /// <param name="defaultNamespaceUriString">
        /// Default namespace URI. Use empty string ("") if there is none.
        /// </param>
        /// <returns>Returns the text in standard OPC-UA notation.</returns>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public string Format(string defaultNamespaceUriString)
        {
            // A null name formats as "" instead of going through the SDK formatter, which matches
            // what UpdateExpandedText stores.
            if (IsNull)
                return "";

            // A namespace equal to the given default is passed on as null, so the formatter leaves
            // it out. For example, with default "urn:a", the namespace "urn:a" and the name "X"
            // format as the name alone, while "urn:b" stays in the text. Passing null as the
            // default never matches, because the field is never null.
            string namespaceUriString =
                (_namespaceUriString == defaultNamespaceUriString) ? null : _namespaceUriString;

            return MakeExpandedText(namespaceUriString, _name);
        }

        /// <summary>
        /// Determines whether this instance of UAQualifiedName is equal to another UAQualifiedName.
        /// </summary>
        /// <param name = "other">An UAQualifiedName to compare to this instance.</param>
        /// <returns>true if the qualified names are equal; otherwise, false.</returns>
        private bool Equals([NotNull] UAQualifiedName other)
        {
            // Equality is by expanded text only, so two instances are equal exactly when their
            // canonical formatted text matches, with a case-sensitive ordinal comparison.
            return ExpandedText == other.ExpandedText;
        }

        /// <summary>
        /// A handler that is called upon object deserialization.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            // The expanded text is marked [NonSerialized], so it is absent after deserialization
            // and must be rebuilt from the two serialized parts, or it would stay null and break
            // Equals, GetHashCode and CompareTo.
            UpdateExpandedText();
        }

        /// <summary>
        /// Updates expanded text from the parts.
        /// </summary>
        private void UpdateExpandedText()
        {
            // The cached text is the only value that equality, hashing and ordering read, so every
            // change to either part must end here. A null name gives "" rather than a formatted
            // node id, which keeps every null instance equal to the default instance.
            _expandedText = IsNull ? DefaultExpandedText : MakeExpandedText(_namespaceUriString, _name);
        }

        /// <summary>
        /// Implements <see cref="_UAQualifiedName.GetType"/>.
        /// </summary>
        Type _UAQualifiedName.GetType()
        {
            return GetType();
        }
    }
}
