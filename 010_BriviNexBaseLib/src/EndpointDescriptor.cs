using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Security;

namespace BriviNex.BaseLib;

// Endpoint address, held by the base descriptor, plus the NetworkSecurity used to connect to it.
// Every constructor path sets NetworkSecurity to a non-null value, which the object invariant
// requires.
[Serializable]
[Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[System.ComponentModel.TypeConverter(typeof(EndpointDescriptorConverter))]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[CLSCompliant(true)]
[System.Runtime.InteropServices.ComDefaultInterface(typeof(_EndpointDescriptor))]
[System.Runtime.InteropServices.ComVisible(true)]
[System.ComponentModel.Description("Contains data defining an endpoint.")]
[Annotations.Designable]
[System.Runtime.InteropServices.Guid("8B54D2DA-4023-46A1-B5F5-5B4C628E1681")]
[Testing.Instances("BriviNex.BaseLibFactory.EndpointDescriptorInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Testing.Instances(typeof(EndpointDescriptor))]
[KnownType(typeof(NetworkSecurity))]
[Annotations.MembersFrom(typeof(_ResourceDescriptor))]
[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1429:ComInheritanceMembersFromAttribute", MessageId = "ManyInterfacesB")]
[Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
public class EndpointDescriptor : ResourceDescriptor, _EndpointDescriptor
{
    /// <summary>
    ///   Initializes a new instance that is empty.
    /// </summary>
    public EndpointDescriptor() : this(DefaultAsString)
    {
    }

    /// <summary>
    ///   Initializes a new instance from a descriptor string.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1057:StringUriOverloadsCallSystemUriOverloads")]
    public EndpointDescriptor(string descriptorString) : base(descriptorString)
    {
        // The base constructor has already run with this argument by the time this check executes.
        ContractUtils.RequiresNotNull(descriptorString, nameof(descriptorString));
        Construct();
    }

    /// <summary>
    ///   Initializes a new instance using the specified <see cref="System.Uri" />,
    ///   with default network security settings.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public EndpointDescriptor(Uri? uri) : base(uri)
    {
        // A null Uri is passed on to the base constructor without a check here.
        Construct();
    }

    /// <summary>
    ///   Initializes a new instance using the specified <see cref="ResourceDescriptor" />,
    ///   with default network security settings.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public EndpointDescriptor(ResourceDescriptor resourceDescriptor) : base(resourceDescriptor)
    {
        ContractUtils.RequiresNotNull(resourceDescriptor, nameof(resourceDescriptor));
        Construct();
    }

    /// <summary>
    ///   Initializes a new instance using the specified <see cref="ResourceDescriptor" />
    ///   and the specified <see cref="NetworkSecurity" />.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2234:PassSystemUriObjectsInsteadOfStrings")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public EndpointDescriptor(ResourceDescriptor resourceDescriptor, NetworkSecurity networkSecurity) : base(resourceDescriptor)
    {
        ContractUtils.RequiresNotNull(resourceDescriptor, nameof(resourceDescriptor));
        ContractUtils.RequiresNotNull(networkSecurity, nameof(networkSecurity));
        Construct(networkSecurity);
    }

    /// <summary>
    ///   Initializes a new instance
    ///   from the specified instance.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public EndpointDescriptor(EndpointDescriptor endpointDescriptor) :
        this(endpointDescriptor, new NetworkSecurity(endpointDescriptor.NetworkSecurity))
    {
        ContractUtils.RequiresNotNull(endpointDescriptor, nameof(endpointDescriptor));
    }

    /// <summary>
    ///   Default value of the <see cref="NetworkSecurity"/> property.
    /// </summary>
    public static NetworkSecurity DefaultNetworkSecurity
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<NetworkSecurity>();

            // Both Construct() and ResetNetworkSecurity use this value as the default.
            return NetworkSecurity.Default;
        }
    }

    /// <summary>
    ///   A null instance (<c>null</c> in C#, <c>Nothing</c> in Visual Basic).
    /// </summary>
    /// <remarks>
    ///   Generally, a null instance is normally used to invoke static methods
    ///   of the class, and to indicate failed attempts to create a new instance
    ///   of the class. In all other cases, the null instance should not be used,
    ///   as instance properties and methods on a null instance will cause
    ///   the <see cref="NullValueException" /> to be thrown.
    /// </remarks>
    public static EndpointDescriptor Null
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<EndpointDescriptor>();

            // This returns the library-wide null instance. Instance members called on it throw
            // NullValueException.
            return NullValues.EndpointDescriptor;
        }
    }

    /// <summary>
    ///   Determines whether two specified instances are considered equal.
    /// </summary>
    public static bool operator ==(EndpointDescriptor? left, EndpointDescriptor? right)
    {
        // Two references to the same object, including two nulls, are equal without calling
        // Equals.
        if (ReferenceEquals(left, right))
        {
            return true;
        }
        // Exactly one side is null here, since the both-null case returned above. A null therefore
        // never equals a non-null instance, and Equals is never called on null.
        if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
        {
            return false;
        }
        return left.Equals(right);
    }

    /// <summary>
    ///   Determines whether two specified instances are not considered equal.
    /// </summary>
    public static bool operator !=(EndpointDescriptor? left, EndpointDescriptor? right)
    {
        // Inequality is defined through == so the two operators always give opposite answers.
        return !(left == right);
    }

    /// <summary>
    ///   Converts the specified descriptor string
    ///   to an equivalent <see cref="EndpointDescriptor" />.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
    public static implicit operator EndpointDescriptor?(string? descriptorString)
    {
        // Because this conversion is implicit, assigning a null string yields a null descriptor.
        return FromString(descriptorString);
    }

    /// <summary>
    ///   Creates a new instance from its string representation.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
    public static EndpointDescriptor? FromString(string? descriptorString)
    {
        // A null string gives a null result instead of an exception. Any other string, including
        // an empty one, is handed to the constructor for parsing.
        if (descriptorString != null)
        {
            return new EndpointDescriptor(descriptorString);
        }
        return null;
    }

    /// <summary>
    ///   Initializes a new instance from a serialized data.
    /// </summary>
    /// <remarks>
    ///   This constructor is called during XML serialization,
    ///   copy-constructing and other usages.
    /// </remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    protected EndpointDescriptor(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        ContractUtils.RequiresNotNull(info, nameof(info));
        // The key "NetworkSecurity" must match the one written in GetObjectData; renaming either
        // one breaks reading previously serialized data.
        NetworkSecurity = (NetworkSecurity)info.GetValue("NetworkSecurity", typeof(NetworkSecurity))!;
    }

    #region Persistent implementation

    /// <summary>
    ///   Gets or sets the network security used when connecting to the endpoint.
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     The property value is not allowed to be <c>null</c>.
    ///   </para>
    /// </remarks>
    [Testing.PropertyBehavior(true)]
    [Testing.ValidValues("BriviNex.BaseLibFactory.Security.NetworkSecurityInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Testing.ValidValues(typeof(NetworkSecurity))]
    [Testing.InvalidValue(null, typeof(ArgumentNullException))]
    [System.ComponentModel.Description("Security settings used when connecting to the endpoint.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5111:PropertiesImplementedFromShouldNotHaveInvariant")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5110:ImplementedPropertyNotNullRequiresEnsures")]
    public NetworkSecurity NetworkSecurity { get; set; } = default!;

    #endregion

    #region Public methods

    /// <summary>
    ///   Creates a deep copy of this instance.
    /// </summary>
    public EndpointDescriptor Clone()
    {
        ContractUtils.EnsuresNotNullResult<EndpointDescriptor>();

        // MemberwiseClone copies field values, so the clone refers to the same NetworkSecurity
        // instance as this object.
        return (EndpointDescriptor)MemberwiseClone();
    }

    /// <summary>
    ///   Determines whether the specified object is considered equal to this instance.
    /// </summary>
    /// <remarks>
    ///   See the class documentation preceding this topic for details how two instances are compared.
    /// </remarks>
    public override bool Equals(object? obj)
    {
        // The exact runtime type must match, so a derived instance never equals an
        // EndpointDescriptor holding the same values, and the cast below cannot fail.
        if ((obj == null) || (GetType() != obj.GetType()))
        {
            return false;
        }
        var other = (EndpointDescriptor) obj;
        return Equals(other);
    }

    /// <summary>
    ///   Returns the hash code for this instance.
    /// </summary>
    public override int GetHashCode()
    {
        // The hash combines the base hash and the NetworkSecurity hash with XOR, so instances
        // differing in either part usually land in different buckets.
        return base.GetHashCode() ^ NetworkSecurity.GetHashCode();
    }

    [SecurityCritical]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        base.GetObjectData(info, context);
        // The base data is written first, and this key is read back by the serialization
        // constructor under the same name.
        info.AddValue("NetworkSecurity", NetworkSecurity);
    }

    #endregion

    #region Private and explicitly implemented members

    string _EndpointDescriptor.DisplayString
    {
        // For COM clients, the display string is the same as ToString().
        get { return ToString(); }
    }

    /// <summary>
    ///   Gets or sets the URL string.
    /// </summary>
    string _EndpointDescriptor.UrlString
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<string>();

            // Reads and writes are forwarded to the base _ResourceDescriptor implementation, so
            // both COM interfaces show the same URL.
            return ((_ResourceDescriptor)this).UrlString;
        }
        set { ((_ResourceDescriptor)this).UrlString = value; }
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
    protected bool Equals(EndpointDescriptor other)
    {
        ContractUtils.RequiresNotNull(other, nameof(other));

        // This compares through NetworkSecurity's == operator, so whether two descriptors match
        // depends on how that type defines equality.
        bool equals =
            base.Equals(other) &&
            NetworkSecurity == other.NetworkSecurity;
        return equals;
    }

    /// <summary>
    ///   Resets the value of the <see cref="NetworkSecurity"/> property
    ///   to its default value. (This is an implementation of the
    ///   Component Object Model (COM) Ambient Properties pattern.)
    /// </summary>
    protected void ResetNetworkSecurity()
    {
        // This restores the same value that constructors without an explicit NetworkSecurity
        // assign.
        NetworkSecurity = DefaultNetworkSecurity;
    }

    /// <summary>
    ///   Decides whether property <see cref="NetworkSecurity"/>
    ///   should be persisted. (This is an implementation of the
    ///   Component Object Model (COM) Ambient Properties pattern.)
    /// </summary>
    protected bool ShouldSerializeNetworkSecurity()
    {
        // NetworkSecurity is persisted only when it differs from the default under
        // NetworkSecurity's != operator, so a value equal to the default is omitted and comes back
        // as the default on reset.
        return NetworkSecurity != DefaultNetworkSecurity;
    }

    private void Construct()
    {
        // This is used by the string, Uri and ResourceDescriptor constructors, so those always
        // start with the default security settings.
        Construct(DefaultNetworkSecurity);
    }

    private void Construct(NetworkSecurity networkSecurity)
    {
        // The check rejects null here as well, so no constructor path can leave the property null
        // and break the invariant.
        ContractUtils.RequiresNotNull(networkSecurity, nameof(networkSecurity));
        NetworkSecurity = networkSecurity;
    }

    [ContractInvariantMethod]
    [JetBrains.Annotations.UsedImplicitly]
    private void ObjectInvariant()
    {
        // Code Contracts checks this after public members when runtime checking is enabled.
        Contract.Invariant(NetworkSecurity != null);
    }

    System.Type _EndpointDescriptor.GetType()
    {
        // This exposes the runtime type through the COM interface.
        return GetType();
    }

    #endregion
}
