using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design; // for EditorAttribute()
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Net;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib.IdentityModel.User
{


#region Class declaration

/// <summary>
/// Specifies user's identity, using one or more token infos, such as anonymous, user name,
/// Kerberos, or X.509 certificate.
/// </summary>
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[CLSCompliant(true)]
[Description("Specifies user's identity, using one or more token infos, such as anonymous, user name,"
    + " Kerberos, or X.509 certificate.")]
[Designable]
[Editor("BriviNex.BaseLib.Design.UserIdentityEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
[Instances("BriviNex.BaseLibFactory.IdentityModel.User.UserIdentityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[MembersFrom(typeof(_Parameters))]
[ComDefaultInterface(typeof(_UserIdentity))]
[Guid("191B5A33-48BC-4BDA-873C-12922E2DBE3E")]
[ComVisible(true), ClassInterface(ClassInterfaceType.None)]
[SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Instances(typeof(UserIdentity))]
public class UserIdentity : Parameters, _UserIdentity, INotifyPropertyChanged
{


#region Constructor - UserIdentity()

/// <summary>
/// Default constructor.
/// </summary>
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
public UserIdentity()
    : this(DefaultAnonymousTokenInfo, DefaultKerberosTokenInfo, DefaultUserNameTokenInfo,
        DefaultX509CertificateTokenInfo)
{
}

#endregion


#region Constructor - UserIdentity(UserIdentity)

/// <summary>
/// Copy constructor.
/// </summary>
/// <param name="userIdentity">
/// Instance to copy values from.
/// </param>
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
public UserIdentity([NotNull] UserIdentity userIdentity)
    : this(
        new AnonymousTokenInfo(userIdentity.AnonymousTokenInfo),
        new KerberosTokenInfo(userIdentity.KerberosTokenInfo),
        new UserNameTokenInfo(userIdentity.UserNameTokenInfo),
        new X509CertificateTokenInfo(userIdentity.X509CertificateTokenInfo))
{
    // Runs only after the chained constructor has already dereferenced all four token infos, so a
    // null argument surfaces there first and not as this contract's exception.
    ContractUtils.RequiresNotNull(userIdentity, nameof(userIdentity));
    // With Code Contracts runtime checking, a copy source without an anonymous token info is
    // rejected with ArgumentException.
    Contract.Requires<ArgumentException>(userIdentity.AnonymousTokenInfo != null,
        "The AnonymousToken must be specified in the UAUserIdentity.");
}

#endregion


#region Private constructor - UserIdentity(AnonymousTokenInfo, KerberosTokenInfo, UserNameTokenInfo, X509CertificateTokenInfo)

/// <summary>
/// Private constructor.
/// </summary>
/// <param name="anonymousTokenInfo">
/// Anonymous token info.
/// </param>
/// <param name="kerberosTokenInfo">
/// Kerberos token info.
/// </param>
/// <param name="userNameTokenInfo">
/// User name token info.
/// </param>
/// <param name="x509CertificateTokenInfo">
/// X.509 certificate info.
/// </param>
[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
private UserIdentity([NotNull] AnonymousTokenInfo anonymousTokenInfo,
    [NotNull] KerberosTokenInfo kerberosTokenInfo, [NotNull] UserNameTokenInfo userNameTokenInfo,
    [NotNull] X509CertificateTokenInfo x509CertificateTokenInfo)
{
    // Rejects any of the four token infos being null, matching the non-null fields that
    // ObjectInvariant requires.
    ContractUtils.RequiresNotNull(anonymousTokenInfo, nameof(anonymousTokenInfo));
    ContractUtils.RequiresNotNull(kerberosTokenInfo, nameof(kerberosTokenInfo));
    ContractUtils.RequiresNotNull(userNameTokenInfo, nameof(userNameTokenInfo));
    ContractUtils.RequiresNotNull(x509CertificateTokenInfo, nameof(x509CertificateTokenInfo));
    _anonymousTokenInfo = anonymousTokenInfo;
    _kerberosTokenInfo = kerberosTokenInfo;
    _userNameTokenInfo = userNameTokenInfo;
    _x509CertificateTokenInfo = x509CertificateTokenInfo;
}

#endregion


#region Static methods

/// <summary>
/// The "equals" operator (comparering a pair of <see cref="UserIdentity"/> items).
/// </summary>
/// <param name="left">
/// Left item.
/// </param>
/// <param name="right">
/// Right item.
/// </param>
/// <returns>True if the items are equal, false otherwise.</returns>
public static bool operator ==([CanBeNull] UserIdentity left, [CanBeNull] UserIdentity right)
{
// Calls the static object.Equals, which handles null on either side and then dispatches to the
// overridden Equals, so the operator never dereferences a null operand.
return Equals(left, right);
}

/// <summary>
/// The "not equals" operator (comparering a pair of <see cref="UserIdentity"/> items).
/// </summary>
/// <param name="left">
/// Left item.
/// </param>
/// <param name="right">
/// Right item.
/// </param>
/// <returns>True if the items are not equal, false otherwise.</returns>
public static bool operator !=([CanBeNull] UserIdentity left, [CanBeNull] UserIdentity right)
{
    // Defined as the exact negation of the == operator so that the two can never disagree.
    return !Equals(left, right);
}

/// <summary>
/// Creates a user identity with anonymous token.
/// </summary>
/// <returns>
/// New user identity instance with anonymous token.
/// </returns>
[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
[NotNull]
public static UserIdentity CreateAnonymousIdentity()
{
    // Postcondition only: with Code Contracts runtime checking, callers are promised a non-null
    // identity.
    ContractUtils.EnsuresNotNullResult<UserIdentity>();
    return new UserIdentity(AnonymousTokenInfo.Configured, KerberosTokenInfo.NotConfigured, UserNameTokenInfo.NotConfigured,
        X509CertificateTokenInfo.NotConfigured);
}

/// <summary>
/// Creates a identity with Kerberos token.
/// </summary>
/// <returns>
/// New identity instance with Kerberos token.
/// </returns>
[NotNull]
[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
public static UserIdentity CreateKerberosIdentity()
{
    // Postcondition: callers are promised a non-null identity, the same as every other factory.
    ContractUtils.EnsuresNotNullResult<UserIdentity>();
    return new UserIdentity(AnonymousTokenInfo.NotConfigured, new KerberosTokenInfo(BriviNex.BaseLib.Security.NetworkSecurity.CurrentThreadIdentity),
        UserNameTokenInfo.NotConfigured, X509CertificateTokenInfo.NotConfigured);
}

/// <summary>
/// Creates an instance with Kerberos token.
/// </summary>
/// <param name="networkCredential">
/// Credentials of the user to be used.
/// </param>
/// <returns>
/// New instance with Kerberos token.
/// </returns>
[NotNull]
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
public static UserIdentity CreateKerberosIdentity([NotNull] NetworkCredential2 networkCredential)
{
    ContractUtils.RequiresNotNull(networkCredential, nameof(networkCredential));
    // A Kerberos identity built from credentials needs a user name; null and empty are both
    // rejected with ArgumentException.
    Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(networkCredential.UserName),
        "The user name must not be empty for a configured Kerberos user token.");
    // Postcondition: the result is promised non-null.
    ContractUtils.EnsuresNotNullResult<UserIdentity>();
    return new UserIdentity(AnonymousTokenInfo.NotConfigured,
        new KerberosTokenInfo(new BriviNex.BaseLib.Security.NetworkSecurity(networkCredential.UserName, networkCredential.Password ?? "", networkCredential.Domain ?? "")),
        UserNameTokenInfo.NotConfigured, X509CertificateTokenInfo.NotConfigured);
}

/// <summary>
/// Creates a user identity with username token.
/// </summary>
/// <param name="userName">
/// User name.
/// </param>
/// <param name="password">
/// User's password.
/// </param>
/// <returns>
/// New user identity with username token.
/// </returns>
[NotNull]
[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
public static UserIdentity CreateUserNameIdentity([NotNull] string userName, [NotNull] string password)
{
    ContractUtils.RequiresNotNull(userName, nameof(userName));
    ContractUtils.RequiresNotNull(password, nameof(password));
    // Both strings are already non-null; at least one must also be non-empty. For example ("",
    // "x") passes, and ("", "") is rejected.
    Contract.Requires<ArgumentException>((!String.IsNullOrEmpty(userName)) || (!String.IsNullOrEmpty(password)),
        "Either the user name, or the password (or both) must not be empty for a configured user name identity.");
    // Postcondition: the result is promised non-null.
    ContractUtils.EnsuresNotNullResult<UserIdentity>();
    return new UserIdentity(AnonymousTokenInfo.NotConfigured, KerberosTokenInfo.NotConfigured,
        new UserNameTokenInfo(userName, password), X509CertificateTokenInfo.NotConfigured);
}

/// <summary>
/// Creates a user identity with X509 certificate token.
/// </summary>
/// <param name="fileName">
/// Certificate file.
/// </param>
/// <param name="password">
/// Certificate's password.
/// </param>
/// <returns>
/// New user identity with X509 certificate token.
/// </returns>
[NotNull]
[SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
public static UserIdentity CreateX509CertificateIdentity([NotNull] string fileName, [NotNull] string password)
{
    ContractUtils.RequiresNotNull(fileName, nameof(fileName));
    ContractUtils.RequiresNotNull(password, nameof(password));
    // The file name must be non-empty, but an empty password is accepted, because only its null
    // check applies.
    Contract.Requires<ArgumentException>(!String.IsNullOrEmpty(fileName),
        "The name of a certificate file must not be empty for a configured X509 certificate token.");
    // Postcondition: the result is promised non-null.
    ContractUtils.EnsuresNotNullResult<UserIdentity>();
    return new UserIdentity(AnonymousTokenInfo.NotConfigured, KerberosTokenInfo.NotConfigured, UserNameTokenInfo.NotConfigured,
        new X509CertificateTokenInfo(fileName, password));
}

#endregion


#region Standard value: Default

/// <summary>
/// The default value.
/// </summary>
[NotNull]
[InvalidValue(null, typeof(ArgumentNullException))]
public static UserIdentity Default
{
    get
    {
        // Postcondition: Default is promised non-null, which matches its InvalidValue(null)
        // attribute.
        ContractUtils.EnsuresNotNullResult<UserIdentity>();
        return new UserIdentity();
    }
}

#endregion


// Used by the default constructor, by the Reset methods and by the ShouldSerialize methods; all of
// them rely on it being non-null.
[NotNull]
private static AnonymousTokenInfo DefaultAnonymousTokenInfo
{
    get
    {
        // Postcondition: never null, so the default constructor passes the private constructor's
        // checks.
        ContractUtils.EnsuresNotNullResult<AnonymousTokenInfo>();
        return AnonymousTokenInfo.Configured;
    }
}

[NotNull]
private static KerberosTokenInfo DefaultKerberosTokenInfo
{
    get
    {
        // Postcondition: never null, for the same reason as the anonymous default.
        ContractUtils.EnsuresNotNullResult<KerberosTokenInfo>();
        return KerberosTokenInfo.NotConfigured;
    }
}

[NotNull]
private static UserNameTokenInfo DefaultUserNameTokenInfo
{
    get
    {
        // Postcondition: never null, for the same reason as the anonymous default.
        ContractUtils.EnsuresNotNullResult<UserNameTokenInfo>();
        return UserNameTokenInfo.NotConfigured;
    }
}

[NotNull]
private static X509CertificateTokenInfo DefaultX509CertificateTokenInfo
{
    get
    {
        // Postcondition: never null, for the same reason as the anonymous default.
        ContractUtils.EnsuresNotNullResult<X509CertificateTokenInfo>();
        return X509CertificateTokenInfo.NotConfigured;
    }
}


#region Property - AnonymousTokenInfo

// This field must stay non-null, as ObjectInvariant requires; GetHashCode and ToString dereference
// it without a check.
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[NotNull]
private AnonymousTokenInfo _anonymousTokenInfo;

/// <summary>
/// An anonymous token info.
/// </summary>
[Description("An anonymous token info.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[InvalidValue(null, typeof(ArgumentNullException))]
[PropertyBehavior(true)]
[RefreshProperties(RefreshProperties.All)]
[ValidValues(typeof(AnonymousTokenInfo))]
[ValidValues("BriviNex.BaseLibFactory.IdentityModel.User.AnonymousTokenInfoInstances, "
    + "BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public AnonymousTokenInfo AnonymousTokenInfo
{
    get { return _anonymousTokenInfo; }
    set
    {
        // Skips the change event only when the same instance is assigned again; a different but
        // equal instance still raises PropertyChanged.
        if (ReferenceEquals(value, _anonymousTokenInfo))
            return;
        // The setter itself does not reject null; non-null is required only through the interface
        // contract and ObjectInvariant.
        _anonymousTokenInfo = value;
        // Raised after the field is assigned, so handlers that read the property see the new
        // value.
        OnPropertyChanged(nameof(AnonymousTokenInfo));
    }
}

#endregion


#region Property - KerberosTokenInfo

// This field must stay non-null, as ObjectInvariant requires; GetHashCode and ToString dereference
// it without a check.
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[NotNull]
private KerberosTokenInfo _kerberosTokenInfo;

/// <summary>
/// A Kerberos (issued) token info.
/// </summary>
[Description("A Kerberos (issued) token info.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[InvalidValue(null, typeof(ArgumentNullException))]
[PropertyBehavior(true)]
[RefreshProperties(RefreshProperties.All)]
[ValidValues(typeof(KerberosTokenInfo))]
[ValidValues("BriviNex.BaseLibFactory.IdentityModel.User.KerberosTokenInfoInstances, "
    + "BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[CLSCompliant(false)]
public KerberosTokenInfo KerberosTokenInfo
{
    get { return _kerberosTokenInfo; }
    set
    {
        // Reference comparison only, so assigning an equal copy still raises the event.
        if (ReferenceEquals(value, _kerberosTokenInfo))
            return;
        _kerberosTokenInfo = value;
        OnPropertyChanged(nameof(KerberosTokenInfo));
    }
}

#endregion


#region Property - UserNameTokenInfo

// This field must stay non-null, as ObjectInvariant requires; GetHashCode and ToString dereference
// it without a check.
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[NotNull]
private UserNameTokenInfo _userNameTokenInfo;

/// <summary>
/// A user name token info (with optional password).
/// </summary>
[Description("A user name token info (with optional password).")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[InvalidValue(null, typeof(ArgumentNullException))]
[PropertyBehavior(true)]
[RefreshProperties(RefreshProperties.All)]
[ValidValues(typeof(UserNameTokenInfo))]
[ValidValues("BriviNex.BaseLibFactory.IdentityModel.User.UserNameTokenInfoInstances, "
    + "BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public UserNameTokenInfo UserNameTokenInfo
{
    get { return _userNameTokenInfo; }
    set
    {
        // Reference comparison only, so assigning an equal copy still raises the event.
        if (ReferenceEquals(value, _userNameTokenInfo))
            return;
        _userNameTokenInfo = value;
        OnPropertyChanged(nameof(UserNameTokenInfo));
    }
}

#endregion


#region Property - X509CertificateTokenInfo

// This field must stay non-null, as ObjectInvariant requires; GetHashCode and ToString dereference
// it without a check.
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
[NotNull]
private X509CertificateTokenInfo _x509CertificateTokenInfo;

/// <summary>
/// A token info represented by an X.509 certificate.
/// </summary>
[Description("A token info represented by an X.509 certificate.")]
[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
[InvalidValue(null, typeof(ArgumentNullException))]
[PropertyBehavior(true)]
[RefreshProperties(RefreshProperties.All)]
[ValidValues(typeof(X509CertificateTokenInfo))]
[ValidValues("BriviNex.BaseLibFactory.IdentityModel.User.X509CertificateTokenInfoInstances, "
    + "BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public X509CertificateTokenInfo X509CertificateTokenInfo
{
    get { return _x509CertificateTokenInfo; }
    set
    {
        // Reference comparison only, so assigning an equal copy still raises the event.
        if (ReferenceEquals(value, _x509CertificateTokenInfo))
            return;
        _x509CertificateTokenInfo = value;
        OnPropertyChanged(nameof(X509CertificateTokenInfo));
    }
}

#endregion


#region Equals(), GetHashCode()

/// <summary>
/// Indicates whether this object and the specified object are equal.
/// </summary>
/// <param name="obj">
/// The object to compare with the current object.
/// </param>
/// <returns>
/// True if the specified object is equal to the current object; false otherwise.
/// </returns>
public override bool Equals(object obj)
{
    if (ReferenceEquals(null, obj)) return false;
    if (ReferenceEquals(this, obj)) return true;
    // An exact type match is required, so a derived instance never equals a base instance; this
    // keeps Equals symmetric.
    if (obj.GetType() != GetType()) return false;
    // The cast is safe because the type check above has already matched.
    return MembersEqual((UserIdentity)obj);
}

/// <summary>
/// Returns hash code for this instance.
/// </summary>
/// <returns>
/// Hash code for this instance.
/// </returns>
public override int GetHashCode()
{
    // Multiplying by 397 can overflow; unchecked lets it wrap instead of throwing in checked
    // builds.
    unchecked
    {
        // Combines the four token hashes in a fixed order, so swapping two properties normally
        // changes the result. Each step is (h * 397) ^ next, e.g. with hashes 1 and 2: 1*397 ^ 2 =
        // 399.
        int result = AnonymousTokenInfo.GetHashCode();
        result = (result * 397) ^ KerberosTokenInfo.GetHashCode();
        result = (result * 397) ^ UserNameTokenInfo.GetHashCode();
        result = (result * 397) ^ X509CertificateTokenInfo.GetHashCode();
        return result;
    }
}

#endregion


#region Method - OverrideBy()

/// <summary>
/// Overrides the value of this instance using the values of another instance.
/// </summary>
/// <param name="other">
/// The other instance.
/// </param>
[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
public void OverrideBy([NotNull] UserIdentity other)
{
    ContractUtils.RequiresNotNull(other, nameof(other));
    // The token infos that the other instance sets away from their defaults take the place of ours.
    if (other.ShouldSerializeAnonymousTokenInfo())
        AnonymousTokenInfo = new AnonymousTokenInfo(other.AnonymousTokenInfo);
    if (other.ShouldSerializeKerberosTokenInfo())
        KerberosTokenInfo = new KerberosTokenInfo(other.KerberosTokenInfo);
    if (other.ShouldSerializeUserNameTokenInfo())
        UserNameTokenInfo = new UserNameTokenInfo(other.UserNameTokenInfo);
    if (other.ShouldSerializeX509CertificateTokenInfo())
        X509CertificateTokenInfo = new X509CertificateTokenInfo(other.X509CertificateTokenInfo);
}

#endregion


#region Method - ToString()

/// <summary>
/// Returns a string that represents current object.
/// </summary>
/// <returns>
/// A string that represents current object.
/// </returns>
[NotNull]
public override string ToString()
{
    // Lists only the configured tokens, in a fixed order, e.g. "(Anonymous, UserName)". When none
    // is configured the result is "()".
    var subValues = new List<string>();
    if (AnonymousTokenInfo.IsConfigured)
        subValues.Add("Anonymous");
    if (KerberosTokenInfo.IsConfigured)
        subValues.Add("Kerberos");
    if (UserNameTokenInfo.IsConfigured)
        subValues.Add("UserName");
    if (X509CertificateTokenInfo.IsConfigured)
        subValues.Add("X509Certificate");
    // Invariant culture keeps the text the same on every machine.
    return string.Format(CultureInfo.InvariantCulture, "({0})", string.Join(", ", subValues));
}

#endregion


#region INotifyPropertyChanged members

// Not serialized, so subscribers are not carried into binary serialization; after deserialization
// the field is null until someone subscribes.
[NonSerialized]
private PropertyChangedEventHandler _propertyChanged;

/// <summary>
/// Occurs when a property value changes.
/// </summary>
[Description("Occurs when a property value changes.")]
public event PropertyChangedEventHandler PropertyChanged
{
    add
    {
        // Lock-free add: the combined delegate is swapped in only if the field still holds the
        // snapshot it was built from, otherwise the loop retries. This keeps concurrent
        // subscriptions from being lost.
        PropertyChangedEventHandler handler = _propertyChanged;
        PropertyChangedEventHandler knownHandler;

        do
        {
            knownHandler = handler;
            // Delegates are immutable, so Combine builds a new list and leaves the old one intact
            // for the compare.
            PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(knownHandler, value);
            handler =
                System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _propertyChanged, newHandler,
                    knownHandler);
        }
        while (handler != knownHandler);
    }
    remove
    {
        // Same compare-and-swap retry loop as add. Delegate.Remove returns null when the last
        // handler is removed.
        PropertyChangedEventHandler handler = _propertyChanged;
        PropertyChangedEventHandler knownHandler;

        do
        {
            knownHandler = handler;
            PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(knownHandler, value);
            handler =
                System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref _propertyChanged, newHandler,
                    knownHandler);
        }
        while (handler != knownHandler);
    }
}

/// <summary>
/// Called when a property value is changed.
/// </summary>
/// <param name="propertyName">
/// The name of the changed property.
/// </param>
[SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
protected virtual void OnPropertyChanged([CanBeNull, CallerMemberName] string propertyName = null)
{
    // Copied into a local so that a concurrent unsubscribe between the null check and the call
    // cannot cause a NullReferenceException.
    var handler = _propertyChanged;
    handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}

#endregion


#region _UserIdentity members

string _UserIdentity.DisplayString
{
    // The COM display string is the same text as ToString.
    get { return ToString(); }
}

string _UserIdentity.StandardName
{
    get
    {
        ContractUtils.EnsuresNotNullResult<string>();
        return ((_Parameters)this).StandardName;
    }
    // Casting to _Parameters routes the set through the base class's interface implementation
    // instead of this explicit member.
    set { ((_Parameters)this).StandardName = value; }
}

// The explicit interface member lets COM clients get the runtime type; it delegates to
// object.GetType.
Type _UserIdentity.GetType()
{
    return GetType();
}

#endregion


#region Original private methods

/// <summary>
/// Resets AnonymousTokenInfo property to its default value.
/// </summary>
protected void ResetAnonymousTokenInfo()
{
    // Reset methods are picked up by the designer's property grid by name convention. Assigning
    // raises PropertyChanged only when the default is a different instance.
    AnonymousTokenInfo = DefaultAnonymousTokenInfo;
}

/// <summary>
/// Resets KerberosTokenInfo property to its default value.
/// </summary>
protected void ResetKerberosTokenInfo()
{
    KerberosTokenInfo = DefaultKerberosTokenInfo;
}

/// <summary>
/// Resets UserNameTokenInfo property to its default value.
/// </summary>
protected void ResetUserNameTokenInfo()
{
    UserNameTokenInfo = DefaultUserNameTokenInfo;
}

/// <summary>
/// Resets X509CertificateTokenInfo property to its default value.
/// </summary>
protected void ResetX509CertificateTokenInfo()
{
    X509CertificateTokenInfo = DefaultX509CertificateTokenInfo;
}

// Not a settable property, so InvalidValue(null) documents that null is never a valid value here.
[InvalidValue(null, typeof(ArgumentNullException))]
[NotNull]
internal TokenInfoCollection TokenInfos
{
    get
    {
        ContractUtils.EnsuresNotNullResult<TokenInfoCollection>();
        return new TokenInfoCollection { AnonymousTokenInfo, KerberosTokenInfo, UserNameTokenInfo, X509CertificateTokenInfo };
    }
}

/// <summary>
/// Returns true if the AnonymousTokenInfo property has a non-default value.
/// </summary>
protected bool ShouldSerializeAnonymousTokenInfo()
{
    // Designer serialization convention: the property is written only when this returns true. The
    // comparison uses the overloaded == operator, so it is value equality, not reference equality.
    return AnonymousTokenInfo != DefaultAnonymousTokenInfo;
}

/// <summary>
/// Returns true if the KerberosTokenInfo property has a non-default value.
/// </summary>
protected bool ShouldSerializeKerberosTokenInfo()
{
    return KerberosTokenInfo != DefaultKerberosTokenInfo;
}

/// <summary>
/// Returns true if the UserNameTokenInfo property has a non-default value.
/// </summary>
protected bool ShouldSerializeUserNameTokenInfo()
{
    return UserNameTokenInfo != DefaultUserNameTokenInfo;
}

/// <summary>
/// Returns true if the X509CertificateTokenInfo property has a non-default value.
/// </summary>
protected bool ShouldSerializeX509CertificateTokenInfo()
{
    return X509CertificateTokenInfo != DefaultX509CertificateTokenInfo;
}

#endregion

#region Equality

/// <summary>
/// Tests members for equality with another instance.
/// </summary>
/// <param name="other">
/// The other instance.
/// </param>
/// <returns>True if the other instance has equal members, false otherwise.</returns>
[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
protected bool MembersEqual([NotNull] UserIdentity other)
{
    ContractUtils.RequiresNotNull(other, nameof(other));
    return (AnonymousTokenInfo == other.AnonymousTokenInfo) && (KerberosTokenInfo == other.KerberosTokenInfo)
        && (UserNameTokenInfo == other.UserNameTokenInfo) && (X509CertificateTokenInfo == other.X509CertificateTokenInfo);
}

#endregion

#region Object invariant

// Code Contracts checks these after every public member when runtime checking is on. Every setter
// or constructor must leave all four token infos non-null.
[ContractInvariantMethod]
[UsedImplicitly]
private void ObjectInvariant()
{
    Contract.Invariant(_anonymousTokenInfo != null);
    Contract.Invariant(_kerberosTokenInfo != null);
    Contract.Invariant(_userNameTokenInfo != null);
    Contract.Invariant(_x509CertificateTokenInfo != null);
}
#endregion
}

#endregion
}
