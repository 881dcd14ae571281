using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Core.Discovery;
using BriviNex.EasyOpc.UA.Core.Subscriptions;
using BriviNex.EasyOpc.UA.Engine.Client;
using BriviNex.EasyOpc.UA.Engine.Discovery;
using BriviNex.EasyOpc.UA.Management.Core;

namespace BriviNex.EasyOpc.UA
{
	/// <summary>
	/// Contains all the parameters required to create an OPC UA client tied to a <see cref="UASmartSession">UA smart session</see>
	/// and <see cref="UAClientSubscription">UA client subscription</see>.
	/// </summary>
	[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Instances("BriviNex.EasyOpcUAFactory.UASmartClientIsolatorInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	[Instances(typeof(UASmartClientIsolator))]
	[Serializable]
	public class UASmartClientIsolator: ICloneable
	{
		/// <summary>
		/// Reset is overridable through none of its calls, but CA2214 is suppressed because it runs
		/// from the constructor; it must assign all five members so the object invariant holds.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UASmartClientIsolator()
		{
			// Fills every member with its type's Default so none is left null.
			Reset();
		}

		/// <summary>
		/// Meaningful constructor requiring mandatory properties.
		/// </summary>
		/// <remarks>
		/// <p>This constructor ensures that the current object will be in a defined state.
		/// It is thus a recommended constructor rather than the parameterless constructor - although
		/// it might be useful, e.g. for UI enhancements, to explicitly use the parameterless constructor.</p></remarks>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public UASmartClientIsolator(
			[NotNull] UADiscoveryParameters discovery,
			[NotNull] UAHostParameters host,
			[NotNull] UASmartSessionParameters session,
			[NotNull] UAClientSubscriptionParameters subscription,
			[NotNull] UAClientMonitoredItemParameters monitoredItem
		)
		{
			// Each argument is checked before any assignment, so a failure leaves no partly built
			// object behind.
			ContractUtils.RequiresNotNull(discovery, "discovery");
			ContractUtils.RequiresNotNull(host, "host");
			ContractUtils.RequiresNotNull(session, "session");
			ContractUtils.RequiresNotNull(subscription, "subscription");
			ContractUtils.RequiresNotNull(monitoredItem, "monitoredItem");

			Discovery = discovery;
			Host = host;
			Session = session;
			Subscription = subscription;
			MonitoredItem = monitoredItem;
		}

		/// <summary>
		/// Copy constructor - also used to implement the <see cref="ICloneable"/> interface.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public UASmartClientIsolator([NotNull] UASmartClientIsolator clientIsolator)
		{
			ContractUtils.RequiresNotNull(clientIsolator, "clientIsolator");
			// Only Discovery is stated here; the other members rely on the source object's own
			// invariant being true.
			Contract.Requires(clientIsolator.Discovery != null);

			// Each part is built through its own copy constructor, so a clone and its source do not
			// see each other's changes to nested parameters. Host is still shared by reference: this
			// UAHostParameters has no copy constructor.
			Discovery = new UADiscoveryParameters(clientIsolator.Discovery);
			Host = clientIsolator.Host;
			MonitoredItem = new UAClientMonitoredItemParameters(clientIsolator.MonitoredItem);
			Session = new UASmartSessionParameters(clientIsolator.Session);
			Subscription = new UAClientSubscriptionParameters(clientIsolator.Subscription);
		}

		/// <summary>
		/// Gets the default value of this class.
		/// </summary>
		/// <value>The default value.</value>
		[NotNull]
		public static UASmartClientIsolator Default
		{
			get
			{
				// A new instance per call, so callers may change the returned object without
				// affecting later Default values.
				Contract.Ensures(Contract.Result<UASmartClientIsolator>() != null);
				return new UASmartClientIsolator();
			}
		}

		/// <summary>
		/// The rewriter checks these after every public member, so setting any property to null
		/// fails at the end of that setter call.
		/// </summary>
		[ContractInvariantMethod]
		[UsedImplicitly]
		private void ObjectInvariant()
		{
			Contract.Invariant(Discovery != null);
			Contract.Invariant(Host != null);
			Contract.Invariant(MonitoredItem != null);
			Contract.Invariant(Session != null);
			Contract.Invariant(Subscription != null);
		}

		/// <summary>
		/// Test for equality of two objects.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns><see langword="true" /> if objects are equal, <see langword="false" /> otherwise.</returns>
		public static bool operator ==([CanBeNull] UASmartClientIsolator left, [CanBeNull] UASmartClientIsolator right)
		{
			// object.Equals covers null on either side and then calls the overridden Equals, so
			// two nulls compare equal.
			return object.Equals(left, right);
		}

		/// <summary>
		/// Test for non-equality of two objects.
		/// </summary>
		/// <param name="left">Left operand.</param>
		/// <param name="right">Right operand.</param>
		/// <returns><see langword="true" />, if objects are not equal, <see langword="false" /> otherwise.</returns>
		public static bool operator !=([CanBeNull] UASmartClientIsolator left, [CanBeNull] UASmartClientIsolator right)
		{
			return !object.Equals(left, right);
		}

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the discovery level.
		/// </summary>
		[NotNull]
		[Description("Contains parameters that influence the behavior of the component on the discovery level.")]
		[ValidValues("BriviNex.EasyOpcUAFactory.UADiscoveryParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[ValidValues(typeof(UADiscoveryParameters))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UADiscoveryParameters Discovery { get; set; }

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the host level.
		/// </summary>
		[NotNull]
		[Description("Contains parameters that influence the behavior of the component on the host level.")]
		[ValidValues("BriviNex.EasyOpcUAFactory.UAHostParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[ValidValues(typeof(UAHostParameters))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UAHostParameters Host { get; set; }

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the monitored item level.
		/// </summary>
		[NotNull]
		[Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
		[ValidValues("BriviNex.EasyOpcUAFactory.UAClientMonitoredItemParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[ValidValues(typeof(UAClientMonitoredItemParameters))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UAClientMonitoredItemParameters MonitoredItem { get; set; }

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the session level.
		/// </summary>
		[NotNull]
		[Description("Contains parameters that influence the behavior of the component on the session level.")]
		[ValidValues("BriviNex.EasyOpcUAFactory.UASmartSessionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[ValidValues(typeof(UASmartSessionParameters))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UASmartSessionParameters Session { get; set; }

		/// <summary>
		/// Contains parameters that influence the behavior of the component on the subscription level.
		/// </summary>
		[NotNull]
		[Description("Contains parameters that influence the behavior of the component on the subscription level.")]
		[ValidValues("BriviNex.EasyOpcUAFactory.UAClientSubscriptionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[ValidValues(typeof(UAClientSubscriptionParameters))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UAClientSubscriptionParameters Subscription { get; set; }

		/// <summary>
		/// Equality is by value over the five members, in step with GetHashCode below.
		/// </summary>
		public override bool Equals([CanBeNull] object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Exact type match keeps equality symmetric when a subclass adds members.
			if (obj.GetType() != this.GetType()) return false;
			return MembersEqual((UASmartClientIsolator) obj);
		}

		public override int GetHashCode()
		{
			// unchecked lets the multiplications wrap instead of throwing OverflowException.
			unchecked
			{
				// Starting at 0 makes the first step just Discovery's hash; each later member is
				// mixed in as hash * 397 XOR its hash, so order of members matters.
				int hash = 0;

				hash = (hash * 397) ^ Discovery.GetHashCode();
				hash = (hash * 397) ^ Host.GetHashCode();
				hash = (hash * 397) ^ MonitoredItem.GetHashCode();
				hash = (hash * 397) ^ Session.GetHashCode();
				hash = (hash * 397) ^ Subscription.GetHashCode();

				return hash;
			}
		}

		/// <summary>
		/// Sets all five members back to their Default values; the constructor depends on this to
		/// reach a state that passes the invariant.
		/// </summary>
		public void Reset()
		{
			ResetDiscovery();
			ResetHost();
			ResetMonitoredItem();
			ResetSession();
			ResetSubscription();
		}

		/// <summary>
		/// A clone through the copy constructor, which copies the nested parameter objects except Host.
		/// </summary>
		public virtual object Clone()
		{
			return new UASmartClientIsolator(this);
		}

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		protected bool MembersEqual([NotNull] UASmartClientIsolator other)
		{
			ContractUtils.RequiresNotNull(other, "other");

			// Covers the same members that GetHashCode hashes; a member added to one must be added
			// to the other.
			return
				object.Equals(Discovery, other.Discovery) &&
				object.Equals(Host, other.Host) &&
				object.Equals(MonitoredItem, other.MonitoredItem) &&
				object.Equals(Session, other.Session) &&
				object.Equals(Subscription, other.Subscription);
		}

		protected void ResetDiscovery()
		{
			Discovery = UADiscoveryParameters.Default;
		}

		/// <summary>
		/// Designer convention paired with ResetDiscovery: the property grid shows the value in
		/// bold and code is written only when it differs from Default; the other
		/// ShouldSerialize/Reset pairs below work the same way.
		/// </summary>
		protected bool ShouldSerializeDiscovery()
		{
			// Uses the parameter type's != operator, so this is a value comparison only if that
			// type overloads it.
			return Discovery != UADiscoveryParameters.Default;
		}

		protected void ResetHost()
		{
			Host = UAHostParameters.Default;
		}

		protected bool ShouldSerializeHost()
		{
			return Host != UAHostParameters.Default;
		}

		protected void ResetMonitoredItem()
		{
			MonitoredItem = UAClientMonitoredItemParameters.Default;
		}

		protected bool ShouldSerializeMonitoredItem()
		{
			return MonitoredItem != UAClientMonitoredItemParameters.Default;
		}

		protected void ResetSession()
		{
			Session = UASmartSessionParameters.Default;
		}

		protected bool ShouldSerializeSession()
		{
			return Session != UASmartSessionParameters.Default;
		}

		protected void ResetSubscription()
		{
			Subscription = UAClientSubscriptionParameters.Default;
		}

		protected bool ShouldSerializeSubscription()
		{
			return Subscription != UAClientSubscriptionParameters.Default;
		}
	}
}
