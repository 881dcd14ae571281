namespace BriviNex.EasyOpc.UA
{

// Used namespaces

using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Cryptography.X509Certificates.Extensions;
using BriviNex.BaseLib.Testing;
using ExpandableObjectConverter = System.ComponentModel.ExpandableObjectConverter;
using UITypeEditor = System.Drawing.Design.UITypeEditor;
using X509Certificate2Collection = System.Security.Cryptography.X509Certificates.X509Certificate2Collection;

/// <summary>
/// A set of parameters for creating a UA client engine.
/// </summary>
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[Instances(typeof(UAClientEngineParameters))]
[Instances("BriviNex.EasyOpcUAFactory.UAClientEngineParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, " +
    "Culture=neutral, PublicKeyToken=6faddca41dacb409")]
[Designable]
public class UAClientEngineParameters
{
    #region Private fields

    // Excluded from binary serialization, so a deserialized instance starts with null here. The
    // SoftwareCertificates getter replaces that null with an empty collection on first read.
    [NonSerialized]
    [CanBeNull]
    private X509Certificate2Collection _softwareCertificates;

    // Guards every read and write of _softwareCertificates. It is not marked NonSerialized, so a
    // binary-deserialized instance still gets a lock object even though field initializers do not
    // run then.
    [NotNull]
    private readonly object _serialize = new object();

    // Both constructors leave these strings non-null; after that, only the setters' contracts keep
    // them so.
    private string _applicationCertificateStore;

    private string _applicationCertificateSubject;

    private string _productUriString;

    private string _trustedPeersCertificateStore;

    private string _applicationName;

    private string _applicationUriString;

    #endregion

    #region Construction and destruction

    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UAClientEngineParameters()
    {
        // Reset is virtual, so a derived class's override runs here, before the derived
        // constructor body.
        Reset();
    }

    /// <summary>
    /// Clone constructor.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public UAClientEngineParameters([NotNull] UAClientEngineParameters clientEngineParameters)
    {
        // All strings are checked before anything is copied. A null in the source therefore fails
        // with an ArgumentException naming the argument, not a contract failure halfway through
        // the copy.
        if (clientEngineParameters == null) throw new ArgumentNullException("clientEngineParameters");
        if (clientEngineParameters.ApplicationCertificateStore == null) throw new ArgumentException(null, "clientEngineParameters");
        if (clientEngineParameters.ApplicationCertificateSubject == null) throw new ArgumentException(null, "clientEngineParameters");
        if (clientEngineParameters.ApplicationName == null) throw new ArgumentException(null, "clientEngineParameters");
        if (clientEngineParameters.ApplicationUriString == null) throw new ArgumentException(null, "clientEngineParameters");
        if (clientEngineParameters.ProductUriString == null) throw new ArgumentException(null, "clientEngineParameters");
        if (clientEngineParameters.TrustedPeersCertificateStore == null) throw new ArgumentException(null, "clientEngineParameters");

        _serialize = new object();
        // Every member that Reset sets is overwritten below, so the copy's values come only from
        // the source.
        Reset();
        AllowCertificatePrompt = clientEngineParameters.AllowCertificatePrompt;
        ApplicationCertificateStore = clientEngineParameters.ApplicationCertificateStore;
        ApplicationCertificateSubject = clientEngineParameters.ApplicationCertificateSubject;
        ApplicationName = clientEngineParameters.ApplicationName;
        ApplicationUriString = clientEngineParameters.ApplicationUriString;
        ConfigurationSource = clientEngineParameters.ConfigurationSource;
        ProductUriString = clientEngineParameters.ProductUriString;
        RetrialDelay = clientEngineParameters.RetrialDelay;
        ReconnectionPeriod = clientEngineParameters.ReconnectionPeriod;
        // The source's getter never returns null, substituting an empty collection first if
        // needed, so the private setter receives a collection.
        SoftwareCertificates = new X509Certificate2Collection(clientEngineParameters.SoftwareCertificates);
        TrustedPeersCertificateStore = clientEngineParameters.TrustedPeersCertificateStore;
    }

    #endregion

    #region Constants

    /// <summary>
    /// AllowCertificatePrompt default value.
    /// </summary>
    public const bool DefaultAllowCertificatePrompt = true;

    /// <summary>
    /// ApplicationCertificateStore default value.
    /// </summary>
    public const string DefaultApplicationCertificateStore = "%CommonApplicationData%\\OPC Foundation\\CertificateStores\\MachineDefault";

    /// <summary>
    /// ApplicationCertificateSubject default value.
    /// </summary>
    public const string DefaultApplicationCertificateSubject = "";

    /// <summary>
    /// ApplicationName default value.
    /// </summary>
    public const string DefaultApplicationName = "";

    /// <summary>
    /// ApplicationUriString default value.
    /// </summary>
    public const string DefaultApplicationUriString = "";

    /// <summary>
    /// ConfigurationSource default value.
    /// </summary>
    public const UAConfigurationSource DefaultConfigurationSource = UAConfigurationSource.Internal;

    /// <summary>
    /// ProductUriString default value.
    /// </summary>
    public const string DefaultProductUriString = "";

    /// <summary>
    /// ReconnectionPeriod default value.
    /// </summary>
    public const int DefaultReconnectionPeriod = 5000;

    /// <summary>
    /// RetrialDelay default value.
    /// </summary>
    public const int DefaultRetrialDelay = 600000;

    /// <summary>
    /// TrustedPeersCertificateStore default value.
    /// </summary>
    public const string DefaultTrustedPeersCertificateStore = "%CommonApplicationData%\\OPC Foundation\\CertificateStores\\UA Applications";

    #endregion

    #region Operators

    /// <summary>
    /// Compares two objects for equality.
    /// </summary>
    /// <returns>True if the objects are equal.</returns>
    public static bool operator ==([CanBeNull] UAClientEngineParameters left, [CanBeNull] UAClientEngineParameters right)
    {
        // Calls object.Equals(object, object), not this operator, so there is no recursion. Two
        // nulls are equal, one null is unequal, and otherwise the Equals override decides.
        return Equals(left, right);
    }

    /// <summary>
    /// Compares two objects for inequality.
    /// </summary>
    /// <returns>True if the objects are different.</returns>
    public static bool operator !=([CanBeNull] UAClientEngineParameters left, [CanBeNull] UAClientEngineParameters right)
    {
        return !Equals(left, right);
    }

    #endregion

    /// <summary>
    /// Determines whether the component can interact with the user when checking or creating an application
    /// instance certificate.
    /// </summary>
    [DefaultValue(true)]
    [Description("Determines whether the component can interact with the user when checking or creating an application " +
        "instance certificate.")]
    public bool AllowCertificatePrompt { get; set; }

    /// <summary>
    /// The store containing application instance certificate (or where the application instance certificate will
    /// be created).
    /// </summary>
    [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
    [NotNull]
    [DefaultValue(DefaultApplicationCertificateStore)]
    [Description("The store containing application instance certificate (or where the application instance certificate " +
        "will be created).")]
    public string ApplicationCertificateStore
    {
        get
        {
            // Non-null once a constructor has run, since Reset assigns the default store path.
            return _applicationCertificateStore;
        }
        set
        {
            // Checked only when the Code Contracts rewriter processes the build; the InvalidValue
            // attribute expects its ContractException for null. The same holds for the other
            // string setters.
            Contract.Requires(value != null);
            _applicationCertificateStore = value;
        }
    }

    /// <summary>
    /// The subject name of the client application certificate. When empty, the component will make a
    /// subject name automatically.
    /// </summary>
    [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
    [NotNull]
    [DefaultValue(DefaultApplicationCertificateSubject)]
    [Description("The subject name of the client application certificate. When empty, the component will make a " +
        "subject name automatically.")]
    public string ApplicationCertificateSubject
    {
        get { return _applicationCertificateSubject;	}
        set
        {
            Contract.Requires(value != null);
            _applicationCertificateSubject = value;
        }
    }

    /// <summary>
    /// The OPC-UA client application name. When empty, the component will make an application name
    /// automatically.
    /// </summary>
    [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
    [NotNull]
    [DefaultValue(DefaultApplicationName)]
    [Description("The OPC-UA client application name. When empty, the component will make an application name " +
        "automatically.")]
    public string ApplicationName
    {
        get { return _applicationName; }
        set
        {
            Contract.Requires(value != null);
            _applicationName = value;
        }
    }

    /// <summary>
    /// The OPC-UA client application URI string. When empty, the component will make a URI string automatically.
    /// </summary>
    [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
    [NotNull]
    [DefaultValue(DefaultApplicationUriString)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
    [Description("The OPC-UA client application URI string. When empty, the component will make a URI string automatically.")]
    public string ApplicationUriString
    {
        get { return _applicationUriString; }
        set
        {
            Contract.Requires(value != null);
            _applicationUriString = value;
        }
    }

    /// <summary>
    /// Determines the source of the UA configuration.
    /// </summary>
    [DefaultValue(DefaultConfigurationSource)]
    [Description("Determines the source of the UA configuration.")]
    public UAConfigurationSource ConfigurationSource { get; set; }

    /// <summary>
    /// The OPC-UA client product URI string. When empty, the component will make a URI string automatically.
    /// </summary>
    [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
    [NotNull]
    [DefaultValue(DefaultProductUriString)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
    [Description("The OPC-UA client product URI string. When empty, the component will make a URI string automatically.")]
    public string ProductUriString
    {
        get { return _productUriString; }
        set
        {
            Contract.Requires(value != null);
            _productUriString = value;
        }
    }

    /// <summary>
    /// A delay before the component will try to re-initialize itself if a serious failure occurs during startup (in
    /// milliseconds).
    /// </summary>
    [DefaultValue(DefaultRetrialDelay)]
    [Description("A delay before the component will try to re-initialize itself if a serious failure occurs during " +
        "startup (in milliseconds).")]
    [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, " +
        "PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    public int RetrialDelay { get; set; }

    /// <summary>
    /// How often the component checks and processes the list of objects that may need reconnection. In milliseconds.
    /// </summary>
    [DefaultValue(DefaultReconnectionPeriod)]
    [Description("How often the component checks and processes the list of objects that may need reconnection. " +
        "In milliseconds.")]
    [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, " +
        "PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    public int ReconnectionPeriod { get; set; }

    /// <summary>
    /// The certificates for the software (that is, for the server, in case of the server engine).
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    [InvalidValue(null, typeof(ArgumentNullException))]
    [NotNull]
    public X509Certificate2Collection SoftwareCertificates
    {
        get
        {
            lock (_serialize)
            {
                // Falls back lazily when the field is null, as after binary deserialization or a
                // null passed to the private setter, so the getter never returns null. Even a
                // plain read can therefore write the field, which is why it takes the lock.
                if (_softwareCertificates == null)
                {
                    _softwareCertificates = DefaultSoftwareCertificates;
                }
                return _softwareCertificates;
            }
        }
        // Assigned only from Reset, the copy constructor and ResetSoftwareCertificates. It accepts
        // null and leaves the replacement to the getter.
        private set
        {
            lock (_serialize)
            {
                _softwareCertificates = value;
            }
        }
    }

    [NotNull]
    private static X509Certificate2Collection DefaultSoftwareCertificates
    {
        // A new empty collection on each read, so objects reset to the default never share one
        // collection.
        get { return new X509Certificate2Collection(); }
    }

    /// <summary>
    /// The store containing any trusted peer certificates.
    /// </summary>
    [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
    [NotNull]
    [DefaultValue(DefaultTrustedPeersCertificateStore)]
    [Description("The store containing any trusted peer certificates.")]
    public string TrustedPeersCertificateStore
    {
        get { return _trustedPeersCertificateStore; }
        set
        {
            Contract.Requires(value != null);
            _trustedPeersCertificateStore = value;
        }
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    public override bool Equals([CanBeNull] object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        // Requires an exact type match, so an instance of a derived type never equals a base
        // instance and Equals stays symmetric. The cast below cannot fail after this check.
        if (obj.GetType() != GetType()) return false;
        return MembersEqual((UAClientEngineParameters) obj);
    }

    /// <summary>
    /// Serves as a hash function for a particular type.
    /// </summary>
    public override int GetHashCode()
    {
        // Each step multiplies the running value by 397 and XORs in the next member's hash. With
        // AllowCertificatePrompt true, the first step gives 0 * 397 ^ 1 = 1 and the second gives 1
        // * 397 ^ hash(store). Products past the Int32 range wrap unless the build uses checked
        // arithmetic.
        int result = 0;
        result = (result * 397) ^ AllowCertificatePrompt.GetHashCode();
        result = (result * 397) ^ (ApplicationCertificateStore != null ? ApplicationCertificateStore.GetHashCode() : 0);
        result = (result * 397) ^ (ApplicationCertificateSubject != null ? ApplicationCertificateSubject.GetHashCode() : 0);
        result = (result * 397) ^ (ApplicationName != null ? ApplicationName.GetHashCode() : 0);
        result = (result * 397) ^ (ApplicationUriString != null ? ApplicationUriString.GetHashCode() : 0);
        // Uses the enum's underlying integer value.
        result = (result * 397) ^ (int) ConfigurationSource;
        result = (result * 397) ^ (ProductUriString != null ? ProductUriString.GetHashCode() : 0);
        result = (result * 397) ^ RetrialDelay;
        result = (result * 397) ^ ReconnectionPeriod;
        result = (result * 397) ^ (SoftwareCertificates != null ? SoftwareCertificates.Count : 0);
        result = (result * 397) ^ (TrustedPeersCertificateStore != null ? TrustedPeersCertificateStore.GetHashCode() : 0);
        return result;
    }

    /// <summary>
    /// Resets the class to default values.
    /// </summary>
    public virtual void Reset()
    {
        AllowCertificatePrompt = DefaultAllowCertificatePrompt;
        // The %CommonApplicationData% placeholder is stored as written; nothing here expands it.
        ApplicationCertificateStore = DefaultApplicationCertificateStore;
        ApplicationCertificateSubject = DefaultApplicationCertificateSubject;
        ApplicationName = DefaultApplicationName;
        ApplicationUriString = DefaultApplicationUriString;
        ConfigurationSource = DefaultConfigurationSource;
        ProductUriString = DefaultProductUriString;
        // 5000 ms, so by default the reconnection list is processed every 5 seconds.
        ReconnectionPeriod = DefaultReconnectionPeriod;
        // 600000 ms, that is, 10 minutes before a retry after a startup failure.
        RetrialDelay = DefaultRetrialDelay;
        // A fresh empty collection, discarding any certificates held before.
        SoftwareCertificates = DefaultSoftwareCertificates;
        TrustedPeersCertificateStore = DefaultTrustedPeersCertificateStore;
    }

    /// <summary>
    /// Returns a <see cref="String"/> that represents the current composition.
    /// </summary>
    [NotNull]
    public override string ToString()
    {
        // Shows only three members, so instances that differ in stores, names or URIs print alike.
        // Doubled braces are literal: defaults give "{RetrialDelay=600000,
        // AllowCertificatePrompt=True, ConfigurationSource=Internal}".
        return string.Format(System.Globalization.CultureInfo.CurrentCulture, "{{{0}={1}, {2}={3}, {4}={5}}}", "RetrialDelay",
            RetrialDelay, "AllowCertificatePrompt", AllowCertificatePrompt, "ConfigurationSource", ConfigurationSource
            );
    }

    /// <summary>
    /// Returns an indication whether members of this object are equal to those in another object.
    /// </summary>
    /// <param name="other">An object to compare to.</param>
    /// <returns>True if members of the two objects are equal.</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] UAClientEngineParameters other)
    {
        // Goes through the overloaded operator, which reaches object.Equals and is true only for a
        // real null, so there is no recursion into MembersEqual. Equals never passes null; the
        // check covers derived callers.
        if (other == null) throw new ArgumentNullException("other");

        // string.Equals here is ordinal and case-sensitive, so store paths that differ only in
        // letter case make the objects unequal. Every member that Reset sets must also appear
        // here, in GetHashCode and in the copy constructor.
        return
            AllowCertificatePrompt.Equals(other.AllowCertificatePrompt) &&
            string.Equals(ApplicationCertificateStore, other.ApplicationCertificateStore) &&
            string.Equals(ApplicationCertificateSubject, other.ApplicationCertificateSubject) &&
            string.Equals(ApplicationName, other.ApplicationName) &&
            string.Equals(ApplicationUriString, other.ApplicationUriString) &&
            ConfigurationSource == other.ConfigurationSource &&
            string.Equals(ProductUriString, other.ProductUriString) &&
            RetrialDelay == other.RetrialDelay &&
            ReconnectionPeriod == other.ReconnectionPeriod &&
            SoftwareCertificates.SequenceEqual(other.SoftwareCertificates) &&
            string.Equals(TrustedPeersCertificateStore, other.TrustedPeersCertificateStore);
    }

    /// <summary>
    /// Resets <see cref="SoftwareCertificates"/> value to default.
    /// </summary>
    protected void ResetSoftwareCertificates()
    {
        // The component model finds Reset<Property> and ShouldSerialize<Property> methods by name,
        // non-public ones included. Renaming the property or these methods detaches them from
        // designers.
        SoftwareCertificates = DefaultSoftwareCertificates;
    }

    /// <summary>
    /// Determines whether the <see cref="SoftwareCertificates"/> should be serialized.
    /// </summary>
    protected bool ShouldSerializeSoftwareCertificates()
    {
        // Compared against a new empty collection on each call.
        return !SoftwareCertificates.SequenceEqual(DefaultSoftwareCertificates);
    }
};

}
