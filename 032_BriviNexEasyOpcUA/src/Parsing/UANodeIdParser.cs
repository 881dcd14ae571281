using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;
using Opc.Ua;
using PureAttribute = System.Diagnostics.Contracts.PureAttribute;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    /// A parser for OPC-UA node IDs.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UANodeIdParser))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("A parser for OPC-UA node IDs.")]
    [Guid("AB36C612-6FCE-4013-8F3F-59BE26DC387C")]
    [Instances(typeof(UANodeIdParser))]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(true)]
    [Designable]
    [SecuritySafeCritical]
    public partial class UANodeIdParser : _UANodeIdParser, IUANodeIdParser
    {
        /// <summary>
        /// The namespace URI constant for the standard namespace.
        /// </summary>
        // Note: We need a constant because we cannot use UANamespaceDescriptor.Standard.DefaultNamespaceUri.AbsoluteUri as the default
        // value for default constructors.
        public const string StandardNamespaceUriString = "http://opcfoundation.org/UA/";

        /// <summary>
        /// Constructor.
        /// </summary>
        public UANodeIdParser()
            : this(StandardNamespaceUriString) // we cannot use NamespaceDescriptor.Standard.DefaultNamespaceUri.AbsoluteUri here, because it's a static constructor and the compiler does not like it
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="defaultNamespaceUriString"></param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        public UANodeIdParser([CanBeNull] string defaultNamespaceUriString)
        {
            // Null is accepted and stored as-is. GetHashCode and Equals both treat a null
            // namespace as a valid value.
            DefaultNamespaceUriString = defaultNamespaceUriString;
        }

        /// <summary>
        /// The default parser.
        /// </summary>
        [NotNull]
        public static UANodeIdParser Standard
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UANodeIdParser>();

                // A fresh instance is returned on each access, so mutating the result never
                // changes other callers' parsers.
                return new UANodeIdParser();
            }
        }

        /// <summary>
        /// Compare for equality.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator ==([CanBeNull] UANodeIdParser left, [CanBeNull] UANodeIdParser right)
        {
            // Null-tolerant through object.Equals: two nulls are equal, and one null is unequal.
            return Equals(left, right);
        }

        /// <summary>
        /// Compare for inequality.
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public static bool operator !=([CanBeNull] UANodeIdParser left, [CanBeNull] UANodeIdParser right)
        {
            // Kept as the exact negation of ==.
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the parameter is a valid SDK node identifier value.
        /// </summary>
        /// <param name="sdkIdentifier"></param>
        /// <returns></returns>
        /// <remarks>
        /// This method is introduced to prevent NodeId constructors throwing an exception when passed an invalid value
        /// that is declared as <c>object</c> type.
        /// </remarks>
        [Pure]
        [JetBrains.Annotations.Pure]
        private static bool IsSdkIdentifier([CanBeNull] object sdkIdentifier)
        {
            // Only the four identifier forms uint, string, Guid and byte[] pass. A boxed int such
            // as 5 fails because it is not a uint. Null also fails, because "is" is false for
            // null.
            return (sdkIdentifier is uint) || (sdkIdentifier is string) || (sdkIdentifier is Guid) || (sdkIdentifier is byte[]);
        }

        /// <summary>
        /// Compares for equality with another object (overrides Object.Equals).
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Same pattern as the browse path parser: null is unequal, the same reference is
            // equal, and an exact runtime type match is required so Equals stays symmetric.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((UANodeIdParser) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance
        /// for use in hashing algorithms and data structures such as a hash table.
        /// (Overrides Object.GetHashCode).
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes only the namespace string, the same single field Equals compares, so equal
            // parsers always hash alike. A null namespace hashes to 0.
            return DefaultNamespaceUriString == null ? 0 : DefaultNamespaceUriString.GetHashCode();
        }

        /// <summary>
        /// The default namespace to be used if no namespace is specified in the input string.
        /// </summary>
        [Description("The default namespace to be used if no namespace is specified in the input string.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue(StandardNamespaceUriString)]
        [PropertyBehavior(true)]
        [ValidValue(null)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        public string DefaultNamespaceUriString { get; set; }

        string _UANodeIdParser.DisplayString
        {
            get { return ToString(); }
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
        StringParsingError _UANodeIdParser.TryParse(string s, out object nodeId)
        {
            UANodeId typedBrowsePath;
            // Null from COM becomes "". The typed result is passed out even when an error is
            // returned.
            IStringParsingError error = this.TryParse(s ?? "", out typedBrowsePath);
            nodeId = typedBrowsePath;
            // A non-null error must be a StringParsingError for this cast to succeed.
            return (StringParsingError) error;
        }

        /// <summary>
        /// Compares for equivalence with another object.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UANodeIdParser other)
        {
            ContractUtils.RequiresNotNull(other, "other");

            // String == is an ordinal comparison, so namespace URIs differing only in case or a
            // trailing slash count as different parsers.
            return
                DefaultNamespaceUriString == other.DefaultNamespaceUriString;
        }

        Type _UANodeIdParser.GetType()
        {
                // This exposes the runtime type through the COM interface.
                return GetType();
        }
    }
}
