using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    /// A parser for OPC-UA qualified names.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAQualifiedNameParser))]
    [SecuritySafeCritical]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAQualifiedNameParser))]
    [Description("A parser for OPC-UA qualified names.")]
    [Designable]
    [Guid("5C8C6E25-2D58-41E2-9E05-C0D6568AB138")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class UAQualifiedNameParser : _UAQualifiedNameParser, IUAQualifiedNameParser
    {
        /// <summary>
        /// Gets the standard default namespace URI: <c>"http://opcfoundation.org/UA/"</c>.
        /// </summary>
        public const string StandardNamespaceUriString = "http://opcfoundation.org/UA/";

        /// <summary>
        /// Constructor.
        /// </summary>
        public UAQualifiedNameParser()
            : this(UAQualifiedNameParser.StandardNamespaceUriString)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="defaultNamespaceUriString">
        /// The default namespace to be used if no namespace is specified in the input string.
        /// </param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId = "0#")]
        public UAQualifiedNameParser([CanBeNull] string defaultNamespaceUriString)
        {
            // Null is accepted and stored as is; GetHashCode then yields 0 and the attributes list
            // null as a valid value for this property.
            this.DefaultNamespaceUriString = defaultNamespaceUriString;
        }

        /// <summary>
        /// Gets an instance of the parser initialized to standard settings.
        /// </summary>
        [NotNull]
        public static UAQualifiedNameParser Standard
        {
            // Declares the postcondition that callers always receive a non-null parser from this
            // property.
            get { ContractUtils.EnsuresNotNullResult<UAQualifiedNameParser>(); return default(UAQualifiedNameParser); }
        }

        /// <summary>
        /// Determines whether specified instances of the <see cref="UAQualifiedNameParser"/> class are considered equal.
        /// </summary>
        /// <param name="left">
        /// An instance to compare.
        /// <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic) is allowed.
        /// </param>
        /// <param name="right">
        /// An instance to compare.
        /// <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic) is allowed.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if instances are considered equal; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator ==([CanBeNull] UAQualifiedNameParser left,
            [CanBeNull] UAQualifiedNameParser right)
        {
            // Object.Equals returns true when both sides are null and false when only one is, so
            // neither side needs a check here; otherwise it calls the virtual Equals of the left
            // operand.
            return Object.Equals(left, right);
        }

        /// <summary>
        /// Determines whether specified instances of the <see cref="UAQualifiedNameParser"/> class are not considered equal.
        /// </summary>
        /// <param name="left">
        /// An instance to compare.
        /// <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic) is allowed.
        /// </param>
        /// <param name="right">
        /// An instance to compare.
        /// <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic) is allowed.
        /// </param>
        /// <returns>
        /// <see langword="false"/> if instances are considered equal; otherwise, <see langword="true"/>.
        /// </returns>
        public static bool operator !=([CanBeNull] UAQualifiedNameParser left,
            [CanBeNull] UAQualifiedNameParser right)
        {
            // Kept as the exact negation of the equality operator so the two can never disagree.
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// Determines whether this instance is equal to another.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="Object"/> to compare to this instance.
        /// <see langword="null"/> reference (<see langword="Nothing"/> in Visual Basic) is allowed.
        /// </param>
        /// <returns>
        /// <see langword="true"/> if <paramref name="obj"/> is an instance that represents the same value as this instance;
        /// <see langword="false"/> otherwise.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A null argument never equals an existing instance, and the typed Equals below
            // requires a non-null argument.
            if (ReferenceEquals(null, obj))
                return false;
            // Same reference, so the value comparison can be skipped.
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required rather than "is", so a derived parser never equals a
            // base one, and the comparison stays symmetric.
            if (obj.GetType() != this.GetType())
                return false;
            // The type check above guarantees this cast succeeds and the argument is non-null.
            return Equals((UAQualifiedNameParser)obj);
        }


        /// <summary>
        /// Gets hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // Only the default namespace feeds the hash, so two parsers with the same namespace
            // string hash alike; a null namespace hashes to 0.
            return (this.DefaultNamespaceUriString != null) ? this.DefaultNamespaceUriString.GetHashCode() : 0;
        }

        /// <summary>
        /// Gets or sets the default namespace string used in parsing names.
        /// </summary>
        /// <value>
        /// The default namespace string.
        /// </value>
        [Description("The default namespace to be used if no namespace is specified in the input string.")]
        [DefaultValue(UAQualifiedNameParser.StandardNamespaceUriString)]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [ValidValue((string)null)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        public string DefaultNamespaceUriString { get; set; }

        // Explicit implementation for the COM-visible interface, so COM clients get the same text
        // as ToString.
        string _UAQualifiedNameParser.DisplayString
        {
            get { return this.ToString(); }
        }

        // COM-facing form with an object out parameter, because the COM interface cannot expose
        // the strongly typed result.
        _StringParsingError _UAQualifiedNameParser.TryParse(string s, out object qualifiedName)
        {
            // Calls the strongly-typed method.
            UAQualifiedName typedQualifiedName;
            // A null input from COM is parsed as an empty string, so the typed overload never
            // receives null.
            IStringParsingError typedStringParsingError = this.TryParse(s ?? "", out typedQualifiedName);
            // The typed result is boxed into the object out parameter whether or not parsing
            // succeeded.
            qualifiedName = typedQualifiedName;
            // The cast assumes every IStringParsingError returned by the typed method also
            // implements _StringParsingError; otherwise it throws InvalidCastException.
            return (_StringParsingError)typedStringParsingError;
        }


        // The argument is checked through the contract call below rather than by a direct test, so
        // the analyzer warning is suppressed.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAQualifiedNameParser other)
        {
            // Precondition: the argument must not be null; the object overload never passes null.
            ContractUtils.RequiresNotNull(other, "other");
            return default(bool);
        }

        // Explicit implementation so COM clients can obtain the runtime type through the
        // interface.
        Type _UAQualifiedNameParser.GetType()
        {
            return this.GetType();
        }
    }
}
