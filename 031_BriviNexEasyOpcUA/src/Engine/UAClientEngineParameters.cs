namespace BriviNex.EasyOpc.UA.Engine
{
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
    using BriviNex.BaseLib.Security.Cryptography.X509Certificates.Extensions;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Xml;

    /// <summary>
    ///   Contains parameters that influence the behavior of the component on the application level.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAClientEngineParameters))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(true)]
    [Description(
        "Contains parameters that influence the behavior of the component on the application level.")]
    [BaseLib.Annotations.Designable]
    [Guid("2128889E-747F-44F3-807F-874BA51887DC")]
    [Instances(
        "BriviNex.EasyOpcUAFactory.Engine.UAClientEngineParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Instances(typeof(UAClientEngineParameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAClientEngineParameters : Parameters, _UAClientEngineParameters, IXmlSerializable
    {
        /// <summary>
        ///   Default value of <see cref="AllowCertificatePrompt"/>.
        /// </summary>
        public const bool DefaultAllowCertificatePrompt = true;

        /// <summary>
        ///   Default value of <see cref="ApplicationCertificateStore"/>.
        /// </summary>
        public const string DefaultApplicationCertificateStore = "%CommonApplicationData%\\OPC Foundation\\CertificateStores\\MachineDefault";

        /// <summary>
        ///   Default value of <see cref="ApplicationCertificateSubject"/>.
        /// </summary>
        public const string DefaultApplicationCertificateSubject = "";

        /// <summary>
        ///   Default value of <see cref="ApplicationName"/>.
        /// </summary>
        public const string DefaultApplicationName = "";

        /// <summary>
        ///   Default value of <see cref="ApplicationUriString"/>.
        /// </summary>
        public const string DefaultApplicationUriString = "";

        /// <summary>
        ///   Default value of <see cref="ProductUriString"/>.
        /// </summary>
        public const string DefaultProductUriString = "";

        /// <summary>
        ///   Default value of the <see cref="ConfigurationSources"/>.
        /// </summary>
        public const UAConfigurationSources DefaultConfigurationSources = UAConfigurationSources.Internal | UAConfigurationSources.AppConfig;

        /// <summary>
        ///   Default value of <see cref="ReconnectionPeriod"/>.
        /// </summary>
        ///<remarks>
        ///   5 seconds seems to be the default value in the OPC .NET API 2.1.
        /// </remarks>
        public const int DefaultReconnectionPeriod = 5000;

        /// <summary>
        ///   Default value of <see cref="RetrialDelay"/>.
        /// </summary>
        public const int DefaultRetrialDelay = 600000;

        /// <summary>
        ///   Default value of <see cref="TrustedPeersCertificateStore"/>.
        /// </summary>
        public const string DefaultTrustedPeersCertificateStore = "%CommonApplicationData%\\OPC Foundation\\CertificateStores\\UA Applications";

        /// <summary>
        ///   Default value of <see cref="UseParallelNotifier"/>.
        /// </summary>
        public const bool DefaultUseParallelNotifier = true;

        /// <summary>
        ///   Namespace part of the XML element names.
        /// </summary>
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

        /// <summary>
        ///   Object to be locked when Serializing the object or modifying some properties
        /// </summary>
        [NotNull]
        private readonly object _serialize = new object[0];

        /// <summary>
        ///   Backing field for the <see cref="ApplicationCertificateStore"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _applicationCertificateStore;

        /// <summary>
        ///   Backing field for the <see cref="ApplicationCertificateSubject"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _applicationCertificateSubject;

        /// <summary>
        ///   Backing field for the <see cref="ApplicationName"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _applicationName;

        /// <summary>
        ///   Backing field for the <see cref="ApplicationUriString"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _applicationUriString;

        /// <summary>
        ///   Backing field for the <see cref="ProductUriString"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _productUriString;

        /// <summary>
        ///   Backing field for the <see cref="SoftwareCertificates"/> property.
        /// </summary>
        [CanBeNull]
        [NonSerialized]
        private X509Certificate2Collection _softwareCertificates;

        /// <summary>
        ///   Backing field for the <see cref="TrustedPeersCertificateStore"/> property.
        /// </summary>
        [NotNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _trustedPeersCertificateStore;

        /// <summary>
        ///   Backing field for the <see cref="RetrialDelay"/> property.
        /// </summary>
        private int _retrialDelay;

        /// <summary>
        ///   Backing field for the <see cref="ReconnectionPeriod"/> property.
        /// </summary>
        private int _reconnectionPeriod;

        /// <summary>
        ///   Initializes a new instance of this class.
        /// </summary>
        /// <remarks>
        ///   The constructor must not call non-private (public or protected) member methods of this class since
        ///   at least one of them (the final one) is overridden in a derived class and could thus
        ///   cause access to an uninitialized "this". (The Microsoft .NET framework 4.0 with Code Contracts enabled
        ///   detects such cases by raising an assertion violation).
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientEngineParameters()
        {
            // This is correct; calling overridden Reset() is acceptable to the constructor.
            this.Reset();
        }

        /// <summary>
        ///   Initializes a new instance of this class.
        /// </summary>
        /// <param name="clientEngineParameters">
        ///   Other instance of the same class which should be taken as a copy source.
        /// </param>
        /// <remarks>
        ///   The constructor must not call non-private (public or protected) member methods of this class since
        ///   at least one of them (the final one) is overridden in a derived class and could thus
        ///   cause access to an uninitialized "this". (The Microsoft .NET framework 4.0 with Code Contracts enabled
        ///   detects such cases by raising an assertion violation).
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientEngineParameters([NotNull] UAClientEngineParameters clientEngineParameters)
        {
            // Contract preconditions on the source: it must not be null and none of its string
            // properties may be null, since they are copied straight into the backing fields
            // below, bypassing the setters' null checks.
            Contract.Requires<ArgumentNullException>(clientEngineParameters != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationCertificateStore != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationCertificateSubject != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationName != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationUriString != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ProductUriString != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.TrustedPeersCertificateStore != null);

            // The lock object is re-created here because this constructor path must have its own,
            // never the source's; SoftwareCertificates below takes this lock.
            _serialize = new object[0];

            // This reset is not redundant; it is used to split the long list of assignments below.
            this.Reset();

            // The order here follows the property list; Reset has already set every member, so any
            // member left out of this list keeps its default rather than staying uninitialized.
            this.AllowCertificatePrompt = clientEngineParameters.AllowCertificatePrompt;
            _applicationCertificateStore = clientEngineParameters.ApplicationCertificateStore;
            _applicationCertificateSubject = clientEngineParameters.ApplicationCertificateSubject;
            _applicationName = clientEngineParameters.ApplicationName;
            _applicationUriString = clientEngineParameters.ApplicationUriString;
            this.ConfigurationSources = clientEngineParameters.ConfigurationSources;
            _productUriString = clientEngineParameters.ProductUriString;
            this.RetrialDelay = clientEngineParameters.RetrialDelay;
            this.ReconnectionPeriod = clientEngineParameters.ReconnectionPeriod;
            // The source's getter is used, so a source whose collection was still null hands over
            // a fresh empty collection; the collection object itself is then shared by both
            // instances, not duplicated.
            this.SoftwareCertificates = clientEngineParameters.SoftwareCertificates;
            _trustedPeersCertificateStore = clientEngineParameters.TrustedPeersCertificateStore;
            this.UseParallelNotifier = clientEngineParameters.UseParallelNotifier;
        }

        /// <summary>Compares the two objects for equality.</summary>
        public static bool operator ==([CanBeNull] UAClientEngineParameters left, [CanBeNull] UAClientEngineParameters right)
        {
            // Goes through object.Equals(object, object): two nulls compare equal, one null
            // compares unequal, otherwise the overridden Equals decides.
            return Equals(left, right);
        }

        /// <summary>Compares the two objects for inequality.</summary>
        public static bool operator !=([CanBeNull] UAClientEngineParameters left, [CanBeNull] UAClientEngineParameters right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        ///   Default value for the immediate instance.
        /// </summary>
        [NotNull]
        public static UAClientEngineParameters Default
        {
            get
            {
                // A new instance on every read, so callers may change the result without affecting
                // later reads of Default.
                return new UAClientEngineParameters();
            }
        }

        /// <summary>
        ///   Default value for the <see cref="SoftwareCertificates"/> property.
        /// </summary>
        [NotNull]
        private static X509Certificate2Collection DefaultSoftwareCertificates
        {
            get
            {
                // A new empty collection on every read; Reset and ResetSoftwareCertificates rely
                // on this so that instances never share the default collection.
                return new X509Certificate2Collection();
            }
        }

        /// <summary>
        ///   Determines whether the component can interact with the user when checking or creating an application instance
        ///   certificate.
        /// </summary>
        [ValidValue(false)]
        [ValidValue(true)]
        [DefaultValue(DefaultAllowCertificatePrompt)]
        [Description("Determines whether the component can interact with the user when checking or creating an application instance certificate.")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        public bool AllowCertificatePrompt
        {
            get; set;
        }

        /// <summary>
        ///   The store containing application instance certificate (or where the application instance certificate will
        ///   be created).
        /// </summary>
        [DefaultValue(DefaultApplicationCertificateStore)]
        [Description("The store containing application instance certificate (or where the application instance certificate will be created).")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [NotNull]
        public string ApplicationCertificateStore
        {
            get
            {
                return _applicationCertificateStore;
            }

            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _applicationCertificateStore = value;
            }
        }

        /// <summary>
        ///   The subject name of the client application certificate.
        ///   When empty, the component will make a subject name automatically.
        /// </summary>
        [DefaultValue(DefaultApplicationCertificateSubject)]
        [Description("The subject name of the client application certificate. When empty, the component will make a subject name automatically.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [NotNull]
        public string ApplicationCertificateSubject
        {
            get
            {
                return _applicationCertificateSubject;
            }

            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _applicationCertificateSubject = value;
            }
        }

        /// <summary>
        ///   The OPC-UA client application name.
        ///   When empty, the component will make an application name automatically.
        /// </summary>
        [DefaultValue(DefaultApplicationName)]
        [Description("The OPC-UA client application name. When empty, the component will make an application name automatically.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [NotNull]
        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }

            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _applicationName = value;
            }
        }

        /// <summary>
        ///   The OPC-UA client application URI string.
        ///   When empty, the component will make a URI string automatically.
        /// </summary>
        [DefaultValue(DefaultApplicationUriString)]
        [Description("The OPC-UA client application URI string. When empty, the component will make a URI string automatically.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [NotNull]
        public string ApplicationUriString
        {
            get
            {
                return _applicationUriString;
            }

            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _applicationUriString = value;
            }
        }

        /// <summary>
        ///   Specifies which configuration sources will the engine will use to initialize the UA configuration.
        /// </summary>
        [DefaultValue(DefaultConfigurationSources)]
        [Description("Determines the sources of the UA configuration.")]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        [ValidValues(typeof(UAConfigurationSources))]
        public UAConfigurationSources ConfigurationSources
        {
            get; set;
        }

        /// <summary>
        ///   The OPC-UA client product URI string.
        ///   When empty, the component will make a URI string automatically.
        /// </summary>
        [DefaultValue(DefaultProductUriString)]
        [Description("The OPC-UA client product URI string. When empty, the component will make a URI string automatically.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [NotNull]
        public string ProductUriString
        {
            get
            {
                return _productUriString;
            }

            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _productUriString = value;
            }
        }

        /// <summary>
        ///   A delay before the component will try to re-initialize itself if a serious failure occurs during startup (in
        ///   milliseconds).
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [ValidValue(2000)]
        [ValidValue(1)]
        [ValidValue(Int32.MaxValue)]
        [DefaultValue(DefaultRetrialDelay)]
        [Description("A delay before the component will try to re-initialize itself if a serious failure occurs during startup (in milliseconds).")]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public int RetrialDelay
        {
            get
            {
                return _retrialDelay;
            }

            set
            {
                // Only strictly positive delays are accepted; 0 and all negative values raise
                // ArgumentOutOfRangeException, matching the InvalidValue attributes above.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _retrialDelay = value;
            }
        }

        /// <summary>
        ///   How often the component checks and processes the list of objects that may need reconnection.
        ///   In milliseconds.
        /// </summary>
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [ValidValue(2000)]
        [ValidValue(1)]
        [ValidValue(Int32.MaxValue)]
        [DefaultValue(DefaultReconnectionPeriod)]
        [Description("How often the component checks and processes the list of objects that may need reconnection. In milliseconds.")]
        [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        public int ReconnectionPeriod
        {
            get
            {
                return _reconnectionPeriod;
            }

            set
            {
                // Same rule as RetrialDelay: the period must be at least 1 ms.
                Contract.Requires<ArgumentOutOfRangeException>(value > 0);
                _reconnectionPeriod = value;
            }
        }

        /// <summary>
        ///   The software certificate collection of this OPC-UA client engine.
        /// </summary>
        [Description("The software certificate collection of this OPC-UA client engine.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        [XmlIgnore]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [NotNull]
        public X509Certificate2Collection SoftwareCertificates
        {
            get
            {
                // The collection is created lazily under the lock so that concurrent readers all
                // get the same instance. It can be null after binary deserialization, because the
                // field is NonSerialized and no constructor runs then.
                lock (_serialize)
                {
                    if (_softwareCertificates == null)
                        _softwareCertificates = DefaultSoftwareCertificates;
                    return _softwareCertificates;
                }
            }
            private set
            {
                // Setting also takes the lock so that a reader never sees a half-initialized state
                // between the null check and the return.
                lock (_serialize)
                    _softwareCertificates = value;
            }
        }

        /// <summary>
        ///   The store containing any trusted peer certificates.
        /// </summary>
        [DefaultValue(DefaultTrustedPeersCertificateStore)]
        [Description("The store containing any trusted peer certificates.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.StringInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues(typeof(string))]
        [NotNull]
        public string TrustedPeersCertificateStore
        {
            get
            {
                return _trustedPeersCertificateStore;
            }

            set
            {
                Contract.Requires<ArgumentNullException>(value != null);
                _trustedPeersCertificateStore = value;
            }
        }

        /// <summary>
        ///   Determines whether to show notifications to the user in parallel, in one common dialog.
        /// </summary>
        [ValidValue(true)]
        [DefaultValue(DefaultUseParallelNotifier)]
        [Description("Determines whether to show notifications to the user in parallel, in one common dialog.")]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        public bool UseParallelNotifier
        {
            get; set;
        }

        /// <summary>Determines whether the specified <see cref="System.Object"/> is equal to the
        ///   immediate <see cref="Parameters"/>.</summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the immediate <see cref="Parameters"/>.</param>
        /// <returns>
        /// <b>true</b> if the specified <see cref="System.Object"/> is equal to the immediate <see cref="Parameters"/>;
        /// otherwise, <b>false</b>.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Exact runtime type comparison, so an instance of a derived class never equals a base
            // instance even when all shared members match; this keeps Equals symmetric.
            if (obj.GetType() != GetType())
                return false;
            return MembersEqual((UAClientEngineParameters)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a
        /// hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // Unchecked so that the multiply by 397 may wrap around instead of throwing on
            // overflow.
            unchecked
            {
                int result = 0;
                result = (result*397) ^ AllowCertificatePrompt.GetHashCode();
                result = (result*397) ^ ApplicationCertificateStore.GetHashCode();
                result = (result*397) ^ ApplicationCertificateSubject.GetHashCode();
                result = (result*397) ^ ApplicationName.GetHashCode();
                result = (result*397) ^ ApplicationUriString.GetHashCode();
                result = (result*397) ^ ConfigurationSources.GetHashCode();
                result = (result*397) ^ ProductUriString.GetHashCode();
                result = (result*397) ^ RetrialDelay.GetHashCode();
                result = (result*397) ^ ReconnectionPeriod.GetHashCode();
                // Only the certificate count is hashed, because MembersEqual compares the
                // collections element by element; equal collections always have equal counts, so
                // the hash stays consistent with Equals.
                result = (result*397) ^ SoftwareCertificates.Count;
                result = (result*397) ^ TrustedPeersCertificateStore.GetHashCode();
                result = (result*397) ^ UseParallelNotifier.GetHashCode();
                return result;
            }
        }

        /// <summary>
        ///   Resets this instance to default values, by setting all its properties to their default values.
        /// </summary>
        /// <remarks>
        ///   Descending classes who override this method should call the inherited method before anything
        ///   else.
        /// </remarks>
        public virtual void Reset()
        {
            // Every property is set through its public setter, so the defaults pass the same
            // contract checks as any caller value; the constructors rely on this method to leave
            // no field uninitialized.
            this.AllowCertificatePrompt = DefaultAllowCertificatePrompt;
            this.ApplicationCertificateStore = DefaultApplicationCertificateStore;
            this.ApplicationCertificateSubject = DefaultApplicationCertificateSubject;
            this.ApplicationName = DefaultApplicationName;
            this.ApplicationUriString = DefaultApplicationUriString;
            this.ConfigurationSources = DefaultConfigurationSources;
            this.ProductUriString = DefaultProductUriString;
            // ReconnectionPeriod defaults to 5000 ms (5 s) and RetrialDelay to 600000 ms (10 min);
            // both satisfy the value > 0 setter rule.
            this.ReconnectionPeriod = DefaultReconnectionPeriod;
            this.RetrialDelay = DefaultRetrialDelay;
            // Each reset installs a fresh empty collection, so certificates added before the reset
            // are not kept.
            this.SoftwareCertificates = DefaultSoftwareCertificates;
            this.TrustedPeersCertificateStore = DefaultTrustedPeersCertificateStore;
            this.UseParallelNotifier = DefaultUseParallelNotifier;
        }

        /// <summary>
        ///   Returns a <see cref="System.String"/> that represents the immediate instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the immediate instance.
        /// </returns>
        [NotNull]
        public override string ToString()
        {
            // Only three members appear in the text, so two instances can print the same and still
            // be unequal. Doubled braces give literal braces, for example "{RetrialDelay=600000,
            // AllowCertificatePrompt=True, ConfigurationSources=Internal, AppConfig}".
            return String.Format(
                CultureInfo.CurrentCulture,
                "{{RetrialDelay={0}, AllowCertificatePrompt={1}, ConfigurationSources={2}}}",
                RetrialDelay, AllowCertificatePrompt, ConfigurationSources);
        }

        /// <summary>String returned to the COM client via _UAClientEngineParameters.DisplayString.</summary>
        string _UAClientEngineParameters.DisplayString
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>A substitute of "Name" property to get rid of its "new" modifier in this class.</summary>
        string _UAClientEngineParameters.StandardName
        {
            get
            {
                // Forwards to the base COM interface so that COM clients reach the inherited name
                // through this interface too.
                return ((_Parameters)this).StandardName;
            }
            set
            {
                ((_Parameters)this).StandardName = value;
            }
        }

        /// <summary>Presents the value of the property as a COM-conforming value.</summary>
        string _UAClientEngineParameters.ApplicationCertificateStore
        {
            get
            {
                return ApplicationCertificateStore;
            }
            set
            {
                // COM clients may pass a null string; it is turned into an empty string so that
                // the public setter's non-null contract is not violated.
                ApplicationCertificateStore = value ?? "";
            }
        }

        /// <summary>Presents the value of the property as a COM-conforming value.</summary>
        string _UAClientEngineParameters.ApplicationCertificateSubject
        {
            get
            {
                return ApplicationCertificateSubject;
            }
            set
            {
                // A null from COM is stored as empty, which means the subject is generated
                // automatically.
                ApplicationCertificateSubject = value ?? "";
            }
        }

        /// <summary>Presents the value of the property as a COM-conforming value.</summary>
        string _UAClientEngineParameters.ApplicationName
        {
            get
            {
                return ApplicationName;
            }
            set
            {
                // A null from COM is stored as empty, which means the application name is
                // generated automatically.
                ApplicationName = value ?? "";
            }
        }

        /// <summary>Presents the value of the property as a COM-conforming value.</summary>
        string _UAClientEngineParameters.ApplicationUriString
        {
            get
            {
                return ApplicationUriString;
            }
            set
            {
                // A null from COM is stored as empty, which means the URI is generated
                // automatically.
                ApplicationUriString = value ?? "";
            }
        }

        /// <summary>Presents the value of the property as a COM-conforming value.</summary>
        string _UAClientEngineParameters.ProductUriString
        {
            get
            {
                return ProductUriString;
            }
            set
            {
                // A null from COM is stored as empty, which means the URI is generated
                // automatically.
                ProductUriString = value ?? "";
            }
        }

        /// <summary>Presents the value of the property as a COM-conforming value.</summary>
        string _UAClientEngineParameters.TrustedPeersCertificateStore
        {
            get
            {
                return TrustedPeersCertificateStore;
            }
            set
            {
                // A null from COM is stored as an empty string so the non-null contract holds.
                TrustedPeersCertificateStore = value ?? "";
            }
        }

        /// <summary>
        ///   This feature is currently not implemented and will return null.
        /// </summary>
        /// <returns>An XmlSchema that describes the XML representation of the object that is produced by the
        ///   <see cref="M:System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)" />
        ///   method and consumed by the
        ///   <see cref="M:System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)" />
        ///   method.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        ///   Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void ReadXml(XmlReader reader)
        {
            // Skips any whitespace or declaration before the wrapper element, then enters it; the
            // members must follow inside it in the exact order ReadXmlElement reads them.
            reader.MoveToContent();
            reader.ReadStartElement();

            this.ReadXmlElement(reader);

            // Consumes the wrapper's end tag so the reader is left after this object, as the
            // XmlSerializer expects.
            reader.ReadEndElement();
        }

        /// <summary>
        ///   Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void WriteXml(XmlWriter writer)
        {
            // Unlike ReadXml, no wrapper element is written here: XmlSerializer writes the wrapper
            // itself around IXmlSerializable content.
            this.WriteXmlElement(writer);
        }

        /// <summary>
        ///   Compares the members for equality.
        /// </summary>
        /// <remarks>
        ///   This method needs to be overridden by any of the descending
        ///   classes which increase the number of members.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAClientEngineParameters other)
        {
            // Must be kept in step with GetHashCode and with the copy constructor whenever a
            // member is added.
            Contract.Requires<ArgumentNullException>(other != null);

            // SoftwareCertificates are compared element by element in order, so the same
            // certificates in a different order make two instances unequal.
            return
                AllowCertificatePrompt.Equals(other.AllowCertificatePrompt) &&
                string.Equals(ApplicationCertificateStore, other.ApplicationCertificateStore) &&
                string.Equals(ApplicationCertificateSubject, other.ApplicationCertificateSubject) &&
                string.Equals(ApplicationName, other.ApplicationName) &&
                string.Equals(ApplicationUriString, other.ApplicationUriString) &&
                ConfigurationSources == other.ConfigurationSources &&
                string.Equals(ProductUriString, other.ProductUriString) &&
                (RetrialDelay == other.RetrialDelay) &&
                (ReconnectionPeriod == other.ReconnectionPeriod) &&
                SoftwareCertificates.SequenceEqual(other.SoftwareCertificates) &&
                string.Equals(TrustedPeersCertificateStore, other.TrustedPeersCertificateStore) &&
                (UseParallelNotifier == other.UseParallelNotifier);
        }

        /// <summary>
        ///   Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader" /> stream from which the object is deserialized.</param>
        /// <remarks>
        ///   Descending classes which add their own properties need to override this method and
        ///   handle the serialization themselves.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void ReadXmlElement([NotNull] XmlReader reader)
        {
            // Elements are read strictly in sequence and must match WriteXmlElement's order and
            // names; a missing or reordered element makes the reader throw. SoftwareCertificates
            // are XmlIgnore and not read, so they keep their current value.
            Contract.Requires<ArgumentNullException>(reader != null);

            this.AllowCertificatePrompt = reader.ReadElementContentAsBoolean("AllowCertificatePrompt", XmlNs);
            this.ApplicationCertificateStore = reader.ReadElementContentAsString("ApplicationCertificateStore", XmlNs) ?? "";
            this.ApplicationCertificateSubject = reader.ReadElementContentAsString("ApplicationCertificateSubject", XmlNs) ?? "";
            this.ApplicationName = reader.ReadElementContentAsString("ApplicationName", XmlNs) ?? "";
            this.ApplicationUriString = reader.ReadElementContentAsString("ApplicationUriString", XmlNs) ?? "";
            this.ConfigurationSources = reader.ReadElementContentAsEnum<UAConfigurationSources>("ConfigurationSources", XmlNs);
            this.ProductUriString = reader.ReadElementContentAsString("ProductUriString", XmlNs) ?? "";
            // A value of zero or less read from XML fails the setter's range check and throws
            // ArgumentOutOfRangeException.
            this.RetrialDelay = reader.ReadElementContentAsInt("RetrialDelay", XmlNs);
            this.ReconnectionPeriod = reader.ReadElementContentAsInt("ReconnectionPeriod", XmlNs);
            this.TrustedPeersCertificateStore = reader.ReadElementContentAsString("TrustedPeersCertificateStore", XmlNs) ?? "";
            this.UseParallelNotifier = reader.ReadElementContentAsBoolean("UseParallelNotifier", XmlNs);
        }

        /// <summary>
        ///   Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter" /> stream to which the object is serialized.</param>
        /// <remarks>
        ///   Descending classes which add their own properties need to override this method and
        ///   handle the serialization themselves.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void WriteXmlElement([NotNull] XmlWriter writer)
        {
            // Writes members in the same fixed order ReadXmlElement reads them; change both
            // together. SoftwareCertificates are not written.
            Contract.Requires<ArgumentNullException>(writer != null);

            writer.WriteElementStringAsBoolean("AllowCertificatePrompt", XmlNs, this.AllowCertificatePrompt);
            writer.WriteElementString("ApplicationCertificateStore", XmlNs, this.ApplicationCertificateStore);
            writer.WriteElementString("ApplicationCertificateSubject", XmlNs, this.ApplicationCertificateSubject);
            writer.WriteElementString("ApplicationName", XmlNs, this.ApplicationName);
            writer.WriteElementString("ApplicationUriString", XmlNs, this.ApplicationUriString);
            writer.WriteElementStringAsEnum("ConfigurationSources", XmlNs, this.ConfigurationSources);
            writer.WriteElementString("ProductUriString", XmlNs, this.ProductUriString);
            writer.WriteElementStringAsInt("RetrialDelay", XmlNs, this.RetrialDelay);
            writer.WriteElementStringAsInt("ReconnectionPeriod", XmlNs, this.ReconnectionPeriod);
            writer.WriteElementString("TrustedPeersCertificateStore", XmlNs, this.TrustedPeersCertificateStore);
            writer.WriteElementStringAsBoolean("UseParallelNotifier", XmlNs, this.UseParallelNotifier);
        }

        /// <summary>
        ///   Method which resets the <see cref="SoftwareCertificates"/> property.
        /// </summary>
        /// <remarks>
        ///   This member does not correspond to a real property.
        /// </remarks>
        protected void ResetSoftwareCertificates()
        {
            SoftwareCertificates = DefaultSoftwareCertificates;
        }

        /// <summary>
        ///   Method which indicates whether the <see cref="SoftwareCertificates"/> property should be externalized.
        /// </summary>
        /// <remarks>
        ///   This member does not correspond to a real property.
        /// </remarks>
        /// <returns>
        ///   True when the property's currently values should be serialized.
        /// </returns>
        protected bool ShouldSerializeSoftwareCertificates()
        {
            // Compares against a fresh empty collection, so this returns true exactly when at
            // least one certificate is present.
            return !SoftwareCertificates.SequenceEqual(DefaultSoftwareCertificates);
        }

        /// <summary>
        ///   Provides a .NET type.
        /// </summary>
        /// <returns>The type object.</returns>
        Type _UAClientEngineParameters.GetType()
        {
            // Explicit COM member giving COM clients access to the runtime type; base.GetType()
            // returns the actual type of the instance, derived types included.
            return base.GetType();
        }
    }
}
