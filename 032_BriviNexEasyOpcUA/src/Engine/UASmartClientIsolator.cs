using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Values that differentiate the OPC-UA clients.
    /// </summary>
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [CLSCompliant(true)]
    [Serializable]
    [BriviNex.BaseLib.Annotations.Designable]
    [Instances(typeof(UASmartClientIsolator))]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UASmartClientIsolatorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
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
    [Description("Values that differentiate the OPC-UA clients.")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Guid("8708E22B-13A0-4D0C-B9FB-845BC0ABBBAE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UASmartClientIsolator))]
    [ComVisible(true)]
    public partial class UASmartClientIsolator : Parameters, _UASmartClientIsolator, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartClientIsolator"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartClientIsolator()
        {
            // Reset is expected to set each parameter group to its type's Default through the
            // Reset methods below; that is why this virtual call in the constructor is tolerated.
            Reset();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartClientIsolator"/> class.
        /// </summary>
        /// <param name="discovery">The discovery parameters.</param>
        /// <param name="host">The host parameters.</param>
        /// <param name="session">The session parameters.</param>
        /// <param name="subscription">The subscription parameters.</param>
        /// <param name="monitoredItem">The monitored item parameters.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartClientIsolator([NotNull] UADiscoveryParameters discovery, [NotNull] UAHostParameters host,
            [NotNull] UASmartSessionParameters session, [NotNull] UAClientSubscriptionParameters subscription,
            [NotNull] UAClientMonitoredItemParameters monitoredItem)
        {
            // Every parameter group is required because GetHashCode dereferences all five without
            // null checks.
            ContractUtils.RequiresNotNull(discovery, nameof(discovery));
            ContractUtils.RequiresNotNull(host, nameof(host));
            ContractUtils.RequiresNotNull(session, nameof(session));
            ContractUtils.RequiresNotNull(subscription, nameof(subscription));
            ContractUtils.RequiresNotNull(monitoredItem, nameof(monitoredItem));
            Discovery = discovery;
            Host = host;
            Session = session;
            Subscription = subscription;
            MonitoredItem = monitoredItem;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UASmartClientIsolator"/> class.
        /// </summary>
        /// <param name="clientIsolator">The client isolator to copy data from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartClientIsolator([NotNull] UASmartClientIsolator clientIsolator)
        {
            ContractUtils.RequiresNotNull(clientIsolator, nameof(clientIsolator));
            // Only Discovery is stated as a precondition, though the other four are copied the
            // same way and may carry a null across if the source has one.
            Contract.Requires(clientIsolator.Discovery != null);
            // The parameter objects are shared by reference with the source, not duplicated, so
            // Clone yields an isolator whose groups are the same instances.
            Discovery = clientIsolator.Discovery;
            Host = clientIsolator.Host;
            MonitoredItem = clientIsolator.MonitoredItem;
            Session = clientIsolator.Session;
            Subscription = clientIsolator.Subscription;
        }

        /// <summary>
        /// Gets a settings instances holding default values.
        /// </summary>
        [NotNull]
        public static UASmartClientIsolator Default { get { ContractUtils.EnsuresNotNullResult<UASmartClientIsolator>(); return DefaultProvider.Instance; } }

        /// <summary>
        /// Determines whether the specified <see cref="UASmartClientIsolator" /> is equal to the current <see cref="UASmartClientIsolator" />.
        /// </summary>
        /// <param name="left">The left <see cref="UASmartClientIsolator" /> to compare.</param>
        /// <param name="right">The right <see cref="UASmartClientIsolator" /> to compare.</param>
        /// <returns><c>true</c> if the specified <see cref="UASmartClientIsolator" /> is equal to the current <see cref="UASmartClientIsolator" />; otherwise, <c>false</c>.</returns>
        public static bool operator ==([CanBeNull] UASmartClientIsolator left, [CanBeNull] UASmartClientIsolator right)
        {
            // Null-tolerant through the static object Equals, which reaches the virtual
            // Equals(object) only when both sides are non-null and distinct.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="UASmartClientIsolator" /> is equal to the current <see cref="UASmartClientIsolator" />.
        /// </summary>
        /// <param name="left">The left <see cref="UASmartClientIsolator" /> to compare.</param>
        /// <param name="right">The right <see cref="UASmartClientIsolator" /> to compare.</param>
        /// <returns><c>true</c> if the specified <see cref="UASmartClientIsolator" /> is not equal to the current <see cref="UASmartClientIsolator" />; otherwise, <c>false</c>.</returns>
        public static bool operator !=([CanBeNull] UASmartClientIsolator left, [CanBeNull] UASmartClientIsolator right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Gets and sets the discovery parameters.
        /// </summary>
        /// <value>The discovery parameters.</value>
        [Description("Contains parameters that influence the behavior of the component on the discovery level.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UADiscoveryParameters))]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UADiscoveryParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public UADiscoveryParameters Discovery { get; set; }

        /// <summary>
        /// Gets and sets the host parameters.
        /// </summary>
        /// <value>The host parameters.</value>
        [Description("Contains parameters that influence the behavior of the component on the host level.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UAHostParameters))]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UAHostParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public UAHostParameters Host { get; set; }

        /// <summary>
        /// Gets and sets the monitored item parameters.
        /// </summary>
        /// <value>The monitored item parameters.</value>
        [Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UAClientMonitoredItemParameters))]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UAClientMonitoredItemParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public UAClientMonitoredItemParameters MonitoredItem { get; set; }

        /// <summary>
        /// Gets and sets the session parameters.
        /// </summary>
        /// <value>The session parameters.</value>
        [Description("Contains parameters that influence the behavior of the component on the session level.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UASmartSessionParameters))]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UASmartSessionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public UASmartSessionParameters Session { get; set; }

        /// <summary>
        /// Gets and sets the subscription parameters.
        /// </summary>
        /// <value>The subscription parameters.</value>
        [Description("Contains parameters that influence the behavior of the component on the subscription level.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ValidValues(typeof(UAClientSubscriptionParameters))]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UAClientSubscriptionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        public UAClientSubscriptionParameters Subscription { get; set; }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" /> is equal to the current
        /// <see cref="UASmartClientIsolator" />.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with the current <see cref="UASmartClientIsolator" />.</param>
        /// <returns><c>true</c> if the specified <see cref="System.Object" /> is equal to the current
        /// <see cref="UASmartClientIsolator" />; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Requires the exact runtime type, so a derived isolator never equals a plain one.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            // Comparison is by value of all five groups, not by reference, so two separately built
            // isolators with equal groups are equal.
            return MembersEqual((UASmartClientIsolator) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Wrapping is intended; the multiply-and-xor by 397 may overflow and must not throw in
            // a checked build.
            unchecked
            {
                var result = 0;
                // Each step folds one group in, so the order matters: for group hashes h1..h5 the
                // result is ((((h1*397^h2)*397^h3)*397^h4)*397^h5), and MembersEqual must compare
                // the same five groups for equal objects to hash alike.
                result = (result * 397) ^ Discovery.GetHashCode();
                result = (result * 397) ^ Host.GetHashCode();
                result = (result * 397) ^ MonitoredItem.GetHashCode();
                result = (result * 397) ^ Session.GetHashCode();
                result = (result * 397) ^ Subscription.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Creates a new item that is a copy of the current item.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public virtual object Clone()
        {
            // Shallow copy through the copy constructor; the clone and the original share the
            // parameter group objects.
            return new UASmartClientIsolator(this);
        }

        // Exposes the same text as ToString to COM clients, which cannot call it directly through
        // the default interface.
        string _UASmartClientIsolator.DisplayString { get { return ToString(); } }
        // Forwards to the base Parameters implementation through its COM interface so both
        // interfaces read and write one value.
        string _UASmartClientIsolator.StandardName { get { ContractUtils.EnsuresNotNullResult<string>(); return ((_Parameters)this).StandardName; } set { ((_Parameters)this).StandardName = value; } }

        // Explicit implementation so COM clients can obtain the runtime type through the default
        // interface.
        Type _UASmartClientIsolator.GetType()
        {
            return GetType();
        }

        /// <summary>Determines whether the specified <see cref="UASmartClientIsolator"/> is equal to the current
        /// <see cref="UASmartClientIsolator"/>.</summary>
        /// <param name="other">The <see cref="UASmartClientIsolator"/> to compare with the current object.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="UASmartClientIsolator"/> is equal to the current
        /// <see cref="UASmartClientIsolator"/>; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UASmartClientIsolator other)
        {
            ContractUtils.RequiresNotNull(other, nameof(other));
            var result =
                Equals(Discovery, other.Discovery) &&
                Equals(Host, other.Host) &&
                Equals(MonitoredItem, other.MonitoredItem) &&
                Equals(Session, other.Session) &&
                Equals(Subscription, other.Subscription);
            return result;
        }

        /// <summary>
        /// Resets the value of the <see cref="Discovery"/> property to its default value.
        /// </summary>
        protected void ResetDiscovery()
        {
            // Assigns the shared default instance itself, so after a reset the property holds that
            // same object.
            Discovery = UADiscoveryParameters.Default;
        }

        /// <summary>
        /// Determines whether the <see cref="Discovery"/> property should be persisted.
        /// </summary>
        /// <returns><c>true</c> if the <see cref="Discovery"/> property should be persisted; otherwise, <c>false</c>.</returns>
        protected bool ShouldSerializeDiscovery()
        {
            // Value comparison, so a distinct instance equal to the default is not persisted
            // either.
            return Discovery != UADiscoveryParameters.Default;
        }

        /// <summary>
        /// Resets the value of the <see cref="Host"/> property to its default value.
        /// </summary>
        protected void ResetHost()
        {
            // Shares the default instance rather than creating a new one.
            Host = UAHostParameters.Default;
        }

        /// <summary>
        /// Determines whether the <see cref="Host"/> property should be persisted.
        /// </summary>
        /// <returns><c>true</c> if the <see cref="Host"/> property should be persisted; otherwise, <c>false</c>.</returns>
        protected bool ShouldSerializeHost()
        {
            // Persisted only when it differs by value from the default.
            return Host != UAHostParameters.Default;
        }

        /// <summary>
        /// Resets the value of the <see cref="MonitoredItem"/> property to its default value.
        /// </summary>
        protected void ResetMonitoredItem()
        {
            MonitoredItem = UAClientMonitoredItemParameters.Default;
        }

        /// <summary>
        /// Determines whether the <see cref="MonitoredItem"/> property should be persisted.
        /// </summary>
        /// <returns><c>true</c> if the <see cref="MonitoredItem"/> property should be persisted; otherwise, <c>false</c>.</returns>
        protected bool ShouldSerializeMonitoredItem()
        {
            // Persisted only when it differs by value from the default.
            return MonitoredItem != UAClientMonitoredItemParameters.Default;
        }

        /// <summary>
        /// Resets the value of the <see cref="Session"/> property to its default value.
        /// </summary>
        protected void ResetSession()
        {
            Session = UASmartSessionParameters.Default;
        }

        /// <summary>
        /// Determines whether the <see cref="Session"/> property should be persisted.
        /// </summary>
        /// <returns><c>true</c> if the <see cref="Session"/> property should be persisted; otherwise, <c>false</c>.</returns>
        protected bool ShouldSerializeSession()
        {
            // Persisted only when it differs by value from the default.
            return Session != UASmartSessionParameters.Default;
        }

        /// <summary>
        /// Resets the value of the <see cref="Subscription"/> property to its default value.
        /// </summary>
        protected void ResetSubscription()
        {
            Subscription = UAClientSubscriptionParameters.Default;
        }

        /// <summary>
        /// Determines whether the <see cref="Subscription"/> property should be persisted.
        /// </summary>
        /// <returns><c>true</c> if the <see cref="Subscription"/> property should be persisted; otherwise, <c>false</c>.</returns>
        protected bool ShouldSerializeSubscription()
        {
            // Persisted only when it differs by value from the default.
            return Subscription != UAClientSubscriptionParameters.Default;
        }

        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
        }
    }
}
