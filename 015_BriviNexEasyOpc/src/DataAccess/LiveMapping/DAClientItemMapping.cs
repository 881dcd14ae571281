using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;

namespace BriviNex.EasyOpc.DataAccess.LiveMapping
{
    /// <summary>
    /// Client (.NET Framework) mapping for item data. 
    /// </summary>
    public sealed class DAClientItemMapping : DAItemMapping, IDAClientMapping
    {
        /// <summary>
        /// Default mapping operations.
        /// </summary>
        public const DAItemMappingOperations DefaultOperations =
            DAItemMappingOperations.Read | DAItemMappingOperations.Subscribe | DAItemMappingOperations.Write;

        /// <summary>
        /// Subscribed indicator.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _subscribed;

        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientItemMapping"/> class.
        /// </summary>
        /// <param name="parent">Parent mapping.</param>
        /// <param name="itemType">Item type.</param>
        /// <param name="kind">Mapping kind.</param>
        /// <param name="operations">Mapping operations.</param>
        public DAClientItemMapping([CanBeNull] AbstractMapping parent, [NotNull] Type itemType, DAItemMappingKind kind,
            DAItemMappingOperations operations)
            : base(parent, itemType, kind)
        {
            if (itemType == null) throw new ArgumentNullException("itemType");
            // Operations is fixed at construction; the setter is private.
            Operations = operations;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientItemMapping"/> class.
        /// </summary>
        /// <param name="itemType">Item type.</param>
        /// <param name="kind">Mapping kind.</param>
        /// <param name="operations">Mapping operations.</param>
        public DAClientItemMapping([NotNull] Type itemType, DAItemMappingKind kind, DAItemMappingOperations operations)
            : this(null, itemType, kind, operations)
        {
            if (itemType == null) throw new ArgumentNullException("itemType");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientItemMapping"/> class.
        /// </summary>
        /// <param name="itemType">Item type.</param>
        /// <param name="kind">Mapping kind.</param>
        public DAClientItemMapping([NotNull] Type itemType, DAItemMappingKind kind)
            : this(null, itemType, kind, DefaultOperations)
        {
            if (itemType == null) throw new ArgumentNullException("itemType");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DAClientItemMapping"/> class.
        /// </summary>
        /// <param name="itemType">Item type.</param>
        public DAClientItemMapping([NotNull] Type itemType)
            : this(null, itemType, DefaultItemMappingKind, DefaultOperations)
        {
            if (itemType == null) throw new ArgumentNullException("itemType");
        }

        /// <summary>
        /// Gets the client mapping source.
        /// </summary>
        [CanBeNull]
        public new DAClientItemSource MappingSource
        {
            get { return (DAClientItemSource) base.MappingSource; }
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            internal set
            {
                // Assigning the same source is a no-op even while subscribed.
                if (ReferenceEquals(value, base.MappingSource))
                    return;
                // It is not allowed to change the mapping source while subscribed.
                if (Subscribed)
                {
                    throw new InvalidOperationException(
                        Resource1.DAClientItemMapping_MappingSource_CurrentlySubscribed);
                }
                // SubscriptionCount on the old and new sources is not adjusted here; the
                // subscribed guard above keeps the counts consistent.
                base.MappingSource = value;
            }
        }

        /// <summary>
        /// Gets the mapping operations in which this mapping will participate.
        /// </summary>
        [DefaultValue(DefaultOperations)]
        [Description("The mapping operations in which this mapping will participate.")]
        public DAItemMappingOperations Operations { get; private set; }

        /// <summary>
        /// Determines whether this mapping is currently subscribed.
        /// </summary>
        [DefaultValue(null)]
        [Description("Determines whether this mapping is currently subscribed.")]
        public bool Subscribed
        {
            get { return _subscribed; }
            internal set
            {
                // The field is stored before the early returns, so the flag changes even when
                // there is no source to count against.
                bool oldValue = _subscribed;
                _subscribed = value;
                if (oldValue == value)
                    return;
                // With no source, toggling the flag changes no count; attaching a source later
                // does not add this mapping to it.
                if (MappingSource == null)
                    return;
                // Only real transitions reach here, so repeated sets of the same value never
                // double-count.
                if (value)
                    MappingSource.SubscriptionCount++;
                else
                    MappingSource.SubscriptionCount--;
            }
        }

        #region IDAClientMapping Members

        /// <summary>
        /// Item mappings take no part in property gets; only the argument is validated.
        /// </summary>
        public void Get(DAClientOperationContext clientOperationContext)
        {
            if (clientOperationContext == null) throw new ArgumentNullException("clientOperationContext");
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Read(DAClientOperationContext clientOperationContext)
        {
            if (clientOperationContext == null) throw new ArgumentNullException("clientOperationContext");
            if (MapOperation(DAItemMappingOperations.Read))
                clientOperationContext.RegisterReadItem(this);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Subscribe([NotNull] DAClientOperationContext clientOperationContext, bool active)
        {
            if (clientOperationContext == null) throw new ArgumentNullException("clientOperationContext");
            // Registers only a change of state: activating an already subscribed mapping or
            // deactivating an unsubscribed one does nothing.
            if (MapOperation(DAItemMappingOperations.Subscribe))
            {
                if (active)
                {
                    if (!Subscribed)
                        clientOperationContext.RegisterSubscribeItem(this);
                }
                else
                {
                    if (Subscribed)
                        clientOperationContext.RegisterUnsubscribeItem(this);
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Write(DAClientOperationContext clientOperationContext)
        {
            if (clientOperationContext == null) throw new ArgumentNullException("clientOperationContext");
            if (MapOperation(DAItemMappingOperations.Write))
                clientOperationContext.RegisterWriteItem(this);
        }

        #endregion // IDAClientMapping Members

        /// <summary>
        /// Gets a value indicating whether the specified operation is to be mapped.
        /// </summary>
        /// <param name="operationToTest">Operation to test.</param>
        /// <returns><c>true</c> if the operation is to be mapped, <c>false</c> otherwise.</returns>
        private bool MapOperation(DAItemMappingOperations operationToTest)
        {
            // True if any bit of the tested flag set is present in Operations.
            return (Operations & operationToTest) != DAItemMappingOperations.None;
        }
    }
}
