/*
 * Decides which client operations an item mapping joins and keeps subscription bookkeeping in step
 * with its item source. Read, Write and Subscribe each test the fixed Operations flags through
 * MapOperation and, when the bit is set, register this mapping with the given
 * DAClientOperationContext. Subscribe also compares the requested state with Subscribed, so only a
 * real change is registered. The Subscribed setter changes the source's SubscriptionCount, and the
 * MappingSource setter refuses a new source while subscribed, so the count is raised and lowered
 * on the same source.
 */
namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    #region using directives

    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Diagnostics.Contracts;
    using BriviNex.BaseLib.LiveMapping;
    using BriviNex.BaseLib.Reflection;

    #endregion

    /// <summary>
    /// Provides mapping between a general item and an OPC item.
    /// </summary>
    public sealed class DAClientItemMapping : DAItemMapping, IDAClientMapping
    {
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent mapping. In most cases is <c>null</c>.</param>
        public DAClientItemMapping([CanBeNull] AbstractMapping parent,
            [NotNull] System.Type itemType, DAItemMappingKind kind, DAItemMappingOperations operations)
            : base(parent, itemType, kind)
        {
            #region Contract
            // The chained constructors all end here, so this check also covers the overloads that
            // pass a null parent or the default kind and operations.
            ContractUtils.RequiresNotNull(itemType, nameof(itemType));
            #endregion
            // Operations has a private setter, so the value set here stays fixed for the mapping's
            // lifetime.
            Operations = operations;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAClientItemMapping([NotNull] System.Type itemType, DAItemMappingKind kind, DAItemMappingOperations operations)
            : this(null, itemType, kind, operations)
        {
            #region Contract
            ContractUtils.RequiresNotNull(itemType, nameof(itemType));
            #endregion
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAClientItemMapping([NotNull] System.Type itemType, DAItemMappingKind kind)
            : this(null, itemType, kind, DefaultOperations)
        {
            #region Contract
            ContractUtils.RequiresNotNull(itemType, nameof(itemType));
            #endregion
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DAClientItemMapping([NotNull] System.Type itemType)
            : this(null, itemType, DefaultKind, DefaultOperations)
        {
            #region Contract
            ContractUtils.RequiresNotNull(itemType, nameof(itemType));
            #endregion
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Source for this mapping, if the mapping is used for subscriptions (null if not needed).
        /// </summary>
        [CanBeNull]
        public new DAClientItemSource MappingSource
        {
            // The cast throws InvalidCastException if the base holds a source of another type; a
            // null base value comes back as null.
            [DebuggerStepThrough]
            get { return (DAClientItemSource)base.MappingSource; }
            [DebuggerStepThrough]
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal set
            {
                // Setting the same source again returns here before the subscription check, so it
                // never throws, even while subscribed.
                if (ReferenceEquals(value, base.MappingSource))
                    return;
                // Swapping sources now would leave the old source's SubscriptionCount raised with
                // no matching decrement when Subscribed later turns false.
                if (Subscribed)
                    throw new InvalidOperationException(Resource1.DAClientItemMapping_MappingSource_CurrentlySubscribed);
                base.MappingSource = value;
            }
        }

        /// <summary>
        /// The mapping operations in which this mapping will participate.
        /// </summary>
        [System.ComponentModel.Description("The mapping operations in which this mapping will participate.")]
        [System.ComponentModel.DefaultValue(DAItemMappingOperations.ReadWrite | DAItemMappingOperations.Subscribe)]
        public DAItemMappingOperations Operations { [DebuggerStepThrough] get; [DebuggerStepThrough] private set; }
        #endregion

        #region Public variables
        /// <summary>
        /// Whether this mapping is the source of a current subscription.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _subscribed;

        /// <summary>
        /// Determines whether this mapping is currently subscribed.
        /// </summary>
        [System.ComponentModel.Description("Determines whether this mapping is currently subscribed.")]
        [System.ComponentModel.DefaultValue(null)]
        public bool Subscribed
        {
            [DebuggerStepThrough]
            get
            {
                return _subscribed;
            }
            [DebuggerStepThrough]
            internal set
            {
                // The new value is stored before the comparison, so setting an unchanged value
                // leaves SubscriptionCount untouched; for example false to true moves a count of 0
                // to 1, and a second true keeps it at 1.
                bool oldValue = _subscribed;
                _subscribed = value;
                if (oldValue == value)
                    return;
                // Without a source only the flag changes; a source attached later starts without
                // this subscription counted.
                if (MappingSource == null)
                    return;
                if (value)
                    MappingSource.SubscriptionCount++;
                else
                    MappingSource.SubscriptionCount--;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Prepares for the "Get" operation on this mapping.
        /// </summary>
        public void Get(DAClientOperationContext clientOperationContext)
        {
        }

        /// <summary>
        /// Implements the "Read" operation on this mapping.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Read(DAClientOperationContext clientOperationContext)
        {
            // A mapping whose Operations lack the Read bit is skipped and never reaches the
            // context.
            if (MapOperation(DAItemMappingOperations.Read))
                clientOperationContext.RegisterReadItem(this);
        }

        /// <summary>
        /// Implements the "Subscribe" operation on this mapping.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Subscribe([NotNull] DAClientOperationContext clientOperationContext, bool active)
        {
            // This method only registers requests with the context; it does not change Subscribed
            // itself.
            if (MapOperation(DAItemMappingOperations.Subscribe))
            {
                if (active)
                {
                    // Registering only when the flag differs keeps a repeated activate or
                    // deactivate request from being registered twice.
                    if (!Subscribed)
                    {
                        clientOperationContext.RegisterSubscribeItem(this);
                    }
                }
                else
                {
                    if (Subscribed)
                    {
                        clientOperationContext.RegisterUnsubscribeItem(this);
                    }
                }
            }
        }

        /// <summary>
        /// Implements the "Write" operation on this mapping.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Write(DAClientOperationContext clientOperationContext)
        {
            // As with Read, the mapping is registered only when its Operations include the Write
            // bit.
            if (MapOperation(DAItemMappingOperations.Write))
                clientOperationContext.RegisterWriteItem(this);
        }
        #endregion

        #region Private methods
        private bool MapOperation(DAItemMappingOperations operationToTest)
        {
            // Any shared bit gives true, so a combined flag passed in counts as mapped when only
            // one of its bits is set in Operations.
            return ((Operations & operationToTest) != 0);
        }
        #endregion

        #region Constants
        /// <summary>
        /// The default mapping operations.
        /// </summary>
        public const DAItemMappingOperations DefaultOperations = DAItemMappingOperations.ReadWrite | DAItemMappingOperations.Subscribe;
        #endregion
    }
}
