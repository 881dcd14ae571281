namespace BriviNex.BaseLib
{
	/// <summary>
	/// Contains information necessary to identify and connect to an object, such as the object's ProgID.
	/// </summary>
	/// <seealso cref="EndpointDescriptor"/>
	[System.Serializable]
	[System.ComponentModel.Description(
		"Contains information necessary to identify and connect to an object, such as the object's ProgID.")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComDefaultInterface(typeof(_ObjectDescriptor))]
	[BriviNex.BaseLib.Annotations.Designable]
	[System.Runtime.InteropServices.ComVisible(true)]
	[BriviNex.BaseLib.Annotations.MembersFrom(typeof(_EndpointDescriptor))]
	[BriviNex.BaseLib.Testing.Instances(typeof(ObjectDescriptor))]
	[BriviNex.BaseLib.Testing.Instances("BriviNex.BaseLibFactory.ObjectDescriptorInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[System.ComponentModel.TypeConverter(typeof(BriviNex.BaseLib.ObjectDescriptorConverter))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
	[System.CLSCompliant(true)]
	[System.Runtime.InteropServices.Guid("9B611326-581A-49BD-AF0C-ADCAD2E16DF5")]
	public partial class ObjectDescriptor : BriviNex.BaseLib.EndpointDescriptor, _ObjectDescriptor
	{
		#region Public Constants

		/// <summary>
		/// Default value for <see cref="ClsidString"/> property.
		/// </summary>
		public const string DefaultClsidString = "";

		/// <summary>
		/// Default value for <see cref="ObjectId"/> property.
		/// </summary>
		public const string DefaultObjectId = "";

		/// <summary>
		/// The scheme "dcom".
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Dcom")]
		public const string DcomScheme = "dcom";

		/// <summary>
		/// Default value for <see cref="Location"/> property.
		/// </summary>
		public const string DefaultLocation = "";

		/// <summary>
		/// Default value for <see cref="MachineName"/> property.
		/// </summary>
		public const string DefaultMachineName = "";

		/// <summary>
		/// Default value for <see cref="ProgId"/> property.
		/// </summary>
		public const string DefaultProgId = "";

		/// <summary>
		/// Default value for <see cref="EndpointDescriptor.Scheme"/> property.
		/// </summary>
		public new const string DefaultScheme = DcomScheme;

		/// <summary>
		/// Default value for <see cref="ServerClass"/> property.
		/// </summary>
		public const string DefaultServerClass = "";

		/// <summary>
		/// Default value for <see cref="EndpointDescriptor.UrlString"/> property.
		/// </summary>
		public new const string DefaultUrlString = ObjectDescriptor.DcomScheme + ":";

		#endregion

		#region Private Fields

		// Never null, as ObjectInvariant requires; an unset machine is the empty string
		// (DefaultMachineName), not null.
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		// ReSharper disable once InconsistentNaming
		[JetBrains.Annotations.NotNull]
		private string _machineName;
		// Each _updating counter is a re-entrancy guard: while it is above zero, the matching
		// property's setter does not run its update again, so properties that update one another
		// do not recurse. The counters must never go below zero (see ObjectInvariant).
		private int _updatingClsidString;
		private int _updatingClsid;
		private int _updatingObjectId;
		private int _updatingMachineName;
		private int _updatingProgId;
		private int _updatingServerClass;

		#endregion

		#region Public Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <seealso cref="EndpointDescriptor.EndpointDescriptor()"/>
		public ObjectDescriptor()
			: this("", "")
		{
		}

		/// <summary>
		/// Constructor that accepts an explicit CLSID.
		/// </summary>
		/// <seealso cref="EndpointDescriptor.EndpointDescriptor()"/>
		public ObjectDescriptor(System.Guid clsid)
			: this("", clsid)
		{
		}

		/// <summary>
		/// Constructor that accepts explicit COM class information.
		/// </summary>
		/// <seealso cref="EndpointDescriptor.EndpointDescriptor()"/>
		public ObjectDescriptor([JetBrains.Annotations.NotNull] BriviNex.BaseLib.ComInterop.ComClassRegistration comClassRegistration)
			: this("", comClassRegistration)
		{
			// Null is rejected with ArgumentNullException, matching the documented contract of
			// this constructor.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(comClassRegistration, "comClassRegistration");
		}

		/// <summary>
		/// Constructor that accepts explicit machine name and COM class information.
		/// </summary>
		/// <seealso cref="EndpointDescriptor.EndpointDescriptor()"/>
		/// <exception cref="System.ArgumentNullException">
		/// <para><paramref name="machineName"/> is <c>null</c>.</para>
		/// <para>- or -</para>
		/// <para><paramref name="comClassRegistration"/> is <c>null</c>.</para>
		/// </exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public ObjectDescriptor([JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] BriviNex.BaseLib.ComInterop.ComClassRegistration comClassRegistration)
			: this(machineName, comClassRegistration.ObjectId)
		{
			// Both arguments are required; null for either raises ArgumentNullException, as the
			// exception documentation lists.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(comClassRegistration, "comClassRegistration");
		}

		/// <summary>
		/// Constructor that accepts explicit machine name and CLSID.
		/// </summary>
		/// <seealso cref="EndpointDescriptor.EndpointDescriptor()"/>
		/// <exception cref="System.ArgumentNullException"> // as per CA1062
		/// <paramref name="machineName"/> is <c>null</c>.
		/// </exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public ObjectDescriptor([JetBrains.Annotations.NotNull] string machineName, System.Guid clsid)
		{
			// Only the machine name is checked; a Guid is a value type and cannot be null.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");

			// The handler is attached before MachineName and Clsid are assigned, so changes made
			// by the base class to the Uri are mirrored into the segment properties from the start.
			PropertyChanged += OnPropertyChanged;
			MachineName = machineName;
			Clsid = clsid;
		}

		/// <summary>
		/// Constructor that accepts explicit machine name and object ID.
		/// </summary>
		/// <seealso cref="EndpointDescriptor.EndpointDescriptor()"/>
		/// <exception cref="System.ArgumentNullException">
		/// <para><paramref name="machineName"/> is <c>null</c>.</para>
		/// <para>- or -</para>
		/// <para><paramref name="objectId"/> is <c>null</c>.</para>
		/// </exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public ObjectDescriptor([JetBrains.Annotations.NotNull] string machineName, [JetBrains.Annotations.NotNull] string objectId)
		{
			// Both the machine name and the object ID must be non-null; an empty string is allowed
			// and means "not set".
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(machineName, "machineName");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(objectId, "objectId");

			PropertyChanged += OnPropertyChanged;
			MachineName = machineName;
			ObjectId = objectId;
		}

		/// <summary>
		/// Constructor that accepts an explicit string.
		/// </summary>
		/// <param name="descriptorString">String.</param>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="descriptorString"/> is <c>null</c>.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public ObjectDescriptor([JetBrains.Annotations.NotNull] string descriptorString)
			: base(descriptorString)
		{
			// Parsing of the descriptor string is left to the base constructor; this check only
			// enforces the non-null contract.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(descriptorString, "descriptorString");

			// The base constructor has already parsed the URL string; Refresh derives the machine
			// name, ProgID and CLSID from it.
			PropertyChanged += OnPropertyChanged;
			Refresh();
		}

		/// <summary>
		/// Constructor that accepts explicit string and network security.
		/// </summary>
		/// <param name="descriptorString">Descriptor string.</param>
		/// <param name="networkSecurity">The network security object.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="descriptorString"/> is <c>null</c>.</exception>
		/// <exception cref="System.ArgumentNullException"><paramref name="networkSecurity"/> is <c>null</c>.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public ObjectDescriptor([JetBrains.Annotations.NotNull] string descriptorString, [JetBrains.Annotations.NotNull] BriviNex.BaseLib.Security.NetworkSecurity networkSecurity)
			: base(descriptorString, networkSecurity)
		{
			// Both the descriptor string and the security object are required, each failing with
			// ArgumentNullException when null.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(descriptorString, "descriptorString");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(networkSecurity, "networkSecurity");

			PropertyChanged += OnPropertyChanged;
			Refresh();
		}

		/// <summary>
		/// Copying constructor.
		/// </summary>
		/// <param name="objectDescriptor">The object descriptor to copy into this one.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="objectDescriptor"/> is <c>null</c>.</exception>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public ObjectDescriptor([JetBrains.Annotations.NotNull] ObjectDescriptor objectDescriptor)
			: base(objectDescriptor)
		{
			// The source must not be null, and its MachineName and ServerClass must be non-null so
			// the copy keeps the non-null invariants of this type.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(objectDescriptor, "objectDescriptor");
			System.Diagnostics.Contracts.Contract.Requires(objectDescriptor.MachineName != null);
			System.Diagnostics.Contracts.Contract.Requires(objectDescriptor.ServerClass != null);

			PropertyChanged += OnPropertyChanged;
			// The fields are copied directly, so no change handlers fire and nothing is derived again.
			_clsid = objectDescriptor.Clsid;
			_clsidString = objectDescriptor.ClsidString;
			_machineName = objectDescriptor.MachineName;
			_progId = objectDescriptor.ProgId;
			_objectId = objectDescriptor.ObjectId;
			_serverClass = objectDescriptor.ServerClass;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the default CLSID for this type.
		/// </summary>
		public static System.Guid DefaultClsid
		{
			// Guid.Empty stands for "no CLSID". ShouldSerializeClsid and the CLSID-to-string
			// updates compare against it, so an empty CLSID is neither serialized nor shown as a
			// string.
			get { return System.Guid.Empty; }
		}

		/// <summary>
		/// Gets the default URI for this type.
		/// </summary>
		[JetBrains.Annotations.NotNull]
		public static new System.Uri DefaultUri
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<System.Uri>();

				return new System.Uri(DefaultUrlString);
			}
		}

		/// <summary>
		/// Gets a default ObjectDescriptor object.
		/// </summary>
		/// <value>Returns <c>null</c>.</value>
		[JetBrains.Annotations.NotNull]
		public static ObjectDescriptor Null
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.BaseLib.ObjectDescriptor>();

				return new ObjectDescriptor();
			}
		}

		/// <summary>
		/// Checks two references to ObjectDescriptor instances for equality.
		/// </summary>
		/// <param name="left">The first ObjectDescriptor instance to compare.</param>
		/// <param name="right">The second ObjectDescriptor instance to compare.</param>
		/// <returns>Returns <c>true</c> if both references are equal, <c>false</c> if not.</returns>
		public static bool operator==([JetBrains.Annotations.CanBeNull] ObjectDescriptor left, [JetBrains.Annotations.CanBeNull] ObjectDescriptor right)
		{
			// Same reference, including both null, counts as equal before any value comparison.
			if (object.ReferenceEquals(left, right))
				return true;
			// Exactly one side null means not equal; this also keeps Equals from being called on a
			// null left operand.
			if (object.ReferenceEquals(left, null) || (object.ReferenceEquals(right, null)))
				return false;
			// Value comparison through the overridden Equals, which also requires both sides to
			// have the same runtime type.
			return left.Equals(right);
		}

		/// <summary>
		/// Checks two references to ObjectDescriptor instances for inequality.
		/// </summary>
		/// <param name="left">The first ObjectDescriptor instance to compare.</param>
		/// <param name="right">The second ObjectDescriptor instance to compare.</param>
		/// <returns>Returns <c>true</c> if both references are not equal, <c>false</c> if they are.</returns>
		public static bool operator!=([JetBrains.Annotations.CanBeNull] ObjectDescriptor left, [JetBrains.Annotations.CanBeNull] ObjectDescriptor right)
		{
			// Defined through == so the two operators cannot disagree.
			return !(left == right);
		}

		/// <summary>
		/// Casts a <see cref="BriviNex.BaseLib.ComInterop.ComClassRegistration"/> instance to a <see cref="ObjectDescriptor"/> instance.
		/// </summary>
		/// <param name="comClassRegistration">ComClassRegistration instance to cast.</param>
		/// <returns>Returns a <see cref="ObjectDescriptor"/> instance.</returns>
		[JetBrains.Annotations.CanBeNull]
		public static implicit operator ObjectDescriptor([JetBrains.Annotations.CanBeNull] BriviNex.BaseLib.ComInterop.ComClassRegistration comClassRegistration)
		{
			// A null registration converts to a null descriptor rather than throwing.
			return FromComClassRegistration(comClassRegistration);
		}

		/// <summary>
		/// Casts a <c>System.Guid</c> instance to a <see cref="ObjectDescriptor"/> instance.
		/// </summary>
		/// <param name="clsid">GUID instance to cast.</param>
		/// <returns>Returns a <see cref="ObjectDescriptor"/> instance.</returns>
		[JetBrains.Annotations.NotNull]
		public static implicit operator ObjectDescriptor(System.Guid clsid)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.BaseLib.ObjectDescriptor>();

			return FromGuid(clsid);
		}

		/// <summary>
		/// Casts a <c>System.String</c> instance to a <see cref="ObjectDescriptor"/> instance.
		/// </summary>
		/// <param name="descriptorString">String instance to cast.</param>
		/// <returns>Returns a <see cref="ObjectDescriptor"/> instance.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		[JetBrains.Annotations.CanBeNull]
		public static implicit operator ObjectDescriptor([JetBrains.Annotations.CanBeNull] string descriptorString)
		{
			// A null string converts to a null descriptor rather than throwing; non-null strings
			// are parsed by the string constructor.
			return FromString(descriptorString);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Converts the specified <see cref="BriviNex.BaseLib.ComInterop.ComClassRegistration"/> instance to a <see cref="ObjectDescriptor"/> instance.
		/// </summary>
		/// <param name="comClassRegistration">ComClassRegistration instance to cast.</param>
		/// <returns>Returns a <see cref="ObjectDescriptor"/> instance.</returns>
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		public static ObjectDescriptor FromComClassRegistration([JetBrains.Annotations.CanBeNull] BriviNex.BaseLib.ComInterop.ComClassRegistration comClassRegistration)
		{
			// Null input gives null output, so the implicit conversion from a registration never
			// throws on null.
			if (!(comClassRegistration == null))
				return new ObjectDescriptor(comClassRegistration);
			else
				return null;
		}

		/// <summary>
		/// Converts the specified <c>System.Guid</c> instance to a <see cref="ObjectDescriptor"/> instance.
		/// </summary>
		/// <param name="clsid">GUID instance to cast.</param>
		/// <returns>Returns a <see cref="ObjectDescriptor"/> instance.</returns>
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		public static ObjectDescriptor FromGuid(System.Guid clsid)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.BaseLib.ObjectDescriptor>();

			return new ObjectDescriptor(clsid);
		}

		/// <summary>
		/// Converts the specified <c>System.String</c> instance to a <see cref="ObjectDescriptor"/> instance.
		/// </summary>
		/// <param name="descriptorString">String instance to cast.</param>
		/// <returns>Returns a <see cref="ObjectDescriptor"/> instance.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		[JetBrains.Annotations.CanBeNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		public static ObjectDescriptor FromString([JetBrains.Annotations.CanBeNull] string descriptorString)
		{
			// Null input gives null output; any non-null string, even an empty one, produces a new
			// descriptor.
			if (descriptorString != null)
				return new ObjectDescriptor(descriptorString);
			else
				return null;
		}

		#endregion

		#region Private and Protected Methods and Constructors

		// Tries to read the server class as a CLSID. On failure, result is Guid.Empty and the
		// caller treats the text as a ProgID.
		private static bool TryParseClsidFormOfServerClass([JetBrains.Annotations.NotNull] string input, out System.Guid result)
		{
			// The input must not be null; the server class field is never null by invariant.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(input, "input");

			result = System.Guid.Empty;
			// Only a value that starts with '{' counts as a CLSID; other text is a ProgID.
			if (string.IsNullOrEmpty(input) || (input[0] != '{'))
				return false;
			return System.Guid.TryParse(input, out result);
		}

		[JetBrains.Annotations.NotNull]
		// ReSharper disable once UnusedParameter.Local
		private static string[] ResolveUriSegments([JetBrains.Annotations.NotNull] System.Collections.Generic.IEnumerable<string> baseSegments,
			[JetBrains.Annotations.NotNull] System.Collections.Generic.IEnumerable<string> uriSegments)
		{
			// Both segment sequences are required, and the result is declared never to be null.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(baseSegments, "baseSegments");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(uriSegments, "uriSegments");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<System.Collections.Generic.IEnumerable<string>>();

			string[] result = System.Linq.Enumerable.ToArray(uriSegments);
			if ((result.Length >= 1) && (result[0] == "/"))
				// Path is absolute - do not use base at all
				result = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(result, 1));
			else
				// Path is relative or empty - use base as a base
				result = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(baseSegments, result));
			// Unescape segment strings, and remove the trailing slash
			for (int i = 0; i < result.Length; i++)
			{
				string s = System.Uri.UnescapeDataString(result[i] ?? "");
				if (s.EndsWith("/", System.StringComparison.Ordinal))
					s = s.Substring(0, s.Length - 1);
				result[i] = s;
			}
			return result;
		}

		/// <summary>
		/// Constructor used for deserialization.
		/// </summary>
		/// <param name="info">The SerializationInfo to populate with data.</param>
		/// <param name="context">The source (see StreamingContext) for this serialization.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="info"/> is <c>null</c>.</exception>
		/// <seealso cref="System.Object.Object()"/>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected ObjectDescriptor([JetBrains.Annotations.NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			// A null SerializationInfo is rejected; field values are restored from it under the
			// names written by GetObjectData.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(info, "info");

			// Restored directly under the names GetObjectData writes, so no change handler runs.
			_machineName = info.GetString(nameof(MachineName)) ?? DefaultMachineName;
			_clsid = (System.Guid)info.GetValue(nameof(Clsid), typeof(System.Guid));
			_clsidString = info.GetString(nameof(ClsidString)) ?? DefaultClsidString;
			_objectId = info.GetString(nameof(ObjectId)) ?? DefaultObjectId;
			_progId = info.GetString(nameof(ProgId)) ?? DefaultProgId;
			_serverClass = info.GetString(nameof(ServerClass)) ?? DefaultServerClass;
		}

		/// <summary>
		/// Resets <see cref="Clsid"/> property.
		/// </summary>
		protected void ResetClsid()
		{
			// Resetting goes through the property setter, so change handling and the dependent
			// string forms stay in step.
			Clsid = DefaultClsid;
		}

		/// <summary>
		/// Determines whether the <see cref="Clsid"/> property should be serialized.
		/// </summary>
		/// <returns>Returns <c>true</c> if the value should be serialized, <c>false</c> if not.</returns>
		protected bool ShouldSerializeClsid()
		{
			// Serialized only when a CLSID is set, that is, when it differs from Guid.Empty.
			return (Clsid != DefaultClsid);
		}

		/// <summary>
		/// Resets <see cref="Uri"/> property.
		/// </summary>
		protected new void ResetUri()
		{
			// Goes through the Uri setter so the machine name and identifiers are refreshed from
			// the default address.
			Uri = DefaultUri;
		}

		/// <summary>
		/// Determines whether the <see cref="Uri"/> property should be serialized.
		/// </summary>
		/// <returns>Returns <c>true</c> if the value should be serialized, <c>false</c> if not.</returns>
		protected new bool ShouldSerializeUri()
		{
			// A null Uri is never serialized. Otherwise the string forms are compared, so a Uri
			// equal to the default (for example "dcom:") is skipped.
			if (Uri == null)
				return false;
			else
				return (Uri.ToString() != DefaultUri.ToString());
		}

		[JetBrains.Annotations.NotNull]
		private System.Collections.Generic.IEnumerable<string> UninterpretedSegments
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<System.Collections.Generic.IEnumerable<string>>();

				// Parsed again on every read, so the value always reflects the current Uri.
				string dummyProgId;
				System.Guid dummyClsid;
				System.Collections.Generic.IEnumerable<string> uninterpretedSegments;
				ParseUriSegments(out dummyProgId, out dummyClsid, out uninterpretedSegments);
				return uninterpretedSegments;
			}
		}

		// Code Contracts invariant: all string fields stay non-null, and no re-entrancy counter
		// goes negative.
		[JetBrains.Annotations.UsedImplicitly]
		[System.Diagnostics.Contracts.ContractInvariantMethod]
		private void ObjectInvariant()
		{
			System.Diagnostics.Contracts.Contract.Invariant(_clsidString != null);
			System.Diagnostics.Contracts.Contract.Invariant(_machineName != null);
			System.Diagnostics.Contracts.Contract.Invariant(_objectId != null);
			System.Diagnostics.Contracts.Contract.Invariant(_progId != null);
			System.Diagnostics.Contracts.Contract.Invariant(_serverClass != null);
			System.Diagnostics.Contracts.Contract.Invariant(_updatingClsid >= 0);
			System.Diagnostics.Contracts.Contract.Invariant(_updatingClsidString >= 0);
			System.Diagnostics.Contracts.Contract.Invariant(_updatingMachineName >= 0);
			System.Diagnostics.Contracts.Contract.Invariant(_updatingObjectId >= 0);
			System.Diagnostics.Contracts.Contract.Invariant(_updatingProgId >= 0);
			System.Diagnostics.Contracts.Contract.Invariant(_updatingServerClass >= 0);
		}

		#endregion
	}
}
