/*
 * Bundles five parameter blocks (discovery, host, monitored item, session, subscription) into one
 * value that tells OPC-UA clients apart. It supports value equality, hashing, cloning and
 * per-block reset. An instance is built in one of three ways: every block reset to its type's
 * Default, the five caller-supplied blocks taken as they are, or another isolator copied block by
 * block. Equals, GetHashCode and MembersEqual all visit the same five blocks, so adding a block
 * means updating each of them as well as the copy constructor, Reset and the private fields. The
 * ResetX and ShouldSerializeX pairs follow the component-model naming convention that designers
 * and property grids find by reflection to restore a property or decide whether to persist it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Security;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Engine
{
    #region UASmartClientIsolator class

    /// <summary>
    /// UA-specific smart client isolator.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None), ComDefaultInterface(typeof(_UASmartClientIsolator))]
    [ComVisible(true), Description("Values that differentiate the OPC-UA clients.")]
    [Guid("8708E22B-13A0-4D0C-B9FB-845BC0ABBBAE")]
    [CLSCompliant(true)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [BriviNex.BaseLib.Annotations.Designable]
    [Instances(typeof(UASmartClientIsolator))]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UASmartClientIsolatorInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UASmartClientIsolator : Parameters, _UASmartClientIsolator, System.ICloneable
    {
        #region Construction and destruction

        // Default constructor: every block ends up holding its type's Default value.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartClientIsolator()
        {
            // Reset is what fills all five fields; without it they would stay null and Equals and
            // GetHashCode would throw NullReferenceException when they dereference the blocks.
            Reset();
        }

        // Keeps the five given blocks by reference rather than copying them, so later changes a
        // caller makes to those instances show through this isolator; the copy constructor is the
        // one that duplicates.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASmartClientIsolator([NotNull] UADiscoveryParameters discovery, [NotNull] UAHostParameters host,
            [NotNull] UASmartSessionParameters session, [NotNull] UAClientSubscriptionParameters subscription,
            [NotNull] UAClientMonitoredItemParameters monitoredItem)
        {
            // Every argument is checked before any property is assigned, so a null in any position
            // fails before the object is partly filled; the setters then apply the same null rule
            // again.
            Contract.Requires<ArgumentNullException>(discovery != null, "discovery");
            Contract.Requires<ArgumentNullException>(host != null, "host");
            Contract.Requires<ArgumentNullException>(session != null, "session");
            Contract.Requires<ArgumentNullException>(subscription != null, "subscription");
            Contract.Requires<ArgumentNullException>(monitoredItem != null, "monitoredItem");

            // Initialize properties.
            this.Discovery = discovery;
            this.Host = host;
            this.Session = session;
            this.Subscription = subscription;
            this.MonitoredItem = monitoredItem;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UASmartClientIsolator([NotNull] UASmartClientIsolator clientIsolator)
        {
            // Only the source object and its Discovery block are contract-checked here; the other
            // blocks go straight into their types' copy constructors.
            Contract.Requires<ArgumentNullException>(clientIsolator != null, "clientIsolator");
            Contract.Requires(clientIsolator.Discovery != null);

            // Initialize properties.
            this.Discovery = new UADiscoveryParameters(clientIsolator.Discovery);
            // Each block goes through its type's copy constructor, so the new isolator shares no
            // block instance with the source, and replacing a block on one does not affect the
            // other.
            this.Host = new UAHostParameters(clientIsolator.Host);
            this.MonitoredItem = new UAClientMonitoredItemParameters(clientIsolator.MonitoredItem);
            this.Session = new UASmartSessionParameters(clientIsolator.Session);
            this.Subscription = new UAClientSubscriptionParameters(clientIsolator.Subscription);
        }

        #endregion

        // Constructs a new isolator on every read, so a caller may modify what it gets without
        // changing what the next read of Default returns.
        [NotNull]
        public static UASmartClientIsolator Default
        {
            get { return new UASmartClientIsolator(); }
        }

        // Delegates to Object.Equals, which yields true for two nulls, false when only one side is
        // null, and otherwise calls the overridden Equals on left.
        public static bool operator ==([CanBeNull] UASmartClientIsolator left,
            [CanBeNull] UASmartClientIsolator right)
        {
            return Object.Equals(left, right);
        }

        #region Properties

        // The negation of the same Object.Equals test, so == and != always give opposite answers
        // for the same pair.
        public static bool operator !=([CanBeNull] UASmartClientIsolator left,
            [CanBeNull] UASmartClientIsolator right)
        {
            return !Object.Equals(left, right);
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the discovery level.
        /// </summary>
        /// <seealso cref="UADiscoveryParametersInstances"/>
        [Description("Contains parameters that influence the behavior of the component on the discovery level.")]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UADiscoveryParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UADiscoveryParameters))]
        [PropertyBehavior(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        public UADiscoveryParameters Discovery
        {
            get { return this._Discovery; }
            set
            {
                // All five properties follow this pattern: a plain getter, and a setter that uses
                // Code Contracts to reject null with ArgumentNullException and otherwise stores
                // the given reference without copying it.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                this._Discovery = value;
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the host level.
        /// </summary>
        /// <seealso cref="UAHostParametersInstances"/>
        [Description("Contains parameters that influence the behavior of the component on the host level.")]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UAHostParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UAHostParameters))]
        [PropertyBehavior(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        public UAHostParameters Host
        {
            get { return this._Host; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                this._Host = value;
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the monitored item level.
        /// </summary>
        /// <seealso cref="UAClientMonitoredItemParametersInstances"/>
        [Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UAClientMonitoredItemParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UAClientMonitoredItemParameters))]
        [PropertyBehavior(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        public UAClientMonitoredItemParameters MonitoredItem
        {
            get { return this._MonitoredItem; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                this._MonitoredItem = value;
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the session level.
        /// </summary>
        /// <seealso cref="UASmartSessionParametersInstances"/>
        [Description("Contains parameters that influence the behavior of the component on the session level.")]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UASmartSessionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UASmartSessionParameters))]
        [PropertyBehavior(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        public UASmartSessionParameters Session
        {
            get { return this._Session; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                this._Session = value;
            }
        }

        /// <summary>
        /// Contains parameters that influence the behavior of the component on the subscription level.
        /// </summary>
        /// <seealso cref="UAClientSubscriptionParametersInstances"/>
        [Description("Contains parameters that influence the behavior of the component on the subscription level.")]
        [ValidValues("BriviNex.EasyOpcUAFactory.Engine.UAClientSubscriptionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(UAClientSubscriptionParameters))]
        [PropertyBehavior(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        public UAClientSubscriptionParameters Subscription
        {
            get { return this._Subscription; }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");
                this._Subscription = value;
            }
        }

        #endregion

        // Value equality: the exact runtime types must match, so a derived isolator never equals a
        // base one even when all blocks are equal; the final block-by-block comparison happens in
        // MembersEqual.
        public override bool Equals([CanBeNull] object obj)
        {
            // Steps 1-3 are for performance reasons.
            // Step 1: Check for null.
            if (Object.ReferenceEquals(null, obj))
                return false;

            // Step 2: Check for ReferenceEquals.
            if (Object.ReferenceEquals(this, obj))
                return true;

            // Step 3: Check for same types.
            if (obj.GetType() != this.GetType())
                return false;

            // The cast cannot fail, because Step 3 established that obj has exactly this object's
            // type.
            return this.MembersEqual((UASmartClientIsolator) obj);
        }

        // Combines the five block hashes in the same order MembersEqual compares them, so
        // isolators that are equal under Equals get equal hashes as long as each block type keeps
        // that rule for its own Equals and GetHashCode.
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiplication wrap around on overflow instead of
            // throwing OverflowException.
            unchecked
            {
                var hash = 0;
                // Each step multiplies the running value by 397 and XORs in the next hash, so the
                // order of blocks matters; for example, a Discovery hash of 1 followed by a Host
                // hash of 2 gives 0*397 ^ 1 = 1, then 1*397 ^ 2 = 399.
                hash = (hash*397) ^ Discovery.GetHashCode();
                hash = (hash*397) ^ Host.GetHashCode();
                hash = (hash*397) ^ MonitoredItem.GetHashCode();
                hash = (hash*397) ^ Session.GetHashCode();
                hash = (hash*397) ^ Subscription.GetHashCode();
                // The result changes whenever a block is replaced or a block's own hash changes,
                // so an isolator used as a dictionary key or set member must not be altered while
                // it is stored there.
                return hash;
            }
        }

        #region Public Methods

        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
        public void Reset()
        {
            // Replaces each block in turn with its type's Default instead of editing the current
            // block; it is public, so callers can also use it to restore defaults after
            // construction.
            this.ResetDiscovery();
            this.ResetHost();
            this.ResetMonitoredItem();
            this.ResetSession();
            this.ResetSubscription();
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a new instance with properties copied from the current instance.
        /// </summary>
        virtual public object Clone()
        {
            // Built on the copy constructor, so the clone gets its own block instances; it always
            // returns a UASmartClientIsolator, and a derived class has to override Clone to get
            // its own type back.
            return new UASmartClientIsolator(this);
        }

        #endregion

        #region _Parameters Members

        // These members implement _UASmartClientIsolator explicitly, so they are reachable only
        // through that interface; DisplayString returns the ToString text.
        string _UASmartClientIsolator.DisplayString
        {
            get { return this.ToString(); }
        }

        // Forwards both get and set to this object's _Parameters implementation, so both
        // interfaces read and write one StandardName value.
        string _UASmartClientIsolator.StandardName
        {
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        // Reports the object's runtime type to interface callers, so a derived isolator reports
        // the derived type.
        Type _UASmartClientIsolator.GetType()
        {
            return base.GetType();
        }

        #endregion

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UASmartClientIsolator other)
        {
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // Compares each block with its own Equals in the order Discovery, Host, MonitoredItem,
            // Session, Subscription and stops at the first mismatch; it is protected so derived
            // types can build on it when extending equality.
            return Discovery.Equals(other.Discovery) &&
                   Host.Equals(other.Host) &&
                   MonitoredItem.Equals(other.MonitoredItem) &&
                   Session.Equals(other.Session) &&
                   Subscription.Equals(other.Subscription);
        }

        #region Private and protected methods

        // After this runs, any other object still holding the previous Discovery block keeps that
        // block unchanged.
        protected void ResetDiscovery()
        {
            // NOTE:
            // We need to exchange for fresh instance of a parameter block,
            // not modify existing one, because default parameter blocks
            // should never change.
            this.Discovery = UADiscoveryParameters.Default;
        }

        // True when Discovery differs from the type's Default under that type's != operator, so
        // only non-default settings are persisted; the other ShouldSerializeX methods apply the
        // same test to their own blocks.
        protected bool ShouldSerializeDiscovery()
        {
            return this.Discovery != UADiscoveryParameters.Default;
        }

        protected void ResetHost()
        {
            // NOTE:
            // We need to exchange for fresh instance of a parameter block,
            // not modify existing one, because default parameter blocks
            // should never change.
            this.Host = UAHostParameters.Default;
        }

        protected bool ShouldSerializeHost()
        {
            return this.Host != UAHostParameters.Default;
        }

        protected void ResetMonitoredItem()
        {
            // Works the same way as the resets with the note: the monitored item block is replaced
            // with its Default, not modified.
            this.MonitoredItem = UAClientMonitoredItemParameters.Default;
        }

        protected bool ShouldSerializeMonitoredItem()
        {
            return this.MonitoredItem != UAClientMonitoredItemParameters.Default;
        }

        protected void ResetSession()
        {
            // NOTE:
            // We need to exchange for fresh instance of a parameter block,
            // not modify existing one, because default parameter blocks
            // should never change.
            this.Session = UASmartSessionParameters.Default;
        }

        protected bool ShouldSerializeSession()
        {
            return this.Session != UASmartSessionParameters.Default;
        }

        protected void ResetSubscription()
        {
            // Replaces the subscription block with its Default in the same way as the other
            // resets.
            this.Subscription = UAClientSubscriptionParameters.Default;
        }

        protected bool ShouldSerializeSubscription()
        {
            return this.Subscription != UAClientSubscriptionParameters.Default;
        }

        #endregion

        #region Private and protected fields

        // Backing fields for the five properties; they are null only until Reset or one of the
        // assigning constructors has run.
        private UADiscoveryParameters _Discovery;
        private UAHostParameters _Host;
        private UAClientMonitoredItemParameters _MonitoredItem;
        private UASmartSessionParameters _Session;
        private UAClientSubscriptionParameters _Subscription;

        #endregion
    }

    #endregion
}
