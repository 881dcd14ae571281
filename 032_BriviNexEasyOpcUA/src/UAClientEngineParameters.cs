namespace BriviNex.EasyOpc.UA
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml.Serialization;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Contracts;
    using BriviNex.BaseLib.Cryptography.X509Certificates.Extensions;
    using BriviNex.BaseLib.Testing;

    #endregion

    /// <summary>
    /// Parameters of the EasyOPC UA client engine.
    /// </summary>
    /// <seealso cref="BriviNex.EasyOpc.UA.IUAClientEngine" />
    [Serializable]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(UAClientEngineParameters))]
    [Instances("BriviNex.EasyOpcUAFactory.UAClientEngineParametersInstances, BriviNex.EasyOpcUAFactory," +
        " Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAClientEngineParameters
    {
        #region Self-initialization

        /// <summary>
        /// Resets to default values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientEngineParameters()
        {
            // Reset is virtual, so a derived override runs here before the derived constructor
            // body has run. It must not rely on fields that the derived constructor sets.
            Reset();
        }

        /// <summary>
        /// Copies the specified record.
        /// </summary>
        /// <param name="clientEngineParameters">The record to copy.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientEngineParameters([NotNull] UAClientEngineParameters clientEngineParameters)
        {
            // A null argument fails here, before any of the member preconditions below are
            // evaluated.
            ContractUtils.RequiresNotNull(clientEngineParameters, "clientEngineParameters");
            // Every string member of the source must be non-null. This mirrors the object
            // invariant, so a record that breaks it is rejected as an argument error.
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationCertificateStore != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationCertificateSubject != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationName != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ApplicationUriString != null);
            Contract.Requires<ArgumentException>(clientEngineParameters.ProductUriString != null);
            // Only the string members and the store paths are checked. The boolean, enum and
            // integer members have no null state to reject.
            Contract.Requires<ArgumentException>(clientEngineParameters.TrustedPeersCertificateStore != null);

            AllowCertificatePrompt = clientEngineParameters.AllowCertificatePrompt;
            ApplicationCertificateStore = clientEngineParameters.ApplicationCertificateStore;
            ApplicationCertificateSubject = clientEngineParameters.ApplicationCertificateSubject;
            ApplicationName = clientEngineParameters.ApplicationName;
            ApplicationUriString = clientEngineParameters.ApplicationUriString;
            ConfigurationSource = clientEngineParameters.ConfigurationSource;
            ProductUriString = clientEngineParameters.ProductUriString;
            ReconnectionPeriod = clientEngineParameters.ReconnectionPeriod;
            RetrialDelay = clientEngineParameters.RetrialDelay;
            SoftwareCertificates = new X509Certificate2Collection(clientEngineParameters.SoftwareCertificates);
            TrustedPeersCertificateStore = clientEngineParameters.TrustedPeersCertificateStore;
        }

        #endregion

        #region Equality and other comparisons

        /// <summary>
        /// Indicates whether the left object is equal to the right object.
        /// </summary>
        /// <param name="left">The left object to compare.</param>
        /// <param name="right">The right object to compare.</param>
        /// <returns><c>true</c> if the left value is equal to the right value; <c>false</c> otherwise.</returns>
        public static bool operator ==([CanBeNull] UAClientEngineParameters left, [CanBeNull] UAClientEngineParameters right)
        {
            // Static object.Equals treats two nulls as equal and one null as unequal, and only
            // otherwise calls the virtual Equals below.
            return Equals(left, right);
        }

        /// <summary>
        /// Indicates whether the left object is not equal to the right object.
        /// </summary>
        /// <param name="left">The left object to compare.</param>
        /// <param name="right">The right object to compare.</param>
        /// <returns><c>true</c> if the left value is not equal to the right value; <c>false</c> otherwise.</returns>
        public static bool operator !=([CanBeNull] UAClientEngineParameters left, [CanBeNull] UAClientEngineParameters right)
        {
            // Defined as the exact negation of ==, so the two operators can never both be true.
            return !Equals(left, right);
        }

        /// <summary>
        /// Indicates whether this object is equal to another object.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns><c>true</c> if this value is equal to <paramref name="obj" />; <c>false</c> otherwise.</returns>
        public override bool Equals([CanBeNull] object obj)
        {
            // Any non-null instance is unequal to null, which keeps Equals symmetric with the
            // static Equals used by the operators.
            if (ReferenceEquals(null, obj)) return false;
            // Same reference short-circuits, so the member-wise comparison of the certificate
            // collection is skipped.
            if (ReferenceEquals(this, obj)) return true;
            // Exact runtime type match is required, so a derived instance never equals a base
            // instance even when all shared members agree.
            if (obj.GetType() != GetType()) return false;
            // The cast cannot fail, because the type check above guarantees the same runtime type.
            return MembersEqual((UAClientEngineParameters)obj);
        }

        /// <summary>
        /// Returns the hash code for this object.
        /// </summary>
        /// <returns>A hash code for the current <see cref="T:System.Object" />.</returns>
        public override int GetHashCode()
        {
            // Multiply-then-xor combining over each member in a fixed order. Reordering the lines
            // changes every hash value. With the default unchecked arithmetic, the multiplication
            // wraps on overflow instead of throwing.
            var hashCode = 0;
            // A bool hashes to 1 or 0, so with AllowCertificatePrompt true the running value here
            // becomes 0 * 397 ^ 1 = 1.
            hashCode = (hashCode * 397) ^ AllowCertificatePrompt.GetHashCode();
            hashCode = (hashCode * 397) ^ ApplicationCertificateStore.GetHashCode();
            hashCode = (hashCode * 397) ^ ApplicationCertificateSubject.GetHashCode();
            hashCode = (hashCode * 397) ^ ApplicationName.GetHashCode();
            hashCode = (hashCode * 397) ^ ApplicationUriString.GetHashCode();
            // The enum is folded in through its underlying integer value.
            hashCode = (hashCode * 397) ^ (int)ConfigurationSource;
            hashCode = (hashCode * 397) ^ ProductUriString.GetHashCode();
            // Integer members are xored in as their raw value. For the default RetrialDelay, that
            // folds in 600000.
            hashCode = (hashCode * 397) ^ RetrialDelay;
            hashCode = (hashCode * 397) ^ ReconnectionPeriod;
            // This uses the hash of the collection object itself, not of its certificates.
            hashCode = (hashCode * 397) ^ SoftwareCertificates.GetHashCode();
            hashCode = (hashCode * 397) ^ TrustedPeersCertificateStore.GetHashCode();
            return hashCode;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Resets all members to their default values.
        /// </summary>
        public virtual void Reset()
        {
            // Every public member is assigned here. A new member must be added both here and to
            // MembersEqual and GetHashCode, or Reset, equality and hashing disagree.
            AllowCertificatePrompt = DefaultAllowCertificatePrompt;
            ApplicationCertificateStore = DefaultApplicationCertificateStore;
            ApplicationCertificateSubject = DefaultApplicationCertificateSubject;
            ApplicationName = DefaultApplicationName;
            ApplicationUriString = DefaultApplicationUriString;
            ConfigurationSource = DefaultConfigurationSource;
            ProductUriString = DefaultProductUriString;
            ReconnectionPeriod = DefaultReconnectionPeriod;
            RetrialDelay = DefaultRetrialDelay;
            // DefaultSoftwareCertificates builds a new empty collection on each read, so a reset
            // instance never shares its collection with another instance.
            SoftwareCertificates = DefaultSoftwareCertificates;
            TrustedPeersCertificateStore = DefaultTrustedPeersCertificateStore;
        }

        #endregion

        #region Object overrides

        /// <summary>
        /// Returns a string that summarizes the main parameters of this instance.
        /// </summary>
        /// <returns>A <see cref="T:System.String" /> summarizing the main parameters.</returns>
        [NotNull]
        public override string ToString()
        {
            // Doubled braces emit literal braces. With defaults this yields "{RetrialDelay=600000,
            // AllowCertificatePrompt=True, ConfigurationSource=Internal}". Values are formatted
            // with the current culture, so the text is for display, not parsing.
            return string.Format(CultureInfo.CurrentCulture,
                "{{RetrialDelay={0}, AllowCertificatePrompt={1}, ConfigurationSource={2}}}",
                RetrialDelay, AllowCertificatePrompt, ConfigurationSource);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Does the member-wise comparison of the objects for equality.
        /// </summary>
        /// <param name="other">Another object to compare for equality with this one.</param>
        /// <returns><c>true</c> if all members match; <c>false</c> otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAClientEngineParameters other)
        {
            // Null is rejected here. Callers in this class pass only an instance already
            // type-checked by Equals.
            ContractUtils.RequiresNotNull(other, "other");

            // The leading true lets each member sit on its own && line, so members can be added or
            // removed without touching the neighbours.
            return
                true
                && (AllowCertificatePrompt == other.AllowCertificatePrompt)
                && (ApplicationCertificateStore == other.ApplicationCertificateStore)
                && (ApplicationCertificateSubject == other.ApplicationCertificateSubject)
                && (ApplicationName == other.ApplicationName)
                && (ApplicationUriString == other.ApplicationUriString)
                && (ConfigurationSource == other.ConfigurationSource)
                && (ProductUriString == other.ProductUriString)
                && (ReconnectionPeriod == other.ReconnectionPeriod)
                && (RetrialDelay == other.RetrialDelay)
                && (SoftwareCertificates.SequenceEqual(other.SoftwareCertificates))
                && (TrustedPeersCertificateStore == other.TrustedPeersCertificateStore)
                ;
        }

        #endregion

        /// <summary>
        /// Default value of the <see cref="AllowCertificatePrompt" /> property.
        /// </summary>
        public const bool DefaultAllowCertificatePrompt = true;

        /// <summary>
        /// Default value of the <see cref="ApplicationCertificateStore" /> property.
        /// </summary>
        public const string DefaultApplicationCertificateStore = @"%CommonApplicationData%\OPC Foundation\CertificateStores\MachineDefault";

        /// <summary>
        /// Default value of the <see cref="ApplicationCertificateSubject" /> property.
        /// </summary>
        public const string DefaultApplicationCertificateSubject = "";

        /// <summary>
        /// Default value of the <see cref="ApplicationName" /> property.
        /// </summary>
        public const string DefaultApplicationName = "";

        /// <summary>
        /// Default value of the <see cref="ApplicationUriString" /> property.
        /// </summary>
        public const string DefaultApplicationUriString = "";

        /// <summary>
        /// Default value of the <see cref="ConfigurationSource" /> property.
        /// </summary>
        public const UAConfigurationSource DefaultConfigurationSource = UAConfigurationSource.Internal;

        /// <summary>
        /// Default value of the <see cref="ProductUriString" /> property.
        /// </summary>
        public const string DefaultProductUriString = "";

        /// <summary>
        /// Default value of the <see cref="ReconnectionPeriod" /> property.
        /// </summary>
        public const int DefaultReconnectionPeriod = 5 * 1000;

        /// <summary>
        /// Default value of the <see cref="RetrialDelay" /> property.
        /// </summary>
        public const int DefaultRetrialDelay = 10 * 60 * 1000;

        /// <summary>
        /// Default value of the <see cref="TrustedPeersCertificateStore" /> property.
        /// </summary>
        public const string DefaultTrustedPeersCertificateStore = @"%CommonApplicationData%\OPC Foundation\CertificateStores\UA Applications";

        /// <summary>
        /// A synchronization object, used to serialize access to the software certificates.
        /// </summary>
        [NotNull]
        readonly object _serialize = new object();

        /// <summary>
        /// The backing variable for the <see cref="SoftwareCertificates" /> property.
        /// </summary>
        [NonSerialized]
        [CanBeNull]
        X509Certificate2Collection _softwareCertificates;

        #region Private properties

        #region Default values

        /// <summary>
        /// Collection of default software certificates.
        /// </summary>
        [NotNull]
        static X509Certificate2Collection DefaultSoftwareCertificates
        {
            // A static getter rather than a constant, because a collection cannot be a
            // compile-time constant.
            get
            {
                ContractUtils.EnsuresNotNullResult<X509Certificate2Collection>();

                // A fresh empty collection per call, so mutating one instance's certificates
                // cannot alter the default or another instance.
                return new X509Certificate2Collection();
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Determines whether the component can interact with the user when checking or creating an application instance certificate.
        /// </summary>
        /// <value>A <see cref="bool" /> value.</value>
        [RefreshProperties(RefreshProperties.All)]
        [Description("Determines whether the component can interact with the user when checking or creating an application instance certificate.")]
        [DefaultValue(DefaultAllowCertificatePrompt)]
        public bool AllowCertificatePrompt { get; set; }

        /// <summary>
        /// The store containing application instance certificate (or where the application instance certificate will be created).
        /// </summary>
        /// <value>A <see cref="string" /> value.</value>
        [NotNull]
        [Description("The store containing application instance certificate (or where the application instance certificate will be created).")]
        [DefaultValue(DefaultApplicationCertificateStore)]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public string ApplicationCertificateStore { get; set; }

        /// <summary>
        /// The subject name of the client application certificate. When empty, the component will make a subject name automatically.
        /// </summary>
        /// <value>A <see cref="string" /> value.</value>
        [NotNull]
        [Description("The subject name of the client application certificate. When empty, the component will make a subject name automatically.")]
        [DefaultValue(DefaultApplicationCertificateSubject)]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public string ApplicationCertificateSubject { get; set; }

        /// <summary>
        /// The OPC-UA client application name. When empty, the component will make an application name automatically.
        /// </summary>
        /// <value>A <see cref="string" /> value.</value>
        [NotNull]
        [Description("The OPC-UA client application name. When empty, the component will make an application name automatically.")]
        [DefaultValue(DefaultApplicationName)]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public string ApplicationName { get; set; }

        /// <summary>
        /// The OPC-UA client application URI string. When empty, the component will make a URI string automatically.
        /// </summary>
        /// <value>A <see cref="string" /> value.</value>
        [NotNull]
        [Description("The OPC-UA client application URI string. When empty, the component will make a URI string automatically.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue(DefaultApplicationUriString)]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public string ApplicationUriString { get; set; }

        /// <summary>
        /// Determines the source of the UA configuration.
        /// </summary>
        /// <value>A <see cref="UAConfigurationSource" /> value.</value>
        [RefreshProperties(RefreshProperties.All)]
        [Description("Determines the source of the UA configuration.")]
        [DefaultValue(DefaultConfigurationSource)]
        public UAConfigurationSource ConfigurationSource { get; set; }

        /// <summary>
        /// The OPC-UA client product URI string. When empty, the component will make a URI string automatically.
        /// </summary>
        /// <value>A <see cref="string" /> value.</value>
        [NotNull]
        [Description("The OPC-UA client product URI string. When empty, the component will make a URI string automatically.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [DefaultValue(DefaultProductUriString)]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public string ProductUriString { get; set; }

        /// <summary>
        /// A delay before the component will try to reinitialize itself if a serious failure occurs during startup (in milliseconds).
        /// </summary>
        /// <value>An <see cref="int" /> value.</value>
        [Description("A delay before the component will try to re-initialize itself if a serious failure occurs during startup (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultRetrialDelay)]
        public int RetrialDelay { get; set; }

        /// <summary>
        /// How often the component checks and processes the list of objects that may need reconnection. In milliseconds.
        /// </summary>
        /// <value>An <see cref="int" /> value.</value>
        [Description("How often the component checks and processes the list of objects that may need reconnection. In milliseconds.")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [DefaultValue(DefaultReconnectionPeriod)]
        public int ReconnectionPeriod { get; set; }

        /// <summary>
        /// Collection of software certificates used or recognized by the API.
        /// </summary>
        /// <value>An <see cref="X509Certificate2Collection" /> value.</value>
        [XmlIgnore]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public X509Certificate2Collection SoftwareCertificates
        {
            get
            {
                // Callers may rely on a non-null collection, which Reset establishes at
                // construction.
                ContractUtils.EnsuresNotNullResult<X509Certificate2Collection>();

                // The lock guards only the reading and swapping of the reference. Adding or
                // removing certificates in the returned collection happens outside it.
                lock (_serialize)
                {
                    return _softwareCertificates;
                }
            }

            // The private setter means the collection is replaced only through Reset and
            // ResetSoftwareCertificates. Outside code can change only its contents.
            private set
            {
                // Null is refused, which keeps the object invariant that the backing field is
                // never null.
                ContractUtils.RequiresNotNull(value, "value");

                // Both the getter and the setter take the same lock object, so a reader sees
                // either the old or the new collection reference.
                lock (_serialize)
                {
                    _softwareCertificates = value;
                }
            }
        }

        /// <summary>
        /// The store containing any trusted peer certificates.
        /// </summary>
        /// <value>A <see cref="string" /> value.</value>
        [NotNull]
        [Description("The store containing any trusted peer certificates.")]
        [DefaultValue(DefaultTrustedPeersCertificateStore)]
        [InvalidValue(null, "System.Diagnostics.Contracts.__ContractsRuntime+ContractException")]
        public string TrustedPeersCertificateStore { get; set; }

        #region Private methods

        /// <summary>
        /// Invoked by the Code Contracts Tool to check the object invariants.
        /// </summary>
        [ContractInvariantMethod]
        [UsedImplicitly]
        void ObjectInvariant()
        {
            // These are the invariants checked by the Code Contracts rewriter after public
            // members. Any public setter that admits null breaks them.
            Contract.Invariant(_serialize != null);
            // Established by the constructor through Reset, and kept by the null check in the
            // private setter.
            Contract.Invariant(_softwareCertificates != null);
            // The store and identity strings may be empty (their defaults are) but never null.
            Contract.Invariant(ApplicationCertificateStore != null);
            Contract.Invariant(ApplicationCertificateSubject != null);
            Contract.Invariant(ApplicationName != null);
            Contract.Invariant(ApplicationUriString != null);
            Contract.Invariant(ProductUriString != null);
            Contract.Invariant(TrustedPeersCertificateStore != null);
        }

        #endregion

        #region DataContract serialization/deserialization support

        /// <summary>
        /// Resets the <see cref="SoftwareCertificates" /> property to its default value.
        /// </summary>
        protected void ResetSoftwareCertificates()
        {
            // Called by name by serializers and designers through the Reset<Property> pattern. It
            // installs a new empty collection rather than clearing the existing one.
            SoftwareCertificates = DefaultSoftwareCertificates;
        }

        /// <summary>
        /// Determines if the <see cref="SoftwareCertificates" /> property should be serialized.
        /// </summary>
        /// <returns><c>true</c> if the value of <c>SoftwareCertificates</c> is not equal
        /// to its default value; <c>false</c> otherwise.</returns>
        protected bool ShouldSerializeSoftwareCertificates()
        {
            // Because the default is empty, this returns true exactly when at least one
            // certificate is present.
            return
                !SoftwareCertificates.SequenceEqual(DefaultSoftwareCertificates);
        }

        #endregion
    }
}
