#define CONTRACTS_FULL
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.ComponentModel.Linking;
using BriviNex.BaseLib.Connectivity;
using BriviNex.BaseLib.Connectivity.Point;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Provides binding to connectivity points.
    /// </summary>
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Provides binding to connectivity points.")]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [DesignerCategory("Component")]
    [Designer("BriviNex.BaseLib.Design.PointBinderDesigner, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ToolboxBitmap(typeof(BriviNex.BaseLib.LiveBinding.PointBinder))]
    [ToolboxItem("BriviNex.BaseLib.Toolbox.BinderBaseToolboxItem, BriviNex.BaseLibToolbox, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [CLSCompliant(true)]
    [BriviNex.BaseLib.Annotations.Designable]
    public class PointBinder : BriviNex.BaseLib.LiveBinding.BinderBase
    {
        /// <summary>
        /// A collection of binding groups that define common properties for similar bindings.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Collection<PointBindingGroup> _bindingGroups = new Collection<PointBindingGroup>();

        /// <summary>
        /// Lazy-created instance of <see cref="FifoExecution"/>.
        /// </summary>
        [NotNull]
        private readonly Lazy<FifoExecution> _lazyFifoExecution = new Lazy<FifoExecution>();

        /// <summary>
        /// Subscription handle dictionary.
        /// </summary>
        [NotNull]
        private readonly Dictionary<OperationKey, int> _subscriptionHandleDictionary =
            new Dictionary<OperationKey, int>();

        /// <summary>
        /// Connectivity.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private IConnectivity _connectivity;

        /// <summary>
        /// Timestamp of last update made when in design mode.
        /// </summary>
        /// <value>
        /// Number of milliseconds elapsed since the system was started, up to 49.7 days.
        /// </value>
        private int _lastDesignUpdate;

        /// <summary>
        /// Gets the number of subscriptions made by the binder and not yet unsubscribed.
        /// </summary>
        private int SubscriptionCount
        {
            get { return _subscriptionHandleDictionary.Count; }
        }

        /// <summary>
        /// Gets whether a change may update the targets now: always at run time; in design mode, at most once in
        /// <see cref="DesignFastestUpdateRate"/> milliseconds.
        /// </summary>
        private bool UpdateEnabled
        {
            get
            {
                if (!DesignMode)
                    return true;
                int tickCount = Environment.TickCount;
                if (unchecked(tickCount - _lastDesignUpdate) < DesignFastestUpdateRate)
                    return false;
                _lastDesignUpdate = tickCount;
                return true;
            }
        }

        /// <summary>
        /// Point reader.
        /// </summary>
        [CanBeNull]
        private IPointReader _pointReader;

        /// <summary>
        /// Indicates whether the <see cref="_pointReader"/> field is valid.
        /// </summary>
        private bool _pointReaderValid;

        /// <summary>
        /// Point subscriber.
        /// </summary>
        [CanBeNull]
        private IPointSubscriber _pointSubscriber;

        /// <summary>
        /// Indicates whether the <see cref="_pointSubscriber"/> field is valid.
        /// </summary>
        private bool _pointSubscriberValid;

        /// <summary>
        /// Point writer.
        /// </summary>
        [CanBeNull]
        private IPointWriter _pointWriter;

        /// <summary>
        /// Indicates whether the <see cref="_pointWriter"/> field is valid.
        /// </summary>
        private bool _pointWriterValid;

        /// <summary>
        /// Read point service.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IReadPointService _readPointService;

        /// <summary>
        /// Subscribe point service.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ISubscribePointService _subscribePointService;

        /// <summary>
        /// Write write service.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IWritePointService _writePointService;

        /// <summary>
        /// Default value for the <see cref="DesignFastestUpdateRate"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public const int DefaultDesignFastestUpdateRate = 500;

        /// <summary>
        /// Raised when a service does not support the given point.
        /// </summary>
        [field: NonSerialized]
        [Description("Raised when a service does not support the given point.")]
        public event EventHandler<PointNotSupportedEventArgs> NotSupported;

        /// <summary>
        /// Raised whenever a linking target cannot be updated with a new value.
        /// </summary>
        [field: NonSerialized]
        [Description("Raised whenever a linking target cannot be updated with a new value.")]
        public event EventHandler<PointUpdateFailureEventArgs> UpdateFailure;

        /// <summary>
        /// Gets the collection of binding groups.
        /// </summary>
        /// <value>
        /// The collection of binding groups.
        /// </value>
        [NotNull]
        [Description("A collection of binding groups that define common properties for similar bindings.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        public Collection<PointBindingGroup> BindingGroups
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Collection<PointBindingGroup>>();
                return _bindingGroups;
            }
        }

        /// <summary>
        /// Gets or sets the connectivity.
        /// </summary>
        /// <value>
        /// The connectivity.
        /// </value>
        [PropertyBehavior(true)]
        [Description("The connectivity to use with this binder.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [DefaultValue(null)]
        [CanBeNull]
        [TypeConverter(typeof (ReferenceConverter))]
        public IConnectivity Connectivity
        {
            get
            {
                return _connectivity;
            }

            set
            {
                // Changing connectivity would replace the services and subscriber, which would
                // orphan the stored subscription handles, so it is refused while subscriptions are
                // active.
                Contract.Requires<InvalidOperationException>(SubscriptionCount == 0,
                    "The point binder connectivity cannot be changed while there are active subscriptions on the binder.");

                // Assigning the same instance leaves the services, the cached actors and the
                // bindings untouched.
                if (ReferenceEquals(value, _connectivity))
                    return;
                IConnectivity oldValue = _connectivity;
                _connectivity = value;
                // Runs after the field is set, because OnConnectivityChange reads the new value
                // through the Connectivity property.
                OnConnectivityChange(oldValue);
            }
        }

        /// <summary>
        /// Gets the default binding group for this component.
        /// </summary>
        ///
        /// <value>
        /// The default binding group.
        /// </value>
        [NotNull]
        [Description("The binding group used with bindings that have no binding group specified.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [InvalidValue(null, typeof (ArgumentNullException))]
        public PointBindingGroup DefaultBindingGroup
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<PointBindingGroup>();
                return (PointBindingGroup) base.DefaultBindingGroup;
            }
        }

        /// <summary>
        /// Gets or sets fastest update rate used when the design is made online.
        /// </summary>
        [PropertyBehavior(true)]
        [Category("Design")]
        [Description("Fastest update rate used when the design is made online.")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409",
            typeof (UITypeEditor))]
        [DefaultValue(DefaultDesignFastestUpdateRate)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int DesignFastestUpdateRate { get; set; }

        /// <summary>
        /// Gets the fifo execution.
        /// </summary>
        [NotNull]
        private FifoExecution FifoExecution
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<FifoExecution>();
                return _lazyFifoExecution.Value;
            }
        }

        /// <summary>
        /// Gets the point reader, creating it from the read point service when needed.
        /// </summary>
        [CanBeNull]
        private IPointReader PointReader
        {
            get
            {
                if (!_pointReaderValid)
                {
                    // Creation is deferred to the first use after a service change; a null service
                    // caches a null reader until the service is replaced.
                    _pointReader = (ReadPointService == null) ? null : ReadPointService.CreateReader();
                    // Marked valid even when the reader is null, so CreateReader is not retried on
                    // every access.
                    _pointReaderValid = true;
                }
                return _pointReader;
            }
        }

        /// <summary>
        /// Gets the point subscriber, creating it from the subscribe point service when needed.
        /// </summary>
        [CanBeNull]
        private IPointSubscriber PointSubscriber
        {
            get
            {
                if (!_pointSubscriberValid)
                {
                    _pointSubscriber = (SubscribePointService == null) ? null : SubscribePointService.CreateSubscriber();
                    _pointSubscriberValid = true;
                    // The handler is attached exactly once per created subscriber; the service
                    // setter detaches it before dropping the subscriber.
                    if (_pointSubscriber != null)
                        _pointSubscriber.PointChanged += PointSubscriberOnPointChanged;
                }
                return _pointSubscriber;
            }
        }

        /// <summary>
        /// Gets the point writer, creating it from the write point service when needed.
        /// </summary>
        [CanBeNull]
        private IPointWriter PointWriter
        {
            get
            {
                if (!_pointWriterValid)
                {
                    // A null service caches a null writer until the service is replaced.
                    _pointWriter = (WritePointService == null) ? null : WritePointService.CreateWriter();
                    _pointWriterValid = true;
                }
                return _pointWriter;
            }
        }

        /// <summary>
        /// Determines whether the operations will be executed outside the calling thread, in the order of arrival.
        /// </summary>
        [PropertyBehavior(true)]
        [Description("Determines whether the operations will be executed outside the calling thread, in the order of arrival.")]
        [DefaultValue(false)]
        [ValidValue(true)]
        [ValidValue(false)]
        public bool QueuedExecution { get; set; }

        /// <summary>
        /// Gets the read point service.
        /// </summary>
        [CanBeNull]
        [PropertyBehavior(true)]
        [DefaultValue(null)]
        [Browsable(false)]
        public IReadPointService ReadPointService
        {
            get
            {
                return _readPointService;
            }

            private set
            {
                if (ReferenceEquals(value, _readPointService))
                    return;

                _readPointService = value;
                // Dropping the reader forces the next access to create one from the new service.
                _pointReader = null;
                _pointReaderValid = false;
            }
        }

        /// <summary>
        /// Gets the subscribe point service.
        /// </summary>
        [CanBeNull]
        [PropertyBehavior(true)]
        [DefaultValue(null)]
        [Browsable(false)]
        public ISubscribePointService SubscribePointService
        {
            get
            {
                return _subscribePointService;
            }

            private set
            {
                if (ReferenceEquals(value, _subscribePointService))
                    return;

                _subscribePointService = value;
                // Detaches from the old subscriber so its change notifications no longer reach
                // this binder.
                if (_pointSubscriber != null)
                    _pointSubscriber.PointChanged -= PointSubscriberOnPointChanged;
                _pointSubscriber = null;
                _pointSubscriberValid = false;
            }
        }

        /// <summary>
        /// Gets the write write service.
        /// </summary>
        [CanBeNull]
        [PropertyBehavior(true)]
        [DefaultValue(null)]
        [Browsable(false)]
        public IWritePointService WritePointService
        {
            get
            {
                return _writePointService;
            }

            private set
            {
                if (ReferenceEquals(value, _writePointService))
                    return;

                _writePointService = value;
                _pointWriter = null;
                _pointWriterValid = false;
            }
        }

        /// <summary>
        /// Gets the attached bindings.
        /// </summary>
        /// <value>
        /// The attached bindings.
        /// </value>
        [NotNull]
        protected IEnumerable<PointBinding> AttachedBindings
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<IEnumerable<PointBinding>>();
                return Bindings.OfType<PointBinding>();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointBinder"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public PointBinder()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PointBinder"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public PointBinder([NotNull] IContainer container)
            : base(container)
        {
            ContractUtils.RequiresNotNull(container, "container");
        }

        /// <summary>
        /// Reads all bindings.
        /// </summary>
        public void Read()
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Read_NotOnline);
            Read(AttachedBindings);
        }

        /// <summary>
        /// Reads the bindings of the specified binding group.
        /// </summary>
        /// <param name="bindingGroup">The binding group.</param>
        public void Read([CanBeNull] PointBindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Read_NotOnline);
            Read(GetGroupBindings(new[] { bindingGroup }));
        }

        /// <summary>
        /// Reads the bindings of the specified binding groups.
        /// </summary>
        /// <param name="bindingGroups">The binding groups.</param>
        public void Read([NotNull] IEnumerable<PointBindingGroup> bindingGroups)
        {
            ContractUtils.RequiresNotNull(bindingGroups, "bindingGroups");
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Read_NotOnline);
            Read(GetGroupBindings(bindingGroups));
        }

        /// <summary>
        /// Subscribes or unsubscribes all bindings.
        /// </summary>
        /// <param name="active">if set to <c>true</c> [active].</param>
        public void Subscribe(bool active)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Subscribe_NotOnline);
            Subscribe(active, AttachedBindings);
        }

        /// <summary>
        /// Subscribes or unsubscribes the bindings of the specified binding group.
        /// </summary>
        /// <param name="active">if set to <c>true</c> [active].</param>
        /// <param name="bindingGroup">The binding group.</param>
        public void Subscribe(bool active, [CanBeNull] PointBindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Subscribe_NotOnline);
            Subscribe(active, GetGroupBindings(new[] { bindingGroup }));
        }

        /// <summary>
        /// Subscribes or unsubscribes the bindings of the specified binding groups.
        /// </summary>
        /// <param name="active">if set to <c>true</c> [active].</param>
        /// <param name="bindingGroups">The binding groups.</param>
        public void Subscribe(bool active, [NotNull] IEnumerable<PointBindingGroup> bindingGroups)
        {
            ContractUtils.RequiresNotNull(bindingGroups, "bindingGroups");
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Subscribe_NotOnline);
            Subscribe(active, GetGroupBindings(bindingGroups));
        }

        /// <summary>
        /// Gets the attached bindings of the specified binding groups; a binding without a binding group belongs
        /// to the default binding group, and a null group stands for the default binding group too.
        /// </summary>
        [NotNull]
        private List<PointBinding> GetGroupBindings([NotNull] IEnumerable<PointBindingGroup> bindingGroups)
        {
            // Groups are matched by reference, as their Equals compares their settings.
            List<AbstractBindingGroup> groups = bindingGroups.Select(group => (AbstractBindingGroup)group ?? DefaultBindingGroup).ToList();
            return AttachedBindings.Where(binding =>
                groups.Any(group => ReferenceEquals(group, binding.BindingGroup ?? DefaultBindingGroup))).ToList();
        }

        /// <summary>
        /// Writes all bindings.
        /// </summary>
        public void Write()
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Write_NotOnline);
            Write(AttachedBindings);
        }

        /// <summary>
        /// Writes the bindings of the specified binding group.
        /// </summary>
        /// <param name="bindingGroup">The binding group.</param>
        public void Write([CanBeNull] PointBindingGroup bindingGroup)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Write_NotOnline);
            Write(GetGroupBindings(new[] { bindingGroup }));
        }

        /// <summary>
        /// Writes the bindings of the specified binding groups.
        /// </summary>
        /// <param name="bindingGroups">The binding groups.</param>
        public void Write([NotNull] IEnumerable<PointBindingGroup> bindingGroups)
        {
            Contract.Requires<InvalidOperationException>(Online, Resource1.PointBinder_Write_NotOnline);
            ContractUtils.RequiresNotNull(bindingGroups, "bindingGroups");
            Write(GetGroupBindings(bindingGroups));
        }

        /// <summary>
        /// Binds the specified binding.
        /// </summary>
        /// <param name="binding">The binding.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public override void Bind([NotNull] IAbstractBinding binding)
        {
            // Only PointBinding instances are accepted; any other binding type is rejected with an
            // ArgumentException.
            var pointBinding = binding as PointBinding;
            if (pointBinding != null)
                AttachBinding(pointBinding);
            else
                throw new ArgumentException(
                    string.Format(CultureInfo.CurrentCulture, Resource1.PointBinder_Bind_InvalidBindingType, binding.GetType()),
                    "binding");
        }

        /// <summary>
        /// Creates the binding.
        /// </summary>
        /// <param name="bindingType">Type of the binding.</param>
        /// <returns>
        /// The binding.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public override IAbstractBinding CreateBinding(Type bindingType)
        {
            // The exact type is required; a subclass of PointBinding is rejected.
            if (bindingType == typeof (PointBinding))
                return CreatePointBinding();
            throw new ArgumentException(
                string.Format(CultureInfo.CurrentCulture, Resource1.PointBinder_CreateBinding_InvalidBindingType, bindingType),
                "bindingType");
        }

        /// <summary>
        /// Gets the binding types.
        /// </summary>
        /// <returns>
        /// The binding types.
        /// </returns>
        [NotNull]
        public override IEnumerable<Type> GetBindingTypes()
        {
            return new[] {typeof (PointBinding)};
        }

        [SecuritySafeCritical]
        protected internal void Read([NotNull] IEnumerable<PointBinding> pointBindings)
        {
            ContractUtils.RequiresNotNull(pointBindings, "pointBindings");
            // The read service must be present at request time; if connectivity changes before
            // queued work runs, InternalRead rechecks it.
            ContractUtils.RequiresNotNullState(ReadPointService, Resource1.PointBinder_Read_ReadPointService_Null);

            // Called before queuing, so a request made while loading fails at once on the caller's
            // thread.
            PreventDuringLoadingState();

            // When online the work is queued through FifoExecution, so reads, subscribes and
            // writes run in the order they were requested.
            if (Online)
                FifoExecution.QueueUserWorkItem(state => InternalRead(pointBindings));
            else
                InternalRead(pointBindings);
        }

        /// <summary>
        /// Subscribes the specified bindings.
        /// </summary>
        /// <param name="active">if set to <c>true</c> [active].</param>
        /// <param name="pointBindings">The bindings.</param>
        [SecuritySafeCritical]
        protected internal void Subscribe(bool active, [NotNull] IEnumerable<PointBinding> pointBindings)
        {
            ContractUtils.RequiresNotNull(pointBindings, "pointBindings");
            ContractUtils.RequiresNotNullState(SubscribePointService,
                Resource1.PointBinder_Subscribe_SubscribePointService_Null);

            PreventDuringLoadingState();

            // Subscribe follows the same queuing rule as Read so that subscribe and unsubscribe
            // requests keep their order relative to reads and writes.
            if (Online)
            {
                // The subscriber is created on the caller's thread, so a refusal (e.g. a licence not granted)
                // reaches the caller rather than a pool thread; without a subscriber there is nothing to unsubscribe.
                if (active)
                    GC.KeepAlive(PointSubscriber);
                else if (!_pointSubscriberValid)
                    return;
                FifoExecution.QueueUserWorkItem(state => InternalSubscribe(active, pointBindings));
            }
            else
                InternalSubscribe(active, pointBindings);
        }

        /// <summary>
        /// Writes the specified bindings.
        /// </summary>
        /// <param name="pointBindings">The bindings.</param>
        [SecuritySafeCritical]
        protected internal void Write([NotNull] IEnumerable<PointBinding> pointBindings)
        {
            ContractUtils.RequiresNotNull(pointBindings, "pointBindings");
            ContractUtils.RequiresNotNullState(WritePointService,
                Resource1.PointBinder_Write_WritePointService_Null);

            PreventDuringLoadingState();

            // Write follows the same queuing rule as Read, so a write is never reordered ahead of
            // an earlier read.
            if (Online)
                FifoExecution.QueueUserWorkItem(state => InternalWrite(pointBindings));
            else
                InternalWrite(pointBindings);
        }

        /// <summary>
        /// Constructs this object.
        /// </summary>
        protected override void Construct()
        {
            base.Construct();
            // The default is applied after base construction so that it is in place before any
            // designer reads it.
            DesignFastestUpdateRate = DefaultDesignFastestUpdateRate;
        }

        /// <summary>
        /// Creates the binding groups.
        /// </summary>
        /// <returns>
        /// The binding groups.
        /// </returns>
        [NotNull]
        protected override IEnumerable<AbstractBindingGroup> CreateBindingGroups()
        {
            // The live collection is returned, so groups added later are visible to the base
            // class.
            return _bindingGroups;
        }

        /// <summary>
        /// Creates the default binding group.
        /// </summary>
        /// <returns>
        /// The binding group.
        /// </returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [NotNull]
        protected override AbstractBindingGroup CreateDefaultBindingGroup()
        {
            ContractUtils.EnsuresNotNullResult<AbstractBindingGroup>();

            return new PointBindingGroup();
        }

        [SecurityCritical]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected void ExecuteOperation([NotNull] Action operation)
        {
            ContractUtils.RequiresNotNull(operation, "operation");

            // In design mode operations are silently dropped.
            if (DesignMode)
                return;

            // With queued execution the operation runs on a thread pool thread with no ordering
            // guarantee, unlike FifoExecution.
            if (QueuedExecution)
                ThreadPool.QueueUserWorkItem(state => operation(), null);
            else
                operation();
        }

        /// <summary>
        /// Raise the <see cref="BinderBase.OnlineChanging"/> event.
        /// </summary>
        /// <param name="newValue">If set to <b>true</b> caller wants to set the <see cref="BinderBase.Online"/> property to <b>true</b>.</param>
        protected override void OnOnlineChanging(bool newValue)
        {
            base.OnOnlineChanging(newValue);
            // The tick count wraps after about 49.7 days, so compare it by subtraction rather than
            // ordering.
            if (DesignMode & Online)
                _lastDesignUpdate = Environment.TickCount;
        }

        /// <summary>
        /// Raises the <see cref="NotSupported" /> event.
        /// </summary>
        /// <param name="e">The <see cref="PointNotSupportedEventArgs"/> instance containing the event data.</param>
        private void RaiseNotSupported([NotNull] PointNotSupportedEventArgs e)
        {
            ContractUtils.RequiresNotNull(e, "e");
            EventUtilities.InvokeIfNotNull(NotSupported, this, e);
        }

        /// <summary>
        /// Raises the <see cref="NotSupported"/> event.
        /// </summary>
        /// <param name="pointBinding">The point binding.</param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected void RaiseNotSupported([NotNull] PointBinding pointBinding)
        {
            ContractUtils.RequiresNotNull(pointBinding, "pointBinding");
            RaiseNotSupported(new PointNotSupportedEventArgs(pointBinding));
        }

        /// <summary>
        /// Raises the <see cref="UpdateFailure" /> event.
        /// </summary>
        /// <param name="e">The <see cref="PointUpdateFailureEventArgs"/> instance containing the event data.</param>
        private void RaiseUpdateFailure([NotNull] PointUpdateFailureEventArgs e)
        {
            ContractUtils.RequiresNotNull(e, "e");
            EventUtilities.InvokeIfNotNull(UpdateFailure, this, e);
        }

        /// <summary>
        /// Raises the <see cref="UpdateFailure"/> event.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="pointBinding">The point binding.</param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected void RaiseUpdateFailure([NotNull] Exception exception, [NotNull] PointBinding pointBinding)
        {
            ContractUtils.RequiresNotNull(exception, "exception");
            ContractUtils.RequiresNotNull(pointBinding, "pointBinding");
            RaiseUpdateFailure(new PointUpdateFailureEventArgs(exception, pointBinding));
        }

        /// <summary>
        /// Determines whether the binding groups should be serialized.
        /// </summary>
        /// <returns>
        /// true if there are any binding groups, false otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected bool ShouldSerializeBindingGroups()
        {
            // An empty collection is not written by the designer serializer.
            return BindingGroups.Count != 0;
        }

        /// <summary>
        /// Determines whether the default binding group should be serialized.
        /// </summary>
        /// <returns>
        /// true if the default binding group should be serialized, false otherwise.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected bool ShouldSerializeDefaultBindingGroup()
        {
            return base.ShouldSerializeDefaultBindingGroup();
        }

        /// <summary>
        /// Sets the operation value.
        /// </summary>
        /// <param name="arguments">The arguments.</param>
        /// <param name="bindings">The bindings.</param>
        /// <param name="succeededFunc">The succeeded function.</param>
        private void SetResultAndOutputArguments([NotNull] object arguments, [NotNull] IEnumerable<PointBinding> bindings,
            [NotNull] Func<object, object, bool> succeededFunc)
        {
            ContractUtils.RequiresNotNull(arguments, "arguments");
            ContractUtils.RequiresNotNull(bindings, "bindings");
            ContractUtils.RequiresNotNull(succeededFunc, "succeededFunc");

            // The success flag is evaluated once for the arguments and applied to every binding,
            // and it is called with a null point.
            bool succeeded = succeededFunc(null, arguments);
            foreach (PointBinding binding in bindings)
            {
                binding.Result = succeeded;
                LinkingTarget argumentLinkingTarget = binding.ArgumentLinkingTarget;
                if (ObjectLinkingUtilities.IsValidResultOrOutput(argumentLinkingTarget))
                {
                    try
                    {
                        argumentLinkingTarget.SetValue(arguments, ObjectLinkingAspectIdentifiers.All);
                    }
                    catch (Exception exception)
                    {
                        RaiseUpdateFailure(exception, binding);
                    }
                }
            }

            // Linking targets are refreshed once after all bindings are updated rather than once
            // per binding.
            LinkingExtender.Default.Update(this, ObjectLinkingAspectIdentifiers.All, null, null);
        }

        /// <summary>
        /// Collects the inputs and prepares output retrieval.
        /// </summary>
        /// <param name="argumentDirections">The argument directions.</param>
        /// <param name="succeededFunc">The succeeded function.</param>
        /// <param name="operationDictionary">The operation dictionary.</param>
        /// <param name="retrieveOutputActionList">The retrieve output action list.</param>
        private void CollectInputsAndPrepareOutputsRetrieval(ArgumentDirections argumentDirections,
            [CanBeNull] Func<object, object, bool> succeededFunc,
            [NotNull] IDictionary<OperationKey, OperationValue> operationDictionary,
            [CanBeNull] out List<Action> retrieveOutputActionList)
        {
            // Result or output retrieval needs a success function; a null one is allowed only when
            // neither direction is requested.
            Contract.Requires<ArgumentException>(
                (succeededFunc != null) ||
                ((argumentDirections & (ArgumentDirections.Result | ArgumentDirections.Output)) == 0));
            ContractUtils.RequiresNotNull(operationDictionary, "operationDictionary");

            retrieveOutputActionList = null;

            foreach (KeyValuePair<OperationKey, OperationValue> pair in operationDictionary.ToList())
            {
                // Get input values for this group of operations
                OperationKey operationKey = pair.Key;
                OperationValue operationValue = pair.Value;
                object arguments = operationValue.Arguments;
                foreach (PointBinding binding in operationValue.BindingList)
                {
                    // Each binding may narrow the requested directions, so one group can mix
                    // bindings that give input and bindings that take results.
                    ArgumentDirections effectiveDirections = binding.EffectiveDirections(argumentDirections);
                    LinkingTarget argumentLinkingTarget = binding.ArgumentLinkingTarget;
                    // An input that cannot be read leaves the group out: its operation is not
                    // invoked, and no result or output is retrieved for it.
                    if (((effectiveDirections & ArgumentDirections.Input) != 0) && !CollectInput(binding, arguments))
                        operationDictionary.Remove(operationKey);
                    if ((effectiveDirections & (ArgumentDirections.Result | ArgumentDirections.Output)) != 0)
                    {
                        // Prepare the postponed operation of reading result and output value
                        if (retrieveOutputActionList == null)
                            retrieveOutputActionList = new List<Action>();
                        // The binding, target and arguments are captured per iteration; the
                        // closure runs later, after the operations, in the fourth pass of Operate.
                        retrieveOutputActionList.Add(
                            () =>
                            {
                                if (operationDictionary.ContainsKey(operationKey))
                                    RetrieveResultAndOutput(binding, argumentLinkingTarget, arguments,
                                        succeededFunc, effectiveDirections);
                            });
                    }
                } // end foreach binding
            } // end foreach operationValue
        }

        [SecurityCritical]
        private void Operate<TPointActor>([NotNull] IEnumerable<PointBinding> pointBindings,
            [NotNull] Predicate<PointBinding> bindingPredicate, [NotNull] Func<PointBinding, object> getParametersFunc,
            [NotNull] Predicate<object> supportsPredicate, [NotNull] Func<object, Type> getArgumentsTypeFunc,
            [NotNull] TPointActor actor, ArgumentDirections argumentDirections,
            [NotNull] Action<TPointActor, OperationKey, OperationValue> action,
            [CanBeNull] Func<object, object, bool> succeededFunc)
            where TPointActor : IPointActor
        {
            ContractUtils.RequiresNotNull(pointBindings, "pointBindings");
            ContractUtils.RequiresNotNull(bindingPredicate, "bindingPredicate");
            ContractUtils.RequiresNotNull(supportsPredicate, "supportsPredicate");
            ContractUtils.RequiresNotNull(getParametersFunc, "getParametersFunc");
            ContractUtils.RequiresNotNull(getArgumentsTypeFunc, "getArgumentsTypeFunc");
            ContractUtils.RequiresNotNull(actor, "actor");
            ContractUtils.RequiresNotNull(action, "action");
            Contract.Requires<ArgumentException>(
                (succeededFunc != null) ||
                ((argumentDirections & (ArgumentDirections.Result | ArgumentDirections.Output)) == 0));

            //
            // First pass: group the bindings by points and parameters.
            //
            Dictionary<OperationKey, OperationValue> operationDictionary = AssembleOperationDictionary(
                supportsPredicate, getParametersFunc, getArgumentsTypeFunc,
                pointBindings.Where(binding => bindingPredicate(binding)).Where(binding => binding.Point != null));


            //
            // Second pass: collect all inputs and prepare output retrieval:
            //
            List<Action> retrieveOutputActionList;
            // Inputs are copied into the shared arguments before any operation runs, so every
            // operation sees the inputs of all bindings in its group.
            CollectInputsAndPrepareOutputsRetrieval(argumentDirections, succeededFunc, operationDictionary,
                out retrieveOutputActionList);

            //
            // Third pass: Perform the operations:
            //
            foreach (var pair in operationDictionary)
            {
                try
                {
                    // A failure is reported against only the first binding of the group, even
                    // though every binding in the group shared the failed operation.
                    action(actor, pair.Key, pair.Value);
                }
                catch (Exception exception)
                {
                    // Update failed
                    RaiseUpdateFailure(exception, pair.Value.BindingList[0]);
                }
            } // end foreach kvp

            //
            // Fourth pass: Retrieve results and outputs:
            //
            if (retrieveOutputActionList != null)
                retrieveOutputActionList.ForEach(retrieveOutputAction => retrieveOutputAction());
        }

        private bool RetrieveResultAndOutput([NotNull] PointBinding pointBinding,
            [NotNull] LinkingTarget argumentLinkingTarget, [NotNull] object arguments,
            [NotNull] Func<object, object, bool> succeededFunc, ArgumentDirections effectiveDirections)
        {
            ContractUtils.RequiresNotNull(pointBinding, "pointBinding");
            ContractUtils.RequiresNotNull(argumentLinkingTarget, "argumentLinkingTarget");
            ContractUtils.RequiresNotNull(arguments, "arguments");
            ContractUtils.RequiresNotNull(succeededFunc, "succeededFunc");

            return pointBinding.RetrieveResultAndOutput(argumentLinkingTarget, arguments, succeededFunc,
                effectiveDirections);
        }

        /// <summary>
        /// Called when connectivity changes.
        /// </summary>
        /// <param name="oldValue">The old value.</param>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "oldValue")]
        private void OnConnectivityChange([CanBeNull] IConnectivity oldValue)
        {
            if (Connectivity != null)
            {
                // Normal
                ReadPointService = Connectivity.GetService<IReadPointService>();
                SubscribePointService = Connectivity.GetService<ISubscribePointService>();
                WritePointService = Connectivity.GetService<IWritePointService>();
            }
            else
            {
                // Nulling it out
                ReadPointService = null;
                SubscribePointService = null;
                WritePointService = null;
            }

            // Pass the change to the bindings attached to this component
            AttachedBindings.ForEach(pointBinding => pointBinding.CurrentConnectivity = Connectivity);
        }

        private void PointSubscriberOnPointChanged([NotNull] object sender,
            [NotNull] PointChangedEventArgs pointChangedEventArgs)
        {
            ContractUtils.RequiresNotNull(sender, "sender");
            ContractUtils.RequiresNotNull(pointChangedEventArgs, "pointChangedEventArgs");
            ContractUtils.RequiresNotNull(pointChangedEventArgs.State, "pointChangedEventArgs.State");
            ContractUtils.RequiresNotNullState(SubscribePointService,
                Resource1.PointBinder_PointSubscriberOnPointChanged_SubscribePointService_Null);

            // Notifications that arrive while updates are disabled are dropped rather than
            // deferred.
            if (!UpdateEnabled)
                return;

            foreach (PointBinding pointBinding in (List<PointBinding>) pointChangedEventArgs.State)
                pointBinding.HandleExternalChange(pointChangedEventArgs.Arguments);
        }

        /// <summary>
        /// Assembles the operation dictionary that groups the collection of input parameters with a corresponding point.
        /// </summary>
        /// <param name="supportsPredicate">Function that determines if the point is supported. Predicate returning true if the point is supported,
        /// false otherwise.</param>
        /// <param name="getParametersFunc">Function returning parameters for the given point binding.</param>
        /// <param name="getArgumentsTypeFunc">Function that determines the effective argument type for a given point. Predicate returning the type of the arguments.</param>
        /// <param name="pointBindings">The bindings.</param>
        /// <returns>
        /// The operation dictionary.
        /// </returns>
        [NotNull]
        private Dictionary<OperationKey, OperationValue> AssembleOperationDictionary(
            [NotNull] Predicate<object> supportsPredicate, [NotNull] Func<PointBinding, object> getParametersFunc,
            [NotNull] Func<object, Type> getArgumentsTypeFunc, [NotNull] IEnumerable<PointBinding> pointBindings)
        {
            ContractUtils.RequiresNotNull(supportsPredicate, "supportsPredicate");
            ContractUtils.RequiresNotNull(getParametersFunc, "getParametersFunc");
            ContractUtils.RequiresNotNull(getArgumentsTypeFunc, "getArgumentsTypeFunc");
            ContractUtils.RequiresNotNull(pointBindings, "pointBindings");
            ContractUtils.EnsuresNotNullResult<Dictionary<OperationKey, OperationValue>>();

            var operationDictionary = new Dictionary<OperationKey, OperationValue>();

            foreach (PointBinding binding in pointBindings)
            {
                object parameters = getParametersFunc(binding);
                object point = binding.Point;

                // An unsupported point raises NotSupported and is left out of the dictionary, so
                // no operation runs for it.
                if (!supportsPredicate(point))
                {
                    var pointNotSupportedEventArgs = new PointNotSupportedEventArgs(binding);
                    RaiseNotSupported(pointNotSupportedEventArgs);
                    continue;
                }

                // Create a key combining the point and parameters
                var operationKey = new OperationKey(point, parameters);

                OperationValue operationValue;
                if (!operationDictionary.TryGetValue(operationKey, out operationValue))
                {
                    // The arguments type is requested only for the first binding of each key;
                    // later bindings with the same key reuse that instance.
                    Type argumentsType = getArgumentsTypeFunc(point);

                    // The arguments type needs a public parameterless constructor, otherwise
                    // Activator throws and the whole batch aborts before any operation runs.
                    object arguments = Activator.CreateInstance(argumentsType);

                    operationValue = new OperationValue(arguments);
                    operationDictionary.Add(operationKey, operationValue);
                }
                operationValue.BindingList.Add(binding);
            }
            return operationDictionary;
        }

        /// <summary>
        /// Collects the input value and stores it to its target.
        /// </summary>
        /// <param name="pointBinding">The point binding.</param>
        /// <param name="argumentLinkingTarget">The result linking target.</param>
        /// <returns>
        /// true if it was read, false otherwise.
        /// </returns>
        private bool CollectInput([NotNull] PointBinding pointBinding,
            [NotNull] object arguments)
        {
            ContractUtils.RequiresNotNull(pointBinding, "pointBinding");
            ContractUtils.RequiresNotNull(arguments, "arguments");

            // Stays false when copying fails, so the caller can tell that the binding had no
            // input.
            bool requiresInput = false;
            try
            {
                LinkingUtilities.CopyTo(pointBinding.DataSource, pointBinding.ArgumentsPath, arguments,
                    ObjectLinkingAspectIdentifiers.All);
                requiresInput = true;
            } catch (Exception exception)
            {
                // Value cannot be read, don't invoke the operation
                RaiseUpdateFailure(exception, pointBinding);
            }
            return requiresInput;
        }

        /// <summary>
        /// Creates the point binding.
        /// </summary>
        /// <returns>
        /// The point binding.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        private PointBinding CreatePointBinding()
        {
            ContractUtils.EnsuresNotNullResult<PointBinding>();

            return new PointBinding();
        }

        private void InternalRead([NotNull] IEnumerable<PointBinding> pointBindings)
        {
            ContractUtils.RequiresNotNull(pointBindings, "pointBindings");
            // Queued work may run after connectivity was cleared, so the service is required again
            // at execution time.
            Contract.Requires<InvalidOperationException>(ReadPointService != null);

            Operate(pointBindings, /* bindingPredicate */
                binding => binding.DoesExecuteOperation(PointBindingOperations.Read), /* getParametersFunc */
                binding => binding.ReadParameters, /* supportsPredicate */
                point => ReadPointService.Supports(point), /* getArgumentsTypeFunc */
                point => ReadPointService.GetArgumentsType(point), PointReader,
                ArgumentDirections.Input | ArgumentDirections.Result | ArgumentDirections.Output,
                (actor, operationKey, operationValue) =>
                    actor.Read(operationKey.Point, operationKey.Parameters, operationValue.Arguments),
                (point, arguments) =>
                    ReadPointService.Succeeded(point, arguments));
        }

        private void InternalSubscribe(bool active, [NotNull] IEnumerable<PointBinding> pointBindings)
        {
            ContractUtils.RequiresNotNull(pointBindings, "pointBindings");
            Contract.Requires<InvalidOperationException>(SubscribePointService != null);

            if (active)
            {
                // Only bindings not yet subscribed are subscribed, so repeated Subscribe(true)
                // calls do not create duplicate subscriptions.
                Operate(pointBindings, /* bindingPredicate */
                    binding => binding.DoesExecuteOperation(PointBindingOperations.Subscribe) && !binding.IsSubscribed,
                    /* getParametersFunc */ binding => binding.SubscribeParameters, /* supportsPredicate */
                    point => SubscribePointService.Supports(point), /* getArgumentsTypeFunc */
                    point => SubscribePointService.GetArgumentsType(point), PointSubscriber,
                    ArgumentDirections.Result, SubscribePoint,
                    (point, arguments) =>
                        SubscribePointService.Succeeded(point, arguments));
            }
            else
            {
                // Only subscribed bindings are unsubscribed; others are skipped without a service
                // call.
                Operate(pointBindings, /* bindingPredicate */
                    binding => binding.DoesExecuteOperation(PointBindingOperations.Subscribe) && binding.IsSubscribed,
                    /* getParametersFunc */ binding => binding.SubscribeParameters, /* supportsPredicate */
                    point => SubscribePointService.Supports(point), /* getArgumentsTypeFunc */
                    point => SubscribePointService.GetArgumentsType(point), PointSubscriber,
                    ArgumentDirections.Result, UnsubscribePoint,
                    (point, arguments) =>
                        SubscribePointService.Succeeded(point, arguments));
            } // end if
        }

        private void InternalWrite([NotNull] IEnumerable<PointBinding> pointBindings)
        {
            ContractUtils.RequiresNotNull(pointBindings, "pointBindings");
            Contract.Requires<InvalidOperationException>(WritePointService != null);

            Operate(pointBindings, /* bindingPredicate */
                binding => binding.DoesExecuteOperation(PointBindingOperations.Write), /* getParametersFunc */
                binding => binding.WriteParameters, /* supportsPredicate */
                point => WritePointService.Supports(point), /* getArgumentsTypeFunc */
                point => WritePointService.GetArgumentsType(point), PointWriter,
                ArgumentDirections.Input | ArgumentDirections.Result | ArgumentDirections.Output,
                (actor, operationKey, operationValue) =>
                    actor.Write(operationKey.Point, operationKey.Parameters, operationValue.Arguments),
                (point, arguments) =>
                    WritePointService.Succeeded(point, arguments));
        }

        [ContractInvariantMethod]
        [UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(_bindingGroups != null);
            Contract.Invariant(_lazyFifoExecution != null);
            Contract.Invariant(_subscriptionHandleDictionary != null);
        }

        [SecurityCritical]
        private void SubscribePoint([NotNull] IPointSubscriber pointSubscriber, OperationKey operationKey,
            OperationValue operationValue)
        {
            ContractUtils.RequiresNotNull(pointSubscriber, "pointSubscriber");
            // The bindings sharing the subscription come back as the state of its changes.
            int subscriptionHandle = pointSubscriber.Subscribe(operationValue.BindingList, operationKey.Point, operationKey.Parameters,
                operationValue.Arguments);

            // The handle is stored per point and parameters pair, so a second subscribe with an
            // equal key overwrites the earlier handle and only the latest one can be unsubscribed.
            _subscriptionHandleDictionary[operationKey] = subscriptionHandle;
            // Every binding that shares the key is marked subscribed, because one service
            // subscription serves all of them.
            operationValue.BindingList.ForEach(binding => binding.IsSubscribed = true);
        }

        [SecurityCritical]
        private void UnsubscribePoint([NotNull] IPointSubscriber pointSubscriber, OperationKey operationKey,
            OperationValue operationValue)
        {
            ContractUtils.RequiresNotNull(pointSubscriber, "pointSubscriber");
            int subscriptionHandle;
            // When no handle was recorded for the key, nothing is unsubscribed and the bindings
            // keep IsSubscribed set, so they remain candidates for the next unsubscribe.
            if (_subscriptionHandleDictionary.TryGetValue(operationKey, out subscriptionHandle))
            {
                pointSubscriber.Unsubscribe(subscriptionHandle);
                _subscriptionHandleDictionary.Remove(operationKey);
                operationValue.BindingList.ForEach(binding => binding.IsSubscribed = false);
            }
        }

        /// <summary>
        /// Identifies an operation by its point and parameters.
        /// </summary>
        private struct OperationKey
        {
            [NotNull]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private readonly object _parameters;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [NotNull]
            private readonly object _point;

            /// <summary>
            /// Both parts must be non-null because Equals and GetHashCode call into them without
            /// checks.
            /// </summary>
            public OperationKey([NotNull] object point, [NotNull] object parameters)
            {
                ContractUtils.RequiresNotNull(point, "point");
                ContractUtils.RequiresNotNull(parameters, "parameters");
                _point = point;
                _parameters = parameters;
            }

            [NotNull]
            public object Parameters
            {
                get
                {
                    ContractUtils.EnsuresNotNullResult<object>();
                    return _parameters;
                }
            }

            [NotNull]
            public object Point
            {
                get
                {
                    ContractUtils.EnsuresNotNullResult<object>();
                    return _point;
                }
            }

            public override bool Equals([CanBeNull] object obj)
            {
                if (ReferenceEquals(null, obj))
                    return false;
                // A boxed OperationKey is the only type that passes this check, so the cast below
                // cannot fail.
                if (obj.GetType() != GetType())
                    return false;
                var other = (OperationKey) obj;
                // Keys compare by Equals on point and parameters, so two bindings with equal but
                // distinct point and parameter objects share one operation and one arguments
                // instance.
                return Point.Equals(other.Point) && Parameters.Equals(other.Parameters);
            }

            public override int GetHashCode()
            {
                // Combines the two hashes with the multiplier 397 so that swapping point and
                // parameters gives a different hash; for example hashes 2 and 5 give (2*397)^5 =
                // 799 while 5 and 2 give (5*397)^2 = 1987.
                return (Point.GetHashCode() * 397) ^ Parameters.GetHashCode();
            }

            public override string ToString()
            {
                return string.Format(CultureInfo.InvariantCulture, "{0},{1}", Point, Parameters);
            }

            [UsedImplicitly]
            [ContractInvariantMethod]
            private void ObjectInvariant()
            {
                Contract.Invariant(_parameters != null);
                Contract.Invariant(_point != null);
            }
        }

        /// <summary>
        /// Holds the arguments of an operation and the bindings that share it.
        /// </summary>
        private struct OperationValue
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [NotNull]
            private readonly object _arguments;

            [NotNull]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private readonly List<PointBinding> _bindingList;

            public OperationValue([NotNull] object arguments)
            {
                ContractUtils.RequiresNotNull(arguments, "arguments");
                _arguments = arguments;
                // The list is created here, so a default OperationValue has a null list; only this
                // constructor yields a usable value.
                _bindingList = new List<PointBinding>();
            }

            [NotNull]
            public object Arguments
            {
                get
                {
                    ContractUtils.EnsuresNotNullResult<object>();
                    return _arguments;
                }
            }

            [NotNull]
            public List<PointBinding> BindingList
            {
                get
                {
                    ContractUtils.EnsuresNotNullResult<List<PointBinding>>();
                    return _bindingList;
                }
            }

            [ContractInvariantMethod]
            [UsedImplicitly]
            private void ObjectInvariant()
            {
                Contract.Invariant(_arguments != null);
                Contract.Invariant(_bindingList != null);
            }
        }
    }
}
