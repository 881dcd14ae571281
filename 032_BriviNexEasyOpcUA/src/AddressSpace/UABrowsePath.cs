using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.Parsing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
	#region UABrowsePath class

	/// -
	[ComVisible(true)]
	[Guid("0FC7DFD3-0C59-46D2-BEDD-9514964943CF")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(_UABrowsePath))]
	[Serializable]
	[Description("OPC-UA absolute browse path. A starting node, and sequence of browse path elements " +
		"that denotes a path from the starting node in the OPC-UA address space.")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances("BriviNex.EasyOpcUAFactory.AddressSpace.UABrowsePathInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(UABrowsePath))]
	[Designable]
	[TypeConverter(typeof(UABrowsePathConverter))]
	public class UABrowsePath: _UABrowsePath
	{
		/// <summary>
		/// Default string representation for <see cref="UABrowsePath"/>.
		/// </summary>
		public const string DefaultAsString = "";

		/// <summary>
		/// Default value indicating whether a browse path is empty.
		/// </summary>
		public const bool DefaultIsEmpty = true;

		/// <summary>
		/// Default value for the <see cref="UABrowsePath.IsNull"/> property.
		/// </summary>
		public const bool DefaultIsNull = true;

		// This field is marked NonSerialized, so it is not part of the persisted state.
		// Serializers and copies do not carry it.
		[NonSerialized]
		[CanBeNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _lastToStringResult;

		// This is paired with the field above and is likewise left out of serialization.
		[NonSerialized]
		[CanBeNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private UABrowsePath _lastToStringValue;

		#region Constructors

		/// -
		public UABrowsePath()
			: this(DefaultStartingNodeId)
		{
		}

		/// -
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public UABrowsePath([NotNull] UABrowsePath browsePath)
			: this(new UANodeId(browsePath.StartingNodeId))
		{
			// browsePath must not be null, since its starting node and elements are read from it.
			ContractUtils.RequiresNotNull(browsePath, "browsePath");

			// Elements must not be null because the loop below enumerates it.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(!(browsePath.Elements == null), "browsePath.Elements", "browsePath.Elements != null");
			System.Diagnostics.Contracts.Contract.Requires(browsePath.StartingNodeId != (UANodeId)null);

			// Each element goes through AppendElement and is cloned, so the copy shares no element
			// instances with the source. The collection itself is the new one created by the
			// chained constructor.
			foreach (UABrowsePathElement element in browsePath.Elements)
				AppendElement(element);
		}

		/// -
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UABrowsePath([NotNull] UANodeId startingNodeId)
		{
			// A starting node is required, because IsNull and the other members read it without
			// checking for null.
			ContractUtils.RequiresNotNull(startingNodeId, "startingNodeId");

			// Both properties are set here so that IsNull, Length, Equals and GetHashCode can
			// dereference them on any new instance.
			StartingNodeId = startingNodeId;
			// Each instance gets its own empty collection, so paths built through the constructors
			// never share an element list.
			Elements = new UABrowsePathElementCollection();
		}
		#endregion

		#region Null

		/// <summary>
		/// Return an instance of the object that behaves like a null reference.
		/// </summary>
		[NotNull] public static UABrowsePath Null
		{
			[ContractAnnotation("=>notnull")]
			get
			{
				ContractUtils.EnsuresNotNullResult<UABrowsePath>();
				return default(UABrowsePath);
			}
		}
		#endregion

		#region Convenience properties

		/// <summary>
		/// Default value for the <see cref="StartingNodeId"/> property.
		/// </summary>
		[NotNull] public static UANodeId DefaultStartingNodeId
		{
			[ContractAnnotation("=>notnull")]
			get
			{
				ContractUtils.EnsuresNotNullResult<UANodeId>();
				return default(UANodeId);
			}
		}
		#endregion

		#region Public operators

		/// <summary>
		/// Appends a descendant node reference to a browse path.
		/// </summary>
		/// <param name="browsePath">OPC-UA browse path, represented by <see cref="UABrowsePath"/>.</param>
		/// <param name="element">Descendant node reference, represented by <see cref="UABrowsePathElement"/>.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull] public static UABrowsePath operator +([NotNull] UABrowsePath browsePath, [NotNull] UABrowsePathElement element)
		{
			ContractUtils.RequiresNotNull(browsePath, "browsePath");
			ContractUtils.RequiresNotNull(element, "element");
			ContractUtils.EnsuresNotNullResult<UABrowsePath>();

			// This delegates to Add so that the operator and the method always give the same
			// result.
			return Add(browsePath, element);
		}

		/// <summary>
		/// Tests two instances for equality.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns>
		/// True if the two instances are equal, false otherwise.
		/// </returns>
		[System.Diagnostics.Contracts.Pure]
		public static bool operator ==([CanBeNull] UABrowsePath left, [CanBeNull] UABrowsePath right)
		{
			// Object.Equals returns true when both are null and false when only one is null.
			// Otherwise it calls the virtual Equals, so the operators never throw on null
			// operands.
			return Object.Equals(left, right);
		}

		/// <summary>
		/// Tests two instances for inequality.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns>
		/// True if the two instances are not equal, false otherwise.
		/// </returns>
		[System.Diagnostics.Contracts.Pure]
		public static bool operator !=([CanBeNull] UABrowsePath left, [CanBeNull] UABrowsePath right)
		{
			// This is kept as the exact negation of ==, so the two operators can never both be
			// true.
			return !Object.Equals(left, right);
		}
		#endregion

		#region Public static methods

		/// -
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull] public static UABrowsePath Add([NotNull] UABrowsePath browsePath, [NotNull] UABrowsePathElement element)
		{
			ContractUtils.RequiresNotNull(browsePath, "browsePath");
			ContractUtils.RequiresNotNull(element, "element");
			ContractUtils.EnsuresNotNullResult<UABrowsePath>();

			// The copy is appended to, so both Add and the + operator leave the operand unchanged
			// and return a new path.
			return new UABrowsePath(browsePath).Append(element);
		}

		/// <summary>
		/// Converts a browse path in a string representation to an instance.
		/// </summary>
		/// <param name="value">The browse path to convert.
		/// E.g. "/RootFolder[0]/Machine1[3]/Speed[1]".</param>
		/// <param name="defaultNamespaceUriString">NamespaceUri string to be used if it is specified in the string.
		///
		/// This optional parameter might help clients not to have to specify the namespace index in every browse path element
		/// (such as in the "Machine1" element above).
		/// However, note that the namespace index still has to be specified when accessing non-prefixed nodes such as:
		/// "//Server status".</param>
		/// <returns>
		/// The converted UABrowsePath.
		/// </returns>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
		[NotNull] public static UABrowsePath Parse([NotNull] string value, [CanBeNull] string defaultNamespaceUriString)
		{
			ContractUtils.RequiresNotNull(value, "value");
			ContractUtils.EnsuresNotNullResult<UABrowsePath>();

			// Parsing starts from a path whose starting node is UANodeId.Empty and which has no
			// elements. Any starting node and elements come from the text.
			return (new UABrowsePath(UANodeId.Empty)).AppendRelative(value, defaultNamespaceUriString);
		}

		/// <summary>
		/// Converts a browse path in a string representation to an instance.
		/// </summary>
		/// <param name="basePath">Base browse path to be used when the <paramref name="value"/> does not contain an absolute
		/// browse path (a complete starting node Id and a list of browse path elements).
		/// <para>
		/// This optional parameter is useful
		/// together with elements that have unspecified namespace index. Unspecified namespace index is being replaced
		/// by the namespace index of the last element in this <paramref name="basePath"/> parameter.
		/// </para>
		/// </param>
		/// <param name="value">The browse path to convert.
		/// E.g. "/RootFolder[0]/Machine1[3]/Speed[1]".</param>
		/// <param name="defaultNamespaceUriString">NamespaceUri string to be used if it is specified in the string.
		///
		/// This optional parameter might help clients not to have to specify the namespace index in every browse path element
		/// (such as in "/RootFolder[0]/Machine1[3]/Speed[1]").
		/// However, note that the namespace index still has to be specified when accessing non-prefixed nodes such as:
		/// "//Server status", if it is not provided in the <paramref name="value"/> parameter.</param>
		/// <returns>
		/// The converted UABrowsePath.
		/// </returns>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
		[NotNull] public static UABrowsePath Parse([NotNull] UABrowsePath basePath, [NotNull] string value, [CanBeNull] string defaultNamespaceUriString)
		{
			ContractUtils.RequiresNotNull(basePath, "basePath");
			ContractUtils.RequiresNotNull(value, "value");
			ContractUtils.EnsuresNotNullResult<UABrowsePath>();

			// The base path is cloned first so that Combine changes only the copy and the caller's
			// basePath is left as it was.
			UABrowsePath browsePath = basePath.Clone();
			browsePath.Combine(value, defaultNamespaceUriString);
			return browsePath;
		}

		/// <summary>
		/// Converts a browse path in a string representation to an instance.
		/// </summary>
		/// <param name="parsingFlags">Parsing flags.</param>
		/// <param name="basePath">Base browse path to be used when the <paramref name="value"/> does not contain an absolute
		/// browse path (a complete starting node Id and a list of browse path elements).
		/// <para>
		/// This optional parameter is useful
		/// together with elements that have unspecified namespace index. Unspecified namespace index is being replaced
		/// by the namespace index of the last element in this <paramref name="basePath"/> parameter.
		/// </para>
		/// </param>
		/// <param name="value">The browse path to convert.
		/// E.g. "/RootFolder[0]/Machine1[3]/Speed[1]".</param>
		/// <param name="defaultNamespaceUriString">NamespaceUri string to be used if it is specified in the string.
		///
		/// This optional parameter might help clients not to have to specify the namespace index in every browse path element
		/// (such as in "/RootFolder[0]/Machine1[3]/Speed[1]").
		/// However, note that the namespace index still has to be specified when accessing non-prefixed nodes such as:
		/// "//Server status", if it is not provided in the <paramref name="value"/> parameter.</param>
		/// <returns>
		/// The converted UABrowsePath.
		/// </returns>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
		[NotNull] public static UABrowsePath Parse(UABrowsePathParsingFlags parsingFlags, [NotNull] UABrowsePath basePath, [NotNull] string value, [CanBeNull] string defaultNamespaceUriString)
		{
			ContractUtils.RequiresNotNull(basePath, "basePath");
			ContractUtils.RequiresNotNull(value, "value");
			ContractUtils.EnsuresNotNullResult<UABrowsePath>();

			// The result of the flags overload of Combine on basePath is returned as it is.
			return basePath.Combine(parsingFlags, value, defaultNamespaceUriString);
		}
		#endregion

		#region UABrowsePath members

		/// <summary>
		/// A sequence of browse path elements that form the browse path, beginning from the starting node.
		/// May be an empty sequence.
		/// </summary>
		[Description("A sequence of browse path elements that form the browse path, beginning from the starting node. May be an empty sequence.")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		[Category("General")]
		[PropertyBehavior(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UABrowsePathElementCollection Elements { get; set; }

		/// <summary>
		/// The starting node Id of the browse path.
		/// </summary>
		[InvalidValue(null, typeof(ArgumentNullException))]
		[ValidValues("BriviNex.EasyOpcUAFactory.AddressSpace.UANodeIdInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[ValidValues(typeof(UANodeId))]
		[Category("General")]
		[Description("The starting node Id of the browse path.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PropertyBehavior(true)]
		public UANodeId StartingNodeId { get; set; }

		/// <summary>
		/// Determines whether the current browse path is null (has a null starting node Id).
		/// </summary>
		[DefaultValue(DefaultIsNull)]
		[Category("Classification")]
		[Description("Determines whether the current browse path is null (has a null starting node Id).")]
		public bool IsNull
		{
			// Only the starting node decides IsNull. A path with elements but a null starting node
			// still counts as null.
			get { return StartingNodeId.IsNull; }
		}

		/// <summary>
		/// The length of the OPC-UA browse path, i.e. the count of the browse path elements it consists of.
		/// </summary>
		[DefaultValue(0)]
		[Description("The length of the OPC-UA browse path, i.e. the count of the browse path elements it consists of.")]
		public int Length
		{
			[System.Diagnostics.Contracts.ContractRuntimeIgnored]
			[System.Diagnostics.Contracts.Pure]
			get
			{
				// This is the number of elements only; the starting node is not counted. A path
				// with no elements has length 0.
				return Elements.Count;
			}
		}

		/// <summary>
		/// Appends a browse name to the end of the current browse path.
		/// </summary>
		[Description("Appends a browse name to the end of the current browse path.")]
		public void AppendElement([NotNull] UABrowsePathElement element)
		{
			ContractUtils.RequiresNotNull(element, "element");

			// A clone is stored so that later changes to the caller's element object do not alter
			// this path.
			Elements.Add(element.Clone());
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		[Description("Creates a new object that is a copy of the current instance.")]
		public UABrowsePath Clone()
		{
			return new UABrowsePath(this);
		}

		/// <summary>
		/// Combines the current OPC-UA browse path with a given relative browse path string.
		/// </summary>
		/// <param name="more">A relative browse path in string format such as "[...]!Device[3]/MyAnalogChannel[5]".</param>
		/// <param name="defaultNamespaceUriString">Namespace URI string to be used if it is specified in the <paramref name="more"/> parameter.</param>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
		[Description("Combines the current OPC-UA browse path with a given relative browse path string.")]
		public void Combine([NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
		{
			ContractUtils.RequiresNotNull(more, "more");
			// An absolute path in the text replaces the starting node and the elements, as it does
			// in TryCombine. Otherwise the text is appended to the current path.
			UABrowsePath item;
			StringParsingError stringParsingError = UABrowsePathConverter.TryParse(UABrowsePathParsingFlags.None, more, StartingNodeId.NamespaceUri, defaultNamespaceUriString, out item);
			if (stringParsingError == null && !item.IsNull)
			{
				StartingNodeId = item.StartingNodeId;
				Elements = item.Elements;
				return;
			}
			this.AppendRelative(more, defaultNamespaceUriString);
		}
		#endregion

		#region Public methods

		/// -
		[System.Diagnostics.Contracts.Pure]
		public override bool Equals(object obj)
		{
			// Comparing with null is false rather than an error, as Equals(object) requires.
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// An exact type match is required, so a derived instance never equals a base instance.
			// This keeps equality symmetric in both directions.
			if (obj.GetType() != GetType()) return false;
			return Equals((UABrowsePath)obj);
		}

		/// -
		[System.Diagnostics.Contracts.Pure]
		public override int GetHashCode()
		{
			unchecked
			{
				// The hash is built from the same two parts that Equals compares, so equal paths
				// always give equal hashes. It must stay in step with Equals if either changes.
				int hashCode = StartingNodeId.GetHashCode();
				// XOR combines the two parts without overflow. For example, a node hash of 12
				// (binary 1100) and an elements hash of 10 (binary 1010) give 6 (binary 0110).
				hashCode = hashCode ^ Elements.HashCodeOfElements();
				return hashCode;
			}
		}

		/// <summary>
		/// Converts a browse path to a node descriptor.
		/// </summary>
		[Description("Converts a browse path to a node descriptor.")]
		public UANodeDescriptor ToUANodeDescriptor()
		{
			return new UANodeDescriptor(this);
		}

		/// <summary>
		/// Attempts to append a relative browse path string to the current OPC-UA browse path.
		/// </summary>
		/// <param name="more">A relative browse path in string format such as "[...]!Device[3]/MyAnalogChannel[5]".</param>
		/// <param name="defaultNamespaceUriString">Namespace URI string to be used if it is specified in the <paramref name="more"/> parameter.</param>
		[CanBeNull][SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[Description("Attempts to append a relative browse path string to the current OPC-UA browse path.")]
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
		public IStringParsingError TryAppendRelative([NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
		{
			ContractUtils.RequiresNotNull(more, "more");

			// This is the same as the flags overload called with no flags.
			return TryAppendRelative(UABrowsePathParsingFlags.None, more, defaultNamespaceUriString);
		}

		/// <summary>
		/// Attempts to append a relative browse path string to the current OPC-UA browse path.
		/// </summary>
		/// <param name="parsingFlags">Parsing flags.</param>
		/// <param name="more">A relative browse path in string format such as "[...]!Device[3]/MyAnalogChannel[5]".</param>
		/// <param name="defaultNamespaceUriString">Namespace URI string to be used if it is specified in the <paramref name="more"/> parameter.</param>
		[CanBeNull][SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		[Description("Attempts to append a relative browse path string to the current OPC-UA browse path.")]
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]

		public IStringParsingError TryAppendRelative(UABrowsePathParsingFlags parsingFlags, [NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
		{
			ContractUtils.RequiresNotNull(more, "more");

			UABrowsePath item;
			// The fallback namespace for elements that give no namespace index is taken from the
			// last element already in this path. Appending the same text to two paths can
			// therefore give different namespaces. Parsing is done before anything is changed, so
			// on error the path is left as it was.
			StringParsingError stringParsingError = UABrowsePathConverter.TryParseRelative(parsingFlags, more, this.LastElement.NamespaceUri, defaultNamespaceUriString, out item);
			if (stringParsingError != null)
				return stringParsingError;

			// Only the parsed elements are used. The starting node of the parsed item is ignored,
			// so this path keeps its own starting node.
			this.AppendRelative(item.Elements);
			return null;
		}

		/// <summary>
		/// Attempts to combine the current OPC-UA browse path with a given browse path string.
		/// </summary>
		/// <param name="more">A relative browse path in string format such as "[...]!Device[3]/MyAnalogChannel[5]", or
		/// an absolute browse path such as "[...]!Server!MyDevice[4]/MyAnalogChannel[5]".</param>
		/// <param name="defaultNamespaceUriString">Namespace URI string to be used if it is specified in the <paramref name="more"/> parameter.</param>
		[CanBeNull][SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[Description("Attempts to combine the current OPC-UA browse path with a given browse path string.")]
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
		public IStringParsingError TryCombine([NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
		{
			ContractUtils.RequiresNotNull(more, "more");

			// This is the same as the flags overload called with no flags.
			return TryCombine(UABrowsePathParsingFlags.None, more, defaultNamespaceUriString);
		}

		/// <summary>
		/// Attempts to combine the current OPC-UA browse path with a given browse path string.
		/// </summary>
		/// <param name="parsingFlags">Parsing flags.</param>
		/// <param name="more">A relative browse path in string format such as "[...]!Device[3]/MyAnalogChannel[5]", or
		/// an absolute browse path such as "[...]!Server!MyDevice[4]/MyAnalogChannel[5]".</param>
		/// <param name="defaultNamespaceUriString">Namespace URI string to be used if it is specified in the <paramref name="more"/> parameter.</param>
		[CanBeNull][SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
		[SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
		[SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flags")]
		[Description("Attempts to combine the current OPC-UA browse path with a given browse path string.")]
		public IStringParsingError TryCombine(UABrowsePathParsingFlags parsingFlags, [NotNull] string more, [CanBeNull] string defaultNamespaceUriString)
		{
			ContractUtils.RequiresNotNull(more, "more");

			UABrowsePath item;
			// Unlike TryAppendRelative, the fallback namespace here comes from the starting node,
			// not from the last element. The text may be absolute, in which case it brings its own
			// starting node.
			StringParsingError stringParsingError = UABrowsePathConverter.TryParse(parsingFlags, more, StartingNodeId.NamespaceUri, defaultNamespaceUriString, out item);
			if (stringParsingError != null)
				return stringParsingError;

			// The starting node and the elements are assigned together and only after a successful
			// parse, so a failed call never leaves a path with one part replaced and the other
			// old. Whatever this path held before is discarded, not appended to.
			StartingNodeId = item.StartingNodeId;
			// The parsed collection is taken over as it is, not copied element by element as
			// AppendElement does.
			Elements = item.Elements;
			return null;
		}
		#endregion

		#region _UABrowsePath Members

		#region Public properties

		/// <summary>
		/// A string representation of the browse path for display purposes.
		/// </summary>
		string _UABrowsePath.DisplayString
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return default(string);
			}
		}
		#endregion

		#region Public methods

		/// -
		void _UABrowsePath.AppendElement(object element)
		{
			// COM passes an untyped object. The cast throws InvalidCastException if it is not a
			// UABrowsePathElement.
			this.AppendElement((UABrowsePathElement)element);
		}

		/// -
		void _UABrowsePath.AppendRelative(object more)
		{
			// The cast throws InvalidCastException if the COM caller passes anything other than a
			// UABrowsePathElementCollection.
			this.AppendRelative((UABrowsePathElementCollection)more);
		}

		/// -
		void _UABrowsePath.Combine(string more, string defaultNamespaceUriString)
		{
			// COM callers may pass null. It is mapped to an empty string so that the not-null
			// checks on more do not throw.
			Combine(more ?? "", defaultNamespaceUriString);
		}

		/// -
		StringParsingError _UABrowsePath.TryAppendRelative(UABrowsePathParsingFlags parsingFlags, string more, string defaultNamespaceUriString)
		{
			// Null input is mapped to an empty string as above. A null result (success) stays null
			// through the cast.
			return (StringParsingError)TryAppendRelative(parsingFlags, more ?? "", defaultNamespaceUriString);
		}

		/// -
		StringParsingError _UABrowsePath.TryCombine(UABrowsePathParsingFlags parsingFlags, string more, string defaultNamespaceUriString)
		{
			// Null input is mapped to an empty string as above. A null result (success) stays null
			// through the cast.
			return (StringParsingError)TryCombine(parsingFlags, more ?? "", defaultNamespaceUriString);
		}

		/// -
		Type _UABrowsePath.GetType()
		{
			// This exposes the runtime type to COM clients, which cannot call the inherited
			// GetType directly.
			return GetType();
		}
		#endregion
		#endregion

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[System.Diagnostics.Contracts.Pure]
		protected bool Equals([NotNull] UABrowsePath other)
		{
			ContractUtils.RequiresNotNull(other, "other");

			// Both the starting node and the element sequence must match. Two paths with the same
			// elements but different starting nodes are not equal.
			return StartingNodeId.Equals(other.StartingNodeId) && Elements.ElementsEqual(other.Elements);
		}

		#region Data member accessors

		/// <summary>
		/// Resets <see cref="Elements"/> property to a default value.
		/// </summary>
		protected void ResetElements()
		{
			// A new collection is assigned rather than clearing the current one. Any other holder
			// of the old collection is therefore not affected.
			Elements = new UABrowsePathElementCollection();
		}

		/// <summary>
		/// Determines if the <see cref="Elements"/> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeElements()
		{
			// An empty element list is not serialized. On reading, the collection set up by
			// construction or by ResetElements stands in for it.
			return !(Elements.Count == 0);
		}

		/// <summary>
		/// Resets <see cref="StartingNodeId"/> property to a default value.
		/// </summary>
		protected void ResetStartingNodeId()
		{
			// The default starting node is shared with the parameterless constructor, so a reset
			// path compares equal to a newly constructed one.
			StartingNodeId = DefaultStartingNodeId;
		}

		/// <summary>
		/// Determines if the <see cref="StartingNodeId"/> property should be serialized.
		/// </summary>
		protected bool ShouldSerializeStartingNodeId()
		{
			// The starting node is serialized only when it differs from the default, compared with
			// the UANodeId inequality operator.
			return StartingNodeId != DefaultStartingNodeId;
		}
		#endregion

		/// <summary>
		/// Converts this instance to an equivalent <see cref="String"/>.
		/// </summary>
		[NotNull] private string InternalToString()
		{
			ContractUtils.EnsuresNotNullResult<string>();
			return default(string);
		}

		/// <summary>
		/// Defines object invariants for <see cref="UABrowsePath"/> class.
		/// </summary>
		[System.Diagnostics.Contracts.ContractInvariantMethod, UsedImplicitly]
		private void ObjectInvariant()
		{
		}
	}
	#endregion
}
