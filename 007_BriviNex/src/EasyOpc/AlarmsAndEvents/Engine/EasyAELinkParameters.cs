/*
 * Holds four integer settings that apply to one link: the subscription buffer size, the fastest
 * and slowest notification rates and the link retrial delay. Each setting starts at a public
 * default constant and reports changes through INotifyPropertyChanged. Setters validate their
 * range, do nothing when the value is unchanged, and otherwise store the value and raise the
 * event. The copy constructor writes the fields directly, while CopyTo assigns through the
 * target's setters, so only CopyTo validates and notifies. Equality and hashing compare the four
 * values and require the exact same runtime type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{
    #region EasyAELinkParameters class

    /// <summary>
    /// Contains parameters that influence operations that target a specific OPC item.
    /// </summary>
    [PublicAPI]
    [Serializable]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_EasyAELinkParameters))]
    [Guid("3CEEB1FB-8359-44E3-8184-B009ABB479BE")]
    [MembersFrom(typeof(_Parameters))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Contains parameters that influence operations that target a specific OPC item.")]
    [BriviNex.BaseLib.Annotations.DesignableAttribute]
    [Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.Engine.EasyAELinkParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(EasyAELinkParameters))]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TesterAttribute("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class EasyAELinkParameters : Parameters, _EasyAELinkParameters, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Default subscription buffer size.
        /// </summary>
        public const int DefaultBufferSize = 500;

        /// <summary>
        /// Default fastest notification rate. Number of milliseconds.
        /// </summary>
        public const int DefaultFastestNotificationRate = 20;

        /// <summary>
        /// Default link retrial delay. Number of milliseconds.
        /// </summary>
        public const int DefaultLinkRetrialDelay = 60000;

        /// <summary>
        /// Default slowest notification rate. Number of milliseconds.
        /// </summary>
        public const int DefaultSlowestNotificationRate = 86400000;

        #endregion

        #region Private Data

        // Subscribers are not carried through binary serialization, so after deserialization this
        // field is null until something subscribes again.
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChangedEvent;
        // The field initializers supply every default, so the parameterless constructor needs no
        // body. The slowest-rate default of 86400000 ms equals 86400 seconds, or 24 hours.
        private int _bufferSize = DefaultBufferSize;
        private int _fastestNotificationRate = DefaultFastestNotificationRate;
        private int _linkRetrialDelay = DefaultLinkRetrialDelay;
        private int _slowestNotificationRate = DefaultSlowestNotificationRate;

        #endregion

        #region Default Constructor and Static Properties

        /// <summary>
        /// Creates an instance of EasyAELinkParameters class.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public EasyAELinkParameters()
        {
        }

        #endregion

        #region Constructor, Factory Methods

        /// <summary>
        /// Creates an instance of EasyAELinkParameters class as a copy of another instance.
        /// </summary>
        /// <param name="linkParameters">EasyAELinkParameters instance from which to copy parameter values.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods"),
        SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyAELinkParameters([NotNull] EasyAELinkParameters linkParameters)
            : this()
        {
            // The check runs after this() has already initialized the defaults. The fields are
            // then written directly, bypassing the setters, so nothing is re-validated and no
            // PropertyChanged is raised.
            if (linkParameters == null)
                throw new ArgumentNullException("linkParameters");
            _bufferSize = linkParameters.BufferSize;
            _fastestNotificationRate = linkParameters.FastestNotificationRate;
            _linkRetrialDelay = linkParameters.LinkRetrialDelay;
            _slowestNotificationRate = linkParameters.SlowestNotificationRate;
        }

        /// <summary>
        /// Default parameters.
        /// </summary>
        [NotNull]
        public static EasyAELinkParameters Default
        {
            // Each read builds a new instance, so a caller can modify the result without affecting
            // any other holder of Default.
            get { return new EasyAELinkParameters(); }
        }

        #endregion

        #region Equality

        /// <summary>
        /// Determines whether two instances are equal.
        /// </summary>
        public static bool operator ==([CanBeNull] EasyAELinkParameters linkParameters, [CanBeNull] EasyAELinkParameters attributeData2)
        {
            // The reference check comes first, so two nulls or the same object give true. After
            // that, a null on either side gives false before the virtual Equals is ever called on
            // a null reference.
            if (ReferenceEquals(linkParameters, attributeData2)) return true;
            if (ReferenceEquals(linkParameters, null)) return false;
            if (ReferenceEquals(attributeData2, null)) return false;
            return linkParameters.Equals(attributeData2);
        }

        /// <summary>
        /// Determines whether two instances are not equal.
        /// </summary>
        public static bool operator !=([CanBeNull] EasyAELinkParameters linkParameters, [CanBeNull] EasyAELinkParameters attributeData2)
        {
            // Defined through ==, so the two operators always give opposite results.
            return !(linkParameters == attributeData2);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Link retrial delay. Number of milliseconds.
        /// </summary>
        [DefaultValue(DefaultLinkRetrialDelay),
        Description("Link retrial delay. Number of milliseconds."),
        Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        public int LinkRetrialDelay
        {
            get { return _linkRetrialDelay; }
            // Zero and every positive value up to int.MaxValue are accepted. Negative values,
            // including -1, throw, unlike the notification rates below.
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value");

                // An unchanged value returns early so that no redundant PropertyChanged is raised.
                if (value == _linkRetrialDelay)
                    return;
                _linkRetrialDelay = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Subscription buffer size.
        /// </summary>
        [DefaultValue(DefaultBufferSize), Description("Subscription buffer size.")]
        [PropertyBehavior(true)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        public int BufferSize
        {
            get { return _bufferSize; }
            // Same range rule as LinkRetrialDelay: 0 through int.MaxValue are accepted, and any
            // negative value throws ArgumentOutOfRangeException.
            set
            {
                if (value < 0)
                    throw new ArgumentOutOfRangeException("value");

                if (value == _bufferSize)
                    return;
                _bufferSize = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Fastest notification rate. Number of milliseconds.
        /// </summary>
        [DefaultValue(DefaultFastestNotificationRate),
        Description("Fastest notification rate. Number of milliseconds."),
        Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(-1)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        public int FastestNotificationRate
        {
            get { return _fastestNotificationRate; }
            set
            {
                // The accepted range is whatever TimeoutUtilities.IsNonzeroTimeout allows. The
                // attributes above record -1 and positive values as valid, and 0 and int.MinValue
                // as invalid. This differs from BufferSize and LinkRetrialDelay, where 0 is valid
                // and -1 is not.
                Contract.Requires<ArgumentOutOfRangeException>(TimeoutUtilities.IsNonzeroTimeout(value));

                // An unchanged value returns early so that no redundant PropertyChanged is raised.
                if (value == _fastestNotificationRate)
                    return;
                _fastestNotificationRate = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slowest notification rate. Number of milliseconds.
        /// </summary>
        [DefaultValue(DefaultSlowestNotificationRate),
        Description("Slowest notification rate. Number of milliseconds."),
        Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValue(-1)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        public int SlowestNotificationRate
        {
            get { return _slowestNotificationRate; }
            set
            {
                // Same precondition as FastestNotificationRate. Nothing here checks that the
                // slowest rate is at or above the fastest one.
                Contract.Requires<ArgumentOutOfRangeException>(TimeoutUtilities.IsNonzeroTimeout(value));

                // An unchanged value returns early so that no redundant PropertyChanged is raised.
                if (value == _slowestNotificationRate)
                    return;
                _slowestNotificationRate = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Copying

        /// <summary>
        /// Copies the properties of this object to another instance.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyAELinkParameters target)
        {
            // The target's setters do the work, so each value is validated again and the target
            // raises PropertyChanged for each property that actually changes. The order is
            // BufferSize, FastestNotificationRate, LinkRetrialDelay, SlowestNotificationRate.
            if (target == null)
                throw new ArgumentNullException("target");

            target.BufferSize = BufferSize;
            target.FastestNotificationRate = FastestNotificationRate;
            target.LinkRetrialDelay = LinkRetrialDelay;
            target.SlowestNotificationRate = SlowestNotificationRate;
        }

        #endregion

        #region Object Model

        /// <summary>
        /// Standard Equals() implementation.
        /// </summary>
        public override bool Equals([CanBeNull] object obj)
        {
            // The exact type match means a derived-class instance never equals a base-class
            // instance holding the same four values.
            if (obj == null || GetType() != obj.GetType())
                return false;
            var o = (EasyAELinkParameters) obj;
            return
                o.BufferSize == BufferSize &&
                o.FastestNotificationRate == FastestNotificationRate &&
                o.LinkRetrialDelay == LinkRetrialDelay &&
                o.SlowestNotificationRate == SlowestNotificationRate;
        }

        /// <summary>
        /// Standard GetHashCode implementation.
        /// </summary>
        public override int GetHashCode()
        {
            // Int32.GetHashCode returns the value itself, so this is a plain XOR of the four
            // settings. Because XOR ignores order, BufferSize 20 with FastestNotificationRate 500
            // hashes the same as the defaults of 500 and 20, even though the two are not equal.
            return BufferSize.GetHashCode() ^
                FastestNotificationRate.GetHashCode() ^
                LinkRetrialDelay.GetHashCode() ^
                SlowestNotificationRate.GetHashCode();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// For INotifyPropertyChanged support.
        /// </summary>
        /// <param name="propertyName">
        /// Name of the changed property.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged([CanBeNull, CallerMemberName] string propertyName = null)
        {
            // The handler is read into a local once, so a concurrent remove between the null check
            // and the call cannot leave a null delegate to invoke.
            var propertyChangedEvent = _propertyChangedEvent;
            if (propertyChangedEvent != null)
                propertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Lock-free add. The loop reads the current list, builds a combined delegate, and
            // installs it only if no other thread has changed the field in the meantime. Otherwise
            // it rereads and retries.
            add
            {
                for (; ; )
                {
                    PropertyChangedEventHandler comparand = _propertyChangedEvent;
                    var value2 = (PropertyChangedEventHandler) (Delegate.Combine(comparand, value));
                    if (Interlocked.CompareExchange(ref _propertyChangedEvent, value2, comparand) == comparand)
                        break;
                }
            }
            // Lock-free remove with the same retry loop. Removing a handler that is not in the
            // list yields an unchanged list, so the exchange succeeds on the first pass.
            remove
            {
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

        #region _EasyAELinkParameters Members

        // Explicit implementations expose these members through the COM default interface only.
        // DisplayString is whatever ToString returns.
        string _EasyAELinkParameters.DisplayString
        {
            get { return ToString(); }
        }

        // Forwards to the base class's _Parameters implementation, so both interfaces share one
        // stored value.
        string _EasyAELinkParameters.StandardName
        {
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        // Returns the runtime type through the interface, so it reports a derived class when the
        // object is one.
        Type _EasyAELinkParameters.GetType()
        {
            return GetType();
        }

        #endregion
    }

    #endregion
}
