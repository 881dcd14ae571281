namespace BriviNex.EasyOpc.Engine
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using JetBrains.Annotations;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Threading.Utilities;

    #endregion


    /// <summary>
    ///   Contains parameters that are perpetually shared among all instances of engine objects.
    /// </summary>
    [Serializable]
    [CLSCompliant(true)]
    [ComVisible(true)]
    [Description("Contains parameters that are perpetually shared among all instances of engine objects.")]
    [Designable]
    [MembersFrom(typeof(_Parameters))]
    [Instances(typeof(EasyEngineParameters))]
    [Instances("BriviNex.EasyOpcClassicFactory.Engine.EasyEngineParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Guid("1194FFB4-8AFB-42C6-8BE0-B9043662B41B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_EasyEngineParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class EasyEngineParameters : Parameters, _EasyEngineParameters, INotifyPropertyChanged
    {
        #region Constructors

        /// <summary>
        ///   Default constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        [SecuritySafeCritical]
        public EasyEngineParameters()
            : base()
        {
        }


        /// <summary>
        ///   Copy constructor.
        /// </summary>
        /// <param name="engineParameters"> Instance to copy from. </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyEngineParameters([NotNull] EasyEngineParameters engineParameters)
            : this()
        {
            // Null is rejected before any field is read. By the time this runs, this() has already
            // given every field its default through the field initializers.
            if (engineParameters == null)
                throw new ArgumentNullException(nameof(engineParameters));
            Contract.EndContractBlock();

            // The fields are written directly, so no setter validation runs and no PropertyChanged
            // event is raised. Only these four values are copied; base Parameters state stays as
            // this() left it.
            _defaultEventQueueSize = engineParameters.DefaultEventQueueSize;
            _autoAdjustmentPeriod = engineParameters.AutoAdjustmentPeriod;
            _garbageCollectionPeriod = engineParameters.GarbageCollectionPeriod;
            _workerSleepDelay = engineParameters.WorkerSleepDelay;
        }

        #endregion


        #region Operators

        /// <summary>
        ///   Returns a <see langword="bool"/> value indicating whether the specified objects are considered equal.
        /// </summary>
        /// <param name="engineParameters1"> The first object to compare. </param>
        /// <param name="engineParameters2"> The second object to compare. </param>
        public static bool operator ==([CanBeNull] EasyEngineParameters engineParameters1, [CanBeNull] EasyEngineParameters engineParameters2)
        {
            // ReferenceEquals is used so this operator never calls itself. Two nulls, or the same
            // instance twice, compare equal.
            if (object.ReferenceEquals(engineParameters1, engineParameters2))
                return true;
            // Exactly one null operand gives false. This keeps Equals from being called on null.
            if (object.ReferenceEquals(engineParameters1, null) || object.ReferenceEquals(engineParameters2, null))
                return false;
            // Equals is virtual, so a derived instance uses its own Equals. That also means a
            // derived instance never equals a plain one.
            return engineParameters1.Equals(engineParameters2);
        }

        /// <summary>
        ///   Returns a <see langword="bool"/> value indicating whether the specified objects are not
        ///   considered equal.
        /// </summary>
        /// <param name="engineParameters1"> The first object to compare. </param>
        /// <param name="engineParameters2"> The second object to compare. </param>
        public static bool operator !=([CanBeNull] EasyEngineParameters engineParameters1, [CanBeNull] EasyEngineParameters engineParameters2)
        {
            // Defined as the negation of ==, so the two operators cannot disagree.
            return !(engineParameters1 == engineParameters2);
        }

        #endregion


        #region Public Properties

        /// <summary>
        ///   Auto adjustment period. Number of milliseconds.
        /// </summary>
        [Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultAutoAdjustmentPeriod)]
        [Description("Auto adjustment period. Number of milliseconds.")]
        [PropertyBehavior(true)]
        [ValidValue(-1)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        public int AutoAdjustmentPeriod
        {
            get { return _autoAdjustmentPeriod; }
            set
            {
                // The listed valid values include -1, 1 and Int32.MaxValue. Zero and
                // Int32.MinValue are listed as rejected with ArgumentOutOfRangeException.
                Contract.Requires<ArgumentOutOfRangeException>(TimeoutUtilities.IsNonzeroTimeout(value));

                // Assigning the current value raises no event. Listeners only hear about real
                // changes.
                if (value == _autoAdjustmentPeriod) return;
                _autoAdjustmentPeriod = value;
                // CallerMemberName fills in "AutoAdjustmentPeriod" as the property name.
                OnPropertyChanged();
            }
        }


        /// <summary>
        ///   Garbage collection period. Number of milliseconds.
        /// </summary>
        [Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultGarbageCollectionPeriod)]
        [Description("Garbage collection period. Number of milliseconds.")]
        [PropertyBehavior(true)]
        [ValidValue(-1)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        public int GarbageCollectionPeriod
        {
            get { return _garbageCollectionPeriod; }
            set
            {
                // Same rule as AutoAdjustmentPeriod: -1 and positive values are listed as valid,
                // zero and Int32.MinValue as rejected.
                Contract.Requires<ArgumentOutOfRangeException>(TimeoutUtilities.IsNonzeroTimeout(value));

                if (value == _garbageCollectionPeriod) return;
                _garbageCollectionPeriod = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///   Worker sleep delay. Number of milliseconds.
        /// </summary>
        [Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultWorkerSleepDelay)]
        [Description("Worker sleep delay. Number of milliseconds.")]
        [PropertyBehavior(true)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        public int WorkerSleepDelay
        {
            get { return _workerSleepDelay; }
            set
            {
                // Unlike the two periods, -1 is rejected here. Only strictly positive values pass.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);

                if (value == _workerSleepDelay) return;
                _workerSleepDelay = value;
                OnPropertyChanged();
            }
        }


        /// <summary>
        ///   Default event queue size.
        /// </summary>
        [DefaultValue(DefaultDefaultEventQueueSize)]
        [Description("Default event queue size.")]
        [PropertyBehavior(true)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        public int DefaultEventQueueSize
        {
            get { return _defaultEventQueueSize; }
            set
            {
                // A queue must hold at least one event, so zero and all negatives are rejected.
                Contract.Requires<ArgumentOutOfRangeException>(value >= 1);

                if (value == _defaultEventQueueSize) return;
                _defaultEventQueueSize = value;
                OnPropertyChanged();
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        ///   Copies the properties of this instance into another instance of
        ///   <see cref="EasyEngineParameters"/> class.
        /// </summary>
        /// <param name="target"> Target instance. </param>
        [SuppressMessage("Microsoft.Design","CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyEngineParameters target)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            Contract.EndContractBlock();

            // These assignments go through the target's setters, so each value is checked again.
            // PropertyChanged fires on the target only for values that differ, in the order of
            // these lines. Listeners can see the target between assignments, partly copied.
            target.AutoAdjustmentPeriod = AutoAdjustmentPeriod;
            target.DefaultEventQueueSize = DefaultEventQueueSize;
            target.GarbageCollectionPeriod = GarbageCollectionPeriod;
            target.WorkerSleepDelay = WorkerSleepDelay;
        }


        /// <summary>
        ///   Determines whether the specified object is the same as the current object.
        /// </summary>
        /// <param name="obj"> The object with which to make the comparison.</param>
        /// <returns> True if the object are the same; false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // The runtime types must match exactly. A plain instance never equals a derived one
            // with the same four values, which keeps Equals symmetric and makes the cast below
            // always succeed.
            if (obj == null || this.GetType() != obj.GetType()) return false;
            return MembersEqual((EasyEngineParameters)obj);
        }


        /// <summary>
        ///   Returns the hash code of the current object.
        /// </summary>
        /// <returns> The hash code of the current object.</returns>
        public override int GetHashCode()
        {
            // Int32.GetHashCode returns the value itself, so the defaults hash to 500 ^ 100000 ^
            // 2000 ^ 100 = 98528. XOR ignores which field holds which value: swapping
            // AutoAdjustmentPeriod and GarbageCollectionPeriod gives the same hash. The hash
            // follows mutable properties, so it changes whenever a setter changes a value.
            return AutoAdjustmentPeriod.GetHashCode() ^
                DefaultEventQueueSize.GetHashCode() ^
                GarbageCollectionPeriod.GetHashCode() ^
                WorkerSleepDelay.GetHashCode();
        }

        #endregion


        #region Events

        /// <summary>
        ///   Occurs when a property value changes.
        /// </summary>
        [Description("Occurs when a property value changes.")]
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region _EasyEngineParameters Members

        /// <summary>
        ///   Returns a human-readable representation of this instance.
        /// </summary>
        string _EasyEngineParameters.DisplayString
        {
            // Same text as ToString.
            get { return ToString(); }
        }


        /// <summary>
        ///  Name of standard parameter instance.
        /// </summary>
        string _EasyEngineParameters.StandardName
        {
            // The cast reaches the base class's explicit _Parameters implementation. Calling the
            // property by name would not compile.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        #endregion


        #region Protected Methods

        /// <summary>
        ///   Determines whether the specified object's members are equal to this object's members.
        /// </summary>
        /// <param name="engineParameters">
        ///   The <see cref="EasyEngineParameters"/> instance to compare this instance with.
        /// </param>
        /// <returns> True if the members are equal; False otherwise.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design","CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] EasyEngineParameters engineParameters)
        {
            if (engineParameters == null)
                throw new ArgumentNullException(nameof(engineParameters));
            Contract.EndContractBlock();

            // This must compare the same set of values that GetHashCode mixes, and that the copy
            // constructor and CopyTo carry over. A new field needs all four places updated.
            return (engineParameters.AutoAdjustmentPeriod == this.AutoAdjustmentPeriod) &&
                (engineParameters.DefaultEventQueueSize == this.DefaultEventQueueSize) &&
                (engineParameters.GarbageCollectionPeriod == this.GarbageCollectionPeriod) &&
                (engineParameters.WorkerSleepDelay == this.WorkerSleepDelay);
        }


        /// <summary>
        ///   Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged([CanBeNull] [CallerMemberName] string propertyName = null)
        {
            // The delegate is read once into a local. An unsubscribe on another thread between the
            // check and the call then cannot cause a null dereference.
            PropertyChangedEventHandler localPropertyChanged = PropertyChanged;
            localPropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        #region Private Fields

        // Field initializers run before the base constructor. Every constructor therefore starts
        // from these defaults.
        private int _defaultEventQueueSize = DefaultDefaultEventQueueSize;
        private int _autoAdjustmentPeriod = DefaultAutoAdjustmentPeriod;
        private int _garbageCollectionPeriod = DefaultGarbageCollectionPeriod;
        private int _workerSleepDelay = DefaultWorkerSleepDelay;

        #endregion


        #region _EasyEngineParameters Support

        // Inside an explicit implementation, an unqualified GetType() resolves to Object.GetType.
        // It returns the runtime type and does not recurse.
        Type _EasyEngineParameters.GetType()
        {
            return GetType();
        }

        #endregion


        #region Public Constants

        /// <summary>
        ///   Default value of the <see cref="DefaultEventQueueSize"/> property.
        /// </summary>
        public const int DefaultDefaultEventQueueSize = 100000;

        /// <summary>
        ///   Default value of the <see cref="AutoAdjustmentPeriod"/> property.
        /// </summary>
        public const int DefaultAutoAdjustmentPeriod = 500;

        /// <summary>
        ///   Default value of the <see cref="GarbageCollectionPeriod"/> property.
        /// </summary>
        public const int DefaultGarbageCollectionPeriod = 2000;

        /// <summary>
        ///   Default value of the <see cref="WorkerSleepDelay"/> property.
        /// </summary>
        public const int DefaultWorkerSleepDelay = 100;

        #endregion
    }
}
