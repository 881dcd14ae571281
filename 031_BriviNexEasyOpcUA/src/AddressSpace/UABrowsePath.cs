/*
 * Holds an OPC-UA browse path as a mutable value made of a starting node Id and an ordered,
 * editable collection of browse path elements. Instances are built through constructors, the +
 * operator or the static parsers, and are changed in place by the Append, TryAppendRelative and
 * Combine methods, all of which work on the same Elements collection and StartingNodeId. Text
 * conversion goes through UABrowsePathParser for input and through ToString, which caches its last
 * result against a cloned snapshot. Equality, hashing and the == and != operators all compare the
 * starting node and the elements in order.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Text.Extensions;

using BriviNex.EasyOpc.UA.Parsing;

using Contract = System.Diagnostics.Contracts.Contract;
using Diagnostics = System.Diagnostics;

#endregion

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// OPC-UA absolute browse path.
    /// A starting node, and sequence of browse path elements that denotes a path
    /// from the starting node in the OPC-UA address space.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The class is mutable. Its instances may be considered values, though - it
    /// supports value equality, copying, ToString returning meaningful a value
    /// (an absolute browse path string) and so on.
    /// </para>
    /// </remarks>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UABrowsePath))]
    [Guid("0FC7DFD3-0C59-46D2-BEDD-9514964943CF")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Instances(typeof(UABrowsePath)), BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(UABrowsePathConverter))]
    [Description("OPC-UA absolute browse path. A starting node, and sequence of browse path elements that denotes a path from the starting node in the OPC-UA address space.")]
    [BriviNex.BaseLib.Annotations.Designable]
    public partial class UABrowsePath : _UABrowsePath
    {
        #region Constants

        // ToString result for a path whose starting node is null, even when that path has
        // elements.
        public const string DefaultAsString = "";
        // Value given to the DefaultValue attribute on IsEmpty; a default-constructed path has no
        // elements.
        public const bool DefaultIsEmpty = true;
        // Value given to the DefaultValue attribute on IsNull; a default-constructed path starts
        // at DefaultStartingNodeId.
        public const bool DefaultIsNull = true;

        #endregion

        #region Construction

        // Chains to the starting-node constructor with DefaultStartingNodeId, so the new path has
        // that starting node and an empty element collection.
        public UABrowsePath()
            : this(DefaultStartingNodeId)
        {
        }

        // Every other constructor ends up here, so this is where the invariant that both Elements
        // and StartingNodeId are non-null is first set.
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UABrowsePath([NotNull] UANodeId startingNodeId)
        {
            Contract.Requires<ArgumentNullException>(startingNodeId != null, "startingNodeId");

            // Creates the element collection before anything else runs, so chained constructor
            // bodies can call Elements.Add at once.
            ResetElements();
            StartingNodeId = startingNodeId;
        }

        // Copy constructor: the starting node and every element are cloned, so the copy shares no
        // mutable member with the source.
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowsePath([NotNull] UABrowsePath browsePath)
            : this(browsePath.StartingNodeId.Clone())
        {
            Contract.Requires<ArgumentNullException>(browsePath != null, "browsePath");

            // Each source element is added as a clone, so editing an element of the copy never
            // changes the source path.
            foreach (UABrowsePathElement element in browsePath.Elements)
                Elements.Add(element.Clone());
        }

        // A path with the default starting node and the given elements.
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowsePath([NotNull] IEnumerable<UABrowsePathElement> elements)
            : this(DefaultStartingNodeId, elements)
        {
        }

        // Unlike the copy constructor, this one adds the caller's element objects as they are, so
        // later changes to those objects show in this path too.
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UABrowsePath([NotNull] UANodeId startingNodeId, [NotNull] IEnumerable<UABrowsePathElement> elements)
            : this(startingNodeId)
        {
            Contract.Requires<ArgumentNullException>(elements != null, "elements");
            // The null test on the left stops the ForAll check from enumerating a null sequence;
            // the element check means no null ever gets into Elements.
            Contract.Requires<ArgumentException>((elements == null) || Contract.ForAll(elements, element => element != null),
                "At least one UABrowsePathElement is a null reference.");
            Contract.Requires<ArgumentNullException>(startingNodeId != null, "startingNodeId");

            // Elements are appended in enumeration order after the chained constructor has created
            // an empty collection.
            foreach (UABrowsePathElement element in elements)
            {
                Elements.Add(element);
            }
        }

        #endregion

        #region Private Fields

        // Cached text from the last ToString call; it is paired with _lastToStringValue and is not
        // serialized, so a deserialized instance starts with an empty cache.
        [NonSerialized, CanBeNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lastToStringResult;

        // Cloned snapshot of the path as it was when _lastToStringResult was computed; ToString
        // compares the current value against it to decide whether the cached text still applies.
        [NonSerialized, CanBeNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowsePath _lastToStringValue;

        // Live element collection; the Elements setter rejects a null collection and null members,
        // and every mutating method edits this collection in place.
        private UABrowsePathElementCollection _elements;

        // Starting node Id; the StartingNodeId setter rejects null, so the formatting and equality
        // code can dereference it without checks.
        private UANodeId _startingNodeId;

        #endregion

        #region Internal Methods

        // Replaces the collection with a new empty one rather than clearing it, so any reference
        // held to the old collection is detached from this path; it pairs with
        // ShouldSerializeElements in the ComponentModel Reset/ShouldSerialize naming pattern.
        protected void ResetElements()
        {
            this.Elements = new UABrowsePathElementCollection();
        }

        // The element collection is serialized only when it holds at least one element; an empty
        // path leaves it out.
        protected bool ShouldSerializeElements()
        {
            return this.Elements.Count != 0;
        }

        // Puts the starting node back to DefaultStartingNodeId without touching the elements.
        protected void ResetStartingNodeId()
        {
            this.StartingNodeId = DefaultStartingNodeId;
        }

        // Compares against DefaultStartingNodeId with the UANodeId inequality operator to decide
        // whether the starting node differs from the default.
        protected bool ShouldSerializeStartingNodeId()
        {
            return this.StartingNodeId != DefaultStartingNodeId;
        }

        // Builds the text that ToString caches: a null path gives the empty DefaultAsString, while
        // any other path is formatted by MakePathString.
        [NotNull]
        private string InternalToString()
        {
            // shortcut
            if (IsNull)
            {
                // The elements are ignored here. For example, new UABrowsePath(elements) keeps the
                // default starting node, so it reports IsNull and formats as an empty string no
                // matter how many elements it has.
                return DefaultAsString;
            }

            // try to deduce the namespace
            string defaultNamespaceUriString = null;
            // An empty path has no first element, so the default namespace stays null and only the
            // bracketed starting node is printed.
            if (!IsEmpty)
            {
                UABrowsePathElement first = Elements[0];
                // The first element's target namespace becomes the default for formatting every
                // element, the first one included.
                defaultNamespaceUriString = first.TargetName.NamespaceUriString;
            }
            return MakePathString(defaultNamespaceUriString);
        }

        [NotNull]
        private string MakePathString([CanBeNull] string defaultNamespaceUriString)
        {
            // The starting node is formatted with the invariant culture and wrapped in square
            // brackets, so a starting node whose text is N gives the prefix "[N]".
            string s = string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}]", StartingNodeId);
            StringBuilder sb = new StringBuilder(s);
            // Each element's formatted text is appended in order with no separator added here, so
            // any delimiters must come from UABrowsePathElement.Format.
            foreach (UABrowsePathElement element in Elements)
            {
                sb.AppendWithContract(element.Format(defaultNamespaceUriString));
            }
            return sb.ToStringWithContract();
        }

        #endregion

        #region Public Static Fields

        // Returns a new default-constructed instance on every call, so callers can change the
        // result without affecting other users of Null.
        [NotNull]
        public static UABrowsePath Null
        {
            get { return new UABrowsePath(); }
        }

        // Value that the default constructor, the elements-only constructor and
        // ResetStartingNodeId all use for the starting node.
        [NotNull]
        public static UANodeId DefaultStartingNodeId
        {
            get { return UANodeId.Null; }
        }

        #endregion

        #region Operators

        /// <summary>
        /// Appends an OPC-UA browse path element to the end of an OPC-UA browse path.
        /// </summary>
        /// <param name="browsePath">An OPC-UA browse path.</param>
        /// <param name="element">An OPC-UA browse path element to be appended.</param>
        /// <returns>The resulting (result) browse path.</returns>
        [NotNull]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UABrowsePath operator +([NotNull] UABrowsePath browsePath, [NotNull] UABrowsePathElement element)
        {
            // Both operands must be non-null; the contracts state this for the operator.
            Contract.Requires<ArgumentNullException>(browsePath != null, "browsePath");
            Contract.Requires<ArgumentNullException>(element != null, "element");

            // The left operand is cloned first, so the operator leaves it unchanged; the appended
            // element itself is not cloned and stays shared with the caller.
            UABrowsePath result = browsePath.Clone();
            result.AppendElement(element);
            return result;
        }

        [Pure, Diagnostics.Contracts.Pure]
        public static bool operator ==([CanBeNull] UABrowsePath left, [CanBeNull] UABrowsePath right)
        {
            // Calls the static object.Equals, which returns true for two nulls, false when only
            // one side is null, and otherwise goes to the overridden Equals(object) for value
            // comparison.
            return Equals(left, right);
        }

        [Pure, Diagnostics.Contracts.Pure]
        public static bool operator !=([CanBeNull] UABrowsePath left, [CanBeNull] UABrowsePath right)
        {
            // Exact negation of the == operator, with the same null handling.
            return !Equals(left, right);
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Appends an OPC-UA browse path element to the end of an OPC-UA browse path.
        /// </summary>
        /// <param name="browsePath">An OPC-UA browse path.</param>
        /// <param name="element">An OPC-UA browse path element to be appended.</param>
        /// <returns>The resulting (result) browse path.</returns>
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [NotNull]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static UABrowsePath Add([NotNull] UABrowsePath browsePath, [NotNull] UABrowsePathElement element)
        {
            // Static counterpart of the + operator for languages without operator overloading; it
            // returns a new path and leaves browsePath unchanged.
            Contract.Requires<ArgumentNullException>(browsePath != null, "browsePath");
            Contract.Requires<ArgumentNullException>(element != null, "element");

            return browsePath + element;
        }

        /// <summary>
        /// Creates an OPC-UA browse path from a sequence of browse path elements.
        /// </summary>
        /// <param name="enumerable">A sequence of OPC-UA browse path elements.</param>
        /// <returns>The resulting OPC-UA browse path. If the parameter was a null reference,
        /// the result is a null reference.</returns>
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [Pure, Diagnostics.Contracts.Pure, CanBeNull]
        public static UABrowsePath FromEnumerable([CanBeNull] IEnumerable<UABrowsePathElement> enumerable)
        {
            // A null sequence passes this contract because of the left-hand test, and it then
            // gives a null result instead of an exception.
            Contract.Requires<ArgumentException>((enumerable == null) || Contract.ForAll(enumerable, element => element != null),
                "At least one UABrowsePathElement is a null reference.");

            // The created path uses DefaultStartingNodeId, so it reports IsNull even when it has
            // elements.
            return (enumerable != null) ? new UABrowsePath(enumerable) : null;
        }

        /// <summary>
        /// Parses an absolute OPC-UA browse path string, optionally providing a namespace.
        /// </summary>
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [NotNull]
        public static UABrowsePath Parse(
            [NotNull] string value, [CanBeNull] string defaultNamespaceUriString)
        {
            // Absolute parsing uses a fresh Null path as the base and falls through to the
            // overload that applies ExtendedSyntax.
            Contract.Requires<ArgumentNullException>(value != null, "value");

            return Parse(Null, value, defaultNamespaceUriString);
        }

        /// <summary>
        /// Parses a relative OPC-UA browse path string into a corresponding absolute OPC-UA browse path,
        /// using a given base for relative resolving, and optionally providing a namespace.
        /// </summary>
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [NotNull]
        public static UABrowsePath Parse(
            [NotNull] UABrowsePath basePath, [NotNull] string value, [CanBeNull] string defaultNamespaceUriString)
        {
            // basePath is handed to the parser for resolving relative input; whether it is changed
            // is decided by UABrowsePathParser.
            Contract.Requires<ArgumentNullException>(basePath != null, "basePath");
            Contract.Requires<ArgumentNullException>(value != null, "value");

            // ExtendedSyntax is the parsing mode used by every overload that takes no flags, in
            // both the Parse and the TryParse families.
            return Parse(
                UABrowsePathParsingFlags.ExtendedSyntax, basePath, value, defaultNamespaceUriString);
        }

        /// <summary>
        /// Parses an OPC-UA browse path string, customizing parsing options, using a given base for relative resolving,
        /// and optionally providing a namespace.
        /// </summary>
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [NotNull]
        public static UABrowsePath Parse(
            UABrowsePathParsingFlags parsingFlags, [NotNull] UABrowsePath basePath,
            [NotNull] string value, [CanBeNull] string defaultNamespaceUriString)
        {
            Contract.Requires<ArgumentNullException>(basePath != null, "basePath");
            Contract.Requires<ArgumentNullException>(value != null, "value");

            // A new parser is built for each call from the flags, base path and default namespace,
            // so no parser state is carried between calls.
            UABrowsePathParser parser = new UABrowsePathParser(parsingFlags, basePath, defaultNamespaceUriString);
            return parser.Parse(value);
        }

        /// <summary>
        /// Attempts to parse an absolute OPC-UA browse path string, optionally providing a namespace.
        /// </summary>
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [Pure, Diagnostics.Contracts.Pure, CanBeNull]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static IStringParsingError TryParse(
            [NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [NotNull] out UABrowsePath browsePath)
        {
            // Same defaults as Parse(value, ns): a fresh Null base and ExtendedSyntax, but the
            // outcome is returned as an error object instead of being thrown.
            Contract.Requires<ArgumentNullException>(value != null, "value");

            return TryParse(Null, value, defaultNamespaceUriString, out browsePath);
        }

        /// <summary>
        /// Attempts to parse a relative OPC-UA browse path string into a corresponding absolute OPC-UA browse path,
        /// using a given base for relative resolving, and optionally providing a namespace.
        /// </summary>
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [Pure, Diagnostics.Contracts.Pure, CanBeNull]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static IStringParsingError TryParse(
            [NotNull] UABrowsePath basePath, [NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [NotNull] out UABrowsePath browsePath)
        {
            // Forwards with ExtendedSyntax; the out parameter is filled by the overload that takes
            // flags.
            Contract.Requires<ArgumentNullException>(basePath != null, "basePath");
            Contract.Requires<ArgumentNullException>(value != null, "value");

            return TryParse(
                UABrowsePathParsingFlags.ExtendedSyntax, basePath, value, defaultNamespaceUriString,
                out browsePath);
        }

        /// <summary>
        /// Attempts to parse an OPC-UA browse path string, customizing parsing options, using a given base for relative resolving,
        /// and optionally providing a namespace.
        /// </summary>
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [Pure, Diagnostics.Contracts.Pure, CanBeNull]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public static IStringParsingError TryParse(
            UABrowsePathParsingFlags parsingFlags, [NotNull] UABrowsePath basePath, [NotNull] string value, [CanBeNull] string defaultNamespaceUriString, [NotNull] out UABrowsePath browsePath)
        {
            Contract.Requires<ArgumentNullException>(basePath != null, "basePath");
            Contract.Requires<ArgumentNullException>(value != null, "value");

            // The parser's TryParse sets browsePath and returns the error; a null return means the
            // parse succeeded.
            UABrowsePathParser parser = new UABrowsePathParser(parsingFlags, basePath, defaultNamespaceUriString);
            return parser.TryParse(value, out browsePath);
        }

        #endregion

        #region Public Properties

        // The getter returns the live collection, so adding to or removing from it changes this
        // path's equality, hash and ToString result.
        [Description("A sequence of browse path elements that form the browse path, beginning from the starting node. May be an empty sequence.")]
        [Category("General")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [BaseLib.Testing.PropertyBehavior(true), BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        public UABrowsePathElementCollection Elements
        {
            get
            {
                return this._elements;
            }
            set
            {
                // Null is rejected here, which keeps the non-null Elements invariant that Length,
                // IsEmpty and formatting rely on.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                // The assigned collection becomes the path's storage as it is, so the caller keeps
                // a reference that changes this path.
                Contract.Requires<ArgumentException>((value == null) || Contract.ForAll(value, element => element != null));
                this._elements = value;
            }
        }

        // StartingNodeId can be changed independently of Elements; TryCombine replaces both
        // together.
        [Description("The starting node Id of the browse path.")]
        [Category("General")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [BaseLib.Testing.PropertyBehavior(true), BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        [BaseLib.Testing.ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [BaseLib.Testing.ValidValues(typeof(UANodeId))]
        public UANodeId StartingNodeId
        {
            get
            {
                return this._startingNodeId;
            }
            set
            {
                // A null starting node is rejected here; a null path is represented by a UANodeId
                // whose IsNull is true, not by a null reference.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                this._startingNodeId = value;
            }
        }

        // Depends only on the element count and is independent of IsNull, so a path can be empty
        // but not null, or null but not empty.
        [Category("Classification"), Description("Determines whether the current browse path represents is empty, i.e. contains no elements."), DefaultValue(DefaultIsEmpty)]
        public bool IsEmpty
        {
            get { return this.Length == 0; }
        }

        // Depends only on the starting node, and InternalToString uses it to produce empty text.
        [Category("Classification"), Description("Determines whether the current browse path is null (has a null starting node Id)."), DefaultValue(DefaultIsNull)]
        public bool IsNull
        {
            get { return this.StartingNodeId.IsNull; }
        }

        [Description("The length of the OPC-UA browse path, i.e. the count of the browse path elements it consists of.")]
        [DefaultValue(0)]
        public int Length
        {
            // Always equals the count of the current Elements collection, including after that
            // collection is replaced through the setter.
            [Pure, Diagnostics.Contracts.Pure, Diagnostics.Contracts.ContractRuntimeIgnored]
            get { return this.Elements.Count; }
        }

        #endregion

        #region Public Methods

        [Description("Appends a browse name to the end of the current browse path.")]
        public void AppendElement([NotNull] UABrowsePathElement element)
        {
            // Appends the given object itself, not a clone, at the end of the path.
            Contract.Requires<ArgumentNullException>(element != null, "element");

            this.Elements.Add(element);
        }

        [Description("Appends a sequence of browse path elements to the end of the current OPC-UA browse path.")]
        public void AppendRelative([NotNull] IEnumerable<UABrowsePathElement> more)
        {
            // Elements are appended in enumeration order; the ForAll contract rejects the whole
            // sequence if any member is null.
            Contract.Requires<ArgumentNullException>(more != null, "more");
            Contract.Requires<ArgumentException>((more == null) || Contract.ForAll(more, element => element != null),
                "At least one UABrowsePathElement is a null reference.");

            // Appends to the current collection in place, unlike the + operator, which works on a
            // clone.
            this.Elements.AddRange(more);
        }

        // Makes a separate copy of the starting node and of every element through the copy
        // constructor; ToString relies on this so that its snapshot stays fixed.
        [Description("Creates a new object that is a copy of the current instance.")]
        public UABrowsePath Clone()
        {
            // Note: Implementation quite similar to the copy ctor.
            return new UABrowsePath(this);
        }

        [Description("Combines the current OPC-UA browse path with a given relative browse path string.")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        public void Combine([NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
        {
            // Runs TryCombine with ExtendedSyntax, which may already have changed this path, and
            // passes its result together with the input text to
            // UABrowsePathParser.CheckFormatError.
            Contract.Requires<ArgumentNullException>(more != null, "more");

            UABrowsePathParser.CheckFormatError(this.TryCombine(more, defaultNamespaceUriString), more);
        }

        [Pure, Diagnostics.Contracts.Pure]
        public override bool Equals(object obj) // override existing rather than hide
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact runtime type match, so an instance of a derived class never equals
            // a plain UABrowsePath, even with the same contents.
            if (obj.GetType() != GetType()) return false;
            return Equals((UABrowsePath) obj);
        }

        [Description("Obtains the last browse path element of the current OPC-UA browse path.")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        public UABrowsePathElement GetLastElement()
        {
            // Both contracts require at least one element; on an empty path the call is a contract
            // violation instead of a fallback result.
            Contract.Requires<InvalidOperationException>(!IsEmpty, "The OPC-UA browse path must not be empty.");
            Contract.Requires<InvalidOperationException>(Elements.Any());

            return Elements.Last();
        }

        [Pure, Diagnostics.Contracts.Pure]
        public override int GetHashCode() // override existing rather than hide
        {
            // XORs the starting node's hash with a hash over the elements; because it is built
            // from the mutable contents, a path must not be changed while it is used as a hash
            // key.
            return StartingNodeId.GetHashCode() ^ Elements.HashCodeOfElements();
        }

        [Description("Converts a browse path to a node descriptor.")]
        public UANodeDescriptor ToUANodeDescriptor()
        {
            // Passes this instance to the UANodeDescriptor constructor; what that constructor
            // keeps of the path is up to UANodeDescriptor.
            return new UANodeDescriptor(this);
        }

        [Pure, Diagnostics.Contracts.Pure]
        [NotNull]
        public override string ToString() // override existing rather than hide
        {
            // Simple optimization approach: the function is pure, so, if there is a previous result
            // stored, and the instance is the same (equal as objects, base class assumed), we can re-use the result.

            if (Equals(this, this._lastToStringValue))
            {
                // Cache hit: the two-argument Equals is the static object.Equals, so the check is
                // by value, and on the first call the null snapshot makes it false.
                return this._lastToStringResult;
            }

            // Computed only when the path differs from the snapshot, for example after an element
            // was appended since the last call.
            string result = InternalToString();

            // create a copy, which isolates us from any changes of the argument
            this._lastToStringValue = Clone();
            // Stored together with the fresh clone, so the cached text always matches the value it
            // was computed for.
            this._lastToStringResult = result;

            return result;
        }

        #endregion

        #region _UABrowsePath Members

        // COM-facing display property that returns the same text as ToString, cache included.
        string _UABrowsePath.DisplayString
        {
            get { return ToString(); }
        }

        void _UABrowsePath.AppendElement(object element)
        {
            // Casts the incoming object to UABrowsePathElement, so an object of any other type
            // ends in an InvalidCastException after this non-null check passes.
            Contract.Requires<ArgumentNullException>(element != null, "element");

            this.AppendElement((UABrowsePathElement) element);
        }

        void _UABrowsePath.AppendRelative(object more)
        {
            Contract.Requires<ArgumentNullException>(more != null, "more");
            // The null-element check only applies when the argument is a
            // UABrowsePathElementCollection; any other type skips it and then fails at the cast
            // below.
            Contract.Requires<ArgumentException>((more == null) || !(more is UABrowsePathElementCollection) ||
                Contract.ForAll((UABrowsePathElementCollection) more, element => element != null),
                "At least one UABrowsePathElement is a null reference.");

            // Hands the collection to AppendRelative, which appends its members in order.
            this.AppendRelative((UABrowsePathElementCollection) more);
        }

        void _UABrowsePath.Combine(string more, string defaultNamespaceUriString)
        {
            // A null string from a COM caller is treated as empty text before it reaches Combine,
            // which requires non-null input.
            this.Combine(more ?? "", defaultNamespaceUriString);
        }

        StringParsingError _UABrowsePath.TryAppendRelative(
            UABrowsePathParsingFlags parsingFlags, string more, string defaultNamespaceUriString)
        {
            // The interface exposes the concrete StringParsingError type, so the result is cast; a
            // null result, meaning success, stays null through the cast.
            return (StringParsingError) this.TryAppendRelative(parsingFlags, more ?? "", defaultNamespaceUriString);
        }

        StringParsingError _UABrowsePath.TryCombine(
            UABrowsePathParsingFlags parsingFlags, string more, string defaultNamespaceUriString)
        {
            // Same null-to-empty substitution and result cast as the COM TryAppendRelative,
            // applied to TryCombine.
            return (StringParsingError) this.TryCombine(parsingFlags, more ?? "", defaultNamespaceUriString);
        }

        Type _UABrowsePath.GetType()
        {
            // Gives COM clients access to the runtime type, which the interface cannot otherwise
            // reach.
            return GetType();
        }

        #endregion

        /// <summary>
        /// Attempts to append a relative OPC-UA browse path string to an OPC-UA browse path.
        /// </summary>
        /// <param name="more">A string that must contain the textual representation of an OPC-UA browse path.
        /// The string can also contain white spaces before and after the path which are ignored.</param>
        /// <param name="defaultNamespaceUriString">Default namespace URI, used for parsing browse
        /// path elements that do not explicitly state their namespaces.</param>
        /// <returns>String parsing error that occurred, or <c>null</c> if no error occurred and the
        /// parsing succeeded.</returns>
        [CanBeNull, SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Description("Attempts to append a relative browse path string to the current OPC-UA browse path.")]
        public IStringParsingError TryAppendRelative([NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
        {
            // Uses ExtendedSyntax, like all overloads that take no flags.
            Contract.Requires<ArgumentNullException>(more != null, "more");

            return this.TryAppendRelative(UABrowsePathParsingFlags.ExtendedSyntax, more, defaultNamespaceUriString);
        }

        /// <summary>
        /// Attempts to append a relative OPC-UA browse path string to an OPC-UA browse path.
        /// </summary>
        /// <param name="more">A string that must contain the textual representation of an OPC-UA browse path.
        /// The string can also contain white spaces before and after the path which are ignored.</param>
        /// <param name="parsingFlags">Flags the customize parsing.</param>
        /// <param name="defaultNamespaceUriString">Default namespace URI, used for parsing browse
        /// path elements that do not explicitly state their namespaces.</param>
        /// <returns>String parsing error that occurred, or <c>null</c> if no error occurred and the
        /// parsing succeeded.</returns>
        [CanBeNull, SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [Description("Attempts to append a relative browse path string to the current OPC-UA browse path.")]
        public IStringParsingError TryAppendRelative(
            UABrowsePathParsingFlags parsingFlags, [NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
        {
            // Unlike TryCombine, the parser here gets no base path, because relative text is
            // applied to this path's elements and the starting node never changes.
            Contract.Requires<ArgumentNullException>(more != null, "more");

            UABrowsePathParser parser = new UABrowsePathParser(parsingFlags, defaultNamespaceUriString);
            IStringParsingError error;
            // Absolute input is refused with a NotRelative error before any parsing, and the path
            // stays as it was.
            if (parser.IsAbsolute(more))
            {
                error = UABrowsePathParserUtilities.CreateError(UABrowsePathFormatErrorCode.NotRelative);
            }
            else
            {
                // Parsing works on a separate collection seeded with the current elements, so a
                // failed parse leaves Elements untouched.
                UABrowsePathElementCollection relativeElements = new UABrowsePathElementCollection(this.Elements);
                // The parser writes into relativeElements; a non-null result is the parse error.
                IStringParsingError parseError = parser.TryParseRelative(more, relativeElements);
                if (parseError != null)
                {
                    error = parseError;
                }
                else
                {
                    // Only on success is the live collection cleared and refilled, so references
                    // held to Elements still see the result.
                    this.Elements.Clear();
                    this.Elements.AddRange(relativeElements);
                    error = null;
                }
            }
            return error;
        }

        /// <summary>
        /// Attempts to combine the current OPC-UA browse path with a given relative browse path string.
        /// </summary>
        [Description("Attempts to combine the current OPC-UA browse path with a given browse path string.")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [CanBeNull]
        public IStringParsingError TryCombine([NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
        {
            Contract.Requires<ArgumentNullException>(more != null, "more");

            return this.TryCombine(UABrowsePathParsingFlags.ExtendedSyntax, more, defaultNamespaceUriString);
        }

        /// <summary>
        /// Attempts to combine the current OPC-UA browse path with a given browse path string.
        /// </summary>
        [Description("Attempts to combine the current OPC-UA browse path with a given browse path string.")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
        [CanBeNull]
        public IStringParsingError TryCombine(
            UABrowsePathParsingFlags parsingFlags, [NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
        {
            Contract.Requires<ArgumentNullException>(more != null, "more");

            // The parser gets this path as its base, so both absolute and relative text are
            // accepted and resolved into one whole path.
            UABrowsePathParser parser = new UABrowsePathParser(parsingFlags, this, defaultNamespaceUriString);
            UABrowsePath wholePath;
            // On success wholePath holds the full resolved result, which may have a different
            // starting node when the text is absolute.
            IStringParsingError error = parser.TryParse(more, out wholePath);
            IStringParsingError err;
            if (error != null)
            {
                err = error;
            }
            else
            {
                // The starting node and the elements are replaced together; on error neither is
                // touched.
                this.StartingNodeId = wholePath.StartingNodeId;
                // The existing collection object is cleared and refilled rather than replaced, so
                // references held to Elements stay valid.
                this.Elements.Clear();
                this.Elements.AddRange(wholePath.Elements);
                err = null;
            }
            return err;
        }

        #region Protected Methods

        [Pure, Diagnostics.Contracts.Pure]
        [Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UABrowsePath other)
        {
            // Reached from Equals(object) only after the null and exact-type checks have passed.
            Contract.Requires<ArgumentNullException>(other != null, "other");

            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Uses the UANodeId inequality operator; a different starting node decides the result
            // before any element is compared.
            if (StartingNodeId != other.StartingNodeId)
            {
                return false;
            }
            // Elements are compared pairwise in order, so paths with the same elements in a
            // different order, or with one extra trailing element, are not equal.
            return Elements.SequenceEqual(other.Elements);
        }

        #endregion
    }
}
