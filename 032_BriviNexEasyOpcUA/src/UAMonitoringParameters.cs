using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Threading;

using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.TypeConverting;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml.Serialization;

namespace BriviNex.EasyOpc.UA
{
    #region Interface _UAMonitoringParameters

    /// <summary>
    /// COM interface for <see cref="UAMonitoringParameters"/>.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Guid("EA21862B-3E15-47A3-A45F-4A259417EA48")]
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces")]
    public interface _UAMonitoringParameters : _Parameters
    {
        #region Interface _Parameters

        // Annotations are not copied over via inheritance, so we try to keep some in here.

        // Inherited from: _Parameters
        [DispId(1767325041)]
        new string DisplayString
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [return: NotNull]
            [SuppressMessage("Microsoft.Security", "CA2119:SealMethodsThatSatisfyPrivateInterfaces")]
            get;
        }

        // Inherited from: _Parameters
        [DispId(1767325043)]
        new string StandardName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [return: NotNull]
            get;
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: NotNull]
            set;
        }

        /// <summary>
        /// This is redeclared so that COM clients can call GetType through this interface.
        /// </summary>
        new Type GetType();

        #endregion
    }

    #endregion

    /// <summary>
    /// Contains monitoring parameters (such as the sampling interval, and optional data change filter).
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAMonitoringParameters))]
    [ComVisible(true)]
    [Guid("1517B3D6-C70D-462A-9C36-5A3C32C32A85")]
    [Description("Contains monitoring parameters (such as the sampling interval, and optional data change filter).")]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAMonitoringParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UAMonitoringParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAMonitoringParameters : Parameters, _UAMonitoringParameters, INotifyPropertyChanged
    {
        #region Public Constants

        /// <summary>
        /// The default <see cref="DataChangeFilter"/> (null).
        /// </summary>
        public const UADataChangeFilter DefaultDataChangeFilter = null;

        /// <summary>
        /// The default queue size (measured in number of elements). Default is 0.
        /// </summary>
        public const int DefaultQueueSize = 0;

        /// <summary>
        /// The default sampling interval value (measured in milliseconds).
        /// </summary>
        public const int DefaultSamplingInterval = 1000;

        #endregion

        #region Private Fields

        // Handlers are not serialized, so a deserialized instance starts with no subscribers.
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        private bool _constructed;
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UADataChangeFilter _dataChangeFilter;

        private int _queueSize;

        private int _samplingInterval;

        #endregion

        #region Construction

        /* There are several reasons why we need a public parameterless constructor. One reason is to enable the type
         * to have constant default parameters in method parameter declarations. */

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoringParameters"/> class.
        /// </summary>
        public UAMonitoringParameters()
            : this(DefaultSamplingInterval)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoringParameters"/> class.
        /// </summary>
        /// <param name="samplingInterval">The fastest rate at which the monitored items should be accessed and
        /// evaluated (in milliseconds).</param>
        public UAMonitoringParameters(int samplingInterval)
            : this(samplingInterval, DefaultDataChangeFilter)
        {
            // Each overload repeats the precondition so that its own contract states it, even
            // though the chained constructor checks it again.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoringParameters"/> class.
        /// </summary>
        /// <param name="samplingInterval">The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).</param>
        /// <param name="dataChangeFilter">Optional data change filter.</param>
        public UAMonitoringParameters(int samplingInterval, [CanBeNull] UADataChangeFilter dataChangeFilter)
            : this(samplingInterval, dataChangeFilter, DefaultQueueSize)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoringParameters"/> class.
        /// </summary>
        /// <param name="samplingInterval">The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).</param>
        /// <param name="dataChangeFilter">Optional data change filter.</param>
        /// <param name="queueSize">The requested size of the MonitoredItem queue.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAMonitoringParameters(int samplingInterval, [CanBeNull] UADataChangeFilter dataChangeFilter, int queueSize)
        {
            // Both arguments are validated before any property is assigned, so a rejected value
            // leaves no partly built instance and raises no events.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
            UAUtilities.ValidateQueueSize(queueSize, nameof(queueSize));
            SamplingInterval = samplingInterval;
            DataChangeFilter = dataChangeFilter;
            QueueSize = queueSize;
            // This is set last so that the property assignments above run in "constructing" mode.
            _constructed = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoringParameters"/> class.
        /// </summary>
        /// <param name="monitoringParameters">The monitoring parameters.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAMonitoringParameters([NotNull] UAMonitoringParameters monitoringParameters)
            : this(
                monitoringParameters.SamplingInterval,
                CloneDataChangeFilter(monitoringParameters.DataChangeFilter),
                monitoringParameters.QueueSize)
        {
            ContractUtils.RequiresNotNull(monitoringParameters, nameof(monitoringParameters));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Default monitoring parameters instance.
        /// </summary>
        [NotNull]
        public static UAMonitoringParameters Default
        {
            // Each call returns a new instance, so a caller that edits the result does not change
            // what other callers get.
            get
            {
                ContractUtils.EnsuresNotNullResult<UAMonitoringParameters>();
                // The defaults are a sampling interval of 1000 ms, no data change filter and a
                // queue size of 0.
                return new UAMonitoringParameters();
            }
        }

        #endregion

        #region Public Operators

        /// <summary>
        /// The equality operator.
        /// </summary>
        /// <param name="monitoringParameters1">The first monitoring parameters instance.</param>
        /// <param name="monitoringParameters2">The second monitoring parameters instance.</param>
        /// <returns>
        /// True if the instances are equal.
        /// </returns>
        public static bool operator ==(
            [CanBeNull] UAMonitoringParameters monitoringParameters1,
            [CanBeNull] UAMonitoringParameters monitoringParameters2)
        {
            // This also covers both operands being null, which counts as equal.
            if (ReferenceEquals(monitoringParameters1, monitoringParameters2))
                return true;
            // Exactly one side is null at this point, so the result is unequal without calling
            // Equals on a null reference.
            if (ReferenceEquals(monitoringParameters1, null) || ReferenceEquals(monitoringParameters2, null))
                return false;
            return monitoringParameters1.Equals(monitoringParameters2);
        }

        /// <summary>
        /// The inequality operator.
        /// </summary>
        /// <param name="monitoringParameters1">The first monitoring parameters instance.</param>
        /// <param name="monitoringParameters2">The second monitoring parameters instance.</param>
        /// <returns>
        /// True if the instances are not equal.
        /// </returns>
        public static bool operator !=(
            [CanBeNull] UAMonitoringParameters monitoringParameters1,
            [CanBeNull] UAMonitoringParameters monitoringParameters2)
        {
            return !(monitoringParameters1 == monitoringParameters2);
        }

        /// <summary>
        /// Converting operator - from System.Int32 value.
        /// </summary>
        /// <param name="samplingInterval">The sampling interval.</param>
        /// <returns>
        /// Monitoring parameters.
        /// </returns>
        [NotNull]
        public static implicit operator UAMonitoringParameters(int samplingInterval)
        {
            // The implicit conversion lets a plain millisecond count be used wherever monitoring
            // parameters are expected. The rest is left at the defaults: no filter and a queue
            // size of 0.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
            ContractUtils.EnsuresNotNullResult<UAMonitoringParameters>();
            return new UAMonitoringParameters(samplingInterval);
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Creates an instance of the <see cref="UAMonitoringParameters" /> class, using the specified sampling interval parameter (without the need to specify other parameters).
        /// </summary>
        /// <param name="samplingInterval">The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).</param>
        /// <returns>
        /// Monitoring parameters.
        /// </returns>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UAMonitoringParameters FromInt32(int samplingInterval)
        {
            // Same as the implicit conversion. It is provided for callers that cannot use
            // conversion operators.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
            ContractUtils.EnsuresNotNullResult<UAMonitoringParameters>();
            return new UAMonitoringParameters(samplingInterval);
        }

        #endregion

        #region Private Static Methods

        [CanBeNull]
        private static UADataChangeFilter CloneDataChangeFilter([CanBeNull] UADataChangeFilter dataChangeFilter)
        {
            // Null passes straight through. Any other filter is copied through its copy
            // constructor.
            if (!Equals(dataChangeFilter, null))
                return new UADataChangeFilter(dataChangeFilter);
            return null;
        }

        #endregion

        #region Public Instance Properties - Other

        /// <summary>
        /// Optional data change filter. Defines the conditions under which a data change notification should be reported.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        // ReSharper disable once AssignNullToNotNullAttribute
        [ValidValues(typeof(UADataChangeFilter))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UADataChangeFilterInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue(DefaultDataChangeFilter)]
        [Description("Optional data change filter. Defines the conditions under which a data change notification should be reported.")]
        [Editor("BriviNex.EasyOpc.UA.Design.UADataChangeFilterCreateOrRemoveEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [ValidValue((string)null)]
        [PropertyBehavior(true)]
        public UADataChangeFilter DataChangeFilter
        {
            get { return _dataChangeFilter; }
            set
            {
                UADataChangeFilter old = _dataChangeFilter;
                // Subscribing to the filter's own change events happens only once _constructed is
                // true. While the constructor chain is still assigning properties, the previous
                // filter is unhooked and the new one hooked only after construction has finished.
                if (_constructed && (_dataChangeFilter != null))
                    _dataChangeFilter.PropertyChanged -= this.DataChangeFilterOnPropertyChanged;
                _dataChangeFilter = value;
                if (_constructed && (_dataChangeFilter != null))
                    _dataChangeFilter.PropertyChanged += this.DataChangeFilterOnPropertyChanged;
                // A change is announced only when the new filter differs from the old one by the
                // != comparison. Assigning the same filter, or an equal one if that operator
                // compares by value, raises no event.
                if (DataChangeFilter != old)
                    OnPropertyChanged("DataChangeFilter");
            }
        }

        /// <summary>
        /// The requested size of the MonitoredItem queue.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId="CheckSpelling_MonitoredItem")]
        [DefaultValue(DefaultQueueSize)]
        [Description("The requested size of the MonitoredItem queue.")]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public int QueueSize
        {
            get { return _queueSize; }
            set
            {
                UAUtilities.ValidateQueueSize(value, nameof(value));
                // The old value is read before the store, so the event fires only on an actual
                // change. Setting the same size again is silent.
                int old = QueueSize;
                _queueSize = value;
                if (QueueSize != old)
                    OnPropertyChanged("QueueSize");
            }
        }

        /// <summary>
        /// The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [DefaultValue(DefaultSamplingInterval)]
        [Description("The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [ValidValue(-1)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        public int SamplingInterval
        {
            get { return _samplingInterval; }
            set
            {
                // Same change-only notification as QueueSize. The allowed range is checked before
                // the value is stored.
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(value));
                int old = SamplingInterval;
                _samplingInterval = value;
                if (SamplingInterval != old)
                    OnPropertyChanged("SamplingInterval");
            }
        }

        #endregion

        #region Public Instance Methods

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// Cloned instance.
        /// </returns>
        [NotNull]
        public UAMonitoringParameters Clone()
        {
            ContractUtils.EnsuresNotNullResult<UAMonitoringParameters>();
            return new UAMonitoringParameters(this);
        }

        #endregion

        #region Public Overridden Methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            UAMonitoringParameters other = obj as UAMonitoringParameters;
            // The "as" cast yields null for null input and for any other type, and both give
            // false.
            if (Equals(other, null))
                return false;
            return Equals(other);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            return
                (Equals(DataChangeFilter, null) ? 0 : DataChangeFilter.GetHashCode()) ^
                QueueSize.GetHashCode() ^
                SamplingInterval.GetHashCode();
        }

        /// <summary>
        /// Returns string that represents basic item filtering parameters (sampling interval, data change filter, queue size).
        /// </summary>
        /// <returns>
        /// Filter parameters as string.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // Gives "1000 ms, 0" for the defaults, and "1000 ms, 0, DataChangeFilter" when a
            // filter is set. The filter's own settings are never included.
            string durationString = $"{SamplingInterval} ms, {QueueSize}";
            if (DataChangeFilter != null)
                return $"{durationString}, DataChangeFilter";
            return durationString;
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free add. The combined delegate is published only if the field still holds
                // the value it was built from. Otherwise the loop retries with the newer value, so
                // no concurrent add or remove is lost.
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler current = _propertyChanged;
                do
                {
                    original = current;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange(ref _propertyChanged, updated, original);
                } while (current != original);
            }
            remove
            {
                // Same compare-and-swap retry as in add. Removing a handler that was never added
                // leaves the delegate list unchanged.
                PropertyChangedEventHandler original;
                PropertyChangedEventHandler current = _propertyChanged;
                do
                {
                    original = current;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange(ref _propertyChanged, updated, original);
                } while (current != original);
            }
        }

        #endregion

        #region _UAMonitoringParameters Members

        string _UAMonitoringParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _UAMonitoringParameters.StandardName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [return: NotNull]
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return ((_Parameters)this).StandardName;
            }
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: NotNull]
            set { ((_Parameters)this).StandardName = value; }
        }

        Type _UAMonitoringParameters.GetType()
        {
            // The base call returns the runtime type of the instance, including any derived class.
            return base.GetType();
        }

        #endregion

        #region Overridden Methods

        // Do not declare this method protected/public unless sealed by the base class!

        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            if (_dataChangeFilter != null)
                _dataChangeFilter.PropertyChanged += this.DataChangeFilterOnPropertyChanged;
            _constructed = true;
        }

        #endregion

        #region Private Member Functions

        /// <summary>
        /// Determines whether the specified <see cref="UAMonitoringParameters">parameters set</see> is equal to this instance.
        /// </summary>
        /// <param name="other">The parameters set to compare with this instance.</param>
        /// <returns>
        /// true if the specified <see cref="UAMonitoringParameters">parameters set</see> is equal to this parameters set; otherwise,  false.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAMonitoringParameters other)
        {
            // Two instances are equal only when the filter, the queue size and the sampling
            // interval all match. The filter is compared through object.Equals, so two null
            // filters count as equal.
            ContractUtils.RequiresNotNull(other, nameof(other));
            using (new DisabledCodeContractVerification())
            {
                return
                    Equals(DataChangeFilter, other.DataChangeFilter) &&
                    (QueueSize == other.QueueSize) &&
                    (SamplingInterval == other.SamplingInterval);
            }
        }

        private void DataChangeFilterOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            ContractUtils.RequiresNotNull(sender, nameof(sender));
            // The filter object itself is the property value and stays the same, so a change
            // inside it raises no DataChangeFilter notification here.
            ContractUtils.RequiresNotNull(propertyChangedEventArgs, nameof(propertyChangedEventArgs));
            // No reason to notify about change in DataChangeFilter object, as the property is now pointing to that object.
        }

        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The queue size must always satisfy UAUtilities.IsValidQueueSize.
            Contract.Invariant(UAUtilities.IsValidQueueSize(_queueSize));
        }

        private void OnPropertyChanged([NotNull] string propertyName)
        {
            ContractUtils.RequiresNotNull(propertyName, nameof(propertyName));
            // The handler is copied to a local first, so a concurrent remove that empties the
            // field cannot turn the invoke into a null call.
            PropertyChangedEventHandler propertyChanged = _propertyChanged;
            propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
