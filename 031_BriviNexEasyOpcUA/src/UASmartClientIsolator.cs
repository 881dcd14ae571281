using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.UA
{

////////////////////////////////////////////////////////////////////////////////////////////////////
/// <summary>A collection of parameters that specify an operation of a <see cref="EasyUAClient"/>.</summary>
////////////////////////////////////////////////////////////////////////////////////////////////////

[Serializable]
[Instances("BriviNex.EasyOpcUAFactory.UASmartClientIsolatorInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(UASmartClientIsolator))]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[TypeConverter(typeof(ExpandableObjectConverter))]
public class UASmartClientIsolator : ICloneable
{
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Constructor.</summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UASmartClientIsolator()
    {
        // Fills every part with its type's default, so no property is null once construction
        // finishes.
        Reset();
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Constructor with all parameters specified.</summary>
    /// <param name="discovery">Contains parameters that influence the behavior of the component
    /// on the discovery level.</param>
    /// <param name="host">Contains parameters that influence the behavior of the component on the host
    /// level.</param>
    /// <param name="session">Contains parameters that influence the behavior of the component on the
    /// session level.</param>
    /// <param name="subscription">Contains parameters that influence the behavior of the component
    /// on the subscription level.</param>
    /// <param name="monitoredItem">Contains parameters that influence the behavior of the component
    /// on the monitored item level.</param>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UASmartClientIsolator([NotNull] UADiscoveryParameters discovery,
        [NotNull] UAHostParameters host,
        [NotNull] UASmartSessionParameters session,
        [NotNull] UAClientSubscriptionParameters subscription,
        [NotNull] UAClientMonitoredItemParameters monitoredItem
    )
    {
        Contract.Requires<ArgumentNullException>(discovery != null);
        Contract.Requires<ArgumentNullException>(host != null);
        Contract.Requires<ArgumentNullException>(session != null);
        Contract.Requires<ArgumentNullException>(subscription != null);
        Contract.Requires<ArgumentNullException>(monitoredItem != null);

        // The given parts are stored by reference, so the caller and this instance share those
        // objects.
        Discovery = discovery;
        Host = host;
        Session = session;
        Subscription = subscription;
        MonitoredItem = monitoredItem;
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="clientIsolator">Another object to copy from.</param>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UASmartClientIsolator([NotNull] UASmartClientIsolator clientIsolator)
    {
        // Only a non-null source is checked with an exception type. Each of the source's parts is
        // handed straight to the matching copy constructor.
        Contract.Requires<ArgumentNullException>(clientIsolator != null);
        Contract.Requires(clientIsolator.Discovery != null);

        // Each part is built through its own constructor from the source's part instead of being
        // assigned. This object therefore never holds the same part instances as the source.
        Discovery = new UADiscoveryParameters(clientIsolator.Discovery);
        Host = new UAHostParameters(clientIsolator.Host);
        MonitoredItem = new UAClientMonitoredItemParameters(clientIsolator.MonitoredItem);
        Session = new UASmartSessionParameters(clientIsolator.Session);
        Subscription = new UAClientSubscriptionParameters(clientIsolator.Subscription);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Global default instance.</summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [NotNull]
    public static UASmartClientIsolator Default
    {
        // Builds a new instance on every access, so a caller that changes the returned object does
        // not change what later reads of Default return.
        get { return new UASmartClientIsolator(); }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Determines whether the left parameter value is equal to the right one, considering possible nulls.
    /// </summary>
    /// <param name="left">Left parameter</param>
    /// <param name="right">Right parameter</param>
    /// <returns><b>True</b> if the left parameter value is equal to the right one, <b>false</b> otherwise.</returns>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public static bool operator ==([CanBeNull] UASmartClientIsolator left, [CanBeNull] UASmartClientIsolator right)
    {
        // object.Equals returns true when both are null and false when only one is. Otherwise it
        // calls the virtual Equals, so == follows the same value comparison as Equals.
        return object.Equals(left, right);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Determines whether the left parameter value inequal to the right one, considering possible nulls.
    /// </summary>
    /// <param name="left">Left parameter</param>
    /// <param name="right">Right parameter</param>
    /// <returns><b>True</b> if the left parameter value is not equal to the right one, <b>false</b> otherwise.</returns>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public static bool operator !=([CanBeNull] UASmartClientIsolator left, [CanBeNull] UASmartClientIsolator right)
    {
        // Kept as the exact negation of == so the two operators can never both be true or both be
        // false.
        return !object.Equals(left, right);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Contains parameters that influence the behavior of the component on the discovery level.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [ValidValues("BriviNex.EasyOpcUAFactory.UADiscoveryParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ValidValues(typeof(UADiscoveryParameters))]
    [Description("Contains parameters that influence the behavior of the component on the discovery level.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    public UADiscoveryParameters Discovery
    {
        set
        {
            // A non-null part is a precondition here because Equals, GetHashCode and MembersEqual
            // dereference every part without checking.
            Contract.Requires(value != null);
            _discovery = value;
        }
        get { return _discovery; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Contains parameters that influence the behavior of the component on the host level.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [ValidValues("BriviNex.EasyOpcUAFactory.UAHostParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ValidValues(typeof(UAHostParameters))]
    [Description("Contains parameters that influence the behavior of the component on the host level.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    public UAHostParameters Host
    {
        set
        {
            // Same non-null precondition as Discovery, for the same reason.
            Contract.Requires(value != null);
            _host = value;
        }
        get { return _host; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Contains parameters that influence the behavior of the component on the monitored item level.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [ValidValues("BriviNex.EasyOpcUAFactory.UAClientMonitoredItemParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ValidValues(typeof(UAClientMonitoredItemParameters))]
    [Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    public UAClientMonitoredItemParameters MonitoredItem
    {
        set
        {
            // Same non-null precondition as Discovery, for the same reason.
            Contract.Requires(value != null);
            _monitoredItem = value;
        }
        get { return _monitoredItem; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Contains parameters that influence the behavior of the component on the session level.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [ValidValues("BriviNex.EasyOpcUAFactory.UASmartSessionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ValidValues(typeof(UASmartSessionParameters))]
    [Description("Contains parameters that influence the behavior of the component on the session level.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    public UASmartSessionParameters Session
    {
        set
        {
            // Same non-null precondition as Discovery, for the same reason.
            Contract.Requires(value != null);
            _session = value;
        }
        get { return _session; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Contains parameters that influence the behavior of the component on the subscription level.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [ValidValues("BriviNex.EasyOpcUAFactory.UAClientSubscriptionParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ValidValues(typeof(UAClientSubscriptionParameters))]
    [Description("Contains parameters that influence the behavior of the component on the subscription level.")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [NotNull]
    public UAClientSubscriptionParameters Subscription
    {
        set
        {
            // Same non-null precondition as Discovery, for the same reason.
            Contract.Requires(value != null);
            _subscription = value;
        }
        get { return _subscription; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Determines whether the specified <see cref="Object">Object</see>
    /// is equal to this instance.</summary>
    /// <param name="obj">Object to compare to.</param>
    /// <returns><b>true</b> if the specified <b>Object</b> is equal to this instance; otherwise, <b>false</b>.</returns>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public override bool Equals([CanBeNull] object obj)
    {
        // Checked first so that the GetType call below never dereferences null.
        if (ReferenceEquals(null, obj))
            return false;
        if (ReferenceEquals(this, obj))
            return true;
        // Requires an exact runtime type match, so a derived instance is never equal to a base
        // instance with the same parts. This keeps a.Equals(b) and b.Equals(a) in agreement.
        if (obj.GetType() != this.GetType())
            return false;
        // The cast cannot fail, because the type check above has already ensured that obj has this
        // exact type.
        return MembersEqual((UASmartClientIsolator) obj);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Returns a hash code for this instance, suitable for use in hashing algorithms and data
    /// structures like a hash table.</summary>
    /// <returns>A hash code for this instance.</returns>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public override int GetHashCode()
    {
        // Mixed in the same order and over the same five parts that MembersEqual compares, so
        // equal instances hash alike as long as each part's hash agrees with its own Equals.
        // Multiplying by 397 before each XOR makes the order matter: with Discovery hashing to 1
        // and Host to 2, the first two steps give 1 and then 397 ^ 2 = 399. The unchecked block
        // lets the products wrap around instead of throwing. Because the parts can be replaced or
        // changed, the hash can change too, so an instance should not be changed while it serves
        // as a dictionary or hash set key.
        unchecked
        {
            var result = 0;
            result = (result*397) ^ (Discovery.GetHashCode());
            result = (result*397) ^ (Host.GetHashCode());
            result = (result*397) ^ (MonitoredItem.GetHashCode());
            result = (result*397) ^ (Session.GetHashCode());
            result = (result*397) ^ (Subscription.GetHashCode());
            return result;
        }
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Resets all parameters to their default values.</summary>
    /// <remarks>Delegating Method</remarks>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public void Reset()
    {
        // Each step replaces one part independently, so the order does not affect the result. A
        // part added to the class needs its own reset here, or it keeps its previous value.
        ResetDiscovery();
        ResetHost();
        ResetMonitoredItem();
        ResetSession();
        ResetSubscription();
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Creates a new object that is a copy of this object.
    /// </summary>
    /// <returns>Object whose content is copy of this object.</returns>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public virtual object Clone()
    {
        // Delegates to the copy constructor, so a clone gets its own part instances rather than
        // sharing this object's.
        return new UASmartClientIsolator(this);
    }

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Compares the members of this instance with another one.
    /// </summary>
    /// <param name="other">Other instance.</param>
    /// <returns>True if all the members are equal; false otherwise.</returns>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] UASmartClientIsolator other)
    {
        Contract.Requires<ArgumentNullException>(other != null);
        // Parts are compared in the same order as in GetHashCode, and the comparison stops at the
        // first unequal part. Every part is dereferenced without a null check, so each one must be
        // non-null.
        return
            Discovery.Equals(other.Discovery) &&
            Host.Equals(other.Host) &&
            MonitoredItem.Equals(other.MonitoredItem) &&
            Session.Equals(other.Session) &&
            Subscription.Equals(other.Subscription);
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Resets the <see cref = "Discovery"/> property value to its default value.</summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected void ResetDiscovery()
    {
        // The Reset<Property> and ShouldSerialize<Property> pair follows the System.ComponentModel
        // naming convention, which the designer and property grid find by reflection even on
        // non-public members.
        Discovery = UADiscoveryParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Returns a value indicating whether the <b>Discovery</b> property value
    /// is different from its default value.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected bool ShouldSerializeDiscovery()
    {
        // When this returns false, designer serialization leaves Discovery out. The result depends
        // on how the part type's != operator compares it with its Default.
        return Discovery != UADiscoveryParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Resets the <see cref = "Host"/> property value to its default value.</summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected void ResetHost()
    {
        Host = UAHostParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Returns a value indicating whether the <b>Host</b> property value
    /// is different from its default value.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected bool ShouldSerializeHost()
    {
        // When this returns false, designer serialization leaves Host out.
        return Host != UAHostParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Resets the <see cref = "MonitoredItem"/> property value to its default value.</summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected void ResetMonitoredItem()
    {
        MonitoredItem = UAClientMonitoredItemParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Returns a value indicating whether the <b>MonitoredItem</b> property value
    /// is different from its default value.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected bool ShouldSerializeMonitoredItem()
    {
        // When this returns false, designer serialization leaves MonitoredItem out.
        return MonitoredItem != UAClientMonitoredItemParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Resets the <see cref = "Session"/> property value to its default value.</summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected void ResetSession()
    {
        Session = UASmartSessionParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Returns a value indicating whether the <b>Session</b> property value
    /// is different from its default value.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected bool ShouldSerializeSession()
    {
        // When this returns false, designer serialization leaves Session out.
        return Session != UASmartSessionParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>Resets the <see cref = "Subscription"/> property value to its default value.</summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected void ResetSubscription()
    {
        Subscription = UAClientSubscriptionParameters.Default;
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Returns a value indicating whether the <b>Subscription</b> property value
    /// is different from its default value.
    /// </summary>
    ////////////////////////////////////////////////////////////////////////////////////////

    protected bool ShouldSerializeSubscription()
    {
        // When this returns false, designer serialization leaves Subscription out.
        return Subscription != UAClientSubscriptionParameters.Default;
    }

    // Fields
    private UADiscoveryParameters _discovery;
    private UAHostParameters _host;
    private UAClientMonitoredItemParameters _monitoredItem;
    private UASmartSessionParameters _session;
    private UAClientSubscriptionParameters _subscription;
}
}
