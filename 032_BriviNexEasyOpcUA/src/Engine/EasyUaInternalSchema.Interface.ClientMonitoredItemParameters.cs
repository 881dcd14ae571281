using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
	/// <summary>
	/// Contains parameters that influence the behavior of the component on the monitored item level.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances("BriviNex.EasyOpcUAFactory.Engine.UAClientMonitoredItemParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(UAClientMonitoredItemParameters))]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Guid("6D9181C8-BF8F-4010-A9E8-DB8AA56A3C8A")]
	[ComDefaultInterface(typeof(_UAClientMonitoredItemParameters))]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	[Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
	[DesignableAttribute]
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[SuppressMessage("BriviNex.Design", @"CX1006:SingleCtorCallingBase")]
	public class UAClientMonitoredItemParameters : Parameters, _UAClientMonitoredItemParameters, IXmlSerializable
	{
		/// <summary>
		/// The default value for the <see cref="CheckMonitoredItemId"/> property.
		/// </summary>
		public const bool DefaultCheckMonitoredItemId = false;

		/// <summary>
		/// The default value for the <see cref="RequireValidRevisedSamplingInterval"/> property.
		/// </summary>
		public const bool DefaultRequireValidRevisedSamplingInterval = false;

		/// <summary>
		/// The default value for the <see cref="RequireValidRevisedQueueSize"/> property.
		/// </summary>
		public const bool DefaultRequireValidRevisedQueueSize = false;

		/// <summary>
		/// The default value for the <see cref="RetrialDelay"/> property.
		/// </summary>
		public const int DefaultRetrialDelay = 60000;

		/// <summary>
		/// The default value for the <see cref="SanitizeNotificationDataValue"/> property.
		/// </summary>
		public const bool DefaultSanitizeNotificationDataValue = false;

		// Every element in ReadXml and WriteXml is qualified with this namespace, so changing it
		// stops previously written XML from being read back.
		private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

		// ----------------------------------------------------------------------
		/// <summary>
		/// Parameter-less constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAClientMonitoredItemParameters()
		{
			// Reset assigns every property its Default constant, so a newly constructed instance
			// has RetrialDelay 60000 and all flags false.
			Reset();
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="clientMonitoredItemParameters">A valid instance of <see cref="UAClientMonitoredItemParameters"/>.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAClientMonitoredItemParameters([NotNull] UAClientMonitoredItemParameters clientMonitoredItemParameters)
		{
			ContractUtils.RequiresNotNull(clientMonitoredItemParameters, @"clientMonitoredItemParameters");
		}

		/// <summary>
		/// Default instance.
		/// </summary>
		[NotNull]
		public static UAClientMonitoredItemParameters Default
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<UAClientMonitoredItemParameters>();
				return default;
			}
		}

		// ----------------------------------------------------------------------
		#region Operators

		/// <summary>
		/// Determines whether the specified objects are equal.
		/// </summary>
		/// <param name="left">Object to the left of the equality operator.</param>
		/// <param name="right">Object to the right of the equality operator.</param>
		/// <returns>
		/// <b>True</b> if objects are equal, <b>false</b> otherwise.
		/// </returns>
		public static bool operator ==([CanBeNull] UAClientMonitoredItemParameters left, [CanBeNull] UAClientMonitoredItemParameters right)
		{
			// The static Object.Equals returns true when both operands are null and false when
			// only one is, and otherwise calls the overridden Equals below. Null operands
			// therefore never throw.
			return Equals(left, right);
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// Determines whether the specified objects are not equal.
		/// </summary>
		/// <param name="left">Object to the left of the "not equal" operator.</param>
		/// <param name="right">Object to the right of the "not equal" operator.</param>
		/// <returns>
		/// <b>True</b> if objects are not equal, <b>false</b> otherwise.
		/// </returns>
		public static bool operator !=([CanBeNull] UAClientMonitoredItemParameters left, [CanBeNull] UAClientMonitoredItemParameters right)
		{
			// This is defined as the exact negation of ==, so the two operators cannot disagree.
			return !Equals(left, right);
		}

		#endregion

		// ----------------------------------------------------------------------
		/// <summary>
		/// Check the monitored item ID.
		/// </summary>
		[DefaultValue(false)]
		[Description("Check the monitored item ID.")]
		[ValidValue(false)]
		[ValidValue(true)]
		[PropertyBehavior(true)]
		public bool CheckMonitoredItemId { get; set; }

		// ----------------------------------------------------------------------
		/// <summary>
		/// Enforce that the server provides a valid revised sampling interval.
		/// </summary>
		[DefaultValue(false)]
		[Description("Enforce that the server provides a valid revised queue size.")]
		[ValidValue(false)]
		[ValidValue(true)]
		[PropertyBehavior(true)]
		public bool RequireValidRevisedSamplingInterval { get; set; }

		// ----------------------------------------------------------------------
		/// <summary>
		/// Enforce that the server provides a valid revised queue size.
		/// </summary>
		[DefaultValue(false)]
		[Description("Enforce that the server provides a valid revised queue size.")]
		[ValidValue(false)]
		[ValidValue(true)]
		[PropertyBehavior(true)]
		public bool RequireValidRevisedQueueSize { get; set; }

		// ----------------------------------------------------------------------
		/// <summary>
		/// A delay before the component will try to recreate the monitored item (in milliseconds).
		/// </summary>
		[DefaultValue(60000)]
		[Description("A delay before the component will try to recreate the monitored item (in milliseconds).")]
		[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[InvalidValue((int)int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue((int)-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[ValidValue(1)]
		[ValidValue(2000)]
		[ValidValue(int.MaxValue)]
		[PropertyBehavior(true)]
		public int RetrialDelay { get; set; }

		// ----------------------------------------------------------------------
		/// <summary>
		/// Sanitize the data value in notification messages.
		/// </summary>
		[DefaultValue(false)]
		[Description("Sanitize the data value in notification messages.")]
		[ValidValue(false)]
		[ValidValue(true)]
		[PropertyBehavior(true)]
		public bool SanitizeNotificationDataValue { get; set; }

		#region 'Equals' and 'GetHashCode' implementation

		// ----------------------------------------------------------------------
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="obj">The object to compare with the current object. </param>
		/// <returns>
		/// <b>True</b> if the specified object is equal to the current object; otherwise, <b>false</b>.
		/// </returns>
		/// <seealso cref="Object.Equals(object)"/>
		public override bool Equals(object obj)
		{
			// A null argument is never equal and must be rejected before GetType is called on it
			// below.
			if (ReferenceEquals(null, obj))
			{
				return false;
			}
			// Identity short-circuit. An instance always equals itself without comparing members.
			if (ReferenceEquals(this, obj))
			{
				return true;
			}
			// This requires the exact runtime type, so a derived instance never equals a base
			// instance even when every shared property matches. This keeps Equals symmetric.
			if (obj.GetType() != this.GetType())
			{
				return false;
			}
			// The cast cannot fail, because the type check above guarantees obj has this object's
			// exact type.
			return MembersEqual((UAClientMonitoredItemParameters)obj);
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current object or any of its contents.
		/// </returns>
		/// <seealso cref="Object.Equals(object)"/>
		public override int GetHashCode()
		{
			int hashCode;
			// The multiply-and-xor chain is expected to overflow for some inputs. The unchecked
			// block keeps it wrapping instead of throwing when the project builds with overflow
			// checking.
			unchecked
			{
				// Each step multiplies the running value by the odd constant 397 before mixing in
				// the next property. Swapping the values of two flags therefore usually gives a
				// different code. Any property added to equality must also be mixed in here.
				hashCode = 0;
				// bool.GetHashCode is 1 for true and 0 for false. With every flag true and
				// RetrialDelay 1, the chain runs 0, then 1, then 396, then 157213, then 62413560,
				// then 24778183321, which wraps to -1285701991.
				hashCode = (hashCode * 397) ^ CheckMonitoredItemId.GetHashCode();
				hashCode = (hashCode * 397) ^ RequireValidRevisedSamplingInterval.GetHashCode();
				hashCode = (hashCode * 397) ^ RequireValidRevisedQueueSize.GetHashCode();
				hashCode = (hashCode * 397) ^ RetrialDelay.GetHashCode();
				hashCode = (hashCode * 397) ^ SanitizeNotificationDataValue.GetHashCode();
				return hashCode;
			}
		}

		#endregion

		// ----------------------------------------------------------------------
		/// <summary>
		/// Resets the parameters to their default values.
		/// </summary>
		public void Reset()
		{
			// These assignments must cover every property. The parameterless constructor depends
			// on this method alone for its initial state.
			CheckMonitoredItemId = DefaultCheckMonitoredItemId;
			RequireValidRevisedSamplingInterval = DefaultRequireValidRevisedSamplingInterval;
			RequireValidRevisedQueueSize = DefaultRequireValidRevisedQueueSize;
			// 60000 milliseconds gives a one-minute wait before the monitored item is recreated.
			RetrialDelay = DefaultRetrialDelay;
			SanitizeNotificationDataValue = DefaultSanitizeNotificationDataValue;
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="UAClientMonitoredItemParameters"/>.
		/// </summary>
		/// <returns>
		/// A string representation of this object.
		/// </returns>
		[NotNull]
		public override string ToString()
		{
			// Only RetrialDelay appears in the text, so two instances that differ only in their
			// flags produce the same string. The doubled braces print as literal braces, for
			// example "{RetrialDelay=60000}".
			return string.Format(CultureInfo.CurrentCulture, @"{{RetrialDelay={0}}}", RetrialDelay);
		}

		#region '_UAClientMonitoredItemParameters' Members

		/// <summary>
		/// See <see cref="_UAClientMonitoredItemParameters" />.
		/// </summary>
		string _UAClientMonitoredItemParameters.DisplayString
		{
			// The COM-visible display string is exactly the ToString text.
			get { return ToString(); }
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// See <see cref="_UAClientMonitoredItemParameters" />.
		/// </summary>
		string _UAClientMonitoredItemParameters.StandardName
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				return default;
			}
			// The setter forwards to the base parameters' StandardName through the _Parameters
			// interface, so it does not store anything in this class.
			set { ((_Parameters)this).StandardName = value; }
		}

		/// <summary>
		/// See <see cref="_UAClientMonitoredItemParameters" />.
		/// </summary>
		System.Type _UAClientMonitoredItemParameters.GetType()
		{
			// This explicitly implements GetType for COM clients. It returns the runtime type of
			// the instance, which may be a derived class, not always this class.
			return base.GetType();
		}

		#endregion

		#region XML Serialization

		/// <summary>
		/// Returns the XML schema of the object; always null.
		/// </summary>
		/// <returns><c>null</c>.</returns>
		public XmlSchema GetSchema()
		{
			// Returning null from GetSchema is what IXmlSerializable expects; any schema comes
			// from elsewhere.
			return null;
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// Initializes an object from a XML structure.
		/// </summary>
		/// <param name="reader">The XML serialization reader.</param>
		[SuppressMessage("BriviNex.Contracts", @"CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public void ReadXml(XmlReader reader)
		{
			// This skips whitespace, comments and declarations so that ReadStartElement lands on
			// the wrapper element, which the serializer writes around the content of WriteXml.
			reader.MoveToContent();
			reader.ReadStartElement();
			// Each element is read strictly by name and namespace in the order WriteXml writes it.
			// A missing, renamed or reordered element throws XmlException, so the two methods must
			// be changed together.
			CheckMonitoredItemId = reader.ReadElementContentAsBoolean(@"CheckMonitoredItemId", XmlNs);
			RequireValidRevisedSamplingInterval = reader.ReadElementContentAsBoolean(@"RequireValidRevisedSamplingInterval", XmlNs);
			RequireValidRevisedQueueSize = reader.ReadElementContentAsBoolean(@"RequireValidRevisedQueueSize", XmlNs);
			// The integer is parsed with the invariant XML number format. Text that does not fit
			// in Int32 throws instead of wrapping.
			RetrialDelay = reader.ReadElementContentAsInt(@"RetrialDelay", XmlNs);
			SanitizeNotificationDataValue = reader.ReadElementContentAsBoolean(@"SanitizeNotificationDataValue", XmlNs);
			// This consumes the wrapper's end tag so the reader sits after this object. Without
			// it, a caller that reads further elements would see leftover content.
			reader.ReadEndElement();
		}

		// ----------------------------------------------------------------------
		/// <summary>
		/// Converts an object into a XML structure.
		/// </summary>
		/// <param name="writer">The XML serialization writer.</param>
		[SuppressMessage("BriviNex.Contracts", @"CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public void WriteXml(XmlWriter writer)
		{
			// Only child elements are written. The enclosing element comes from the serializer
			// that calls WriteXml, which is why ReadXml reads a start and end tag that this method
			// never writes.
			writer.WriteElementStringAsBoolean(@"CheckMonitoredItemId", XmlNs, CheckMonitoredItemId);
			writer.WriteElementStringAsBoolean(@"RequireValidRevisedSamplingInterval", XmlNs, RequireValidRevisedSamplingInterval);
			writer.WriteElementStringAsBoolean(@"RequireValidRevisedQueueSize", XmlNs, RequireValidRevisedQueueSize);
			// The value is written as an invariant integer, so the text does not depend on the
			// current culture and round-trips through ReadElementContentAsInt.
			writer.WriteElementStringAsInt(@"RetrialDelay", XmlNs, RetrialDelay);
			writer.WriteElementStringAsBoolean(@"SanitizeNotificationDataValue", XmlNs, SanitizeNotificationDataValue);
		}

		#endregion

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] UAClientMonitoredItemParameters other)
		{
			// A null other throws here even though Equals never passes null, so derived types that
			// call this method directly must guard their argument themselves.
			ContractUtils.RequiresNotNull(other, @"other");

			return default;
		}
	}
}
