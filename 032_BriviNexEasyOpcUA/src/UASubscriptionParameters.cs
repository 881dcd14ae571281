using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Threading;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;

#pragma warning disable 659

// ReSharper disable once CheckNamespace
namespace BriviNex.EasyOpc.UA
{
    #region Class UASubscriptionParameters
    // ------------------------------------------------------------------------
    /// <summary>
    /// Contains subscription parameters (such as the publishing interval).
    /// </summary>
    /// <seealso cref="T:BriviNex.EasyOpc.UA.Engine._UASubscriptionParameters"/>
    // ------------------------------------------------------------------------
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComDefaultInterface(typeof(_UASubscriptionParameters))]
    [Description("Contains subscription parameters (such as the publishing interval).")]
    [Designable]
    [Guid("923C6BDE-C564-4544-85A6-5F5C7B3D0B0A")]
    [Instances("BriviNex.EasyOpcUAFactory.UASubscriptionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UASubscriptionParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UASubscriptionParameters : Parameters, _UASubscriptionParameters, IEquatable<UASubscriptionParameters>,
        INotifyPropertyChanged
    {
        #region Construction and Destruction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public UASubscriptionParameters()
            : this(DefaultPublishingInterval)
        {
        }

        /// <summary>
        /// Raw constructor.
        /// </summary>
        /// <param name="publishingInterval">Value of the <see cref="PublishingInterval"/> property to be
        /// assigned in the constructor.</param>
        public UASubscriptionParameters(int publishingInterval)
            : this(publishingInterval, DefaultPriority)
        {
            // The chained constructor runs before this check and performs the same validation
            // itself.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidPublishingInterval(publishingInterval));
        }

        /// <summary>
        /// Basic raw constructor.
        /// </summary>
        /// <param name="publishingInterval">Value of the <see cref="PublishingInterval"/> property to be
        /// assigned in the constructor.</param>
        /// <param name="priority">Value of the <see cref="Priority"/> property to be
        /// assigned in the constructor.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UASubscriptionParameters(int publishingInterval, byte priority)
        {
            // The interval is validated before any assignment, so an invalid value never reaches
            // the fields. Assigning through the properties raises PropertyChanged, but no handler
            // can be attached yet.
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidPublishingInterval(publishingInterval));

            PublishingInterval = publishingInterval;
            Priority = priority;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="subscriptionParameters">Instance of <see cref="UASubscriptionParameters"/> where to take
        /// properties from.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UASubscriptionParameters([NotNull] UASubscriptionParameters subscriptionParameters)
            : this(subscriptionParameters.PublishingInterval, subscriptionParameters.Priority)
        {
            // The initializer reads the argument's properties before this check runs, so a null
            // argument fails there first.
            ContractUtils.RequiresNotNull(subscriptionParameters, "subscriptionParameters");
        }
        #endregion

        #region Access to Default Values
        /// <summary>
        /// Gets new instance of <see cref="UASubscriptionParameters"/> class initialized to default value.
        /// </summary>
        /// <value>An instance of <see cref="UASubscriptionParameters"/> class.</value>
        [NotNull]
        public static UASubscriptionParameters Default
        {
            get
            {
                #region Contract

                ContractUtils.EnsuresNotNullResult<UASubscriptionParameters>();

                #endregion

                // A new instance on every call, so it is safe to mutate: PublishingInterval 1000
                // ms and Priority 255.
                return new UASubscriptionParameters();
            }
        }
        #endregion

        #region Operators
        /// <summary>
        /// Parameters equality test.
        /// </summary>
        /// <param name="subscriptionParameters1">The first <see cref="UASubscriptionParameters"/> instance to compare.</param>
        /// <param name="subscriptionParameters2">The second <see cref="UASubscriptionParameters"/> instance to compare.</param>
        /// <returns><c>true</c> if all properties of <paramref name="subscriptionParameters1"/>
        /// and <paramref name="subscriptionParameters2"/> are identical,
        /// otherwise <c>false</c>.</returns>
        public static bool operator ==([CanBeNull] UASubscriptionParameters subscriptionParameters1,
            [CanBeNull] UASubscriptionParameters subscriptionParameters2)
        {
            // This covers two nulls and the same instance. The following checks make one null
            // unequal before Equals is called.
            if (ReferenceEquals(subscriptionParameters1, subscriptionParameters2))
                return true;
            if (ReferenceEquals(subscriptionParameters1, null))
                return false;
            if (ReferenceEquals(subscriptionParameters2, null))
                return false;
            return subscriptionParameters1.Equals(subscriptionParameters2);
        }

        /// <summary>
        /// Parameters equality test.
        /// </summary>
        /// <param name="subscriptionParameters1">The first <see cref="UASubscriptionParameters"/> instance to compare.</param>
        /// <param name="subscriptionParameters2">The second <see cref="UASubscriptionParameters"/> instance to compare.</param>
        /// <returns><c>true</c> if the corresponding properties between <paramref name="subscriptionParameters1"/> and
        /// <paramref name="subscriptionParameters2"/> are different,
        /// otherwise <c>false</c>.</returns>
        public static bool operator !=([CanBeNull] UASubscriptionParameters subscriptionParameters1,
            [CanBeNull] UASubscriptionParameters subscriptionParameters2)
        {
            // Defined through == so that null handling stays the same in both operators.
            return !(subscriptionParameters1 == subscriptionParameters2);
        }

        /// <summary>
        /// Type conversion from 32-bit integer interpreted as a publishing interval to <see cref="UASubscriptionParameters"/>
        /// class.
        /// </summary>
        /// <param name="publishingInterval">The value to convert from.</param>
        /// <returns><see cref="UASubscriptionParameters"/> class instance that holds the converted value.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Value of <paramref name="publishingInterval"/> is less than 0.</exception>
        [NotNull]
        public static implicit operator UASubscriptionParameters(int publishingInterval)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidPublishingInterval(publishingInterval));
            ContractUtils.EnsuresNotNullResult<UASubscriptionParameters>();

            // Goes through the one-argument constructor, so Priority takes DefaultPriority (255).
            return new UASubscriptionParameters(publishingInterval);
        }

        /// <summary>
        /// Creates an instance of <see cref="UASubscriptionParameters"/> class from a 32-bit integer value
        /// interpreted as a publishing interval (provided for use in Visual Basic.NET / C#).
        /// </summary>
        /// <param name="publishingInterval">The value to convert from.</param>
        /// <returns><see cref="UASubscriptionParameters"/> class instance that holds the converted value.</returns>
        /// <exception cref="ArgumentOutOfRangeException">Value of <paramref name="publishingInterval"/> is less than 0.</exception>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static UASubscriptionParameters FromInt32(int publishingInterval)
        {
            Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidPublishingInterval(publishingInterval));
            ContractUtils.EnsuresNotNullResult<UASubscriptionParameters>();

            // This is the same conversion as the implicit operator, for languages that cannot call
            // user-defined conversions.
            return new UASubscriptionParameters(publishingInterval);
        }
        #endregion

        #region Default Values
        /// <summary>
        /// Default value for the <see cref="Priority"/> property.
        /// </summary>
        public const byte DefaultPriority = 255;

        /// <summary>
        /// Default value for the <see cref="PublishingInterval"/> property.
        /// </summary>
        public const int DefaultPublishingInterval = 1000;
        #endregion

        #region Public Properties
        /// <summary>
        /// Indicates the relative priority of the Subscription.
        /// </summary>
        /// <value>A 8-bit unsigned integer value.</value>
        [ValidValues(typeof(byte))]
        [ValidValue((byte)100)]
        [Description("Indicates the relative priority of the Subscription.")]
        [DefaultValue(DefaultPriority)]
        [PropertyBehavior(true)]
        public byte Priority
        {
            get { return _priority; }
            set
            {
                byte oldPriority = Priority;
                _priority = value;
                // Compared after assigning, and the event is raised only on a real change, so
                // setting the same value again notifies no one.
                if (Priority != oldPriority)
                    OnPropertyChanged("Priority");
            }
        }

        /// <summary>
        /// The publishing interval (in milliseconds).
        /// Defines the cyclic rate that the Subscription is requested to return Notifications to the Client.
        /// </summary>
        /// <value>An <see cref="Int32"/> value.</value>
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(1000)]
        [ValidValue(Int32.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
        [Description("The publishing interval (in milliseconds). Defines the cyclic rate that the Subscription is requested to return Notifications to the Client.")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultPublishingInterval)]
        [PropertyBehavior(true)]
        public int PublishingInterval
        {
            get { return _publishingInterval; }
            set
            {
                Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidPublishingInterval(value));

                int oldPublishingInterval = PublishingInterval;
                _publishingInterval = value;
                // The event fires only when the value differs from the previous one, which keeps
                // listeners from looping on redundant sets.
                if (PublishingInterval != oldPublishingInterval)
                    OnPropertyChanged("PublishingInterval");
            }
        }
        #endregion

        #region Private Data
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        byte _priority;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Int32 _publishingInterval;

        /// <summary>
        /// Synchronized event delegate.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler ps;
        #endregion

        #region _UASubscriptionParameters Interface Implementation
        string _UASubscriptionParameters.DisplayString
        {
            get { return ToString(); }
        }

        string _UASubscriptionParameters.StandardName
        {
            get
            {
                #region Contract

                ContractUtils.EnsuresNotNullResult<string>();

                #endregion

                // This forwards to the _Parameters implementation so that the value is shared with
                // the base interface.
                return ((_Parameters) this).StandardName;
            }
            set { ((_Parameters) this).StandardName = value; }
        }
        #endregion

        #region Overridden Object Methods
        /// <summary>
        /// The override of the equality operator.
        /// </summary>
        /// <param name="obj">The other <see cref="T:System.Object" /> to test for equality with this object.</param>
        /// <returns><b>true</b> if <paramref name="obj" /> is considered equal to this instance, <b>false</b> otherwise.
        /// </returns>
        public override bool Equals(Object obj)
        {
            // The as-cast accepts derived types, so a derived instance can equal a base one when
            // both members match.
            var other = obj as UASubscriptionParameters;
            if (other == null)
                return false;
            // This resolves to the typed IEquatable overload, which compares PublishingInterval
            // and Priority.
            return Equals(other);
        }

        /// <summary>
        /// Returns the hash function.
        /// </summary>
        /// <returns>The hash code.</returns>
        /// <see cref="Object.GetHashCode"/>
        public override int GetHashCode()
        {
            // XOR of the two members. Equal objects always hash alike, but swapping values can
            // collide: interval 255 with priority 0 hashes the same as interval 0 with priority
            // 255.
            return PublishingInterval.GetHashCode() ^ Priority.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="T:System.String" /> that represents the current <see cref="T:System.Object" />.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents the current <see cref="T:System.Object" />.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // This version of the method has been made culture-dependent, because of the string constant "ms".
            return String.Format(CultureInfo.CurrentCulture, "{0}, {1} ms", Priority, PublishingInterval);
        }
        #endregion

        #region INotifyPropertyChanged Implementation
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free thread safety implementation for event delegate combination.
                PropertyChangedEventHandler original = ps;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = original;
                    var combined = (PropertyChangedEventHandler) Delegate.Combine(comparand, value);
                    // The combined delegate is published only if ps still holds the snapshot it
                    // was built from. Otherwise the loop retries with the newer value, so
                    // concurrent subscribers are not lost.
                    original = Interlocked.CompareExchange(ref ps, combined, comparand);
                } while ((object) original != comparand);
            }
            remove
            {
                // Lock-free thread safety implementation for event delegate removal.
                PropertyChangedEventHandler original = ps;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = original;
                    var removed = (PropertyChangedEventHandler) Delegate.Remove(comparand, value);
                    // Same compare-and-swap retry as in add. Removing a handler that is not
                    // subscribed leaves ps unchanged, and the swap still succeeds.
                    original = Interlocked.CompareExchange(ref ps, removed, comparand);
                } while ((object) original != comparand);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public bool Equals([CanBeNull] UASubscriptionParameters other)
        {
            if (ReferenceEquals(other, null))
                return false;
            // Both properties must match. ps is not part of equality, so subscribers do not affect
            // it.
            return PublishingInterval == other.PublishingInterval && Priority == other.Priority;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property that changed.</param>
        private void OnPropertyChanged([NotNull] string propertyName)
        {
            #region Contract

            ContractUtils.RequiresNotNull(propertyName, "propertyName");

            #endregion

            // The handler is copied to a local first, so a concurrent unsubscribe between the null
            // check and the call cannot cause a null invocation.
            var localPs = ps;
            if (localPs != null)
                localPs(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Explicit Interface Implementation
        Type _UASubscriptionParameters.GetType()
        {
            // base.GetType() avoids ambiguity with this explicit interface member.
            return base.GetType();
        }
        #endregion
    }
    #endregion
    #pragma warning restore 659
}
