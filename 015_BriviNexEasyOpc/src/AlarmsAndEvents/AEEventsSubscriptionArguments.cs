using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.AlarmsAndEvents
{
	/// <summary>
	/// Represents arguments to the <see cref="AEEventsSubscription" /> constructor.
	/// </summary>
	[Serializable]
	[Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AEEventsSubscriptionArgumentsInstances, BriviNex.EasyOpcClassicFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
	public partial class AEEventsSubscriptionArguments : OperationArguments
	{
        #region Constructor

        // ----------------------------------------------------------------------------------
        // Constructor(ServerDescriptor, AESubscriptionParameters, bool, object)
        // ----------------------------------------------------------------------------------

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AEEventsSubscriptionArguments()
            : this(new ServerDescriptor(), new AESubscriptionParameters(), true, null)
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="eventsSubscriptionArguments">The object whose values are copied.</param>
        public AEEventsSubscriptionArguments([NotNull] AEEventsSubscriptionArguments eventsSubscriptionArguments)
            : this(eventsSubscriptionArguments.ServerDescriptor, eventsSubscriptionArguments.SubscriptionParameters,
                eventsSubscriptionArguments.RefreshWhenActive, eventsSubscriptionArguments.State)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="serverDescriptor">A server to subscribe.
        /// Must not be null.</param>
        /// <param name="subscriptionParameters">A parameter object applying to the event subscription.
        /// Must not be null.</param>
        /// <param name="refreshWhenActive">If true, enables re-sending the query with the Refresh flag
        /// to the server when this subscription's progress on the client side restarts.</param>
        /// <param name="state">A user-assigned state that will be passed to the subscription event handler.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AEEventsSubscriptionArguments(
            [NotNull] ServerDescriptor serverDescriptor,
            [NotNull] AESubscriptionParameters subscriptionParameters,
            bool refreshWhenActive,
            [CanBeNull] object state
            )
            : base(state)
        {
            // These explicit checks reject null even when the setters' Contract.Requires is not
            // enforced.
            if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
            if (subscriptionParameters == null) throw new ArgumentNullException("subscriptionParameters");

            // Assigning through the properties applies their non-null preconditions. The state
            // object goes to the base class and is not stored by this class.
            ServerDescriptor = serverDescriptor;
            SubscriptionParameters = subscriptionParameters;
            // The parameterless overload and every overload taking a machine name always pass true
            // for this flag.
            RefreshWhenActive = refreshWhenActive;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="machineName">
        /// A machine name.
        /// Must not be null.
        /// </param>
        /// <param name="serverClass">
        /// A server class name, such as "Softing_AG.OPCFDA_DASample.1".
        /// Must not be null.
        /// </param>
        /// <param name="notificationRate">The minimum time interval suggested to the server
        /// between successive subscription event handler calls.</param>
        /// <param name="state">A user-assigned state that will be passed to the subscription event handler.</param>
        /// <param name="filter">Element specifying the scope and severity of the event
        /// subscription filter.
        /// Must not be null.</param>
        /// <param name="returnedAttributesByCategory">List of event attributes returned from the OPC Server.
        /// Must not be null.</param>
        /// <param name="active">Determines whether the subscription will be initially Active.</param>
		/// <param name="refreshWhenActive">Determines whether a refresh is requested when the subscription becomes
		/// active.</param>
        public AEEventsSubscriptionArguments(
            [NotNull] string machineName,
            [NotNull] string serverClass,
            int notificationRate,
            [CanBeNull] object state,
            [NotNull] AESubscriptionFilter filter,
            [NotNull] AEAttributeSetDictionary returnedAttributesByCategory,
            bool active,
			bool refreshWhenActive
            )
            : this(new ServerDescriptor(machineName, serverClass),
                    new AESubscriptionParameters(active, notificationRate, filter, returnedAttributesByCategory), 
                    refreshWhenActive, state)
        {
            // These checks run only after the chained constructor has finished. ServerDescriptor
            // (an OPC Classic machine name and server class) and AESubscriptionParameters are both built
            // from the unchecked arguments in the chain, so any exception they raise comes before
            // these checks.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            // Which notification rates are allowed is decided solely by
            // AEUtilities.IsValidNotificationRate. Any rate it rejects is reported as
            // ArgumentOutOfRangeException.
            if (!AEUtilities.IsValidNotificationRate(notificationRate))
                throw new ArgumentOutOfRangeException("notificationRate");
            if (filter == null) throw new ArgumentNullException("filter");
            if (returnedAttributesByCategory == null) throw new ArgumentNullException("returnedAttributesByCategory");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="machineName">
        /// A machine name.
        /// Must not be null.
        /// </param>
        /// <param name="serverClass">
        /// A server class name, such as "Softing_AG.OPCFDA_DASample.1".
        /// Must not be null.
        /// </param>
        /// <param name="notificationRate">The minimum time interval suggested to the server
        /// between successive subscription event handler calls.</param>
        /// <param name="state">A user-assigned state that will be passed to the subscription event handler.</param>
        /// <param name="filter">Element specifying the scope and severity of the event
        /// subscription filter.
        /// Must not be null.</param>
		/// <param name="returnedAttributesByCategory">List of event attributes returned from the OPC Server.
		/// Must not be null.</param>
        /// <param name="active">Determines whether the subscription will be initially Active.</param>
        public AEEventsSubscriptionArguments(
            [NotNull] string machineName,
            [NotNull] string serverClass,
            int notificationRate,
            [CanBeNull] object state,
            [NotNull] AESubscriptionFilter filter,
            [NotNull] AEAttributeSetDictionary returnedAttributesByCategory,
            bool active
            )
            : this(machineName, serverClass, notificationRate, state, filter, returnedAttributesByCategory, active, true)
        {
            // This overload chains with refreshWhenActive = true, and the constructor it calls repeats these
            // checks before this body runs.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (!AEUtilities.IsValidNotificationRate(notificationRate))
                throw new ArgumentOutOfRangeException("notificationRate");
            if (filter == null) throw new ArgumentNullException("filter");
            if (returnedAttributesByCategory == null) throw new ArgumentNullException("returnedAttributesByCategory");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="machineName">
        /// A machine name.
        /// Must not be null.
        /// </param>
        /// <param name="serverClass">
        /// A server class name, such as "Softing_AG.OPCFDA_DASample.1".
        /// Must not be null.
        /// </param>
        /// <param name="notificationRate">The minimum time interval suggested to the server
        /// between successive subscription event handler calls.</param>
        /// <param name="state">A user-assigned state that will be passed to the subscription event handler.</param>
        /// <param name="filter">Element specifying the scope and severity of the event
        /// subscription filter.
        /// Must not be null.</param>
        /// <param name="returnedAttributesByCategory">List of event attributes returned from the OPC Server.
        /// Must not be null.</param>
        public AEEventsSubscriptionArguments(
            [NotNull] string machineName,
            [NotNull] string serverClass,
            int notificationRate,
            [CanBeNull] object state,
            [NotNull] AESubscriptionFilter filter,
            [NotNull] AEAttributeSetDictionary returnedAttributesByCategory
            )
            : this(machineName, serverClass, notificationRate, state, filter, returnedAttributesByCategory, true)
        {
            // This overload chains with active = true, and that overload in turn passes
            // refreshWhenActive = true.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (!AEUtilities.IsValidNotificationRate(notificationRate))
                throw new ArgumentOutOfRangeException("notificationRate");
            if (filter == null) throw new ArgumentNullException("filter");
            if (returnedAttributesByCategory == null) throw new ArgumentNullException("returnedAttributesByCategory");
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="machineName">
        /// A machine name.
        /// Must not be null.
        /// </param>
        /// <param name="serverClass">
        /// A server class name, such as "Softing_AG.OPCFDA_DASample.1".
        /// Must not be null.
        /// </param>
        /// <param name="notificationRate">The minimum time interval suggested to the server
        /// between successive subscription event handler calls.</param>
        public AEEventsSubscriptionArguments(
            [NotNull] string machineName,
            [NotNull] string serverClass,
            int notificationRate)
            : this(machineName, serverClass, notificationRate, null, AESubscriptionParameters.DefaultFilter, new AEAttributeSetDictionary())
        {
            // These checks run after the chained constructor, which receives a null state.
            if (machineName == null) throw new ArgumentNullException("machineName");
            if (serverClass == null) throw new ArgumentNullException("serverClass");
            if (!AEUtilities.IsValidNotificationRate(notificationRate))
                throw new ArgumentOutOfRangeException("notificationRate");
        }

        // ----------------------------------------------------------------------------------
        // Constructor(SerializationInfo, StreamingContext)
        // ----------------------------------------------------------------------------------

        /// <summary>
        /// Constructor used in serialization.
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo" /> containing the serialization information.</param>
        /// <param name="context">A <see cref="StreamingContext" /> containing the serialization context.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected AEEventsSubscriptionArguments(
            [NotNull] SerializationInfo info,
            StreamingContext context
            )
            : base(info, context)
        {
            // The base constructor has already restored its own entries, including whatever it
            // keeps of the state, before this body runs.
            if (info == null) throw new ArgumentNullException("info");

            // Call the appropriate setters, not the fields directly.
            ServerDescriptor = info.GetObjectNotNull<ServerDescriptor>("ServerDescriptor");
            // Each key must match the name written in GetObjectData. A missing or renamed key
            // makes SerializationInfo throw SerializationException when reading data that was
            // stored earlier.
            SubscriptionParameters = info.GetObjectNotNull<AESubscriptionParameters>("SubscriptionParameters");
            // The flag is written with AddValue(bool) and read back with GetBoolean; the two must
            // keep the same type.
            RefreshWhenActive = info.GetBoolean("RefreshWhenActive");
        }

        #endregion

        #region Operators

        // ----------------------------------------------------------------------------------
        // == operator
        // ----------------------------------------------------------------------------------

        public static bool operator ==(
            [CanBeNull] AEEventsSubscriptionArguments left,
            [CanBeNull] AEEventsSubscriptionArguments right
            )
        {
            // This also covers both sides being null, which counts as equal.
            if (ReferenceEquals(left, right))
                return true;
            // ReferenceEquals is used instead of == so this check cannot recurse into this
            // operator.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
                return false;
            // By this point both sides are non-null and distinct, so the comparison is left to
            // Equals.
            return left.Equals(right);
        }

        // ----------------------------------------------------------------------------------
        // != operator
        // ----------------------------------------------------------------------------------

        public static bool operator !=(
            [CanBeNull] AEEventsSubscriptionArguments left,
            [CanBeNull] AEEventsSubscriptionArguments right
            )
        {
            // Defining != through == keeps the two operators consistent.
            return !(left == right);
        }

        #endregion
		
		#region Public Properties

		#region Main Properties

		// ----------------------------------------------------------------------------------
		// ServerDescriptor property
		// ----------------------------------------------------------------------------------

		private ServerDescriptor _serverDescriptor;

		/// <summary>
		/// Server name and related properties.
		/// </summary>
		[NotNull]
		public ServerDescriptor ServerDescriptor
		{
			get { return _serverDescriptor; }
			set
			{
				// This is enforced only when Code Contracts runtime checking is on. Equals and
				// GetHashCode rely on this property being non-null.
				Contract.Requires(value != null, "ServerDescriptor != null");
				_serverDescriptor = value;
			}
		}
        // ----------------------------------------------------------------------------------
        // SubscriptionParameters property
        // ----------------------------------------------------------------------------------

        private AESubscriptionParameters _subscriptionParameters;

        /// <summary>
        /// Assorted subscription parameters.
        /// </summary>
        [NotNull]
        public AESubscriptionParameters SubscriptionParameters
        {
            get { return _subscriptionParameters; }
            set
            {
                // This is enforced only when Code Contracts runtime checking is on. GetHashCode
                // calls SubscriptionParameters.GetHashCode directly, so the property must be
                // non-null.
                Contract.Requires(value != null, "SubscriptionParameters != null");
                _subscriptionParameters = value;
            }
        }

        // ----------------------------------------------------------------------------------
        // RefreshWhenActive property
        // ----------------------------------------------------------------------------------

        /// <summary>
        /// If true, enables re-sending the query with the Refresh flag to the server
        /// when this subscription's progress on the client side restarts.
        /// </summary>
        public bool RefreshWhenActive { get; set; }

        #endregion

        #endregion

        #region Overridden methods

        // ----------------------------------------------------------------------------------
        // Equals method
        // ----------------------------------------------------------------------------------

        public override bool Equals(
            [CanBeNull] object obj
            )
        {
            // The runtime types must match exactly, so a derived instance never equals a base one
            // and Equals stays symmetric.
            if (obj == null || GetType() != obj.GetType()) return false;
            var other = (AEEventsSubscriptionArguments) obj;
            // Both descriptors are compared with ==, so whether this is a value comparison depends
            // on how those types define it. The base comparison also takes in what
            // OperationArguments holds.
            return
                base.Equals(other)
                    && other.ServerDescriptor == ServerDescriptor
                    && other.SubscriptionParameters == SubscriptionParameters
                    && other.RefreshWhenActive == RefreshWhenActive
                ;
        }

        // ----------------------------------------------------------------------------------
        // GetHashCode method
        // ----------------------------------------------------------------------------------

        public override int GetHashCode()
        {
            // This must combine exactly the fields that Equals compares. bool hashes to 1 for true
            // and 0 for false, so RefreshWhenActive only flips the lowest bit: a combined 6
            // becomes 7. The hash follows the mutable properties, so do not change them while the
            // instance is a hash key.
            return base.GetHashCode()
                ^ ServerDescriptor.GetHashCode()
                ^ SubscriptionParameters.GetHashCode()
				^ RefreshWhenActive.GetHashCode()
                ;
        }

        #endregion

        #region ISerializable Members

        // ----------------------------------------------------------------------------------
        // GetObjectData method
        // ----------------------------------------------------------------------------------

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(
            [NotNull] SerializationInfo info,
            StreamingContext context
            )
        {
            // The base class writes its entries first, matching the base-first order in the
            // serialization constructor.
            if (info == null) throw new ArgumentNullException("info");

            // Let the base class do the work first
            base.GetObjectData(info, context);

            // Add own values
            info.AddValue("ServerDescriptor", ServerDescriptor);
            // These names must stay equal to the keys read in the serialization constructor, or
            // deserialization throws SerializationException.
            info.AddValue("SubscriptionParameters", SubscriptionParameters);
            info.AddValue("RefreshWhenActive", RefreshWhenActive);
        }

        #endregion
    }
}
