/*
 * Holds the application-level settings of an OPC-UA client engine: application identity strings,
 * certificate store locations, a software certificate collection, timing values in milliseconds,
 * configuration sources and user-interaction switches. The default constructor starts from the
 * inherited Reset call, while the copy constructor copies every property from another instance.
 * Equality, hashing and the COM-facing explicit interface members all read through the public
 * properties, so the non-null rules of the string setters hold on every path. XML serialization
 * goes through IXmlSerializable, which handles the wrapper element and hands the element content
 * to virtual hooks that derived classes can override.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Security.Cryptography.X509Certificates.Extensions;
using BriviNex.BaseLib.Testing;


namespace BriviNex.EasyOpc.UA.Engine
{
#region Declaration

    #region Declaration Part 1

    /// <summary>
    ///   Contains parameters that influence the behavior of the component on the application level.
    /// </summary>
    [Serializable]
    [DesignableAttribute]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UAClientEngineParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAClientEngineParameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    // COM-specific
    [ComVisible(true)]
    [Guid("2128889E-747F-44F3-807F-874BA51887DC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAClientEngineParameters))]
    [Description("Contains parameters that influence the behavior of the component on the application level.")]

    #endregion

    public class UAClientEngineParameters : BriviNex.BaseLib.Parameters,

        _UAClientEngineParameters,
        // XML serialization
        IXmlSerializable
    {
        // Compile-time defaults. The DefaultValue attributes on the properties below refer to
        // these constants, so a property's declared default and its constant stay in one place.
        public const bool DefaultAllowCertificatePrompt = true;

        // The %CommonApplicationData% token is kept as literal text; nothing in this class expands
        // it.
        public const string DefaultApplicationCertificateStore = "%CommonApplicationData%\\OPC Foundation\\CertificateStores\\MachineDefault";

        public const string DefaultApplicationCertificateSubject = "";

        public const string DefaultApplicationName = "";

        public const string DefaultApplicationUriString = "";

        // A flags combination. GetHashCode folds it in through an int cast, so any combination of
        // bits gives a distinct contribution.
        public const UAConfigurationSources DefaultConfigurationSources = UAConfigurationSources.Internal | UAConfigurationSources.AppConfig;

        public const string DefaultProductUriString = "";

        // Default for ReconnectionPeriod, in milliseconds: 5000 ms is 5 seconds between passes.
        public const int DefaultReconnectionPeriod = 5000;

        // Default for RetrialDelay, in milliseconds: 600000 ms is 10 minutes.
        public const int DefaultRetrialDelay = 600000;

        public const string DefaultTrustedPeersCertificateStore = "%CommonApplicationData%\\OPC Foundation\\CertificateStores\\UA Applications";

        public const bool DefaultUseParallelNotifier = true;

        // This follows the default data contract namespace pattern: the
        // schemas.datacontract.org/2004/07/ prefix followed by this type's CLR namespace.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _applicationCertificateStore;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _applicationCertificateSubject;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _applicationName;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _applicationUriString;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _productUriString;

        // Because the field is NonSerialized, binary deserialization leaves it null. The
        // SoftwareCertificates getter replaces a null field with an empty collection, which is
        // also why ObjectInvariant does not require this field to be non-null.
        [NonSerialized]
        [CanBeNull]
        private X509Certificate2Collection _softwareCertificates;

        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _trustedPeersCertificateStore;

        #region Declaration Part 2

        [NotNull]
        private readonly object _serialize = new object();

        #endregion

        // Builds a default instance. Initialization is left entirely to the inherited Reset call,
        // and no field is assigned here.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientEngineParameters()
        {
            Reset();
        }

        // Copy constructor. It assigns each property from the source, including both timing values
        // and both flags, and does not call Reset. A property added to this class must be copied
        // here as well, or copies will silently keep its type default.
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAClientEngineParameters([NotNull] UAClientEngineParameters clientEngineParameters)
        {
            // The source must be non-null and must have non-null string properties, because every
            // string setter below rejects null.
            ContractUtils.RequiresNotNull(clientEngineParameters, "clientEngineParameters");
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationCertificateStore != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationCertificateSubject != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationName != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationUriString != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ProductUriString != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.TrustedPeersCertificateStore != null);

            AllowCertificatePrompt = clientEngineParameters.AllowCertificatePrompt;
            ApplicationCertificateStore = clientEngineParameters.ApplicationCertificateStore;
            ApplicationCertificateSubject = clientEngineParameters.ApplicationCertificateSubject;
            ApplicationName = clientEngineParameters.ApplicationName;
            ApplicationUriString = clientEngineParameters.ApplicationUriString;
            ConfigurationSources = clientEngineParameters.ConfigurationSources;
            ProductUriString = clientEngineParameters.ProductUriString;
            RetrialDelay = clientEngineParameters.RetrialDelay;
            ReconnectionPeriod = clientEngineParameters.ReconnectionPeriod;
            // Wraps the source's certificates in a new collection object. Adding to or removing
            // from one instance's collection afterwards leaves the other instance's collection
            // unchanged.
            SoftwareCertificates = new X509Certificate2Collection(clientEngineParameters.SoftwareCertificates);
            TrustedPeersCertificateStore = clientEngineParameters.TrustedPeersCertificateStore;
            UseParallelNotifier = clientEngineParameters.UseParallelNotifier;
        }

        // The static object.Equals returns true when both arguments are null and false when only
        // one is null. Otherwise it calls the virtual Equals below, so two distinct instances with
        // equal members compare equal with ==.
        public static bool operator ==([CanBeNull] UAClientEngineParameters left, [CanBeNull] UAClientEngineParameters right)
        {
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UAClientEngineParameters left, [CanBeNull] UAClientEngineParameters right)
        {
            return !Equals(left, right);
        }

        // Builds a new instance on every read, so a caller that changes the returned object does
        // not affect the defaults other callers get.
        [NotNull]
        public static UAClientEngineParameters Default
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<UAClientEngineParameters>();
                return new UAClientEngineParameters();
            }
        }

        // Returns a fresh empty collection on every read. The lazy getter,
        // ResetSoftwareCertificates and ShouldSerializeSoftwareCertificates therefore never share
        // a single mutable default.
        [NotNull]
        private static X509Certificate2Collection DefaultSoftwareCertificates
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<X509Certificate2Collection>();
                return new X509Certificate2Collection();
            }
        }

        // The ValidValue and InvalidValue attributes on this and the following properties list
        // sample inputs paired with the outcome each should produce.
        [ValidValue(false)]
        [ValidValue(true)]
        [DefaultValue(DefaultAllowCertificatePrompt)]
        [Description("Determines whether the component can interact with the user when checking or creating an application instance certificate.")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        public bool AllowCertificatePrompt { get; set; }

        // The string properties share one pattern: the getter promises a non-null result and the
        // setter throws on null. An empty string is accepted, and the Description text assigns it
        // a meaning of its own.
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue(DefaultApplicationCertificateStore)]
        [Description("The store containing application instance certificate (or where the application instance certificate will be created).")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [NotNull]
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        public string ApplicationCertificateStore
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _applicationCertificateStore;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _applicationCertificateStore = value;
            }
        }

        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("The subject name of the client application certificate. When empty, the component will make a subject name automatically.")]
        [DefaultValue(DefaultApplicationCertificateSubject)]
        [NotNull]
        [PropertyBehavior(true)]
        [ValidValues(typeof(string))]
        public string ApplicationCertificateSubject
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _applicationCertificateSubject;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _applicationCertificateSubject = value;
            }
        }

        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [Description("The OPC-UA client application name. When empty, the component will make an application name automatically.")]
        [PropertyBehavior(true)]
        [DefaultValue(DefaultApplicationName)]
        [NotNull]
        public string ApplicationName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _applicationName;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _applicationName = value;
            }
        }

        [DefaultValue(DefaultApplicationUriString)]
        [NotNull]
        [PropertyBehavior(true)]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("The OPC-UA client application URI string. When empty, the component will make a URI string automatically.")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [ValidValues(typeof(string))]
        public string ApplicationUriString
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _applicationUriString;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _applicationUriString = value;
            }
        }

        // Any combination of UAConfigurationSources flags can be stored. The default combines
        // Internal and AppConfig.
        [ValidValues(typeof(UAConfigurationSources))]
        [DefaultValue(DefaultConfigurationSources)]
        [Description("Determines the sources of the UA configuration.")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        public UAConfigurationSources ConfigurationSources { get; set; }

        [PropertyBehavior(true)]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue(DefaultProductUriString)]
        [Description("The OPC-UA client product URI string. When empty, the component will make a URI string automatically.")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [NotNull]
        public string ProductUriString
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _productUriString;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _productUriString = value;
            }
        }

        // Milliseconds. The attributes list 0 and negative numbers as invalid and 1 through
        // int.MaxValue as valid. The default of 600000 ms is 10 minutes.
        [Description("A delay before the component will try to re-initialize itself if a serious failure occurs during startup (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [ValidValue(int.MaxValue)]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [ValidValue(2000)]
        [DefaultValue(DefaultRetrialDelay)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [ValidValue(1)]
        public int RetrialDelay { get; set; }

        // Milliseconds, with the same listed ranges as RetrialDelay. The default of 5000 ms is 5
        // seconds.
        [ValidValue(int.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [ValidValue(2000)]
        [DefaultValue(DefaultReconnectionPeriod)]
        [Description("How often the component checks and processes the list of objects that may need reconnection. In milliseconds.")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [ValidValue(1)]
        public int ReconnectionPeriod { get; set; }

        // Excluded from XML by XmlIgnore, so an instance rebuilt from XML starts with the empty
        // default collection. Callers change the contents through the returned collection, because
        // only this class can replace the collection itself.
        [XmlIgnore]
        [Description("The software certificate collection of this OPC-UA client engine.")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [NotNull]
        [PropertyBehavior(true)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public X509Certificate2Collection SoftwareCertificates
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<X509Certificate2Collection>();
                // Lazy fill for the null left by binary deserialization. The first read after that
                // creates and stores an empty collection, and later reads return that same object.
                if (_softwareCertificates == null)
                    _softwareCertificates = DefaultSoftwareCertificates;
                return _softwareCertificates;
            }
            // Only the copy constructor and ResetSoftwareCertificates replace the collection. Null
            // is rejected.
            private set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _softwareCertificates = value;
            }
        }

        [ValidValues(typeof(string))]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [DefaultValue(DefaultTrustedPeersCertificateStore)]
        [Description("The store containing any trusted peer certificates.")]
        [InvalidValue((string)null, typeof(ArgumentNullException))]
        [NotNull]
        [PropertyBehavior(true)]
        public string TrustedPeersCertificateStore
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return _trustedPeersCertificateStore;
            }
            set
            {
                ContractUtils.RequiresNotNull(value, "value");
                _trustedPeersCertificateStore = value;
            }
        }

        [ValidValue(false)]
        [ValidValue(true)]
        [DefaultValue(DefaultUseParallelNotifier)]
        [Description("Determines whether to show notifications to the user in parallel, in one common dialog.")]
        [PropertyBehavior(true)]
        public bool UseParallelNotifier { get; set; }

        // Value equality. It checks for null first, then for the same reference, then for exactly
        // the same runtime type, and only then compares members.
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // An exact type match is required, so a derived-class instance never equals a
            // base-class instance with the same member values. This keeps the comparison
            // symmetric.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UAClientEngineParameters)obj);
        }

        // Folds the same members that MembersEqual compares into one hash value, so equal
        // instances produce equal hashes.
        public override int GetHashCode()
        {
            int hashCode = 0;
            // Each step multiplies the running value by 397 and XORs in the next member. For
            // example, starting from 0 with AllowCertificatePrompt true gives 0 * 397 ^ 1 = 1, and
            // the next step gives 1 * 397 ^ hash(ApplicationCertificateStore).
            hashCode = hashCode * 397 ^ AllowCertificatePrompt.GetHashCode();
            hashCode = hashCode * 397 ^ ApplicationCertificateStore.GetHashCode();
            hashCode = hashCode * 397 ^ ApplicationCertificateSubject.GetHashCode();
            hashCode = hashCode * 397 ^ ApplicationName.GetHashCode();
            hashCode = hashCode * 397 ^ ApplicationUriString.GetHashCode();
            hashCode = hashCode * 397 ^ (int)ConfigurationSources;
            hashCode = hashCode * 397 ^ ProductUriString.GetHashCode();
            hashCode = hashCode * 397 ^ RetrialDelay;
            hashCode = hashCode * 397 ^ ReconnectionPeriod;
            // Only the certificate count goes into the hash. Collections that are equal by
            // SequenceEqual have equal counts, so using the count keeps the hash consistent with
            // MembersEqual without hashing each certificate.
            hashCode = hashCode * 397 ^ SoftwareCertificates.Count;
            hashCode = hashCode * 397 ^ TrustedPeersCertificateStore.GetHashCode();
            hashCode = hashCode * 397 ^ UseParallelNotifier.GetHashCode();
            return hashCode;
        }

        // A short summary covering only three members. The doubled braces in the format string
        // produce literal braces, so defaults render as text starting with "{RetrialDelay=600000,
        // AllowCertificatePrompt=True, ".
        [NotNull]
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{{RetrialDelay={0}, AllowCertificatePrompt={1}, ConfigurationSources={2}}}",
                RetrialDelay, AllowCertificatePrompt, ConfigurationSources);
        }

        string _UAClientEngineParameters.DisplayString
        {
            get { return ToString(); }
        }

        // Forwards to the base class's implementation of its own _Parameters interface, through a
        // cast, rather than storing a separate value here.
        string _UAClientEngineParameters.StandardName
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<string>();
                return ((BriviNex.BaseLib._Parameters)this).StandardName;
            }
            set { ((BriviNex.BaseLib._Parameters)this).StandardName = value; }
        }

        // The COM-facing string setters here and below turn null into an empty string, so a COM
        // caller passing null stores "" instead of hitting the null check in the public setter.
        string _UAClientEngineParameters.ApplicationCertificateStore
        {
            get { return ApplicationCertificateStore; }
            set { ApplicationCertificateStore = value ?? ""; }
        }

        string _UAClientEngineParameters.ApplicationCertificateSubject
        {
            get { return ApplicationCertificateSubject; }
            set { ApplicationCertificateSubject = value ?? ""; }
        }

        string _UAClientEngineParameters.ApplicationName
        {
            get { return ApplicationName; }
            set { ApplicationName = value ?? ""; }
        }

        string _UAClientEngineParameters.ApplicationUriString
        {
            get { return ApplicationUriString; }
            set { ApplicationUriString = value ?? ""; }
        }

        string _UAClientEngineParameters.ProductUriString
        {
            get { return ProductUriString; }
            set { ProductUriString = value ?? ""; }
        }

        string _UAClientEngineParameters.TrustedPeersCertificateStore
        {
            get { return TrustedPeersCertificateStore; }
            set { TrustedPeersCertificateStore = value ?? ""; }
        }

        // Returning null means this type publishes no XML schema through IXmlSerializable.
        public XmlSchema GetSchema()
        {
            return null;
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void ReadXml(XmlReader reader)
        {
            // MoveToContent skips whitespace, comments and declarations, so the reader stands on
            // this object's start element.
            reader.MoveToContent();
            // IsEmptyElement has to be read before ReadStartElement, because after that call the
            // reader has moved past the start tag and the flag describes a different node.
            bool isEmptyElement = reader.IsEmptyElement;
            reader.ReadStartElement();
            // A self-closing element such as <X/> has no end tag, so calling ReadEndElement here
            // would fail. The method returns with nothing to read.
            if (isEmptyElement)
                return;
            ReadXmlElement(reader);
            // Consumes this object's end tag after the hook has read the content, leaving the
            // reader on whatever follows this element.
            reader.ReadEndElement();
        }

        // Writes only the element content. Under IXmlSerializable the serializer writes the
        // surrounding element itself, so the hook must not open or close its own wrapper element.
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            WriteXmlElement(writer);
        }

        // Compares all twelve properties. The certificate collections are compared with
        // SequenceEqual rather than by reference, so two separate collections can still count as
        // equal.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAClientEngineParameters other)
        {
            ContractUtils.RequiresNotNull(other, "other");
            return AllowCertificatePrompt == other.AllowCertificatePrompt
                && ApplicationCertificateStore == other.ApplicationCertificateStore
                && ApplicationCertificateSubject == other.ApplicationCertificateSubject
                && ApplicationName == other.ApplicationName
                && ApplicationUriString == other.ApplicationUriString
                && ConfigurationSources == other.ConfigurationSources
                && ProductUriString == other.ProductUriString
                && RetrialDelay == other.RetrialDelay
                && ReconnectionPeriod == other.ReconnectionPeriod
                && SoftwareCertificates.SequenceEqual(other.SoftwareCertificates)
                && TrustedPeersCertificateStore == other.TrustedPeersCertificateStore
                && UseParallelNotifier == other.UseParallelNotifier;
        }

        // Hook for reading the element content that ReadXml delegates. This class's version only
        // validates the reader, and derived classes override it to read their members.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void ReadXmlElement([NotNull] XmlReader reader)
        {
            ContractUtils.RequiresNotNull(reader, "reader");
        }

        // Writing counterpart of ReadXmlElement. This class's version only validates the writer.
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void WriteXmlElement([NotNull] XmlWriter writer)
        {
            ContractUtils.RequiresNotNull(writer, "writer");
        }

        // Follows the Reset<Property> naming pattern that component-model designers look for. It
        // replaces the collection with a new empty one.
        protected void ResetSoftwareCertificates()
        {
            SoftwareCertificates = DefaultSoftwareCertificates;
        }

        // Follows the ShouldSerialize<Property> naming pattern. It returns true only when the
        // collection differs, by SequenceEqual, from a fresh empty collection, so it returns false
        // for the default.
        protected bool ShouldSerializeSoftwareCertificates()
        {
            return !SoftwareCertificates.SequenceEqual(DefaultSoftwareCertificates);
        }

        // Code Contracts invariant method: when runtime contract checking is on, these conditions
        // are checked after each public member runs. The certificate field is left out because it
        // may be null until the getter fills it.
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(_applicationCertificateStore != null);
            Contract.Invariant(_applicationCertificateSubject != null);
            Contract.Invariant(_applicationName != null);
            Contract.Invariant(_applicationUriString != null);
            Contract.Invariant(_productUriString != null);
            Contract.Invariant(_serialize != null);
            Contract.Invariant(_trustedPeersCertificateStore != null);
        }

        // Exposes the runtime type to COM callers. Because object.GetType is non-virtual and
        // reports the actual runtime type, calling it through base still returns a derived type
        // for a derived instance.
        Type _UAClientEngineParameters.GetType()
        {
            return base.GetType();
        }
    }

#endregion

}
