/*
 * Holds the settings a client subscription uses: publish-time acceptance flags, keep-alive and
 * lifetime counts and intervals (each interval with a separate Debug variant), assumed minimums, a
 * status-change queue capacity and a retry delay. Each numeric setter checks its range through a
 * code contract before writing its private field, while the four flags are plain auto-properties.
 * The default constructor and Reset load the Default constants through the same setters, and the
 * copy constructor copies every property. Equals, MembersEqual and GetHashCode compare or mix all
 * sixteen properties. Adding a property means updating Reset, the copy constructor, MembersEqual
 * and GetHashCode together; a property left out of any of them would be dropped from copies or
 * ignored by equality.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Engine
{
	#region UAClientSubscriptionParameters class
	/// <summary>
	/// Contains parameters that influence the behavior of the component on the subscription level.
	/// </summary>
	[Serializable]
	[InstancesAttribute(typeof(UAClientSubscriptionParameters))]
	[InstancesAttribute("BriviNex.EasyOpcUAFactory.Engine.UAClientSubscriptionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[DesignableAttribute]
	[ComVisible(true), ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(_UAClientSubscriptionParameters))]
	[Guid("E35F93F4-7F3C-4787-95D5-AF8FE737531D")]
	[Description("Contains parameters that influence the behavior of the component on the subscription level.")]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public class UAClientSubscriptionParameters
	: Parameters, _UAClientSubscriptionParameters
	{
		#region Constants
		/// <summary>
		/// Default value of the <see cref="AllowPublishTimeAhead"/> parameter.
		/// </summary>
		public const bool DefaultAllowPublishTimeAhead = true;

		/// <summary>
		/// Default value of the <see cref="AllowPublishTimeStale"/> parameter.
		/// </summary>
		public const bool DefaultAllowPublishTimeStale = true;

		/// <summary>
		/// Default value of the <see cref="AssumedMinimumKeepAliveCount"/> parameter (assumed minimum number of
		/// empty publishing cycles before the server returns a keep-alive message).
		/// </summary>
		public const int DefaultAssumedMinimumKeepAliveCount = 2;

		/// <summary>
		/// Default value of the <see cref="AssumedMinimumLifetimeCount"/> parameter (assumed minimum
		/// number of missing publishing cycles before the server closes the subscription).
		/// </summary>
		public const int DefaultAssumedMinimumLifetimeCount = 6;

		/// <summary>
		/// Default value of the <see cref="AssumedMinimumPublishingInterval"/> parameter.
		/// </summary>
		public const int DefaultAssumedMinimumPublishingInterval = 100;

		/// <summary>
		/// Default value of the <see cref="CheckSubscriptionId"/> parameter.
		/// </summary>
		public const bool DefaultCheckSubscriptionId = false;

		/// <summary>
		/// Default value of the <see cref="FastestKeepAliveInterval"/> parameter.
		/// </summary>
		public const int DefaultFastestKeepAliveInterval = 5000;

		/// <summary>
		/// Default value of the <see cref="FastestKeepAliveIntervalDebug"/> parameter.
		/// </summary>
		public const int DefaultFastestKeepAliveIntervalDebug = (int)(TimeSpan.TicksPerDay/TimeSpan.TicksPerMillisecond);

		/// <summary>
		/// Default value of the <see cref="FastestLifetimeInterval"/> parameter.
		/// </summary>
		public const int DefaultFastestLifetimeInterval = 15000;

		/// <summary>
		/// Default value of the <see cref="FastestLifetimeIntervalDebug"/> parameter.
		/// </summary>
		public const int DefaultFastestLifetimeIntervalDebug = (int)(3*TimeSpan.TicksPerDay/TimeSpan.TicksPerMillisecond);

		/// <summary>
		/// Default value of the <see cref="KeepAliveCount"/> parameter.
		/// </summary>
		public const int DefaultKeepAliveCount = 10;

		/// <summary>
		/// Default value of the <see cref="LifetimeCount"/> parameter.
		/// </summary>
		public const int DefaultLifetimeCount = 1000;

		/// <summary>
		/// Default value of the <see cref="MaxLifetimeDueTime"/> parameter.
		/// </summary>
		public const double DefaultMaxLifetimeDueTime = int.MaxValue - 1;

		/// <summary>
		/// Default value of the <see cref="PublishStatusChangedQueueLimit"/> parameter.
		/// </summary>
		public const int DefaultPublishStatusChangedQueueLimit = 100;

		/// <summary>
		/// Default value of the <see cref="RequireMinimumRevisedLifetimeCount"/> parameter.
		/// </summary>
		public const bool DefaultRequireMinimumRevisedLifetimeCount = false;


		/// <summary>
		/// Default value of the <see cref="RetrialDelay"/> parameter.
		/// </summary>
		public const int DefaultRetrialDelay = 3000;
		#endregion

		#region Private memberfields
		// Backing fields for the twelve range-checked properties; the four flags are
		// auto-properties with no field here. In this class each field is written only by its
		// property's setter, which throws before assigning, so a rejected value leaves the
		// previous one in place.
		private int fastestLifetimeInterval;
		private int fastestLifetimeIntervalDebug;
		private int keepAliveCount;
		private int fastestKeepAliveInterval;
		private int fastestKeepAliveIntervalDebug;
		private int lifetimeCount;
		// Stored as double but capped at int.MaxValue by its setter. The setter's lower bound of
		// value > 0 also keeps NaN, zero and negative zero out, so the == comparison in
		// MembersEqual and double.GetHashCode agree for every value that can be stored.
		private double maxLifetimeDueTime;
		private int assumedMinimumPublishingInterval;
		private int assumedMinimumKeepAliveCount;
		private int assumedMinimumLifetimeCount;
		private int publishStatusChangedQueueLimit;
		private int retrialDelay;
		#endregion

		#region Construction and destruction
		/// <summary>
		/// Default Constructor
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UAClientSubscriptionParameters()
		{
			// Reset assigns every property through its setter, so a new instance starts with all
			// sixteen defaults. Each Default constant must pass its setter's check, or
			// construction itself throws. For example, DefaultKeepAliveCount 10 passes value >= 0,
			// and DefaultMaxLifetimeDueTime 2147483646 passes value <= int.MaxValue.
			Reset();
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public UAClientSubscriptionParameters([NotNull] UAClientSubscriptionParameters clientSubscriptionParameters)
		{
			// A null source is rejected with ArgumentNullException before any property is read, so
			// the constructor never runs halfway.
			Contract.Requires<ArgumentNullException>(clientSubscriptionParameters != null, "clientSubscriptionParameters");

			// Every property is copied through its public setter rather than its field, so each
			// value is checked again. Reset is not called first; that works only because all
			// sixteen properties are assigned below.
			AllowPublishTimeAhead = clientSubscriptionParameters.AllowPublishTimeAhead;
			AllowPublishTimeStale = clientSubscriptionParameters.AllowPublishTimeStale;
			AssumedMinimumKeepAliveCount = clientSubscriptionParameters.AssumedMinimumKeepAliveCount;
			AssumedMinimumLifetimeCount = clientSubscriptionParameters.AssumedMinimumLifetimeCount;
			AssumedMinimumPublishingInterval = clientSubscriptionParameters.AssumedMinimumPublishingInterval;
			CheckSubscriptionId = clientSubscriptionParameters.CheckSubscriptionId;
			FastestKeepAliveInterval = clientSubscriptionParameters.FastestKeepAliveInterval;
			FastestKeepAliveIntervalDebug = clientSubscriptionParameters.FastestKeepAliveIntervalDebug;
			FastestLifetimeInterval = clientSubscriptionParameters.FastestLifetimeInterval;
			FastestLifetimeIntervalDebug = clientSubscriptionParameters.FastestLifetimeIntervalDebug;
			KeepAliveCount = clientSubscriptionParameters.KeepAliveCount;
			LifetimeCount = clientSubscriptionParameters.LifetimeCount;
			MaxLifetimeDueTime = clientSubscriptionParameters.MaxLifetimeDueTime;
			PublishStatusChangedQueueLimit = clientSubscriptionParameters.PublishStatusChangedQueueLimit;
			// The flags have no range check, so any bool is copied as it is.
			RequireMinimumRevisedLifetimeCount = clientSubscriptionParameters.RequireMinimumRevisedLifetimeCount;
			RetrialDelay = clientSubscriptionParameters.RetrialDelay;
		}
		#endregion

		#region Public static properties
		/// <summary>
		/// Returns a newly constructed <see cref="UAClientSubscriptionParameters"/> with default parameters.
		/// </summary>
		[NotNull]
		public static UAClientSubscriptionParameters Default
		{
			// Each read builds a fresh instance, so a caller that changes the returned object
			// cannot alter what the next reader of Default gets.
			get { return new UAClientSubscriptionParameters(); }
		}
		#endregion

		#region Public equality operators
		/// <summary>
		/// Indicates whether two specified objects are equal.
		/// </summary>
		public static bool operator ==([CanBeNull] UAClientSubscriptionParameters left, [CanBeNull] UAClientSubscriptionParameters right)
		{
			// object.Equals returns true when both sides are null or the same reference, and false
			// when only one is null. Otherwise it calls the overridden Equals on left, so neither
			// operand needs a null check here.
			return object.Equals(left, right);
		}

		/// <summary>
		/// Indicates whether two specified objects are NOT equal.
		/// </summary>
		public static bool operator !=([CanBeNull] UAClientSubscriptionParameters left, [CanBeNull] UAClientSubscriptionParameters right)
		{
			// Defined as the exact negation of ==, so the two operators are never both true for
			// the same pair.
			return !object.Equals(left, right);
		}
		#endregion

		#region Public properties
		//==================================================================================================
		[ValidValue(false)]
		[PropertyBehavior(true)]
		[ValidValue(true)]
		[DefaultValue(true)]
		[Description("Determines whether notification messages with publish time that is too much ahead will be accepted for processing.")]
		public bool AllowPublishTimeAhead { get; set; }

		//==================================================================================================
		[ValidValue(false)]
		[PropertyBehavior(true)]
		[ValidValue(true)]
		[DefaultValue(true)]
		[Description("Determines whether notification messages with publish time that is too much stale will be accepted for processing.")]
		public bool AllowPublishTimeStale { get; set; }

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[DefaultValue(DefaultAssumedMinimumKeepAliveCount)]
		[Description("Assumed minimum publishing interval. For client overflow protection.")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Category("Advanced")]
		public int AssumedMinimumKeepAliveCount
		{
			get { return assumedMinimumKeepAliveCount; }
			set
			{
				// Zero and negative counts are rejected with ArgumentOutOfRangeException, so the
				// smallest accepted value is 1. The field is untouched when the check fails.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				assumedMinimumKeepAliveCount = value;
			}
		}

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[DefaultValue(DefaultAssumedMinimumLifetimeCount)]
		[Description("Assumed minimum publishing interval. For client overflow protection.")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Category("Advanced")]
		public int AssumedMinimumLifetimeCount
		{
			get { return assumedMinimumLifetimeCount; }
			set
			{
				// Same lower bound of 1 as the other assumed minimums. The default of 6 is three
				// times DefaultAssumedMinimumKeepAliveCount of 2, but no check here ties the two
				// values together.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				assumedMinimumLifetimeCount = value;
			}
		}

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[DefaultValue(DefaultAssumedMinimumPublishingInterval)]
		[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[Description("Assumed minimum publishing interval. For client overflow protection.")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Category("Advanced")]
		public int AssumedMinimumPublishingInterval
		{
			get { return assumedMinimumPublishingInterval; }
			set
			{
				// Must be at least 1, so a zero interval can never be stored; the default is 100.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				assumedMinimumPublishingInterval = value;
			}
		}

		//==================================================================================================
		[PropertyBehavior(true)]
		[ValidValue(false)]
		[ValidValue(true)]
		[DefaultValue(DefaultCheckSubscriptionId)]
		[Description("Check the subscription ID.")]
		public bool CheckSubscriptionId { get; set; }

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[DefaultValue(DefaultFastestKeepAliveInterval)]
		[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[Description("The fastest keep-alive interval that the client will request from the server.")]
		public int FastestKeepAliveInterval
		{
			get { return fastestKeepAliveInterval; }
			set
			{
				// Any value from 1 through int.MaxValue is stored unchanged; the default is 5000.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				fastestKeepAliveInterval = value;
			}
		}

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[DefaultValue(DefaultFastestKeepAliveIntervalDebug)]
		[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[Description("The fastest keep-alive interval that the client will request from the server when a debugger is attached.")]
		public int FastestKeepAliveIntervalDebug
		{
			get { return fastestKeepAliveIntervalDebug; }
			set
			{
				// Same range of 1 through int.MaxValue. Its default, TimeSpan.TicksPerDay /
				// TimeSpan.TicksPerMillisecond, is 864,000,000,000 / 10,000 = 86,400,000, which is
				// one day in milliseconds and fits in int.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				fastestKeepAliveIntervalDebug = value;
			}
		}

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[DefaultValue(DefaultFastestLifetimeInterval)]
		[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[Description("The fastest lifetime interval that the client will request from the server.")]
		public int FastestLifetimeInterval
		{
			get { return fastestLifetimeInterval; }
			set
			{
				// Accepts 1 through int.MaxValue. The default of 15000 is three times
				// DefaultFastestKeepAliveInterval of 5000, but the two properties are checked
				// independently.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				fastestLifetimeInterval = value;
			}
		}

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[DefaultValue(DefaultFastestLifetimeIntervalDebug)]
		[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[Description("The fastest lifetime interval that the client will request from the server when a debugger is attached.")]
		public int FastestLifetimeIntervalDebug
		{
			get { return fastestLifetimeIntervalDebug; }
			set
			{
				// The default, 3 * TicksPerDay / TicksPerMillisecond, is 259,200,000, which is
				// three days in milliseconds. The arithmetic is done in long before the cast, and
				// the result stays below int.MaxValue of 2,147,483,647.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				fastestLifetimeIntervalDebug = value;
			}
		}

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(0)]
		[ValidValue(1)]
		[ValidValue(1000)]
		[ValidValue(int.MaxValue)]
		[DefaultValue(DefaultKeepAliveCount)]
		[Description("Number of empty publishing cycles before the server returns a keep-alive message.")]
		public int KeepAliveCount
		{
			get { return keepAliveCount; }
			set
			{
				// Unlike the other counts, zero is allowed here because the bound is value >= 0.
				// So 0 is stored, while -1 throws ArgumentOutOfRangeException.
				Contract.Requires<ArgumentOutOfRangeException>(value >= 0);
				keepAliveCount = value;
			}
		}

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(1000)]
		[ValidValue(int.MaxValue)]
		[DefaultValue(DefaultLifetimeCount)]
		[Description("Number of missing publishing cycles before the server closes the subscription.")]
		[Category("Advanced")]
		public int LifetimeCount
		{
			get { return lifetimeCount; }
			set
			{
				// Zero is rejected here even though KeepAliveCount accepts it. The smallest stored
				// lifetime count is 1, and the default is 1000.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				lifetimeCount = value;
			}
		}

		//==================================================================================================
		[InvalidValue(0d, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-double.Epsilon, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1d, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000d, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(2147483647.001, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1d)]
		[ValidValue(double.Epsilon)]
		[ValidValue(2000d)]
		[ValidValue((double)int.MaxValue)]
		[InvalidValue(double.NegativeInfinity, typeof(ArgumentOutOfRangeException))]
		[DefaultValue(DefaultMaxLifetimeDueTime)]
		[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsDoubleEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[Description("Maximum lifetime due time. For server overflow protection.")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public double MaxLifetimeDueTime
		{
			get { return maxLifetimeDueTime; }
			set
			{
				// Any value above 0 and up to int.MaxValue is accepted here, including
				// double.Epsilon.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0 && value <= int.MaxValue);
				// The default, int.MaxValue - 1 = 2147483646, lies inside the range. Worked cases:
				// NaN fails value > 0 because every comparison with NaN is false; positive
				// infinity and 2147483647.001 fail the upper bound; -double.Epsilon fails the
				// lower one.
				maxLifetimeDueTime = value;
			}
		}

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[DefaultValue(DefaultPublishStatusChangedQueueLimit)]
		[Description("Capacity of the queue that holds publish status changes.")]
		public int PublishStatusChangedQueueLimit
		{
			get { return publishStatusChangedQueueLimit; }
			set
			{
				// The capacity must be at least 1, so the queue can never be configured with no
				// room; the default is 100.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				publishStatusChangedQueueLimit = value;
			}
		}

		//==================================================================================================
		[PropertyBehavior(true)]
		[ValidValue(false)]
		[ValidValue(true)]
		[DefaultValue(DefaultRequireMinimumRevisedLifetimeCount)]
		[Description("Enforces that the revised lifetime count returned by the server is at least 3 times the revised keep alive count.")]
		public bool RequireMinimumRevisedLifetimeCount { get; set; }

		//==================================================================================================
		[InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
		[InvalidValue(0, typeof(ArgumentOutOfRangeException))]
		[PropertyBehavior(true)]
		[DefaultValue(DefaultRetrialDelay)]
		[ValidValue(1)]
		[ValidValue(int.MaxValue)]
		[ValidValue(2000)]
		[Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[Description("A delay before the component will try to recreate the subscription (in milliseconds).")]
		[RefreshProperties(RefreshProperties.All)]
		public int RetrialDelay
		{
			get { return retrialDelay; }
			set
			{
				// Only positive delays are stored, and the default is 3000. RefreshProperties.All
				// on this property makes a property grid re-read all displayed values after it
				// changes.
				Contract.Requires<ArgumentOutOfRangeException>(value > 0);
				retrialDelay = value;
			}
		}
		#endregion

		#region Object overrides
		/// <summary>
		/// Determines whether the specified <see cref="object"/> is equal to the current <see cref="object"/>.
		/// </summary>
		/// <returns>
		/// True if the specified <see cref="object"/> is equal to the current <see cref="object"/>; otherwise, false.
		/// </returns>
		/// <param name="obj">The <see cref="object"/> to compare with the current <see cref="object"/>.</param>
		public override bool Equals(object obj)
		{
			// A null argument is never equal, which keeps x.Equals(null) false.
			if (ReferenceEquals(null, obj))
				return false;
			// A matching reference returns true at once, without comparing the sixteen members.
			if (ReferenceEquals(this, obj))
				return true;
			// Requires an exact runtime type match rather than an is-check. A derived-class
			// instance therefore never equals a base instance, even with identical members, which
			// keeps Equals symmetric.
			if (obj.GetType() != GetType())
				return false;
			// The cast cannot fail after the type check above; MembersEqual then compares every
			// property.
			return MembersEqual((UAClientSubscriptionParameters) obj);
		}

		/// <summary>
		/// Custom implementation of <see cref="GetHashCode"/> based on customized semantics of this class.
		/// </summary>
		public override int GetHashCode()
		{
			// unchecked lets the repeated multiplication by 397 wrap around instead of throwing
			// when overflow checking is enabled for the build.
			unchecked
			{
				int result = 0;

				// Each step multiplies the running value by 397 and XORs in the next property's
				// hash, so the order of the lines matters. With defaults, AllowPublishTimeAhead
				// true hashes to 1, giving 0*397 ^ 1 = 1; AllowPublishTimeStale true then gives
				// 1*397 ^ 1 = 396.
				result = (result*397) ^ AllowPublishTimeAhead.GetHashCode();
				result = (result*397) ^ AllowPublishTimeStale.GetHashCode();
				result = (result*397) ^ AssumedMinimumKeepAliveCount.GetHashCode();
				result = (result*397) ^ AssumedMinimumLifetimeCount.GetHashCode();
				result = (result*397) ^ AssumedMinimumPublishingInterval.GetHashCode();
				result = (result*397) ^ CheckSubscriptionId.GetHashCode();
				result = (result*397) ^ FastestKeepAliveInterval.GetHashCode();
				result = (result*397) ^ FastestKeepAliveIntervalDebug.GetHashCode();
				result = (result*397) ^ FastestLifetimeInterval.GetHashCode();
				result = (result*397) ^ FastestLifetimeIntervalDebug.GetHashCode();
				result = (result*397) ^ KeepAliveCount.GetHashCode();
				result = (result*397) ^ LifetimeCount.GetHashCode();
				// Hashes the stored double directly; the range rule on its field keeps this
				// consistent with the == test in MembersEqual.
				result = (result*397) ^ MaxLifetimeDueTime.GetHashCode();
				result = (result*397) ^ PublishStatusChangedQueueLimit.GetHashCode();
				result = (result*397) ^ RequireMinimumRevisedLifetimeCount.GetHashCode();
				// int.GetHashCode returns the value itself, so XOR-ing RetrialDelay directly gives
				// the same result as calling GetHashCode.
				result = (result*397) ^ RetrialDelay;
				
				// Only properties that MembersEqual also compares are mixed in, so equal instances
				// get equal hashes. The hash changes whenever a property is set, so an instance
				// used as a dictionary key must not be modified afterwards.
				return result;
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Resets the properties to their default values.
		/// </summary>
		public void Reset()
		{
			// Runs every setter, so the defaults are range-checked each time. The order does not
			// matter because no setter reads another property. It can be called at any time to
			// return an existing instance to the state of a newly constructed one.
			AllowPublishTimeAhead = DefaultAllowPublishTimeAhead;
			AllowPublishTimeStale = DefaultAllowPublishTimeStale;
			AssumedMinimumKeepAliveCount = DefaultAssumedMinimumKeepAliveCount;
			AssumedMinimumLifetimeCount = DefaultAssumedMinimumLifetimeCount;
			AssumedMinimumPublishingInterval = DefaultAssumedMinimumPublishingInterval;
			CheckSubscriptionId = DefaultCheckSubscriptionId;
			FastestKeepAliveInterval = DefaultFastestKeepAliveInterval;
			FastestKeepAliveIntervalDebug = DefaultFastestKeepAliveIntervalDebug;
			FastestLifetimeInterval = DefaultFastestLifetimeInterval;
			FastestLifetimeIntervalDebug = DefaultFastestLifetimeIntervalDebug;
			KeepAliveCount = DefaultKeepAliveCount;
			LifetimeCount = DefaultLifetimeCount;
			MaxLifetimeDueTime = DefaultMaxLifetimeDueTime;
			PublishStatusChangedQueueLimit = DefaultPublishStatusChangedQueueLimit;
			RequireMinimumRevisedLifetimeCount = DefaultRequireMinimumRevisedLifetimeCount;
			RetrialDelay = DefaultRetrialDelay;
		}

		/// <summary>
		/// Returns string representation of the object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		[NotNull]
		public override string ToString()
		{
			// Doubled braces print as literal braces, so defaults produce {RetrialDelay=3000}.
			// Only RetrialDelay appears, so two instances with the same text may still differ in
			// other properties. CurrentCulture governs how the number is formatted.
			return string.Format(CultureInfo.CurrentCulture, "{{RetrialDelay={0}}}",
				RetrialDelay);
		}
		#endregion

		#region Explicit _UAClientSubscriptionParameters implementation
		// The interface view returns the same text as ToString, for COM clients that cannot call
		// the override directly.
		string _UAClientSubscriptionParameters.DisplayString
		{
			get { return this.ToString(); }
		}

		// Forwards both get and set to the base class's _Parameters implementation, so the name is
		// stored in one place whichever interface a caller uses.
		string _UAClientSubscriptionParameters.StandardName
		{
			get
			{ 
				return ((_Parameters)this).StandardName;
			}
			set
			{
				((_Parameters)this).StandardName = value; 
			}
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Indicates whether the members of the specified <see cref="UAClientSubscriptionParameters"/> are equal to the
		/// corresponding members of this instance. 
		/// </summary>
		/// <param name="other">Other instance to compare.</param>
		/// <returns>
		/// True if the members of the specified <see cref="UAClientSubscriptionParameters"/> are equal to the
		/// corresponding members of this instance. 
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] UAClientSubscriptionParameters other)
		{
			// Callers must pass a non-null instance. Equals guarantees this because it returns
			// early on null and only calls this after the type check.
			Contract.Requires<ArgumentNullException>(other != null, "other");
			// Compares all sixteen properties in the same order as GetHashCode and stops at the
			// first mismatch. The double uses plain ==, so values must match exactly, with no
			// tolerance.
			return 
				AllowPublishTimeAhead == other.AllowPublishTimeAhead
				&& AllowPublishTimeStale == other.AllowPublishTimeStale
				&& AssumedMinimumKeepAliveCount == other.AssumedMinimumKeepAliveCount
				&& AssumedMinimumLifetimeCount == other.AssumedMinimumLifetimeCount
				&& AssumedMinimumPublishingInterval == other.AssumedMinimumPublishingInterval
				&& CheckSubscriptionId == other.CheckSubscriptionId
				&& FastestKeepAliveInterval == other.FastestKeepAliveInterval
				&& FastestKeepAliveIntervalDebug == other.FastestKeepAliveIntervalDebug
				&& FastestLifetimeInterval == other.FastestLifetimeInterval
				&& FastestLifetimeIntervalDebug == other.FastestLifetimeIntervalDebug
				&& KeepAliveCount == other.KeepAliveCount
				&& LifetimeCount == other.LifetimeCount
				&& MaxLifetimeDueTime == other.MaxLifetimeDueTime
				&& PublishStatusChangedQueueLimit == other.PublishStatusChangedQueueLimit
				&& RequireMinimumRevisedLifetimeCount == other.RequireMinimumRevisedLifetimeCount
				&& RetrialDelay == other.RetrialDelay;
		}
		#endregion

		Type _UAClientSubscriptionParameters.GetType()
		{
			// Exposes the type through the interface, so clients holding only a
			// _UAClientSubscriptionParameters reference can ask for it.
			return base.GetType();
		}
	}
	#endregion
}
