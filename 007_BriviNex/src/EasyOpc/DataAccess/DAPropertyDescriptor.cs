using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Xml;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.EasyOpc.DataAccess.AddressSpace;

namespace BriviNex.EasyOpc.DataAccess
{
	/// <summary>
	/// Contains information necessary to identify an OPC property, such as its Property Id.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Primarily, DAPropertyDescriptor is used for specification of property identifier
	/// in method calls of the <see cref="EasyDAClient"/> class.
	/// </para>
	/// <para>
	/// This class implements value semantics and the Clone method is provided.
	/// </para>
	/// </remarks>
	/// <completionlist cref="BriviNex.EasyOpc.DataAccess.DAPropertyDescriptor" />
	[Designable]
	[Editor("BriviNex.EasyOpc.Design.DataAccess.DAPropertyDescriptorEditor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
	[ComVisible(true)]
	[Guid("7838BAB7-D2A5-4860-9B3F-87E4A8298823")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComDefaultInterface(typeof(_DAPropertyDescriptor))]
	[CLSCompliant(true)]
	[Description("Contains information necessary to identify an OPC property, such as its Property Id.")]
	[Serializable]
	[TypeConverter(typeof(DAPropertyDescriptorConverter))]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(DAPropertyDescriptor))]
	[Instances("BriviNex.EasyOpcClassicFactory.DataAccess.DAPropertyDescriptorInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public partial class DAPropertyDescriptor : _DAPropertyDescriptor, INotifyPropertyChanged
	{
		/// <summary>The default AsString value of the DAPropertyDescriptor object, i.e. an empty string.</summary>
		public const string DefaultAsString = "";
		/// <summary>The namespace used for qualified names that are parsed from strings without an explicit namespace.</summary>
		public const string DefaultNamespace = "http://opcfoundation.org/DataAccess/";
		/// <summary>The default PropertyId value of the DAPropertyDescriptor object, i.e. <see cref="DAPropertyIds.None"/>.</summary>
		public const DAPropertyIds DefaultPropertyId = DAPropertyIds.None;
		/// <summary>The string representation of the default property qualified name, i.e. an empty string.</summary>
		public const string DefaultQualifiedNameString = "";

		[NotNull]
		private DAPropertyId _propertyId;

		[NotNull]
		private XmlQualifiedName _qualifiedName;

		/// <summary>
		/// Initializes a new instance of the class, with no property ID and an empty qualified name.
		/// </summary>
		public DAPropertyDescriptor()
			: this(DAPropertyIds.None, DefaultQualifiedName)
		{
		}

		/// <summary>
		/// Initializes a new instance of the class, with the specified property ID and qualified name.
		/// </summary>
		/// <param name="propertyId">The property ID.</param>
		/// <param name="qualifiedName">The qualified name.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAPropertyDescriptor([NotNull] DAPropertyId propertyId, [NotNull] XmlQualifiedName qualifiedName)
		{
			// Both parts are required non-null; an absent part is expressed by DAPropertyIds.None
			// or an empty qualified name, not by null.
			Contract.Requires<ArgumentNullException>(propertyId != null, "propertyId");
			Contract.Requires<ArgumentNullException>(qualifiedName != null, "qualifiedName");

			// Assignment goes through the setters so that the ID is copied and its change event is
			// wired.
			PropertyId = propertyId;
			QualifiedName = qualifiedName;
		}

		/// <summary>
		/// Initializes a new instance of the class from a property ID expressed as a string.
		/// </summary>
		/// <param name="propertyString">
		/// A hexadecimal number that is interpreted as OPC DA property identifier, or otherwise a (possibly qualified)
		/// name of OPC DA property.
		/// </param>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAPropertyDescriptor([NotNull] string propertyString)
		{
			// Null is rejected here; FromString and the implicit string conversion return null for
			// null input instead.
			Contract.Requires<ArgumentNullException>(propertyString != null, "propertyString");

			// Any string made only of hexadecimal digits becomes a numeric ID, even one that could
			// also be read as a name. For example, "face" parses as 0xFACE = 64206, and "10" gives
			// 16, not ten. NumberStyles.HexNumber accepts leading and trailing white space but no
			// "0x" prefix, so "0x10" fails here and is treated as a name instead. A value wider
			// than 64 bits also fails and falls back to the name branch. Sixteen digits may set
			// the sign bit, so "FFFFFFFFFFFFFFFF" yields -1.
			long numericalValue;
			if (Int64.TryParse(propertyString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out numericalValue))
			{
				// Only the ID carries meaning here, so the name is left empty. Both fields are
				// written directly rather than through the setters, so no PropertyChanged is
				// raised and no handler is attached to the ID object.
				_propertyId = (DAPropertyId)numericalValue;
				_qualifiedName = DefaultQualifiedName;
			}
			else
			{
				// Only the name carries meaning here, so the ID is set to the null identifier.
				_propertyId = (DAPropertyId)DAPropertyIds.Null;
				_qualifiedName = ParseQualifiedName(propertyString);
			}
		}

		/// <summary>
		/// Initializes a new instance of the class, copying other instance.
		/// </summary>
		public DAPropertyDescriptor([NotNull] DAPropertyDescriptor propertyDescriptor)
			: this(propertyDescriptor.PropertyId, propertyDescriptor.QualifiedName)
		{
		}

		/// <summary>
		/// Initializes a new instance of the class, with the specified property ID and an empty qualified name.
		/// </summary>
		public DAPropertyDescriptor([NotNull] DAPropertyId propertyId)
			: this(propertyId, DefaultQualifiedName)
		{
		}

		/// <summary>
		/// Initializes a new instance of the class, with the specified property ID and a name in <see cref="DefaultNamespace"/>.
		/// </summary>
		public DAPropertyDescriptor([NotNull] DAPropertyId propertyId, [NotNull] string name)
			: this(propertyId, new XmlQualifiedName(name, DefaultNamespace))
		{
		}

		/// <summary>
		/// Initializes a new instance of the class, with no property ID and the specified qualified name.
		/// </summary>
		public DAPropertyDescriptor([NotNull] XmlQualifiedName qualifiedName)
			: this(DAPropertyIds.None, qualifiedName)
		{
		}

		/// <summary>
		/// Initializes a new instance of the class from serialized data.
		/// </summary>
		/// <param name="info">The serialized data.</param>
		/// <param name="context">Serialization context.</param>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "context")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected DAPropertyDescriptor([NotNull] SerializationInfo info, StreamingContext context)
		{
			Contract.Requires<ArgumentNullException>(info != null, "info");

			// The keys must stay identical to those written in GetObjectData, or previously
			// serialized data will not load. Values go through the setters, so the event
			// forwarding is rebuilt after deserialization.
			PropertyId = info.GetObjectNotNull<DAPropertyId>("PropertyId");
			QualifiedName = info.GetObjectNotNull<XmlQualifiedName>("QualifiedName");
		}

		/// <summary>
		/// A getter property returning the qualified name corresponding to the default qualified name string.
		/// </summary>
		[NotNull]
		public static XmlQualifiedName DefaultQualifiedName
		{
			get
			{
				// XmlQualifiedName.Empty has an empty name and namespace, which is what IsNull and
				// ShouldSerializeQualifiedName test against.
				return XmlQualifiedName.Empty;
			}
		}

		/// <summary>
		/// A getter property returning a property descriptor for null OPC property.
		/// </summary>
		[NotNull]
		public static DAPropertyDescriptor Null
		{
			// Each static descriptor returns a new instance on every access, because the class is
			// mutable. Changing one returned object therefore never affects another caller's copy.
			get { return new DAPropertyDescriptor(); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.None"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.None"/>
		[NotNull]
		public static DAPropertyDescriptor None
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.None); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "dataType".
		/// </summary>
		/// <seealso cref="DAPropertyIds.DataType"/>
		[NotNull]
		public static DAPropertyDescriptor DataType
		{
			// Standard properties carry both the numeric ID and the XML-DA local name, so they can
			// be matched either way.
			get { return new DAPropertyDescriptor(DAPropertyIds.DataType, "dataType"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "value".
		/// </summary>
		/// <seealso cref="DAPropertyIds.Value"/>
		[NotNull]
		public static DAPropertyDescriptor Value
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.Value, "value"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "quality".
		/// </summary>
		/// <seealso cref="DAPropertyIds.Quality"/>
		[NotNull]
		public static DAPropertyDescriptor Quality
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.Quality, "quality"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "timestamp".
		/// </summary>
		/// <seealso cref="DAPropertyIds.Timestamp"/>
		[NotNull]
		public static DAPropertyDescriptor Timestamp
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.Timestamp, "timestamp"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "accessRights".
		/// </summary>
		/// <seealso cref="DAPropertyIds.AccessRights"/>
		[NotNull]
		public static DAPropertyDescriptor AccessRights
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.AccessRights, "accessRights"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "scanRate".
		/// </summary>
		/// <seealso cref="DAPropertyIds.ScanRate"/>
		[NotNull]
		public static DAPropertyDescriptor ScanRate
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.ScanRate, "scanRate"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "euType".
		/// </summary>
		/// <seealso cref="DAPropertyIds.EUType"/>
		[NotNull]
		public static DAPropertyDescriptor EUType
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.EUType, "euType"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "euInfo".
		/// </summary>
		/// <seealso cref="DAPropertyIds.EUInfo"/>
		[NotNull]
		public static DAPropertyDescriptor EUInfo
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.EUInfo, "euInfo"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "engineeringUnits".
		/// </summary>
		/// <seealso cref="DAPropertyIds.EUUnits"/>
		[NotNull]
		public static DAPropertyDescriptor EUUnits
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.EUUnits, "engineeringUnits"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "description".
		/// </summary>
		/// <seealso cref="DAPropertyIds.Description"/>
		[NotNull]
		public static DAPropertyDescriptor Description
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.Description, "description"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "highEU".
		/// </summary>
		/// <seealso cref="DAPropertyIds.HighEU"/>
		[NotNull]
		public static DAPropertyDescriptor HighEU
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.HighEU, "highEU"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "lowEU".
		/// </summary>
		/// <seealso cref="DAPropertyIds.LowEU"/>
		[NotNull]
		public static DAPropertyDescriptor LowEU
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.LowEU, "lowEU"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "highIR".
		/// </summary>
		/// <seealso cref="DAPropertyIds.HighIR"/>
		[NotNull]
		public static DAPropertyDescriptor HighIR
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.HighIR, "highIR"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "lowIR".
		/// </summary>
		/// <seealso cref="DAPropertyIds.LowIR"/>
		[NotNull]
		public static DAPropertyDescriptor LowIR
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.LowIR, "lowIR"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "closeLabel".
		/// </summary>
		/// <seealso cref="DAPropertyIds.CloseLabel"/>
		[NotNull]
		public static DAPropertyDescriptor CloseLabel
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.CloseLabel, "closeLabel"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "openLabel".
		/// </summary>
		/// <seealso cref="DAPropertyIds.OpenLabel"/>
		[NotNull]
		public static DAPropertyDescriptor OpenLabel
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.OpenLabel, "openLabel"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "timeZone".
		/// </summary>
		/// <seealso cref="DAPropertyIds.TimeZone"/>
		[NotNull]
		public static DAPropertyDescriptor TimeZone
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.TimeZone, "timeZone"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "minimumValue".
		/// </summary>
		/// <seealso cref="DAPropertyIds.MinimumValue"/>
		[NotNull]
		public static DAPropertyDescriptor MinimumValue
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.MinimumValue, "minimumValue"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "maximumValue".
		/// </summary>
		/// <seealso cref="DAPropertyIds.MaximumValue"/>
		[NotNull]
		public static DAPropertyDescriptor MaximumValue
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.MaximumValue, "maximumValue"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property "valuePrecision".
		/// </summary>
		/// <seealso cref="DAPropertyIds.ValuePrecision"/>
		[NotNull]
		public static DAPropertyDescriptor ValuePrecision
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.ValuePrecision, "valuePrecision"); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.ConditionStatus"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.ConditionStatus"/>
		[NotNull]
		public static DAPropertyDescriptor ConditionStatus
		{
			// Descriptors from here on have only a numeric ID and an empty qualified name.
			get { return new DAPropertyDescriptor(DAPropertyIds.ConditionStatus); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.AlarmQuickHelp"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.AlarmQuickHelp"/>
		[NotNull]
		public static DAPropertyDescriptor AlarmQuickHelp
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.AlarmQuickHelp); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.AlarmAreaList"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.AlarmAreaList"/>
		[NotNull]
		public static DAPropertyDescriptor AlarmAreaList
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.AlarmAreaList); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.PrimaryAlarmArea"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.PrimaryAlarmArea"/>
		[NotNull]
		public static DAPropertyDescriptor PrimaryAlarmArea
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.PrimaryAlarmArea); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.ConditionLogic"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.ConditionLogic"/>
		[NotNull]
		public static DAPropertyDescriptor ConditionLogic
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.ConditionLogic); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.LimitExceeded"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.LimitExceeded"/>
		[NotNull]
		public static DAPropertyDescriptor LimitExceeded
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.LimitExceeded); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.Deadband"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.Deadband"/>
		[NotNull]
		public static DAPropertyDescriptor Deadband
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.Deadband); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.HighHighLimit"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.HighHighLimit"/>
		[NotNull]
		public static DAPropertyDescriptor HighHighLimit
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.HighHighLimit); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.HighLimit"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.HighLimit"/>
		[NotNull]
		public static DAPropertyDescriptor HighLimit
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.HighLimit); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.LowLimit"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.LowLimit"/>
		[NotNull]
		public static DAPropertyDescriptor LowLimit
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.LowLimit); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.LowLowLimit"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.LowLowLimit"/>
		[NotNull]
		public static DAPropertyDescriptor LowLowLimit
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.LowLowLimit); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.ChangeRateLimit"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.ChangeRateLimit"/>
		[NotNull]
		public static DAPropertyDescriptor ChangeRateLimit
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.ChangeRateLimit); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.DeviationLimit"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.DeviationLimit"/>
		[NotNull]
		public static DAPropertyDescriptor DeviationLimit
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.DeviationLimit); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.SoundFile"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.SoundFile"/>
		[NotNull]
		public static DAPropertyDescriptor SoundFile
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.SoundFile); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.TypeSystemId"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.TypeSystemId"/>
		[NotNull]
		public static DAPropertyDescriptor TypeSystemId
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.TypeSystemId); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.DictionaryId"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.DictionaryId"/>
		[NotNull]
		public static DAPropertyDescriptor DictionaryId
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.DictionaryId); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.TypeId"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.TypeId"/>
		[NotNull]
		public static DAPropertyDescriptor TypeId
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.TypeId); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.Dictionary"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.Dictionary"/>
		[NotNull]
		public static DAPropertyDescriptor Dictionary
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.Dictionary); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.TypeDescription"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.TypeDescription"/>
		[NotNull]
		public static DAPropertyDescriptor TypeDescription
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.TypeDescription); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.ConsistencyWindow"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.ConsistencyWindow"/>
		[NotNull]
		public static DAPropertyDescriptor ConsistencyWindow
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.ConsistencyWindow); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.WriteBehavior"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.WriteBehavior"/>
		[NotNull]
		public static DAPropertyDescriptor WriteBehavior
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.WriteBehavior); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.UnconvertedItemId"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.UnconvertedItemId"/>
		[NotNull]
		public static DAPropertyDescriptor UnconvertedItemId
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.UnconvertedItemId); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.UnfilteredItemId"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.UnfilteredItemId"/>
		[NotNull]
		public static DAPropertyDescriptor UnfilteredItemId
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.UnfilteredItemId); }
		}

		/// <summary>
		/// A getter property returning a property descriptor for OPC property <see cref="DAPropertyIds.DataFilterValue"/>.
		/// </summary>
		/// <seealso cref="DAPropertyIds.DataFilterValue"/>
		[NotNull]
		public static DAPropertyDescriptor DataFilterValue
		{
			get { return new DAPropertyDescriptor(DAPropertyIds.DataFilterValue); }
		}

		/// <summary>
		/// Compares two DAPropertyDescriptor instances and returns whether they are equal.
		/// </summary>
		/// <param name="id1">The first DAPropertyDescriptor instance.</param>
		/// <param name="id2">The second DAPropertyDescriptor instance.</param>
		/// <returns>
		/// <b>true</b> if <i>id1</i> and <i>id2</i> are equal; otherwise, <b>false</b>.
		/// </returns>
		public static bool operator ==([CanBeNull] DAPropertyDescriptor id1, [CanBeNull] DAPropertyDescriptor id2)
		{
			// If both are null, or both are same instance, return true.
			if (ReferenceEquals(id1, id2))
				return true;

			// If one is null, but not both, return false.
			if (ReferenceEquals(id1, null) || ReferenceEquals(id2, null))
				return false;

			// Return true if the fields match.
			return id1.Equals(id2);
		}

		/// <summary>
		/// Compares two DAPropertyDescriptor instances and returns whether they are different.
		/// </summary>
		/// <param name="id1">The first DAPropertyDescriptor instance.</param>
		/// <param name="id2">The second DAPropertyDescriptor instance.</param>
		/// <returns>
		/// <b>true</b> if <i>id1</i> and <i>id2</i> are different; otherwise, <b>false</b>.
		/// </returns>
		public static bool operator !=([CanBeNull] DAPropertyDescriptor id1, [CanBeNull] DAPropertyDescriptor id2)
		{
			// This is defined through ==, so both operators always agree, including on null
			// operands.
			return (!(id1 == id2));
		}

		/// <summary>
		/// Converts a property element into value of this object.
		/// </summary>
		/// <param name="propertyElement">Property element to convert.</param>
		/// <returns>Value of this type that was created from the specified property element.</returns>
		[CanBeNull]
		public static implicit operator DAPropertyDescriptor([CanBeNull] DAPropertyElement propertyElement)
		{
			return FromDAPropertyElement(propertyElement);
		}

		/// <summary>
		/// Converts a property ID of <see cref="DAPropertyId"/> type into value of this object.
		/// </summary>
		/// <param name="propertyId">Property ID to convert.</param>
		/// <returns>Value of this type that was created from the specified property ID.</returns>
		[CanBeNull]
		public static implicit operator DAPropertyDescriptor([CanBeNull] DAPropertyId propertyId)
		{
			return FromDAPropertyId(propertyId);
		}

		/// <summary>
		/// Converts the numerical value of well-known OPC property identifier of <see cref="DAPropertyIds"/> type
		/// into value of this object.
		/// </summary>
		/// <param name="propertyIds">
		/// Numerical value of well-known OPC property identifier to convert.
		/// </param>
		/// <returns>
		/// Value of this object that was created from the specified well-known OPC property identifier.
		/// </returns>
		[NotNull]
		public static implicit operator DAPropertyDescriptor(DAPropertyIds propertyIds)
		{
			return FromDAPropertyIds(propertyIds);
		}

		/// <summary>
		/// Converts the numerical value of OPC property identifier of <see cref="Int64"/> type
		/// into value of this object.
		/// </summary>
		/// <param name="value">
		/// Numerical value of OPC property identifier to convert.
		/// </param>
		/// <returns>
		/// Value of this object that was created from the specified OPC property identifier value.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
		public static implicit operator DAPropertyDescriptor(Int64 value)
		{
			return FromInt64(value);
		}

		/// <summary>
		/// Converts a property ID expressed as a string into a DA property descriptor.
		/// </summary>
		/// <param name="propertyString">Property ID expressed as a string to convert.</param>
		[CanBeNull]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		public static implicit operator DAPropertyDescriptor([CanBeNull] String propertyString)
		{
			return FromString(propertyString);
		}

		/// <summary>
		/// Converts a qualified name of <see cref="XmlQualifiedName"/>type into value of this object.
		/// </summary>
		/// <param name="qualifiedName">Qualified name to convert.</param>
		/// <returns>Value of this object that was created from the specified qualified name.</returns>
		[CanBeNull]
		public static implicit operator DAPropertyDescriptor([CanBeNull] XmlQualifiedName qualifiedName)
		{
			return FromXmlQualifiedName(qualifiedName);
		}

		/// <summary>
		/// Converts a property element into a DA property descriptor.
		/// </summary>
		/// <param name="propertyElement">Property element to convert.</param>
		/// <returns>New DA property descriptor based on the specified <i>propertyElement</i>.</returns>
		/// <remarks>
		/// Returns <b>null</b> if the passed argument is <b>null</b>.
		/// </remarks>
		[CanBeNull]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		public static DAPropertyDescriptor FromDAPropertyElement([CanBeNull] DAPropertyElement propertyElement)
		{
			// A null argument yields a null descriptor rather than an empty one, which is how the
			// implicit conversions propagate null.
			return (propertyElement == null) ? null : new DAPropertyDescriptor(propertyElement);
		}

		/// <summary>
		/// Converts a property ID of <see cref="DAPropertyId"/> type  into a DA property descriptor.
		/// </summary>
		/// <param name="propertyId">Property ID to convert.</param>
		/// <returns>New DA property descriptor based on the specified <i>propertyId</i>.</returns>
		/// <remarks>
		/// Returns <b>null</b> if the passed argument is <b>null</b>.
		/// </remarks>
		[CanBeNull]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		public static DAPropertyDescriptor FromDAPropertyId([CanBeNull] DAPropertyId propertyId)
		{
			// A null ID yields a null descriptor, not an empty one.
			return (propertyId == null) ? null : new DAPropertyDescriptor(propertyId);
		}

		/// <summary>
		/// Converts the numerical value of OPC property identifier of <see cref="DAPropertyIds"/> type
		/// into a DA property descriptor.
		/// </summary>
		/// <param name="propertyIds">
		/// Numerical value of well-known OPC property identifier to convert.
		/// </param>
		/// <returns>
		/// New DA property descriptor based on the specified numerical value of OPC property identifier.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		public static DAPropertyDescriptor FromDAPropertyIds(DAPropertyIds propertyIds)
		{
			return new DAPropertyDescriptor(propertyIds);
		}

		/// <summary>
		/// Converts the numerical value of OPC property identifier of <see cref="Int64"/> type
		/// into a DA property descriptor.
		/// </summary>
		/// <param name="value">
		/// Numerical value of OPC property identifier to convert.
		/// </param>
		/// <returns>
		/// New DA property descriptor based on the specified OPC property identifier value.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
		public static DAPropertyDescriptor FromInt64(Int64 value)
		{
			// Any 64-bit value is accepted; no range check is made against the known identifiers.
			return new DAPropertyDescriptor((DAPropertyId)value);
		}

		/// <summary>
		/// Converts a property ID expressed as a string into a DA property descriptor.
		/// </summary>
		/// <param name="propertyString">Property ID expressed as a string to convert.</param>
		/// <returns>New DA property descriptor based on the specified <i>propertyString</i>.</returns>
		/// <remarks>
		/// If the string denotes a number (in hexadecimal format), it is interpreted as OPC DA property identifier.
		/// Otherwise, the string is interpreted as a (possibly qualified) name of OPC DA property.
		/// </remarks>
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
		[CanBeNull]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		public static DAPropertyDescriptor FromString([CanBeNull] String propertyString)
		{
			// Null input passes through as null; empty text still reaches the constructor.
			if (propertyString == null)
				return null;

			return new DAPropertyDescriptor(propertyString);
		}

		/// <summary>
		/// Converts a qualified name of <see cref="XmlQualifiedName"/>type into a DA property descriptor.
		/// </summary>
		/// <param name="qualifiedName">Qualified name to convert.</param>
		/// <returns>New DA property descriptor based on the specified qualified name.</returns>
		/// <remarks>
		/// Returns <b>null</b> if the passed argument is <b>null</b>.
		/// </remarks>
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[CanBeNull]
		public static DAPropertyDescriptor FromXmlQualifiedName([CanBeNull] XmlQualifiedName qualifiedName)
		{
			// A null name yields a null descriptor, not an empty one.
			return (qualifiedName == null) ? null : new DAPropertyDescriptor(qualifiedName);
		}

		/// <summary>
		/// Parses an XML qualified name from a string.
		/// </summary>
		/// <param name="s">The string to parse.</param>
		/// <returns>A qualified name created from the string.</returns>
		/// <remarks>
		/// <para>
		/// Uses the <see cref="DefaultNamespace"/> if the namespace is not specified in the string.
		/// </para>
		/// </remarks>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "s")]
		[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
		[NotNull]
		public static XmlQualifiedName ParseQualifiedName([NotNull] string s)
		{
			Contract.Requires<ArgumentNullException>(s != null, "s");

			// A string without an explicit namespace is placed in DefaultNamespace.
			return XmlQualifiedNameUtilities.Parse(s, DefaultNamespace);
		}

		/// <summary>
		/// Gets a value indicating whether the property descriptor is null, i.e. specifies neither property ID,
		/// nor qualified name.
		/// </summary>
		/// <value>
		/// <b>True</b> if the property descriptor is null; otherwise, <b>false</b>.
		/// </value>
		[XmlIgnore]
		[Description("Determines whether the property descriptor is null, i.e. specifies neither property ID.")]
		[DefaultValue(true)]
		public bool IsNull
		{
			// A descriptor is null only when both parts are empty; a name alone or an ID alone is
			// enough to make it non-null.
			get { return _propertyId == DAPropertyIds.None && _qualifiedName.IsEmpty; }
		}

		/// <summary>
		/// Gets or sets the property ID.
		/// </summary>
		/// <value>
		/// The property ID.
		/// </value>
		/// <remarks>
		/// <para>See class <see cref="DAPropertyIds"/> for list of property IDs known to the OPC communication library.</para>
		/// </remarks>
		[Description("The Property ID of the OPC property.")]
		[PropertyBehavior(true)]
		[RefreshProperties(RefreshProperties.All)]
		[ValidValues(typeof(DAPropertyId))]
		[ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.DAPropertyIdInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[DefaultValue(typeof(DAPropertyId), "")]
		public DAPropertyId PropertyId
		{
			get { return _propertyId; }
			[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");

				// The old ID is captured first so the change test below can compare it against the
				// replacement.
				DAPropertyId oldPropertyId = _propertyId;
				// The handler is detached from the previous ID object before the field is
				// replaced, so that object stops raising change events on this instance. The field
				// is null when this setter is first reached from a constructor, so the check is
				// needed.
				if (HasPropertyId())
					_propertyId.PropertyChanged -= _propertyId_PropertyChanged;
				// The incoming ID is copied, so later changes to the caller's object do not alter
				// this descriptor. It is also why an event handler is attached only to the private
				// copy.
				_propertyId = new DAPropertyId(value);
				// Changes made inside the stored ID object are forwarded as a PropertyId change of
				// this descriptor.
				_propertyId.PropertyChanged += _propertyId_PropertyChanged;

				// Notification is raised only when the new ID compares unequal to the old one, so
				// assigning an equal ID stays silent.
				if (_propertyId != oldPropertyId)
					OnPropertyChanged("PropertyId");
			}
		}

		/// <summary>
		/// Gets or sets the qualified name for this property (used with OPC XML-DA).
		/// </summary>
		/// <value>
		/// The qualified name for this property (used with OPC XML-DA).
		/// </value>
		[NotNull]
		[Description("The qualified name for this property (used with OPC XML-DA).")]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[PropertyBehavior(true)]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[RefreshProperties(RefreshProperties.All)]
		public XmlQualifiedName QualifiedName
		{
			get { return _qualifiedName; }
			[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");

				XmlQualifiedName oldQualifiedName = _qualifiedName;
				// XmlQualifiedName is immutable, so the instance is stored as given without
				// copying.
				_qualifiedName = value;
				// XmlQualifiedName equality compares both the name and the namespace, so
				// reassigning an equal name raises no event.
				if (_qualifiedName != oldQualifiedName)
					OnPropertyChanged("QualifiedName");
			}
		}

		/// <summary>
		/// Gets or sets the string form of the qualified name for this property (used with OPC XML-DA).
		/// </summary>
		/// <value>
		/// The string form of the qualified name for this property (used with OPC XML-DA).
		/// </value>
		[NotNull]
		[Description("The string form of the qualified name for this property (used with OPC XML-DA).")]
		[DefaultValue(DefaultQualifiedNameString)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[XmlIgnore]
		[RefreshProperties(RefreshProperties.All)]
		[PropertyBehavior(false)]
		public string QualifiedNameString
		{
			// XmlQualifiedName.ToString includes the namespace when one is present, so this can
			// differ from the bare form used by ToString.
			get { return QualifiedName.ToString(); }
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");

				// The string is parsed with DefaultNamespace, so the assigned name may carry a
				// namespace that was not written in the text.
				QualifiedName = ParseQualifiedName(value);
			}
		}

		/// <summary>
		/// Creates and returns a copy ("clone") of the object.
		/// </summary>
		/// <returns>A copy ("clone") of the object.</returns>
		public DAPropertyDescriptor Clone()
		{
			// This relies on a copy constructor, which in turn copies the ID through the
			// PropertyId setter.
			return new DAPropertyDescriptor(this);
		}

		/// <summary>
		/// Determines whether the specified Object is equal to this instance.
		/// </summary>
		/// <param name="obj">The Object to compare with this instance.</param>
		/// <returns>
		/// true if the specified Object is equal to this instance; otherwise, false.
		/// </returns>
		public override bool Equals([CanBeNull] object obj)
		{
			// The exact runtime type must match, so an instance of a derived class never equals a
			// base instance, even with equal members.
			if (obj == null || GetType() != obj.GetType())
				return false;

			return MembersEqual((DAPropertyDescriptor)obj);
		}

		/// <summary>
		/// Return the hash code for this instance.
		/// </summary>
		/// <returns>Hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// The hash combines the same two members that MembersEqual compares, so equal
			// descriptors always produce equal hashes. Mutating either member changes the hash, so
			// a descriptor used as a dictionary key must not be modified.
			return PropertyId.GetHashCode() ^ QualifiedName.GetHashCode();
		}

		// Static verification is turned off because the field is declared NotNull, yet it is
		// genuinely null during construction.
		[ContractVerification(false)]
		private bool HasPropertyId()
		{
			// This can be called from the constructor, and then, this check actually IS needed.
			return _propertyId != null;
		}

		/// <summary>
		/// Creates and returns string containing all important property values.
		/// </summary>
		/// <param name="informativeOnly">If <c>true</c>, prevents including properties that are purely informative.</param>
		/// <returns>String containing all important property values.</returns>
		[NotNull]
		public string MakeArgumentString(bool informativeOnly)
		{
			List<string> fieldStrings = new List<string>();
			// The ID is listed whenever it is set.
			if (!PropertyId.IsNull)
				fieldStrings.Add(String.Format(CultureInfo.InvariantCulture, "PropertyId={0}", PropertyId));
			// When informativeOnly is true and an ID is present, the name is omitted and the ID
			// alone identifies the property. The name appears only if no ID is set or all fields
			// are requested.
			if (!QualifiedName.IsEmpty)
				if (!informativeOnly || PropertyId.IsNull)
					fieldStrings.Add(String.Format(CultureInfo.InvariantCulture, "QualifiedName={0}", QualifiedName));
			// If both parts are empty the result is an empty string; otherwise the parts are
			// joined by a comma, for example "PropertyId=1,QualifiedName=...".
			return String.Join(",", fieldStrings);
		}

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		public override String ToString()
		{
			// The checks run in this order: an empty descriptor gives an empty string, and a
			// numeric ID takes precedence over any name.
			if (IsNull)
				return String.Empty;
			if (!PropertyId.IsNull)
				return PropertyId.NumericalValue.ToString("X", CultureInfo.InvariantCulture);
			// A name outside DefaultNamespace keeps its namespace, so it is not confused with a
			// standard property of the same local name.
			if (QualifiedName.Namespace != DefaultNamespace)
				return QualifiedName.ToString();
			// A name in DefaultNamespace is shown bare; for example, the "value" descriptor with
			// no ID would display as "value".
			return QualifiedName.Name ?? "";
		}

		// Subscribers are excluded from serialization, so a deserialized instance starts with no
		// listeners.
		[field: NonSerialized]
		[Browsable(false)]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Populates a <see cref="SerializationInfo"/> object with the data needed to serialize the instance.
		/// </summary>
		/// <param name="info">Data to populate.</param>
		/// <param name="context">Serialization context.</param>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "context")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SecurityCritical]
		public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
		{
			Contract.Requires<ArgumentNullException>(info != null, "info");

			// These key names are part of the binary format and are read back by the serialization
			// constructor.
			info.AddValue("PropertyId", PropertyId);
			info.AddValue("QualifiedName", QualifiedName);
		}

		// This exposes the same text as ToString to COM clients through the interface.
		String _DAPropertyDescriptor.DisplayString
		{
			get { return ToString(); }
		}

		String _DAPropertyDescriptor.QualifiedNameString
		{
			get { return QualifiedNameString; }
			// COM clients may pass null. It is mapped to an empty string because the public setter
			// rejects null.
			set { QualifiedNameString = value ?? ""; }
		}

		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] DAPropertyDescriptor propertyDescriptor)
		{
			Contract.Requires<ArgumentNullException>(propertyDescriptor != null, "propertyDescriptor");

			// Both parts must match. A descriptor holding only an ID therefore differs from one
			// holding the same ID plus a name.
			bool areMembersEqual =
					propertyDescriptor.PropertyId == PropertyId &&
					propertyDescriptor.QualifiedName == QualifiedName;
			return areMembersEqual;
		}

		// The event is raised synchronously on the calling thread.
		protected void OnPropertyChanged([NotNull] string propertyName)
		{
			Contract.Requires<ArgumentNullException>(propertyName != null, "propertyName");

			// The delegate is copied to a local first, so a subscriber removed on another thread
			// between the null check and the call cannot cause a null invocation.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Resets property QualifiedName to default value.
		/// </summary>
		protected void ResetQualifiedName()
		{
			// This follows the designer's Reset naming convention and restores the empty name.
			QualifiedName = DefaultQualifiedName;
		}

		/// <summary>
		/// Determines if value of property QualifiedName should be serialized in the visual designer.
		/// </summary>
		/// <returns>
		/// <b>true</b> if value of property QualifiedName should be serialized;
		/// <b>false</b> if property QualifiedName has a default value.
		/// </returns>
		protected bool ShouldSerializeQualifiedName()
		{
			// The designer persists the name only when it differs from the empty default.
			return QualifiedName != DefaultQualifiedName;
		}

		// Any change reported by the contained ID object is surfaced under this class's own
		// PropertyId property name.
		private void _propertyId_PropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
		{
			OnPropertyChanged("PropertyId");
		}

		// Object.GetType is not visible through the COM interface, so it is re-exposed here.
		Type _DAPropertyDescriptor.GetType()
		{
			return GetType();
		}
	}
}
