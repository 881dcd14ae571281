using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.DataAccess.Engine
{
    #region EasyDAInstanceParameters class

    /// <summary>
    /// Contains parameters that influence the behavior of just this instance of the component.
    /// </summary>
    [PublicAPI]
    [Serializable]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_EasyDAInstanceParameters))]
    [Guid("FE0012FA-15B6-3390-96BA-5B8713FC379D")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains parameters that influence the behavior of just this instance of the component.")]
    [BriviNex.BaseLib.Annotations.DesignableAttribute]
    [Instances("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAInstanceParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(EasyDAInstanceParameters))]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class EasyDAInstanceParameters : Parameters, _EasyDAInstanceParameters, INotifyPropertyChanged
    {
        #region Private Data

        // Subscribers are not serialized, so a deserialized copy starts with no listeners.
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChangedEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private EasyDAClientHoldPeriods _holdPeriods;

        [NotNull, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EasyDAClientMode _mode;

        #endregion

        #region Default Constructor and Static Properties

        /// <summary>
        /// Creates an instance of EasyDAInstanceParameters class.
        /// </summary>
        public EasyDAInstanceParameters()
            : this(EasyDAClientMode.Default, EasyDAClientHoldPeriods.Default)
        {
        }

        #endregion

        #region Constructor, Factory Methods

        /// <summary>
        /// Creates an instance of EasyDAInstanceParameters class.
        /// </summary>
        /// <param name="clientMode">
        /// Client mode settings.
        /// </param>
        /// <param name="holdPeriods">
        /// Information about periods at which the component shall release or renew client connection
        /// to the OPC server. The parameters can help you deal with servers which cause timeout blocking
        /// when a connection is held continuously.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"),
         SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyDAInstanceParameters([NotNull] EasyDAClientMode clientMode, [NotNull] EasyDAClientHoldPeriods holdPeriods)
        {
            // Both arguments are checked here so the exception names the constructor parameter,
            // not the setter's "value".
            if (clientMode == null) throw new ArgumentNullException("clientMode");
            if (holdPeriods == null) throw new ArgumentNullException("holdPeriods");

            // Assigned through the setters so each child gets its forwarding handler attached.
            // OnPropertyChanged also runs here, before any subscriber can exist, and reaches a
            // derived override before the derived constructor has run.
            Mode = clientMode;
            HoldPeriods = holdPeriods;
        }

        /// <summary>
        /// Default value.
        /// </summary>
        [NotNull]
        public static EasyDAInstanceParameters Default
        {
            // A fresh instance on every read, so a caller that changes the returned object never
            // affects another caller's default.
            get { return new EasyDAInstanceParameters(); }
        }

        #endregion

        #region Equality

        /// <summary>
        /// Determines whether two instances are considered equal.
        /// </summary>
        public static bool operator ==([CanBeNull] EasyDAInstanceParameters left, [CanBeNull] EasyDAInstanceParameters right)
        {
            // The static object.Equals handles same reference and either null, then calls the
            // virtual Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether two instances are considered unequal.
        /// </summary>
        public static bool operator !=([CanBeNull] EasyDAInstanceParameters left, [CanBeNull] EasyDAInstanceParameters right)
        {
            return !Equals(left, right);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Information about periods at which the component shall release or renew client connection
        /// to the OPC server. The parameters can help you deal with servers which cause timeout blocking
        /// when a connection is held continuously.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Description("Specifies optimization parameters that reduce the load on the OPC server.")]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAClientHoldPeriodsInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(EasyDAClientHoldPeriods))]
        public EasyDAClientHoldPeriods HoldPeriods
        {
            get { return _holdPeriods; }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            set
            {
                // Null is rejected so the field keeps its not-null rule once the constructor has
                // run.
                if (value == null)
                    throw new ArgumentNullException("value");
                // ^-- CA1062:Validate arguments of public methods, MessageId = "0"

                if (value == _holdPeriods)
                    return;

                // The field is null only on the first assignment from the constructor. Detaching
                // the old child stops it from forwarding its changes to this instance. If the new
                // value compares equal to the old one under that type's == operator, the setter
                // has already returned and the old child stays attached.
                if (HasHoldPeriods())
                    _holdPeriods.PropertyChanged -= HoldPeriodsOnPropertyChanged;
                _holdPeriods = value;
                // Changes inside the child are raised again here with a prefix, e.g.
                // "HoldPeriods.X" for a child property X.
                _holdPeriods.PropertyChanged += HoldPeriodsOnPropertyChanged;
                // CallerMemberName supplies "HoldPeriods" as the property name.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Common parameters.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Specifies common parameters.")]
        [PropertyBehavior(true)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.DataAccess.Engine.EasyDAClientModeInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(EasyDAClientMode))]
        public EasyDAClientMode Mode
        {
            get { return _mode; }

            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                // ^-- CA1062:Validate arguments of public methods, MessageId = "0"

                if (value == _mode)
                    return;

                // Same rebinding rule as HoldPeriods: detach from the old child, attach to the new
                // one.
                if (HasMode())
                    _mode.PropertyChanged -= ModeOnPropertyChanged;
                _mode = value;
                _mode.PropertyChanged += ModeOnPropertyChanged;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Object Model

        /// <summary>
        /// Standard Equals() implementation.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Only an exact runtime type match counts, so a derived instance is never equal to a
            // base one.
            if (obj.GetType() != GetType()) return false;
            return MembersEqual((EasyDAInstanceParameters) obj);
        }

        /// <summary>
        /// Standard GetHashCode implementation.
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow wraps instead of throwing. With HoldPeriods hash 1 and Mode hash 2, the
            // result is (1*397)^2 = 399.
            unchecked
            {
                var result = 0;
                result = (result*397) ^ HoldPeriods.GetHashCode();
                result = (result*397) ^ Mode.GetHashCode();
                return result;
            }
        }

        /// <summary>
        /// Pseudo-constructor. Reinitializes the object to its default values as if just newly constructed.
        /// </summary>
        public virtual void Reset()
        {
            // Goes through the setters, so listeners get one event per changed property and the
            // child handlers are rebound.
            HoldPeriods = EasyDAClientHoldPeriods.Default;
            Mode = EasyDAClientMode.Default;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Internal Equals() implementation.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] EasyDAInstanceParameters other)
        {
            if (other == null) throw new ArgumentNullException("other");

            return
                HoldPeriods.Equals(other.HoldPeriods) &&
                Mode.Equals(other.Mode);
        }


        /// <summary>
        /// For INotifyPropertyChanged support.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the changed property.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged([CanBeNull, CallerMemberName] string propertyName = null)
        {
            // A local copy, so a handler removed on another thread between the check and the call
            // cannot leave a null delegate.
            var propertyChangedEvent = _propertyChangedEvent;
            if (propertyChangedEvent != null)
                propertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
        }


        // Found by name by System.ComponentModel designers and property grids, together with
        // ShouldSerializeHoldPeriods.
        protected void ResetHoldPeriods()
        {
            HoldPeriods = EasyDAClientHoldPeriods.Default;
        }

        protected bool ShouldSerializeHoldPeriods()
        {
            // Compares with a fresh default using that type's != operator. A value is persisted
            // only when it differs.
            return HoldPeriods != EasyDAClientHoldPeriods.Default;
        }

        protected void ResetMode()
        {
            Mode = EasyDAClientMode.Default;
        }

        protected bool ShouldSerializeMode()
        {
            return Mode != EasyDAClientMode.Default;
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free add: the swap only succeeds if no other thread changed the field since
                // it was read, otherwise it retries.
                for (; ; )
                {
                    PropertyChangedEventHandler comparand = _propertyChangedEvent;
                    var value2 = (PropertyChangedEventHandler) (Delegate.Combine(comparand, value));
                    if (Interlocked.CompareExchange(ref _propertyChangedEvent, value2, comparand) == comparand)
                        break;
                }
            }
            remove
            {
                // Same compare-exchange retry as add, for removal.
                for (; ; )
                {
                    PropertyChangedEventHandler comparand = _propertyChangedEvent;
                    var value2 = (PropertyChangedEventHandler) Delegate.Remove(comparand, value);
                    if (Interlocked.CompareExchange(ref _propertyChangedEvent, value2, comparand) == comparand)
                        break;
                }
            }
        }

        #endregion

        #region _EasyDAInstanceParameters Members

        string _EasyDAInstanceParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _EasyDAInstanceParameters.StandardName
        {
            // Forwards to the base class's explicit _Parameters implementation.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        // COM clients reach the runtime type through the interface.
        Type _EasyDAInstanceParameters.GetType()
        {
            return GetType();
        }

        #endregion

        #region Private Methods

        // Excluded from static contract checking because it tests a field declared NotNull, which
        // is null only during construction.
        [ContractVerification(false)]
        private bool HasHoldPeriods()
        {
            return _holdPeriods != null;
        }

        [ContractVerification(false)]
        private bool HasMode()
        {
            return _mode != null;
        }

        // The sender is ignored; only the child's property name is used, prefixed with
        // "HoldPeriods.".
        private void HoldPeriodsOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            OnPropertyChanged("HoldPeriods." + propertyChangedEventArgs.PropertyName);
        }

        private void ModeOnPropertyChanged([NotNull] object sender, [NotNull] PropertyChangedEventArgs propertyChangedEventArgs)
        {
            OnPropertyChanged("Mode." + propertyChangedEventArgs.PropertyName);
        }

        #endregion
    }

    #endregion
}
