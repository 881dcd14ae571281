using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using Contracts = System.Diagnostics.Contracts.Contract;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
	/// <summary>
	/// Contains event subscription parameters, such as the active flag, notification rate, filter, and selection of
	/// returned attributes.
	/// </summary>
	[Instances(typeof(AESubscriptionParameters))]
	[Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AESubscriptionParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[ComDefaultInterface(typeof(_AESubscriptionParameters))]
	[ComVisible(true)]
	[CLSCompliant(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Serializable]
	[Guid("0A7E4C59-37E4-477F-B977-775E362436F3")]
	[Description("Contains event subscription parameters, such as the active flag, notification rate, filter, and "+
		"selection of returned attributes.")]
	[Designable]
	public class AESubscriptionParameters : Parameters, _AESubscriptionParameters
	{
		#region Constants

		/// <summary>
		/// Default value of the
		/// <see cref="Active"/>
		/// property.
		/// </summary>
		public const bool DefaultActive = true;

		/// <summary>
		/// Default value of the
		/// <see cref="NotificationRate"/>
		/// property.
		/// </summary>
		public const int DefaultNotificationRate = -1;

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AESubscriptionParameters() : this(true, DefaultNotificationRate, DefaultFilter,
			new AEAttributeSetDictionary()) {}

		/// <summary>
		/// Initializes a new instance of this class with specified values of properties.
		/// </summary>
		/// <param name="active">
		/// Initial value of the
		/// <see cref="Active"/>
		/// property.
		/// </param>
		/// <param name="notificationRate">
		/// Initial value of the
		/// <see cref="NotificationRate"/>
		/// property.
		/// </param>
		/// <param name="filter">
		/// Initial value of the
		/// <see cref="Filter"/>
		/// property.
		/// </param>
		/// <param name="returnedAttributesByCategory">
		/// Initial value of the
		/// <see cref="ReturnedAttributesByCategory"/>
		/// property.
		/// </param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public AESubscriptionParameters(bool active, int notificationRate, [NotNull] AESubscriptionFilter filter,
			[NotNull] AEAttributeSetDictionary returnedAttributesByCategory)
		{
			// Validated before any assignment, so a bad argument leaves no partly initialized
			// object. The property setters repeat these checks.
			Contracts.Requires<ArgumentOutOfRangeException>(AEUtilities.IsValidNotificationRate(notificationRate),
				"notificationRate");
			Contracts.Requires<ArgumentNullException>(filter != null, "filter");
			Contracts.Requires<ArgumentNullException>(returnedAttributesByCategory != null,
				"returnedAttributesByCategory");
			// Assignments go through the property setters, so constructor input gets the same
			// validation as later changes.
			Active = active;
			NotificationRate = notificationRate;
			Filter = filter;
			ReturnedAttributesByCategory = returnedAttributesByCategory;
		}

		/// <summary>
		/// Initializes a new instance of this class with specified values of properties.
		/// </summary>
		/// <param name="notificationRate">
		/// Notification rate of the event subscription.
		/// </param>
		/// <param name="filter">
		/// Initial value of the
		/// <see cref="Filter"/>
		/// property.
		/// </param>
		/// <param name="returnedAttributesByCategory">
		/// Initial value of the
		/// <see cref="ReturnedAttributesByCategory"/>
		/// property.
		/// </param>
		public AESubscriptionParameters(int notificationRate, [NotNull] AESubscriptionFilter filter,
			[NotNull] AEAttributeSetDictionary returnedAttributesByCategory) :
				this(true, notificationRate, filter, returnedAttributesByCategory)
		{
			// Active is fixed to true. These are the same preconditions as the chained
			// constructor, restated so they belong to this overload's own contract.
			Contracts.Requires<ArgumentOutOfRangeException>(AEUtilities.IsValidNotificationRate(notificationRate),
				"notificationRate");
			Contracts.Requires<ArgumentNullException>(filter != null, "filter");
			Contracts.Requires<ArgumentNullException>(returnedAttributesByCategory != null,
				"returnedAttributesByCategory");
		}

		#endregion

		#region Standard Data Members

		/// <summary>
		/// Returns a default value of this type.
		/// </summary>
		[NotNull]
		public static AESubscriptionParameters Default { get { return new AESubscriptionParameters(); } }

		/// <summary>
		/// Returns a default value of the
		/// <see cref="Filter"/>
		/// property.
		/// </summary>
		[NotNull]
		public static AESubscriptionFilter DefaultFilter { get { return new AESubscriptionFilter(); } }

		#endregion

		#region Equality

		/// <summary>
		/// Tests object (class) equality.
		/// </summary>
		public static bool operator ==([CanBeNull] AESubscriptionParameters left,
			[CanBeNull] AESubscriptionParameters right)
		{
			if (ReferenceEquals(left, right))
				return true;
			if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
				return false;
			return left.Equals(right);
		}

		/// <summary>
		/// Tests object (class) inequality.
		/// </summary>
		public static bool operator !=([CanBeNull] AESubscriptionParameters left,
			[CanBeNull] AESubscriptionParameters right)
		{
			return !(left == right);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Denotes active or inactive subscription.
		/// </summary>
		[PropertyBehavior(signalsChange: true)]
		[DefaultValue(DefaultActive)]
		[Description("Denotes active or inactive subscription.")]
		public bool Active { get; set; }

		/// <summary>
		/// Notification rate of the event subscription.
		/// </summary>
		[Description("Notification rate of the event subscription.")]
		[DefaultValue(DefaultNotificationRate)]
		[Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
		[PropertyBehavior(signalsChange: true)]
		public int NotificationRate
		{
			get { return _notificationRate; }
			set
			{
				// The default constructor passes DefaultNotificationRate (-1) through this check,
				// so -1 must always be accepted by AEUtilities.IsValidNotificationRate.
				Contracts.Requires<ArgumentException>(AEUtilities.IsValidNotificationRate(value), "value");
				_notificationRate = value;
			}
		}
		private int _notificationRate;

		/// <summary>
		/// Filtering criteria for the event subscription.
		/// </summary>
		[PropertyBehavior(signalsChange: true)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[Description("Filtering criteria for the event subscription.")]
		public AESubscriptionFilter Filter
		{
			get { return _filter; }
			set
			{
				// Null is rejected, so _filter is never null after construction. Equals and
				// GetHashCode dereference it without checks.
				Contracts.Requires<ArgumentNullException>(value != null, "value");
				_filter = value;
			}
		}
		[NotNull]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private AESubscriptionFilter _filter;

		/// <summary>
		/// Attributes to be returned with event notifications for each event category.
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		[PropertyBehavior(signalsChange: true)]
		[InvalidValue(null, typeof(ArgumentNullException))]
		[SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
		[Description("Attributes to be returned with event notifications for each event category.")]
		public AEAttributeSetDictionary ReturnedAttributesByCategory
		{
			get {return _returnedAttributesByCategory;}
			set
			{
				// Null is rejected, so _returnedAttributesByCategory is never null for Equals,
				// GetHashCode, Clear and Count.
				Contracts.Requires<ArgumentNullException>(value != null, "value");
				// Every attribute set stored in the dictionary must be non-null. An empty
				// dictionary passes, and so does one whose Values collection is null.
				Contracts.Requires<ArgumentException>((value == null) || (value.Values == null) ||
					Contracts.ForAll(value.Values, longs => longs != null));
				_returnedAttributesByCategory = value;
			}
		}
		[NotNull]
		private AEAttributeSetDictionary _returnedAttributesByCategory;

		#endregion

		#region Standard Data Member Resetters

		/// <summary>
		/// Resets the value of
		/// <see cref="ReturnedAttributesByCategory"/>
		/// to its default value.
		/// </summary>
		protected void ResetReturnedAttributesByCategory()
		{
			// Clears the existing dictionary in place instead of assigning a new one. Afterward
			// Count is 0, which matches the empty dictionary the default constructor supplies.
			ReturnedAttributesByCategory.Clear();
		}

		/// <summary>
		/// Determines whether the value of the <see cref="ReturnedAttributesByCategory" /> property has changed
		/// from its default value and therefore should be persisted.
		/// </summary>
		protected bool ShouldSerializeReturnedAttributesByCategory()
		{
			// Persisted only when at least one category entry exists. An empty dictionary is
			// treated as the default value.
			return !(ReturnedAttributesByCategory.Count == 0);
		}

		/// <summary>
		/// Resets the value of
		/// <see cref="Filter"/>
		/// to its default value.
		/// </summary>
		private void ResetFilter()
		{
			// DefaultFilter builds a new instance on every access, so the reset filter is never
			// shared with another object.
			Filter = DefaultFilter;
		}

		/// <summary>
		/// Determines whether the value of the <see cref="Filter" /> property has changed
		/// from its default value and therefore should be persisted.
		/// </summary>
		private bool ShouldSerializeFilter()
		{
			// Compared against a freshly built default filter. The result depends on how
			// AESubscriptionFilter defines equality.
			return Filter != DefaultFilter;
		}

		#endregion

		#region Other Members

		/// <summary>
		/// Copies properties of this object to the given target object.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[Description("Copies properties of this object to the given target object.")]
		public void CopyTo([NotNull] AESubscriptionParameters target)
		{
			Contracts.Requires<ArgumentNullException>(target != null, "target");
			// Each assignment goes through the target's setters, so the target re-validates every
			// value it receives.
			target.Active = Active;
			target.Filter = Filter;
			target.NotificationRate = NotificationRate;
			target.ReturnedAttributesByCategory = ReturnedAttributesByCategory;
		}

		#endregion

		#region Object Element Equality

		/// <summary>
		/// Tests value-based object equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			// Exact runtime type match, so a derived instance never equals a base one and the
			// comparison stays symmetric.
			if ((obj == null) || (GetType() != obj.GetType()))
				return false;
			AESubscriptionParameters other = (AESubscriptionParameters) obj;
			bool result =
				(other.Active == Active) &&
				(other.NotificationRate == NotificationRate) &&
				(other.Filter == Filter);
			// Short-circuits so the category dictionary is compared only when the scalar members
			// and the filter already match.
			if (!result)
				return false;
			result = other.ReturnedAttributesByCategory == ReturnedAttributesByCategory;
			return result;
		}

		/// <summary>
		/// Gets a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// Combines the same four members that Equals compares, and XOR ignores their order.
			// Example: Active true hashes to 1 and rate -1 hashes to -1, so those two contribute 1
			// ^ -1 = -2.
			return Active.GetHashCode() ^
				NotificationRate.GetHashCode() ^
				Filter.GetHashCode() ^
				ReturnedAttributesByCategory.GetHashCode();
		}

		#endregion

		#region _AESubscriptionParameters Members

		/// <exclude/>
		void _AESubscriptionParameters.CopyTo(Object target)
		{
			// COM callers pass an untyped object. Null is rejected here, and any other type fails
			// the cast below with InvalidCastException.
			Contracts.Requires<ArgumentNullException>(target != null, "target");
			CopyTo((AESubscriptionParameters) target);
		}

		/// <exclude/>
		string _AESubscriptionParameters.DisplayString { get { return ToString(); } }

		/// <exclude/>
		string _AESubscriptionParameters.StandardName
		{
			// Forwards to the _Parameters implementation, so the COM interface and the base class
			// share one value.
			get { return ((_Parameters)this).StandardName; }
			set { ((_Parameters)this).StandardName = value; }
		}

		#endregion

		#region _AESubscriptionParameters Members

		/// <exclude/>
		Type _AESubscriptionParameters.GetType() { return base.GetType(); }

		#endregion
	}
}
