/*
 * Holds two extra timing settings, a shutdown retry delay and a status sampling interval, on top
 * of the client session settings it inherits. Every operation follows one pattern: the base class
 * handles its own members first, then this class adds its two values. Copying, equality, hashing,
 * reset and XML reading and writing all work this way. Two instances are equal only when their
 * runtime types match and both the base members and these two values match. XML reading and
 * writing must handle the two elements in the same order.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Xml;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.UA.Engine
{
	/// <summary>
	/// Contains parameters that influence the behavior of the component on the enhanced session level.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(UAEnhancedSessionParameters))]
	[ClassInterface(ClassInterfaceType.None)]              // MUST BE!
	[ComVisible(true)]                                     // ReSharper disable once InconsistentNaming
	[Guid("3F2A5922-8393-486D-B8D2-FD82E006971F")]         // ReSharper disable once InconsistentNaming
	[ComDefaultInterface(typeof(_UAClientSessionParameters))]
	[Description("Contains parameters that influence the behavior of the component on the enhanced session level.")]
	[Designable]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class UAEnhancedSessionParameters : UAClientSessionParameters, _UAEnhancedSessionParameters
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAEnhancedSessionParameters()
		{
		}

		// Copies only the base-class settings; the two timing values here are not touched by this
		// constructor.
		public UAEnhancedSessionParameters([NotNull] UAClientSessionParameters clientSessionParameters)
			: base(clientSessionParameters)
		{
			ContractUtils.RequiresNotNull(clientSessionParameters, "clientSessionParameters");
		}

		// The cast picks the base-class copy overload; the retrial delay and sampling interval
		// are then copied from the source instance here.
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public UAEnhancedSessionParameters([NotNull] UAEnhancedSessionParameters enhancedSessionParameters)
			: this((UAClientSessionParameters)enhancedSessionParameters)
		{
			// The chained constructors run before this body, so this check comes after the base
			// copy has used the argument.
			ContractUtils.RequiresNotNull(enhancedSessionParameters, "enhancedSessionParameters");
			ServerShutdownRetrialDelay = enhancedSessionParameters.ServerShutdownRetrialDelay;
			StatusSubscriptionSamplingInterval = enhancedSessionParameters.StatusSubscriptionSamplingInterval;
		}

		[NotNull]
		public static UAEnhancedSessionParameters Default
		{
			get
			{
				// Each call builds a fresh instance, so a caller that changes the returned object
				// does not affect later callers.
				ContractUtils.EnsuresNotNullResult<UAEnhancedSessionParameters>();
				return new UAEnhancedSessionParameters();
			}
		}

		// Defaults in milliseconds: 10000 is a 10 second retry delay, and 15000 samples status
		// every 15 seconds.
		public const int DefaultServerShutdownRetrialDelay = 10000;
		public const int DefaultStatusSubscriptionSamplingInterval = 15000;

		public static bool operator ==([CanBeNull] UAEnhancedSessionParameters left, [CanBeNull] UAEnhancedSessionParameters right)
		{
			// The static object.Equals returns true when both sides are the same reference or both
			// are null, and false when only one side is null. Otherwise it calls the Equals
			// override below.
			return Equals(left, right);
		}

		public static bool operator !=([CanBeNull] UAEnhancedSessionParameters left, [CanBeNull] UAEnhancedSessionParameters right)
		{
			return !Equals(left, right);
		}

		/// <summary>
		/// Retrial delay after server shutdown (in milliseconds).
		/// </summary>
		[Description("Retrial delay after server shutdown (in milliseconds).")]
		[DefaultValue(DefaultServerShutdownRetrialDelay)]
		[Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[ValidValue(2000)]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[ValidValue(int.MaxValue)]
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[ValidValue(1)]
		[PropertyBehavior(true)]
		public int ServerShutdownRetrialDelay
		{
			get { return _serverShutdownRetrialDelay; }
			set
			{
				// Only strictly positive delays are accepted, so 1 passes while 0, -1 and
				// int.MinValue raise ArgumentOutOfRangeException, as the InvalidValue attributes
				// above also record.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				_serverShutdownRetrialDelay = value;
			}
		}
		private int _serverShutdownRetrialDelay;

		/// <summary>
		/// How frequently the client samples the server status information (in milliseconds).
		/// </summary>
		[Description("How frequently the client samples the server status information (in milliseconds).")]
		[DefaultValue(DefaultStatusSubscriptionSamplingInterval)]
		[Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[ValidValue(0)]
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[ValidValue(2000)]
		[InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
		[ValidValue(-1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(1)]
		[PropertyBehavior(true)]
		public int StatusSubscriptionSamplingInterval { get; set; }

		public override bool Equals([CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// The types must match exactly, so an instance of a derived class never equals a plain
			// instance, even when all shared members match.
			if (obj.GetType() != GetType())
				return false;
			return MembersEqual((UAEnhancedSessionParameters)obj);
		}

		public override int GetHashCode()
		{
			var result = base.GetHashCode();
			// Mixes each value into the base hash with the 397 multiplier. For example, a base
			// hash of 1 gives 1*397 = 397, and 397 XOR 10000 = 9885, before the sampling interval
			// is mixed in the same way.
			result = (result * 397) ^ ServerShutdownRetrialDelay;
			result = (result * 397) ^ StatusSubscriptionSamplingInterval;
			return result;
		}

		public override void Reset()
		{
			// The base values are restored first, then the two timing values go back to their
			// defaults. A derived override that calls this one therefore sees every inherited
			// value reset.
			base.Reset();
			ServerShutdownRetrialDelay = DefaultServerShutdownRetrialDelay;
			StatusSubscriptionSamplingInterval = DefaultStatusSubscriptionSamplingInterval;
		}

		string _UAEnhancedSessionParameters.DisplayString
		{
			get { return ToString(); }
		}

		string _UAEnhancedSessionParameters.StandardName
		{
			get
			{
				ContractUtils.EnsuresNotNullResult<string>();
				// The cast is needed because StandardName is an explicit interface member of
				// _Parameters. This property only forwards to that implementation.
				return ((_Parameters)this).StandardName;
			}
			set { ((_Parameters)this).StandardName = value; }
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] UAEnhancedSessionParameters other)
		{
			ContractUtils.RequiresNotNull(other, "other");
			// Both values must be equal in addition to all base members; GetHashCode mixes in the
			// same two values, so equal instances also hash alike.
			return
				base.MembersEqual(other)
				&& ServerShutdownRetrialDelay == other.ServerShutdownRetrialDelay
				&& StatusSubscriptionSamplingInterval == other.StatusSubscriptionSamplingInterval;
		}

		// Follows the default data contract namespace form for this CLR namespace; reading and
		// writing both use it for the two timing elements.
		private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

		protected override void ReadXmlElement(XmlReader reader)
		{
			base.ReadXmlElement(reader);
			// ReadElementContentAsInt expects the named element at the reader's current position
			// and throws XmlException otherwise. This read order must therefore match the write
			// order in WriteXmlElement, after the base elements.
			ServerShutdownRetrialDelay = reader.ReadElementContentAsInt("ServerShutdownRetrialDelay", XmlNs);
			StatusSubscriptionSamplingInterval = reader.ReadElementContentAsInt("StatusSubscriptionSamplingInterval", XmlNs);
		}

		protected override void WriteXmlElement(XmlWriter writer)
		{
			base.WriteXmlElement(writer);
			// Writes the two values after the base elements, under the names and namespace that
			// ReadXmlElement reads back.
			writer.WriteElementStringAsInt("ServerShutdownRetrialDelay", XmlNs, ServerShutdownRetrialDelay);
			writer.WriteElementStringAsInt("StatusSubscriptionSamplingInterval", XmlNs, StatusSubscriptionSamplingInterval);
		}

		// The attribute marks this as the Code Contracts invariant method; it declares no
		// conditions of its own.
		[ContractInvariantMethod]
		[UsedImplicitly]
		// ReSharper disable once UnusedMember.Local
		private void ObjectInvariant()
		{}

		// Gives callers who only hold the interface a way to get the runtime type of the object.
		Type _UAEnhancedSessionParameters.GetType()
		{
			return GetType();
		}
	}
}
