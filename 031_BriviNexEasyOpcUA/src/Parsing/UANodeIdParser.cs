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

// ReSharper disable CodeAnalysisSuppression

namespace BriviNex.EasyOpc.UA.Parsing
{
    #region Class UANodeIdParser

    /// <summary>
    /// A parser for node IDs.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The class defines an equality based on its default namespace URI in its implementation of <see cref="object.Equals(object)"/> method.
    /// </para>
    /// </remarks>
    /// <related topics="Address Space Concepts#AddressSpaceConceptsIdentifier">
    ///   <b><span class="ConceptName">Address space concepts</span></b> - Identifier.
    /// </related>
    /// <threadsafety instance="true" static="true"/>
    /// <completionstatus>3</completionstatus>
    [CLSCompliant(true)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeIdParser))]
    [Guid("AB36C612-6FCE-4013-8F3F-59BE26DC387C")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [Description("A parser for OPC-UA node IDs.")]
    [SecuritySafeCritical]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UANodeIdParser))]
    public class UANodeIdParser : _UANodeIdParser, IUANodeIdParser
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
        public UANodeIdParser()
            : this(StandardNamespaceUriString)
        {
        }

        /// <summary>
        /// Constructor that specifies default namespace for the parser.
        /// </summary>
        /// <param name="defaultNamespaceUriString">Value for the <see
        ///   cref="DefaultNamespaceUriString"/> property.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        public UANodeIdParser([CanBeNull] string defaultNamespaceUriString)
        {
            // A null default namespace is allowed; standalone identifiers then parse to an empty
            // namespace URI, or fail when the internal parse requires a namespace.
            DefaultNamespaceUriString = defaultNamespaceUriString;
        }
        #endregion

        #region Public Properties (Static)

        /// <summary>
        /// Standard implementation of the <see cref="UANodeIdParser"/> interface.
        /// </summary>
        [NotNull]
        public static UANodeIdParser Standard
        {
            get
            {

                // Each read returns a new instance, so callers may change
                // DefaultNamespaceUriString without affecting other users of Standard.
                return new UANodeIdParser();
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
        public static bool operator ==([CanBeNull] UANodeIdParser left, [CanBeNull] UANodeIdParser right)
        {
            // The static object.Equals is called here, so two nulls compare equal and one null
            // compares unequal before the virtual Equals runs.
            return Equals(left, right); // handles null arguments correctly
        }

        /// <summary>
        /// Not equals.
        /// </summary>
        /// <param name="left">Left object.</param>
        /// <param name="right">Right object.</param>
        public static bool operator !=([CanBeNull] UANodeIdParser left, [CanBeNull] UANodeIdParser right)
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

            // The exact type check above means a derived parser never equals a base parser, even
            // with the same default namespace.
            return Equals((UANodeIdParser)obj);
        }

        /// <summary>
        /// Get hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // Must stay consistent with Equals, which compares only DefaultNamespaceUriString with
            // ordinal string equality; a null namespace hashes to 0.
            return DefaultNamespaceUriString == null ? 0 : DefaultNamespaceUriString.GetHashCode();
        }
        #endregion

        #region Private and Internal Methods

        /// <summary>
        /// Converts SDK identifier object to its BriviNex.EasyOpc.UA equivalent.
        /// </summary>
        /// <param name="sdkIdentifier">SDK identifier object.</param>
        /// <returns>BriviNex.EasyOpc.UA equivalent.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [CanBeNull, JetBrains.Annotations.Pure]
        [System.Diagnostics.Contracts.Pure]
        private static object IdentifierFromSdkIdentifier([CanBeNull] object sdkIdentifier)
        {
            // Numeric SDK identifiers are widened from uint to long, so a value such as 4294967295
            // fits without overflow in a signed type.
            var uintIdentifier = sdkIdentifier as uint?;
            if (uintIdentifier != null)
                return Convert.ToInt64(sdkIdentifier, CultureInfo.InvariantCulture);

            // String, Guid and byte array identifiers pass through unchanged.
            return sdkIdentifier;
        }

        /// <summary>
        /// Checks whether the specified object is a valid SDK identifier.
        /// </summary>
        /// <param name="sdkIdentifier">Identifier.</param>
        [System.Diagnostics.Contracts.Pure]
        [JetBrains.Annotations.Pure]
        private static bool IsSdkIdentifier([CanBeNull] object sdkIdentifier)
        {
            // SDK allows the other types, but I do not want to support them and it does not make any sense.
            return sdkIdentifier is uint || sdkIdentifier is string || sdkIdentifier is System.Guid ||
                sdkIdentifier is byte[];
        }

        /// <summary>
        /// Implementation of converting a string into a node Id.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [CanBeNull]
        private static IStringParsingError TryParse([NotNull] string s,
            [CanBeNull] out Opc.Ua.ExpandedNodeId sdkExpandedNodeId)
        {
            // Initialize
            sdkExpandedNodeId = null;
            // The parse result is written to a local inside the lambda and copied out only on
            // success, so the out parameter stays null when the SDK throws.
            Opc.Ua.ExpandedNodeId sdkTempExpandedNodeId = null;

            // Parse
            Exception sdkException = UAEngineBase.PerformSdkAction(UASdkCallType.Method, "ExpandedNodeId.Parse",
                diagnostics => { diagnostics.Details = string.Format(CultureInfo.InvariantCulture, @"text = ""{0}""", s); },
                diagnostics => { diagnostics.Details = string.Format(CultureInfo.InvariantCulture, @"@ = ""{0}""", sdkTempExpandedNodeId); },
                () => { sdkTempExpandedNodeId = Opc.Ua.ExpandedNodeId.Parse(s); });
            // An SDK exception is not rethrown; it becomes the inner exception of a parse error
            // carrying the input text.
            if (sdkException != null)
                return new StringParsingError(UANodeIdFormatErrorCode.UnknownParseException,
                    string.Format(CultureInfo.CurrentCulture, Resource1.UANodeId_TryParse_SdkException, s), sdkException);
            sdkExpandedNodeId = sdkTempExpandedNodeId;
            return null;
        }
        #endregion

        #region Full IUANodeIdParser Interface

        #region Interface IUANodeIdParser

        /// <summary>
        /// Converts the string representation of an OPC-UA node Id to equivalent node Id object.
        /// A return value indicates whether the conversion succeeded.
        /// </summary>
        /// <param name="s">A string containing the node Id to convert.</param>
        /// <param name="nodeId">
        ///   When this method returns, contains the node Id object equivalent of the node Id contained in <paramref name="s"/>, if the conversion
        ///   succeeded, or undefined value if the conversion failed. The conversion will fail if the <paramref name="s"/> text does not represent a valid
        ///   node Id string.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [Description(
            "Converts the string representation of an OPC-UA node Id to equivalent node Id object. A return value indicates whether the conversion succeeded.")]
        public IStringParsingError TryParse(string s, out UANodeId nodeId)
        {
            // Well-known standard node IDs are matched first, so they skip the SDK parse and the
            // default namespace entirely.
            Contract.Requires<ArgumentNullException>(s != null, "s");

            // Standard nodeId formats
            if (UAUtilities.FindStandardNodeId(s, out nodeId))
                return null;

            // Parse
            int namespaceIndex;
            string namespaceUriString;
            object identifier;
            // Passing false for requireNamespace means a standalone identifier with a null default
            // namespace still parses, to an empty namespace URI.
            var error = TryParse(s, false, out namespaceIndex, out namespaceUriString, out identifier);
            if (error != null)
            {
                // The out value is reset to null on failure because the standard lookup above may
                // have written to it.
                nodeId = null;
                return error;
            }
            nodeId = new UANodeId(namespaceIndex, namespaceUriString, identifier);
            return null;
        }
        #endregion

        #region Interface _UANodeIdParser

        string _UANodeIdParser.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Converts the string representation of an OPC-UA node Id to equivalent node Id object.
        /// If the conversion fails, the method throws an exception.
        /// </summary>
        /// <param name="s">A string containing the node Id to convert.</param>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public UANodeId Parse(string s)
        {
            // Parse
            UANodeId nodeId;
            // Null input is treated as an empty string so that the Contract precondition of
            // TryParse is never violated from here.
            IStringParsingError error = TryParse(s ?? "", out nodeId);
            if (error != null)
                throw new UANodeIdFormatException(error.Message, error.InnerException);
            return nodeId;
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        StringParsingError _UANodeIdParser.TryParse(string s, out object nodeId)
        {
            UANodeId nodeId2;
            // Null input is mapped to an empty string, as in Parse, before the precondition is
            // checked.
            IStringParsingError error = TryParse(s ?? "", out nodeId2);
            nodeId = nodeId2;
            // The cast requires every error returned by TryParse to be a StringParsingError; a
            // different implementation would throw InvalidCastException here.
            return (StringParsingError)error;
        }

        // Explicit COM interface member; it forwards to object.GetType so that COM clients can
        // read the runtime type.
        Type _UANodeIdParser.GetType()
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
        protected bool Equals([NotNull] UANodeIdParser other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // Ordinal, case-sensitive comparison; two null namespaces count as equal.
            return string.Equals(DefaultNamespaceUriString, other.DefaultNamespaceUriString);
        }
        #endregion

        #region Internal members
        // Consider this internal API.

        /// <summary>
        /// Implementation of converting a string into a node Id.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [CanBeNull]
        internal IStringParsingError TryParse([NotNull] string s, bool requireNamespace,
            out int namespaceIndex, [CanBeNull] out string namespaceUriString, [CanBeNull] out object identifier)
        {
            // Initialize
            namespaceIndex = 0;
            namespaceUriString = null;
            identifier = null;

            // Parse
            Opc.Ua.ExpandedNodeId sdkExpandedNodeId;
            // The SDK parse runs first, so syntax errors are reported before any namespace checks.
            IStringParsingError error = TryParse(s, out sdkExpandedNodeId);
            if (error != null)
                return error;

            // Namespace
            namespaceIndex = sdkExpandedNodeId.NamespaceIndex;
            namespaceUriString = sdkExpandedNodeId.NamespaceUri;
            // Index 0 with no URI means the input named no namespace, so the default namespace is
            // substituted; an explicit non-zero index keeps its own value.
            if (namespaceIndex == 0 && namespaceUriString == null)
            {
                // We have a standalone identifier, therefore use the default namespace.
                if (DefaultNamespaceUriString == null)
                {
                    // We have no default namespace inside the parser. So one has to come from somewhere in the input string.
                    if (requireNamespace)
                    {
                        // We have been called from a place that requires namespace URI (or is there to deliberately not accept
                        // "short" forms, such as in namespaced nodesIds, therefore we're reporting an error.
                        return new StringParsingError(UANodeIdFormatErrorCode.NoNamespace,
                            string.Format(CultureInfo.CurrentCulture, Resource1.UANodeId_TryParse_NoNamespace, s));
                    }
                }
                // Null is replaced by an empty string so that a successful result always has a
                // non-null namespace URI.
                namespaceUriString = DefaultNamespaceUriString ?? "";
            }
            else
            {
                // Empty string is hereby valid for namespaces, although I suppose it is invalid by the UA specification.

                // Ensure non-null namespace URI
                namespaceUriString = namespaceUriString ?? "";
            }

            // Identifier
            var identifierObject = sdkExpandedNodeId.Identifier;
            if (identifierObject == null)
            {
                // The out values are cleared so that a failed parse never returns a partial
                // namespace.
                namespaceIndex = 0;
                namespaceUriString = null;
                return new StringParsingError(UANodeIdFormatErrorCode.NoIdentifier,
                    string.Format(CultureInfo.CurrentCulture, Resource1.UANodeId_TryParse_NoIdentifier, s));
            }
            // The result identifier is a long, string, Guid or byte array, after uint is widened.
            identifier = IdentifierFromSdkIdentifier(identifierObject);
            return null;
        }
        #endregion
    }
    #endregion
}
