using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Class containing properties specifying details for monitoring of a node.
    /// </summary>
    [ComDefaultInterface(typeof(_UAMonitoringParameters))]
    [ClassInterface(ClassInterfaceType.None)]
    [Description("Contains monitoring parameters (such as the sampling interval, and optional data change filter).")]
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(true)]
    [Designable]
    [Guid("1517B3D6-C70D-462A-9C36-5A3C32C32A85")]
    [Instances("BriviNex.EasyOpcUAFactory.UAMonitoringParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAMonitoringParameters))]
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
        /// <summary>
        /// Default value of the data change filter.
        /// </summary>
        public const UADataChangeFilter DefaultDataChangeFilter = null;

        /// <summary>
        /// Default value of the queue size.
        /// </summary>
        public const int DefaultQueueSize = 0;

        /// <summary>
        /// Default value of the sampling interval.
        /// </summary>
        public const int DefaultSamplingInterval = 1000;

        // Stays false while a constructor runs and while deserialization fills the fields, so the
        // DataChangeFilter setter skips event wiring until the object is complete; it is set to
        // true only at the end of the main constructor or in OnDeserializedMethod.
        private bool _constructed;

        /// <summary>
        /// Holds an optional data change filter.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UADataChangeFilter _dataChangeFilter;

        /// <summary>
        /// Holds the requested size of the MonitoredItem queue.
        /// </summary>
        private int _queueSize;

        /// <summary>
        /// Holds the sampling interval.
        /// </summary>
        private int _samplingInterval;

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
        /// <param name="samplingInterval">Sampling interval.</param>
        public UAMonitoringParameters(int samplingInterval)
            : this(samplingInterval, DefaultDataChangeFilter)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoringParameters"/> class.
        /// </summary>
        /// <param name="samplingInterval">Sampling interval.</param>
        /// <param name="dataChangeFilter">Optional data change filter.</param>
        public UAMonitoringParameters(int samplingInterval, [CanBeNull] UADataChangeFilter dataChangeFilter)
            : this(samplingInterval, dataChangeFilter, DefaultQueueSize)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UAMonitoringParameters"/> class.
        /// </summary>
        /// <param name="samplingInterval">Sampling interval.</param>
        /// <param name="dataChangeFilter">Optional data change filter.</param>
        /// <param name="queueSize">The requested size of the MonitoredItem queue.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        // Copy constructor (see Clone); the copy gets its own data change filter.
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAMonitoringParameters([NotNull] UAMonitoringParameters monitoringParameters)
            : this(monitoringParameters.SamplingInterval, CloneDataChangeFilter(monitoringParameters.DataChangeFilter),
                monitoringParameters.QueueSize)
        {
        }

        public UAMonitoringParameters(int samplingInterval, [CanBeNull] UADataChangeFilter dataChangeFilter, int queueSize)
        {
            // All public constructors funnel into this one, so these checks are the ones that
            // always run before any field is assigned.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidMaximumAge(queueSize), "queueSize");
            Contract.Requires(UAUtilities.IsValidQueueSize(queueSize));

            // Fields are set through the property setters so the same range checks apply;
            // PropertyChanged has no subscribers yet, so no notifications reach anyone.
            SamplingInterval = samplingInterval;
            DataChangeFilter = dataChangeFilter;
            QueueSize = queueSize;
            // Set last, so a filter passed to the constructor is assigned while _constructed is
            // still false and the setter attaches no handler to it.
            _constructed = true;
        }

        /// <summary>
        /// Returns default monitoring parameters.
        /// </summary>
        [NotNull]
        public static UAMonitoringParameters Default
        {
            // Builds a new instance on every call, so callers may change the result without
            // affecting each other.
            get { return new UAMonitoringParameters(); }
        }

        /// <summary>
        /// Returns <c>true</c> if the two objects are the same, or equal in value.
        /// </summary>
        /// <param name="monitoringParameters1">First monitoring parameters.</param>
        /// <param name="monitoringParameters2">Second monitoring parameters.</param>
        /// <returns><c>true</c> if the two objects are the same or equal in value.</returns>
        public static bool operator ==([CanBeNull] UAMonitoringParameters monitoringParameters1, [CanBeNull] UAMonitoringParameters monitoringParameters2)
        {
            // Shortcut
            if (ReferenceEquals(monitoringParameters1, monitoringParameters2))
                return true;

            // If either reference is default, sure enough they are different
            if (ReferenceEquals(monitoringParameters1, null) || ReferenceEquals(monitoringParameters2, null))
                return false;

            // Call the equality implemented in C#.
            return monitoringParameters1.Equals(monitoringParameters2);
        }

        /// <summary>
        /// Returns <c>true</c> if the two objects are not the same, nor equal in value.
        /// </summary>
        /// <param name="monitoringParameters1">First monitoring parameters.</param>
        /// <param name="monitoringParameters2">Second monitoring parameters.</param>
        /// <returns><c>true</c> if the two objects are not the same nor equal in value.</returns>
        public static bool operator !=([CanBeNull] UAMonitoringParameters monitoringParameters1, [CanBeNull] UAMonitoringParameters monitoringParameters2)
        {
            // Delegates to == so the reference and null handling lives in one place; two nulls
            // compare equal, and one null against an instance does not.
            return !(monitoringParameters1 == monitoringParameters2);
        }

        /// <summary>
        /// Converts the <see cref="System.Int32"/> value to UA monitoring parameters with the specified sampling interval.
        /// </summary>
        /// <param name="samplingInterval">The sampling interval.</param>
        [NotNull]
        public static implicit operator UAMonitoringParameters(int samplingInterval)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
            Contract.Ensures(Contract.Result<UAMonitoringParameters>() != null);

            // Lets an int be used where parameters are expected, e.g. passing 500 gives a 500 ms
            // interval, the default queue size 0 and no filter.
            return FromInt32(samplingInterval);
        }

        /// <summary>
        /// Returns a <see cref="UAMonitoringParameters"/> equivalent to the specified <see cref="System.Int32"/> value.
        /// </summary>
        /// <param name="samplingInterval">Sampling interval.</param>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        [NotNull]
        public static UAMonitoringParameters FromInt32(int samplingInterval)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(samplingInterval));
            Contract.Ensures(Contract.Result<UAMonitoringParameters>() != null);

            return new UAMonitoringParameters(samplingInterval);
        }

        [CanBeNull]
        private static UADataChangeFilter CloneDataChangeFilter([CanBeNull] UADataChangeFilter dataChangeFilter)
        {
            if (dataChangeFilter != null)
                return new UADataChangeFilter(dataChangeFilter);
            return null;
        }

        /// <summary>
        /// Gets or sets an optional data change filter.
        /// </summary>
        /// <value>
        /// An optional data change filter.
        /// </value>
        [ValidValue(null)]
        [DefaultValue(DefaultDataChangeFilter)]
        [ValidValues(typeof(UADataChangeFilter))]
        [Description("Optional data change filter. Defines the conditions under which a data change notification should be reported.")]
        [Editor("BriviNex.EasyOpc.UA.Design.UADataChangeFilterCreateOrRemoveEditor, BriviNex.EasyOpcUADesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UADataChangeFilterInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        public UADataChangeFilter DataChangeFilter
        {
            // Null means no data change filter is applied.
            get { return _dataChangeFilter; }
            set
            {
                // The old reference is kept so the handler can be detached from it and the change
                // test below can compare against it.
                UADataChangeFilter oldDataChangeFilter = _dataChangeFilter;

                // Handlers are attached and detached only once _constructed is true, so a detach
                // here always matches an earlier attach made by this setter or by
                // OnDeserializedMethod.
                if (_constructed && _dataChangeFilter != null)
                    _dataChangeFilter.PropertyChanged -= DataChangeFilterOnPropertyChanged;

                _dataChangeFilter = value;

                // Subscribing makes edits inside the filter surface as a DataChangeFilter change
                // on this object.
                if (_constructed && _dataChangeFilter != null)
                    _dataChangeFilter.PropertyChanged += DataChangeFilterOnPropertyChanged;

                // Raised only when the new filter differs from the old one according to the filter
                // type's != operator; setting the same reference again raises nothing.
                if (DataChangeFilter != oldDataChangeFilter)
                    OnPropertyChanged(nameof(DataChangeFilter));
            }
        }

        /// <summary>
        /// Gets or sets the requested size of the MonitoredItem queue.
        /// </summary>
        [Description("The requested size of the MonitoredItem queue.")]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(int.MaxValue)]
        [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_MonitoredItem")]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [DefaultValue(DefaultQueueSize)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int QueueSize
        {
            get { return _queueSize; }
            set
            {
                // The value is validated before the field changes, so a rejected value leaves the
                // old queue size in place.
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidQueueSize(value));

                int oldQueueSize = QueueSize;
                _queueSize = value;
                // Notifies only on an actual change; assigning the current value raises no event.
                if (QueueSize != oldQueueSize)
                    OnPropertyChanged(nameof(QueueSize));
            }
        }

        /// <summary>
        /// Gets or sets the fastest rate at which the monitored items should be accessed and evaluated.
        /// </summary>
        [Description("The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).")]
        [ValidValue(-1)]
        [ValidValue(1)]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(int.MaxValue)]
        [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0)]
        [ValidValue(2000)]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultSamplingInterval)]
        [RefreshProperties(RefreshProperties.All)]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        public int SamplingInterval
        {
            get { return _samplingInterval; }
            set
            {
                // The value is validated before the field changes, so a rejected value leaves the
                // old interval in place.
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidSamplingInterval(value));

                int oldSamplingInterval = SamplingInterval;
                _samplingInterval = value;
                // Notifies only on an actual change; assigning the current value raises no event.
                if (SamplingInterval != oldSamplingInterval)
                    OnPropertyChanged(nameof(SamplingInterval));
            }
        }

        /// <summary>
        /// Returns a deep copy of these parameters.
        /// </summary>
        [NotNull]
        public UAMonitoringParameters Clone()
        {
            Contract.Ensures(Contract.Result<UAMonitoringParameters>() != null);

            return new UAMonitoringParameters(this);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>. </param>
        public override bool Equals(object obj)
        {
            UAMonitoringParameters other = obj as UAMonitoringParameters;
            // The as-cast gives null for null and for other types, so both return false before the
            // typed Equals is reached.
            if (other == null)
                return false;
            return Equals(other);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Must be always true: "If two objects are equal, their hash code must also be equal."
            return (DataChangeFilter == null ? 0 : DataChangeFilter.GetHashCode()) ^
                QueueSize.GetHashCode() ^ SamplingInterval.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // String representation like "100 ms, 0"
            string parameters = string.Format(CultureInfo.CurrentCulture, "{0} ms, {1}", SamplingInterval, QueueSize);

            // Is there a filter?
            if (DataChangeFilter != null)
            {
                // String representation like "100 ms, 0, DataChangeFilter"
                return string.Format(CultureInfo.CurrentCulture, "{0}, DataChangeFilter", parameters);
            }

            // The current culture formats the numbers, so the text can differ between machines; it
            // is meant for display, not parsing. With the defaults it reads "1000 ms, 0".
            return parameters;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Browsable(false)]
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        string _UAMonitoringParameters.DisplayString
        {
            // COM clients get the same text as ToString.
            get { return ToString(); }
        }

        string _UAMonitoringParameters.StandardName
        {
            // Forwards to the base class's explicit _Parameters implementation, so both interfaces
            // share one stored name.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        /// <summary>
        /// Returns <c>true</c> if the two objects are equal in value.
        /// </summary>
        /// <param name="other">The <see cref="UAMonitoringParameters"/> to compare with the current object.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool Equals([NotNull] UAMonitoringParameters other)
        {
            // Callers must check for null first; operator == and Equals(object) both do so.
            Contract.Requires<ArgumentNullException>(other != null, "other");

            // The filters are compared with the filter type's == operator, so equality depends on
            // that type's definition. GetHashCode combines the same three values, which keeps
            // equal objects hashing alike. For example, a 1000 ms interval, queue size 0 and no
            // filter hash to 0 ^ 0 ^ 1000 = 1000.
            return
                DataChangeFilter == other.DataChangeFilter &&
                QueueSize == other.QueueSize &&
                SamplingInterval == other.SamplingInterval;
        }

        /// <summary>
        /// Called when the deserialization of this object has just been finished.
        /// </summary>
        /// <param name="context">Streaming context.</param>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            // Sub-entities need to be "rewired".
            if (_dataChangeFilter != null)
                _dataChangeFilter.PropertyChanged += DataChangeFilterOnPropertyChanged;

            // Deserialization does not run constructors, and the NonSerialized PropertyChanged
            // event starts out null. The handler is therefore attached here, and only then is
            // _constructed set so that later setter calls detach it symmetrically.
            _constructed = true;
        }

        private void DataChangeFilterOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A change in any property of the filter is reported under the single name
            // DataChangeFilter, so listeners refresh the whole filter.
            OnPropertyChanged(nameof(DataChangeFilter));
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property that has changed.</param>
        private void OnPropertyChanged([NotNull] string propertyName)
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if a
            // handler is removed on another thread in between.
            PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        Type _UAMonitoringParameters.GetType()
        {
            // Exposed through the COM interface so COM clients can obtain the runtime type.
            return GetType();
        }
    }
}
