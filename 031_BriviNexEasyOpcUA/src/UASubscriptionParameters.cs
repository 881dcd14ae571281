using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA
{
/// <summary>
/// Contains subscription parameters (such as the publishing interval).
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_UASubscriptionParameters))]
[Testable.PropertyBehavior]
[Testable.ValidDataMember]
[Testable.InvalidDataMember]
[Testable.XmlSerialization]
[Testable.BinarySerialization]
[Testable.DataContractSerialization]
[Testable.DefaultCtor]
[Testable.Equivalence]
[Testable.CopyCtor]
[Designable]
[Serializable]
[Guid("923C6BDE-C564-4544-85A6-5F5C7B3D0B0A")]
[Description("Contains subscription parameters (such as the publishing interval).")]
[Instances(typeof(UASubscriptionParameters))]
[TypeConverter(typeof(ExpandableObjectConverter))]
public class UASubscriptionParameters : Parameters, _UASubscriptionParameters, IEquatable<UASubscriptionParameters>, INotifyPropertyChanged
{

    #region Constants

    /// <summary>
    /// Default Subscription priority.
    /// </summary>
    /// <remarks>
    /// <para>This constant describes the default value for the <see cref="Priority"/> property.
    /// You can use it if you need to explicitly initialize this property to the default value, e.g. for documentation purposes.</para>
    /// <para>Note that the actual (runtime) default values of the properties is given by the <see cref="Default"/> property.</para>
    /// </remarks>
    public const byte DefaultPriority = 255;

    /// <summary>
    ///  Default publishing interval (in milliseconds).
    /// </summary>
    /// <remarks>
    /// <para>This constant describes the default value for the <see cref="PublishingInterval"/> property.
    /// You can use it if you need to explicitly initialize this property to the default value, e.g. for documentation purposes.</para>
    /// <para>Note that the actual (runtime) default values of the properties is given by the <see cref="Default"/> property.</para>
    /// </remarks>
    public const int DefaultPublishingInterval = 1000;

    #endregion

    #region Constructors and destructors

    /// <summary>
    /// Constructor.
    /// </summary>
    public UASubscriptionParameters()
        : this(DefaultPublishingInterval)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="publishingInterval">The publishing interval.</param>
    public UASubscriptionParameters(int publishingInterval)
        : this(publishingInterval, DefaultPriority)
    {
        // Repeats the check already made by the two-argument constructor, so an invalid interval
        // throws before this line is reached.
        if (!UAUtilities.IsValidPublishingInterval(publishingInterval)) ExceptionHelper.ThrowArgumentOutOfRange("publishingInterval");
        Contract.EndContractBlock();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="publishingInterval">The publishing interval.</param>
    /// <param name="priority">The priority.</param>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    // Copy constructor.
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UASubscriptionParameters([NotNull] UASubscriptionParameters subscriptionParameters)
        : this(subscriptionParameters.PublishingInterval, subscriptionParameters.Priority)
    {
    }

    public UASubscriptionParameters(int publishingInterval, byte priority)
    {
        // The interval is validated before any field is assigned, so no partially initialised
        // instance is produced by an invalid argument.
        if (!UAUtilities.IsValidPublishingInterval(publishingInterval))
            ExceptionHelper.ThrowArgumentOutOfRange("publishingInterval");
        Contract.EndContractBlock();

        // Assigned through the setters, which raise PropertyChanged; no handler can be attached
        // yet, so nothing is observed during construction.
        this.PublishingInterval = publishingInterval;
        this.Priority = priority;
    }

    #endregion

    #region Public methods

    #region Public operators

    /// <summary>
    /// Equality.
    /// </summary>
    /// <param name="subscriptionParameters1">The left operand.</param>
    /// <param name="subscriptionParameters2">The right operand.</param>
    /// <returns>
    /// <c>True</c> if the two instances are equal, <c>false</c> otherwise.
    /// </returns>
    public static bool operator ==([CanBeNull] UASubscriptionParameters subscriptionParameters1, [CanBeNull] UASubscriptionParameters subscriptionParameters2)
    {
        // Covers both the same instance and both operands null.
        if (ReferenceEquals(subscriptionParameters1, subscriptionParameters2))
            return true;

        // After the reference check, at most one side is null, and that case is unequal.
        if (ReferenceEquals(subscriptionParameters1, null) || ReferenceEquals(subscriptionParameters2, null))
            return false;

        return subscriptionParameters1.Equals(subscriptionParameters2);
    }

    /// <summary>
    /// Inequality.
    /// </summary>
    /// <param name="subscriptionParameters1">The left operand.</param>
    /// <param name="subscriptionParameters2">The right operand.</param>
    /// <returns>
    /// <c>True</c> if the two instances are not equal, <c>false</c> otherwise.
    /// </returns>
    public static bool operator !=([CanBeNull] UASubscriptionParameters subscriptionParameters1, [CanBeNull] UASubscriptionParameters subscriptionParameters2)
    {
        // Defined through == so the null handling stays in one place.
        return !(subscriptionParameters1 == subscriptionParameters2);
    }

    #endregion

    #region Public type-conversion operators

    /// <summary>
    /// Converts a publishing interval to an instance of this class.
    /// </summary>
    /// <param name="publishingInterval">The publishing interval.</param>
    /// <returns>An instance having the specified publishing interval.</returns>
    [NotNull]
    public static implicit operator UASubscriptionParameters(int publishingInterval)
    {
        // Checked before FromInt32, whose constructor would throw for the same invalid value
        // anyway.
        Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidPublishingInterval(publishingInterval));
        // Handover
        return FromInt32(publishingInterval);
    }

    #endregion

    #region Public static methods

    /// <summary>
    /// Creates a new instance from an integer.
    /// </summary>
    /// <param name="publishingInterval">The publishing interval.</param>
    /// <returns>An instance having the specified publishing interval.</returns>
    [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [NotNull]
    public static UASubscriptionParameters FromInt32(int publishingInterval)
    {
        Contract.Requires<ArgumentOutOfRangeException>(UAUtilities.IsValidPublishingInterval(publishingInterval));
        // Handover
        return new UASubscriptionParameters(publishingInterval);
    }

    #endregion

    #region Overridden object methods

    /// <summary>
    /// Determines whether the specified object instance is considered equal to this instance.
    /// </summary>
    /// <param name="obj">The object to be compared to this instance.</param>
    /// <returns>
    /// <c>True</c> if the objects are equal, <c>false</c> otherwise.
    /// </returns>
    public override bool Equals(object obj)
    {
        UASubscriptionParameters objAsUASubscriptionParameters = obj as UASubscriptionParameters;
        // Uses the overloaded ==, which returns false here for a non-null object, so a failed cast
        // or null input yields false.
        if (objAsUASubscriptionParameters == null)
            return false;

        // Resolves to the IEquatable overload, so subclass instances with equal values compare
        // equal in either direction.
        return Equals(objAsUASubscriptionParameters);
    }

    /// <summary>
    /// Returns a hash code of this instance.
    /// </summary>
    /// <returns>
    /// The hash code of this instance.
    /// </returns>
    public override int GetHashCode()
    {
        // Plain XOR: for example interval 1000 with priority 255 gives 1000 ^ 255 = 791.
        return this.PublishingInterval.GetHashCode() ^ this.Priority.GetHashCode();
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
    [NotNull]
    public override string ToString()
    {
        // Handover
        string returnValue = string.Format(CultureInfo.CurrentCulture,
            "{0}, {1} ms", this.Priority, this.PublishingInterval);
        // Formatted with the current culture, for example "255, 1000 ms", so output can differ
        // between machines.
        return returnValue;
    }

    #endregion

    #region INotifyPropertyChanged interface implementation

    /// <summary>
    /// Occurs when a property value changes.
    /// </summary>
    [field:NonSerialized]
    [Browsable(false)]
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion

    #endregion

    #region Explicit _UASubscriptionParameters interface implementation

    /// <summary>
    /// Exposed to COM clients, which do not see the overridden ToString directly.
    /// </summary>
    string _UASubscriptionParameters.DisplayString
    {
        get { return ToString(); }
    }

    string _UASubscriptionParameters.StandardName
    {
        get { return ((_Parameters)this).StandardName; }
        set { ((_Parameters)this).StandardName = value; }
    }

    #endregion

    #region Public instance properties

    /// <summary>
    /// Indicates the relative priority of the Subscription.
    /// </summary>
    [ValidValues(typeof(byte))]
    [PropertyBehavior(true)]
    [Description("Indicates the relative priority of the Subscription.")]
    [DefaultValue(DefaultPriority)]
    [ValidValue((byte)100)]
    public byte Priority
    {
        get
        {
            return this._priority;
        }
        set
        {
            // The old value is captured so PropertyChanged fires only when the value actually
            // changes; assigning the same value stays silent.
            byte oldValue = this.Priority;
            this._priority = value;
            if (this.Priority != oldValue)
                OnPropertyChanged("Priority");
        }
    }

    /// <summary>
    /// Hidden in the debugger because the Priority property shows the same value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte _priority;

    /// <summary>
    /// The publishing interval (in milliseconds). Defines the cyclic rate that the Subscription is requested to return
    /// Notifications to the Client.
    /// </summary>
    [PropertyBehavior(true)]
    [Description("The publishing interval (in milliseconds). Defines the cyclic rate that the Subscription is requested to return Notifications to the Client.")]
    [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [DefaultValue(DefaultPublishingInterval)]
    [ValidValue(1000)]
    [ValidValue(int.MaxValue)]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [ValidValue(1)]
    [InvalidValue(-1000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
    [ValidValue(0)]
    public int PublishingInterval
    {
        get
        {
            return this._publishingInterval;
        }
        set
        {
            // The validity rule lives in UAUtilities; the attributes here list 0 and
            // Int32.MaxValue as accepted and negative values as rejected.
            if (!UAUtilities.IsValidPublishingInterval(value))
                ExceptionHelper.ThrowArgumentOutOfRange("PublishingInterval");
            Contract.EndContractBlock();

            // As with Priority, the event is raised only on a real change and only after the new
            // value is stored.
            int oldValue = this.PublishingInterval;
            this._publishingInterval = value;
            if (this.PublishingInterval != oldValue)
                OnPropertyChanged("PublishingInterval");
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int _publishingInterval;

    #endregion

    #region IEquatable<UASubscriptionParameters> interface implementation

    /// <summary>
    /// Determines whether this instance and another specified object have the same value.
    /// </summary>
    /// <param name="other">The object to be compared to this instance.</param>
    /// <returns>
    /// <c>True</c> if the parameter is equal to this instance, <c>false</c> otherwise.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public bool Equals([CanBeNull] UASubscriptionParameters other)
    {
        if (ReferenceEquals(other, null))
            return false;

        // Compares only these two values; the event subscribers and anything inherited from
        // Parameters play no part in equality.
        return
            this.PublishingInterval == other.PublishingInterval &&
            this.Priority == other.Priority;
    }

    #endregion

    #region Public static properties

    /// <summary>
    /// Default parameters. Normally equal to the instance created by a default constructor.
    /// </summary>
    /// <seealso cref="M:BriviNex.EasyOpc.UA.UASubscriptionParameters.#ctor"/>
    /// <seealso cref="M:BriviNex.EasyOpc.UA.UASubscriptionParameters.#ctor(System.Int32)"/>
    /// <seealso cref="M:BriviNex.EasyOpc.UA.UASubscriptionParameters.#ctor(System.Int32,System.Byte)"/>
    [NotNull]
    public static UASubscriptionParameters Default
    {
        get
        {
            // A fresh instance each time, so callers can mutate it freely.
            return new UASubscriptionParameters();
        }
    }

    #endregion

    #region Private methods

    private void OnPropertyChanged([NotNull] string propertyName)
    {
        // Copying the delegate to a local first means a handler removed on another thread cannot
        // cause a null call between the check and the invocation.
        PropertyChangedEventHandler evt = this.PropertyChanged;
        if (evt != null)
            evt(this, new PropertyChangedEventArgs(propertyName));
    }

    Type _UASubscriptionParameters.GetType()
    {
        return base.GetType();
    }

    #endregion
}

}
