using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Toolkit;
using Opc.Ua;

namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Class UAQualifiedNameParser

    /// <summary>
    /// A parser for qualified names.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The class defines an equality based on its default namespace URI in its implementation of <see cref="object.Equals(object)"/>
    /// method.
    /// </para>
    /// <h3>Equivalent code</h3>
    /// <para>
    /// This class is functionally equivalent to:
    /// </para>
    /// <code lang="cs"><![CDATA[
    /// ExpandedNodeId ExpandedNodeId.Parse(string text);
    /// ]]></code>
    /// <para>
    /// Then inspecting the result of the parse.
    /// </para>
    /// <h3>Parsing formats</h3>
    /// <para>
    /// The parser parses the <see cref="UAQualifiedName"/> class properties from an input string
    /// that contains an expanded node ID with a string identifier. The namespace URI of the expanded node ID becomes
    /// the namespace URI of the qualified name, and its string identifier becomes the name.
    /// </para>
    /// <para>
    /// Note that the default namespace URI <a href="http://opcfoundation.org/UA/">http://opcfoundation.org/UA/</a> will be assigned
    /// to parsed qualified names if a namespace has not been specified explicitly. This is so that qualified names can be compared
    /// with <see cref="UAQualifiedName"/> objects whose namespace URI refers to <a href="http://opcfoundation.org/UA/">http://opcfoundation.org/UA/</a>.
    /// </para>
    /// </remarks>
    /// <related topic="IUAQualifiedNameParser">
    ///   <b><span class="ConceptName">Base object library concepts</span></b> - Parser.
    /// </related>
    /// <related topics="Address Space Concepts#AddressSpaceConceptsQualifiedName">
    ///   <b><span class="ConceptName">Address space concepts</span></b> - Qualified Name.
    /// </related>
    /// <threadsafety instance="true" static="true"/>
    /// <completionstatus>3</completionstatus>
    [CLSCompliant(true)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAQualifiedNameParser))]
    [Guid("5C8C6E25-2D58-41E2-9E05-C0D6568AB138")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [Description("A parser for OPC-UA qualified names.")]
    [SecuritySafeCritical]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAQualifiedNameParser))]
    public class UAQualifiedNameParser : _UAQualifiedNameParser, IUAQualifiedNameParser
    {
        /// <summary>
        /// URI string of the standard namespace.
        /// </summary>
        /// <keyword refname="namespace" returnname="UAnamespace" text="namespace"/>
        /// <keyword refname="namespaces" returnname="UAnamespaces" text="namespaces"/>
        public const string StandardNamespaceUriString = "http://opcfoundation.org/UA/";

        #region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public UAQualifiedNameParser()
            : this(StandardNamespaceUriString)
        {
        }

        /// <summary>
        /// Constructor that specifies default namespace for the parser.
        /// </summary>
        /// <param name="defaultNamespaceUriString">Value for the <see
        ///   cref="DefaultNamespaceUriString"/> property.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        public UAQualifiedNameParser([CanBeNull] string defaultNamespaceUriString)
        {
            // A null default namespace makes every input without a namespace URI fail with
            // NoNamespaceUri.
            DefaultNamespaceUriString = defaultNamespaceUriString;
        }
        #endregion

        #region Public Properties (Static)

        /// <summary>
        /// Standard implementation of the <see cref="UAQualifiedNameParser"/> interface.
        /// </summary>
        [NotNull]
        public static UAQualifiedNameParser Standard
        {
            get
            {

                // Each read returns a new instance, so changes to DefaultNamespaceUriString on it
                // stay local.
                return new UAQualifiedNameParser();
            }
        }
        #endregion

        #region Public Properties (Instance, Settable)

        /// <summary>
        /// The default namespace to be used if no namespace is specified in the input string.
        /// </summary>
        [DefaultValue(StandardNamespaceUriString)]
        [ValidValue(null)]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [Description("The default namespace to be used if no namespace is specified in the input string.")]
        public string DefaultNamespaceUriString { get; set; }
        #endregion

        #region Equality Members

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="left">Left object.</param>
        /// <param name="right">Right object.</param>
        public static bool operator ==([CanBeNull] UAQualifiedNameParser left, [CanBeNull] UAQualifiedNameParser right)
        {
            // The static object.Equals handles null operands before calling the virtual Equals.
            return Equals(left, right); // handles null arguments correctly
        }

        /// <summary>
        /// Not equals.
        /// </summary>
        /// <param name="left">Left object.</param>
        /// <param name="right">Right object.</param>
        public static bool operator !=([CanBeNull] UAQualifiedNameParser left, [CanBeNull] UAQualifiedNameParser right)
        {
            return !Equals(left, right); // handles null arguments correctly
        }

        /// <summary>
        /// Equals. By default, the method performs structural equality check using public properties.
        /// It does not check base class compatibility.
        /// </summary>
        /// <param name="obj">The object.</param>
        public override bool Equals(object obj)
        {
            // Check null
            if (ReferenceEquals(null, obj))
                return false;

            // Check referential equality
            if (ReferenceEquals(this, obj))
                return true;

            // Check incompatible types
            if (obj.GetType() != GetType())
                return false;

            // The exact type check above keeps derived parsers unequal to base parsers, which
            // keeps Equals symmetric.
            return Equals((UAQualifiedNameParser)obj);
        }

        /// <summary>
        /// Get hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes only the default namespace, matching Equals; null hashes to 0.
            return DefaultNamespaceUriString == null ? 0 : DefaultNamespaceUriString.GetHashCode();
        }
        #endregion

        #region Full IUAQualifiedNameParser Interface

        #region Interface IUAQualifiedNameParser

        /// <summary>
        /// Converts the string representation of a OPC-UA qualified name to its <see cref="UAQualifiedName"/>
        /// equivalent.
        /// A return value indicates whether the conversion succeeded.
        /// </summary>
        /// <param name="s">A string containing qualified name to convert.</param>
        /// <param name="qualifiedName">
        ///   When this method returns, contains a qualified name equivalent to the qualified name
        ///   contained in <paramref name="s"/>, if the conversion succeeded, or undefined value if the
        ///   conversion failed. The conversion will fail if the <paramref name="s"/> text does not represent a valid
        ///   qualified name.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        public IStringParsingError TryParse(string s, out UAQualifiedName qualifiedName)
        {
            Contract.Requires<ArgumentNullException>(s != null, "s");

            // Parse
            string namespaceUriString;
            string name;
            // Unlike the node ID parser, there is no lookup of standard IDs here; every input goes
            // through the SDK parse.
            IStringParsingError error = TryParse(s, out namespaceUriString, out name);
            if (error != null)
            {
                // The out value is set to null explicitly on failure.
                qualifiedName = null;
                return error;
            }

            qualifiedName = new UAQualifiedName(namespaceUriString, name);
            return null;
        }
        #endregion

        #region Interface _UAQualifiedNameParser

        string _UAQualifiedNameParser.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Converts the string representation of a OPC-UA qualified name text to its <see cref="UAQualifiedName"/>
        /// equivalent. If the conversion fails, the method throws an exception.
        /// </summary>
        /// <param name="expandedText">An expanded string containing the qualified name to convert.</param>
        public UAQualifiedName Parse(string expandedText)
        {
            // Parse
            UAQualifiedName qualifiedName;
            // Null input is treated as empty text so the TryParse precondition holds.
            IStringParsingError error = TryParse(expandedText ?? "", out qualifiedName);
            if (error != null)
                throw new UAQualifiedNameFormatException(error.Message, error.InnerException);
            return qualifiedName;
        }

        _StringParsingError _UAQualifiedNameParser.TryParse(string s, out object qualifiedName)
        {
            UAQualifiedName qualifiedName2;
            // Null input is mapped to an empty string before the precondition runs.
            IStringParsingError error = TryParse(s ?? "", out qualifiedName2);
            qualifiedName = qualifiedName2;
            // The cast assumes every returned error implements _StringParsingError.
            return (_StringParsingError)error;
        }

        // Explicit COM interface member that exposes the runtime type to COM clients.
        Type _UAQualifiedNameParser.GetType()
        {
            return GetType();
        }
        #endregion
        #endregion

        #region Other Public Members

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAQualifiedNameParser other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // Ordinal comparison; null equals null.
            return string.Equals(DefaultNamespaceUriString, other.DefaultNamespaceUriString);
        }
        #endregion

        #region Internal members
        // Consider this internal API.

        /// <summary>
        /// Implementation of converting a string into a qualified name.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        internal IStringParsingError TryParse([NotNull] string s, [CanBeNull] out string namespaceUriString,
            [CanBeNull] out string name)
        {
            // Initialize
            namespaceUriString = null;
            // Both out values stay null on every error path below.
            name = null;

            // Parse
            Opc.Ua.ExpandedNodeId sdkExpandedNodeId  = null;
            // The lambda assigns the captured local, so the variable stays null if the SDK throws.
            Exception sdkException = UAEngineBase.PerformSdkAction(UASdkCallType.Method, "ExpandedNodeId.Parse",
                diagnostics => { diagnostics.Details = string.Format(CultureInfo.InvariantCulture, @"text = ""{0}""", s); },
                diagnostics => { diagnostics.Details = string.Format(CultureInfo.InvariantCulture, @"@ = ""{0}""", sdkExpandedNodeId); },
                () => { sdkExpandedNodeId = Opc.Ua.ExpandedNodeId.Parse(s); });
            // The message here does not include the input text, unlike the node ID parser.
            if (sdkException != null)
                return new StringParsingError(
                    UAQualifiedNameFormatErrorCode.UnknownParseException,
                    Resource1.UAQualifiedName_TryParse_SdkException, sdkException);
            // Only string identifiers can become names; numeric, Guid and opaque IDs are rejected,
            // even when they are well formed.
            if (sdkExpandedNodeId.IdType != IdType.String)
                return new StringParsingError(
                    UAQualifiedNameFormatErrorCode.NotAStringId, Resource1.UAQualifiedName_TryParse_NotAStringId);

            // Namespace
            namespaceUriString = sdkExpandedNodeId.NamespaceUri;
            // Only the URI is checked here; a namespace given only by a numeric index still counts
            // as missing and gets the default.
            if (namespaceUriString == null)
            {
                // We have a standalone identifier, therefore use the default namespace.
                if (DefaultNamespaceUriString == null)
                {
                    // With no default namespace, an input without a URI is an error; there is no
                    // option to accept it here.
                    return new StringParsingError(
                        UAQualifiedNameFormatErrorCode.NoNamespaceUri, Resource1.UAQualifiedName_TryParse_NoNamespaceUri);
                }
                // The standard URI is assigned when the parser was built with the default
                // constructor, so parsed names compare equal to names in the standard namespace.
                namespaceUriString = DefaultNamespaceUriString;
            }

            // Name
            name = sdkExpandedNodeId.Identifier as string ?? "";
            // The name is never null; a missing string identifier becomes an empty string.
            return null;
        }

        #endregion
    }
    #endregion
}
