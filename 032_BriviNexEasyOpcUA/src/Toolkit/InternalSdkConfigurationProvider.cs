using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Engine;

namespace BriviNex.EasyOpc.UA.Toolkit
{
    /// <summary>
    /// Class that configures OPC UA stack given OPC UA toolkit parameters.
    /// </summary>
    [SecuritySafeCritical]
    internal partial class InternalSdkConfigurationProvider : ISdkConfigurationProvider
    {
        /// <summary>
        /// Class invariant.
        /// </summary>
        [UsedImplicitly, ContractInvariantMethod]
        private static void ClassInvariant()
        {
            // These Lazy wrappers are static readonly fields created in their initializers, so
            // they are non-null for the life of the type. Only their Values may be null.
            Contract.Invariant(LazyApplicationAssembly != null);
            Contract.Invariant(LazyApplicationModuleName != null);
            Contract.Invariant(LazyApplicationVersionInfo != null);
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// The <paramref name="clientEngineParameters"/> argument is a <b>null</b> reference (<b>Nothing</b> in Visual
        /// Basic).
        /// </exception>
        public InternalSdkConfigurationProvider([NotNull] UAClientEngineParameters clientEngineParameters)
        {
            // Checked before storing so that ObjectInvariant, which requires non-null parameters,
            // holds from construction on.
            ContractUtils.RequiresNotNull(clientEngineParameters, "clientEngineParameters");
            ClientEngineParameters = clientEngineParameters;
        }

        /// <summary>
        /// Parameters relevant to the client engine configuration.
        /// </summary>
        [NotNull]
        public UAClientEngineParameters ClientEngineParameters { get; private set; }

        /// <summary>
        /// Reflected assembly of the program.
        /// </summary>
        [CanBeNull]
        protected static Assembly ApplicationAssembly
        {
            get { return LazyApplicationAssembly.Value; }
        }

        /// <summary>
        /// Name of the the executable module of the program.
        /// </summary>
        [NotNull]
        protected static string ApplicationModuleName
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);
                return default(string);
            }
        }

        /// <summary>
        /// Version info for the application, or <b>null</b> if it could not be obtained.
        /// </summary>
        [CanBeNull]
        protected static FileVersionInfo ApplicationVersionInfo
        {
            get { return LazyApplicationVersionInfo.Value; }
        }

        /// <summary>
        /// Determines the name of the executable module of the program.
        /// </summary>
        [NotNull]
        private static string FindApplicationModuleName()
        {
            Contract.Ensures(Contract.Result<string>() != null);
            return default(string);
        }

        /// <summary>
        /// Obtains the version info of the executable module of the current process, or <b>null</b> if the file could
        /// not be found.
        /// </summary>
        [CanBeNull]
        private static FileVersionInfo FindApplicationVersionInfo()
        {
            // Only FileNotFoundException is turned into null. Any other failure from the process
            // or module lookup propagates out of the Lazy wrapper to the first caller of
            // ApplicationVersionInfo.
            string fileName = Process.GetCurrentProcess().MainModule.FileName;
            try
            {
                return FileVersionInfo.GetVersionInfo(fileName);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
            Contract.Invariant(ClientEngineParameters != null);
        }

        /// <summary>
        /// Lazy with the default mode runs each finder at most once, on first access, and is
        /// thread-safe. If the factory throws, Lazy caches the exception and rethrows it on every
        /// later access.
        /// </summary>
        [NotNull]
        private static readonly Lazy<Assembly> LazyApplicationAssembly =
            new Lazy<Assembly>(FindApplicationAssembly);

        [NotNull]
        private static readonly Lazy<string> LazyApplicationModuleName =
            new Lazy<string>(FindApplicationModuleName);

        [NotNull]
        private static readonly Lazy<FileVersionInfo> LazyApplicationVersionInfo =
            new Lazy<FileVersionInfo>(FindApplicationVersionInfo);
    }
}

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A class that stores the value of an attribute, together with status code and timestamps.
    /// </summary>
    [Serializable]
    [BriviNex.BaseLib.Annotations.Designable]
    [Description("A class that stores the value of an attribute, together with status code and timestamps.")]
    [BriviNex.BaseLib.Testing.Instances("BriviNex.EasyOpcUAFactory.UAAttributeDataInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Instances(typeof(UAAttributeData))]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Testing.Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Guid("C6820823-AFDF-4368-A8E8-D85075ECF5CA")]
    [ComDefaultInterface(typeof(_UAAttributeData))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class UAAttributeData : _UAAttributeData, IFormattable, ISerializable
    {
        /// <summary>
        /// Class invariant.
        /// </summary>
        [UsedImplicitly, ContractInvariantMethod]
        private static void ClassInvariant()
        {
            Contract.Invariant(Formatter != null);
        }

        /// <summary>
        /// Creates a new instance, with the default status code.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData()
        {
            // Every other public constructor chains here, so StatusCode is never null after
            // construction. HasGoodStatus, HasBadStatus, HasValue and GetHashCode dereference it
            // without a check.
            StatusCode = DefaultStatusCode;
        }

        /// <summary>
        /// Creates a new instance, with value, default status code, and default timestamps.
        /// </summary>
        /// <param name="value">
        /// The value to store in the instance.
        /// </param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] object value)
            : this()
        {
            // CheckValue is virtual, so a derived override runs here before the derived
            // constructor body. It must not rely on fields that the derived class initializes,
            // which is why the analysis warning is suppressed.
            CheckValue(value);
            Value = value;
        }

        /// <summary>
        /// Creates a new instance, with information from another <see cref="T:BriviNex.EasyOpc.UA.UAAttributeData"/>
        /// object.
        /// </summary>
        /// <param name="attributeData">
        /// The existing attribute data object to copy into this one.
        /// </param>
        /// <exception cref="T:System.ArgumentNullException">
        /// The <paramref name="attributeData"/> argument is a <b>null</b> reference (<b>Nothing</b> in Visual Basic).
        /// </exception>
        /// <exception cref="T:System.ArgumentException">
        /// The <paramref name="attributeData"/> argument contains invalid data.
        /// </exception>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAAttributeData([NotNull] UAAttributeData attributeData)
            : this(attributeData.Value, attributeData.StatusCode, attributeData.SourceTimestamp,
                attributeData.ServerTimestamp)
        {
            ContractUtils.RequiresNotNull(attributeData, "attributeData");
            // The chained constructor has already read every property of attributeData, and the
            // 4-argument constructor rejects a null status code and invalid times. The copy is
            // field by field, so Value is shared by reference, not cloned.
            Contract.Requires<ArgumentException>(attributeData.StatusCode != null,
                "The StatusCode must be specified in the UAAttributeData.");
        }

        /// <summary>
        /// Creates a new instance, with value and quality code, and default timestamps.
        /// </summary>
        /// <param name="value">
        /// The value to store in the instance.
        /// </param>
        /// <param name="statusCode">
        /// The status code describing the value quality.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// The <paramref name="statusCode"/> argument is a <b>null</b> reference (<b>Nothing</b> in Visual Basic).
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] object value, [NotNull] UAStatusCode statusCode)
            : this()
        {
            // Checked before assignment, so a null argument throws instead of replacing the
            // non-null default set by this().
            ContractUtils.RequiresNotNull(statusCode, "statusCode");
            Value = value;
            StatusCode = statusCode;
        }

        /// <summary>
        /// Creates a new instance, with value, quality code, and source timestamp.
        /// </summary>
        /// <param name="value">
        /// The value to store in the instance.
        /// </param>
        /// <param name="statusCode">
        /// The status code describing the value quality.
        /// </param>
        /// <param name="sourceTimestamp">
        /// The source timestamp associated with the value. The supplied value is expected to be in UTC.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// The <paramref name="statusCode"/> argument is a <b>null</b> reference (<b>Nothing</b> in Visual Basic).
        /// </para>
        /// </exception>
        /// <exception cref="ArgumentException">
        /// <para>
        /// The <paramref name="sourceTimestamp"/> argument refers to time in the past before Jan 1, 1601, 00:00:00 UTC,
        /// and could not be pseudo-coded.
        /// </para>
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] object value, [NotNull] UAStatusCode statusCode, DateTime sourceTimestamp)
            : this(value, statusCode)
        {
            // The chained constructor has already validated statusCode. Here the only new work is
            // validating the source timestamp, which must be UTC and not earlier than 1601-01-01
            // UTC.
            ContractUtils.RequiresNotNull(statusCode, "statusCode");
            UAUtilities.ValidateTime(sourceTimestamp, "sourceTimestamp");
            SourceTimestamp = sourceTimestamp;
        }

        /// <summary>
        /// Creates a new instance, with value, quality code, source timestamp and server timestamp.
        /// </summary>
        /// <param name="value">
        /// The value to store in the instance.
        /// </param>
        /// <param name="statusCode">
        /// The status code describing the value quality.
        /// </param>
        /// <param name="sourceTimestamp">
        /// The source timestamp associated with the value. The supplied value is expected to be in UTC.
        /// </param>
        /// <param name="serverTimestamp">
        /// The server timestamp associated with the value. The supplied value is expected to be in UTC.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <para>
        /// The <paramref name="statusCode"/> argument is a <b>null</b> reference (<b>Nothing</b> in Visual Basic).
        /// </para>
        /// </exception>
        /// <exception cref="ArgumentException">
        /// <para>
        /// The <paramref name="sourceTimestamp"/> argument refers to time in the past before Jan 1, 1601, 00:00:00 UTC,
        /// and could not be pseudo-coded.
        /// </para>
        /// <para>
        /// The <paramref name="serverTimestamp"/> argument refers to time in the past before Jan 1, 1601, 00:00:00 UTC,
        /// and could not be pseudo-coded.
        /// </para>
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] object value, [NotNull] UAStatusCode statusCode, DateTime sourceTimestamp,
            DateTime serverTimestamp)
            : this(value, statusCode, sourceTimestamp)
        {
            ContractUtils.RequiresNotNull(statusCode, "statusCode");
            UAUtilities.ValidateTime(sourceTimestamp, "sourceTimestamp");
            // Both timestamps are rechecked even though sourceTimestamp was validated by the
            // chained constructor. Only serverTimestamp is assigned in this body.
            UAUtilities.ValidateTime(serverTimestamp, "serverTimestamp");
            ServerTimestamp = serverTimestamp;
        }

        /// <summary>
        /// Initializes a new instance from serialization data.
        /// </summary>
        /// <param name="info">
        /// Object that holds all the data needed to serialize or deserialize the current instance.
        /// </param>
        /// <param name="context">
        /// Describes the source and destination of a given serialized stream, and provides an additional
        /// caller-defined context.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UAAttributeData([NotNull] SerializationInfo info, StreamingContext context)
        {
            ContractUtils.RequiresNotNull(info, "info");
            // Reads the same keys that GetObjectData writes. Value goes through its setter, so
            // CheckValue in a derived class also runs on deserialized values. The timestamps also
            // go through their setters, so out-of-range stored times throw here.
            Value = info.GetValue("Value", typeof(object));
            SourceTimestamp = info.GetDateTime("SourceTimestamp");
            ServerTimestamp = info.GetDateTime("ServerTimestamp");
            // StatusCode is assigned directly with no null check. The stream must therefore hold
            // the status code that GetObjectData wrote.
            StatusCode = (UAStatusCode)info.GetValue("StatusCode", typeof(UAStatusCode));
        }

        /// <summary>
        /// Creates a new instance, with quality code and default timestamps.
        /// </summary>
        /// <param name="statusCode">
        /// The status code describing the value quality.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// The <paramref name="statusCode"/> argument is a <b>null</b> reference (<b>Nothing</b> in Visual Basic).
        /// </exception>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAAttributeData([NotNull] UAStatusCode statusCode)
            : this()
        {
            // Used internally when only a quality is known; Value stays null and the timestamps
            // keep their field defaults.
            ContractUtils.RequiresNotNull(statusCode, "statusCode");
            StatusCode = statusCode;
        }

        /// <summary>
        /// A sentinel value to use for server timestamp.
        /// </summary>
        public static DateTime DefaultServerTimestamp
        {
            // File time 0 is 1601-01-01 00:00:00 UTC, the earliest instant the setters accept.
            // Equal sentinels are what let ShouldSerializeServerTimestamp report "not set".
            get { return DateTime.FromFileTimeUtc(0); }
        }

        /// <summary>
        /// A sentinel value to use for local server timestamp.
        /// </summary>
        public static DateTime DefaultServerTimestampLocal
        {
            // Shifts the UTC sentinel by the machine's current offset. The result therefore
            // differs between machines and time zones, but it still compares equal to
            // ServerTimestampLocal when the UTC value is the sentinel.
            get { return DefaultServerTimestamp.ToLocalTime(); }
        }

        /// <summary>
        /// A sentinel value to use for source timestamp.
        /// </summary>
        public static DateTime DefaultSourceTimestamp
        {
            // Same instant as DefaultServerTimestamp: file time 0, which is 1601-01-01 00:00:00
            // UTC.
            get { return DateTime.FromFileTimeUtc(0); }
        }

        /// <summary>
        /// A sentinel value to use for local source timestamp.
        /// </summary>
        public static DateTime DefaultSourceTimestampLocal
        {
            get { return DefaultSourceTimestamp.ToLocalTime(); }
        }

        /// <summary>
        /// Default status code.
        /// </summary>
        [NotNull]
        public static UAStatusCode DefaultStatusCode
        {
            get
            {
                Contract.Ensures(Contract.Result<UAStatusCode>() != null);
                return default(UAStatusCode);
            }
        }

        /// <summary>
        /// Returns a null attribute data object.
        /// </summary>
        [NotNull]
        public static UAAttributeData Null
        {
            get
            {
                Contract.Ensures(Contract.Result<UAAttributeData>() != null);
                return default(UAAttributeData);
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="UAAttributeData"/> objects are the same.
        /// </summary>
        /// <param name="attributeData1">First attribute data to compare.</param>
        /// <param name="attributeData2">Second attribute data to compare.</param>
        /// <returns>
        /// The result of overloaded operator == is true if the specified attribute data objects are the same, false if
        /// they are not.
        /// </returns>
        public static bool operator ==([CanBeNull] UAAttributeData attributeData1,
            [CanBeNull] UAAttributeData attributeData2)
        {
            // Shortcuts
            if (ReferenceEquals(attributeData1, attributeData2))
                return true;
            // Casting to object forces a reference comparison. Without it this line would call the
            // overloaded == again and recurse without end. The line only runs when exactly one
            // side is null, because two nulls already returned true above.
            if (((object)attributeData1 == null) || ((object)attributeData2 == null))
                return false;
            // Compare fields
            return attributeData1.Equals(attributeData2);
        }

        /// <summary>
        /// Determines whether the specified <see cref="UAAttributeData"/> objects are not the same.
        /// </summary>
        /// <param name="attributeData1">First attribute data to compare.</param>
        /// <param name="attributeData2">Second attribute data to compare.</param>
        /// <returns>
        /// The result of overloaded operator != is false if the specified attribute data objects are the same, true if
        /// they are not.
        /// </returns>
        public static bool operator !=([CanBeNull] UAAttributeData attributeData1,
            [CanBeNull] UAAttributeData attributeData2)
        {
            // Defined as the negation of == so that the two operators can never disagree,
            // including on null operands.
            return !(attributeData1 == attributeData2);
        }

        /// <summary>
        /// Determines whether there is bad status in the attribute data.
        /// </summary>
        [Category("Classification")]
        [Description("Determines whether the status code is bad.")]
        [DefaultValue(false)]
        public bool HasBadStatus
        {
            get { return StatusCode.IsBad; }
        }

        /// <summary>
        /// Determines whether there is good status in the attribute data.
        /// </summary>
        [Category("Classification")]
        [Description("Determines whether the status code is good.")]
        [DefaultValue(true)]
        public bool HasGoodStatus
        {
            get { return StatusCode.IsGood; }
        }

        /// <summary>
        /// Determines whether there is uncertain status in the attribute data.
        /// </summary>
        [Category("Classification")]
        [Description("Determines whether the status code is uncertain.")]
        [DefaultValue(false)]
        public bool HasUncertainStatus
        {
            get { return StatusCode.IsUncertain; }
        }

        /// <summary>
        /// Determines whether the attribute data contains a valid value.
        /// </summary>
        [Category("Classification")]
        [Description("Determines whether there is a valid value in the attribute data (depends on the status code).")]
        [DefaultValue(true)]
        public bool HasValue
        {
            // Uncertain statuses count as having a value; only Bad ones do not. HasValue is
            // therefore the complement of HasBadStatus.
            get { return !StatusCode.IsBad; }
        }

        /// <summary>
        /// The server timestamp associated with the value. The timestamp is in UTC.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// <para>
        /// The <paramref name="value"/> argument refers to time in the past before Jan 1, 1601, 00:00:00 UTC, and could
        /// not be pseudo-coded.
        /// </para>
        /// </exception>
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The server timestamp associated with the value. In UTC.")]
        public DateTime ServerTimestamp
        {
            get { return _serverTimestamp; }
            set
            {
                // The setter enforces the UTC-only range that ObjectInvariant checks. Local or
                // Unspecified kinds are rejected, as the InvalidValues test attributes above show.
                UAUtilities.ValidateTime(value, "value");
                _serverTimestamp = value;
            }
        }

        /// <summary>
        /// The server timestamp associated with the value. The timestamp is in local time. Note
        /// that this setter is primarily intended for design-time support; infrastructure code
        /// should use <see cref="ServerTimestamp"/> instead.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// <para>
        /// The <paramref name="value"/> argument refers to time in the past before Jan 1, 1601, 00:00:00 UTC, and could
        /// not be pseudo-coded.
        /// </para>
        /// </exception>
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [XmlIgnore]
        [PropertyBehavior(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The server timestamp associated with the value. In local time.")]
        public DateTime ServerTimestampLocal
        {
            // Converted on every read and never stored, so a change of system time zone is
            // reflected immediately.
            get { return ServerTimestamp.ToLocalTime(); }
            set
            {
                // The input must be Local and is validated before conversion, so an out-of-range
                // local time fails with the argument name "value". The time is stored only as UTC.
                UAUtilities.ValidateTimeLocal(value, "value");
                ServerTimestamp = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// The source timestamp associated with the value. The timestamp is in UTC.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// <para>
        /// The <paramref name="value"/> argument refers to time in the past before Jan 1, 1601, 00:00:00 UTC, and could
        /// not be pseudo-coded.
        /// </para>
        /// </exception>
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The source timestamp associated with the value. In UTC.")]
        public DateTime SourceTimestamp
        {
            get { return _sourceTimestamp; }
            set
            {
                UAUtilities.ValidateTime(value, "value");
                _sourceTimestamp = value;
            }
        }

        /// <summary>
        /// The source timestamp associated with the value. The timestamp is in local time. Note
        /// that this setter is primarily intended for design-time support; infrastructure code
        /// should use <see cref="SourceTimestamp"/> instead.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// <para>
        /// The <paramref name="value"/> argument refers to time in the past before Jan 1, 1601, 00:00:00 UTC, and could
        /// not be pseudo-coded.
        /// </para>
        /// </exception>
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [XmlIgnore]
        [PropertyBehavior(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The source timestamp associated with the value. In local time.")]
        public DateTime SourceTimestampLocal
        {
            get { return SourceTimestamp.ToLocalTime(); }
            set
            {
                // Mirrors ServerTimestampLocal: the value is validated as local, then stored as
                // UTC through SourceTimestamp, which validates it again.
                UAUtilities.ValidateTimeLocal(value, "value");
                SourceTimestamp = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// The status code indicating the quality of the value.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues(typeof(UAStatusCode))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [Description("The status code associated with the value.")]
        public UAStatusCode StatusCode { get; set; }

        /// <summary>
        /// The OPC UA value contained in the attribute data.
        /// </summary>
        [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [ValidValue(null)]
        [DefaultValue(null)]
        [Description("The value of attribute data.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public object Value
        {
            get { return _value; }
            set
            {
                // Every assignment, including from constructors and deserialization, passes
                // through CheckValue. A derived type can therefore restrict the allowed value
                // types in one place.
                CheckValue(value);
                _value = value;
            }
        }

        /// <summary>
        /// Returns the type of the <see cref="Value"/>, or <b>null</b> if there is no value.
        /// </summary>
        [Description("Returns the type of the Value, or null if there is no value.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [DefaultValue(null)]
        public Type ValueType
        {
            // Reports the runtime type of the stored object, such as a boxed Int32, not the
            // declared type object.
            get { return Value != null ? Value.GetType() : null; }
        }

        /// <summary>
        /// Returns a value of the attribute data, formatted for display purposes.
        /// </summary>
        [Description("Returns a value of the attribute data, formatted for display purposes.")]
        public string DisplayValue()
        {
            // A bad status yields an empty string even when Value is non-null, so stale or invalid
            // data is never displayed.
            return HasValue ? BriviNex.BaseLib.Utilities.StringUtilities.FormatObject(Value) : "";
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> is equal to this instance. 
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare with this instance.</param>
        /// <returns><b>true</b> if the specified <see cref="Object"/> is equal to this instance; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(Object obj)
        {
            // Check the shortcut
            if (obj == null || GetType() != obj.GetType())
                return false;
            // Cast the parameter
            var other = (UAAttributeData)obj;
            // Compare fields
            return BriviNex.BaseLib.Utilities.ObjectUtilities.ValueEquals(other.Value, Value)
                   && other.ServerTimestamp == ServerTimestamp
                   && other.SourceTimestamp == SourceTimestamp
                   && other.StatusCode == StatusCode;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // XOR of the four field hashes; a null Value contributes 0. Equal objects must hash
            // equally, so any field added to Equals must also be mixed in here.
            var result = Value == null ? 0 : Value.GetHashCode();
            result ^= ServerTimestamp.GetHashCode();
            result ^= SourceTimestamp.GetHashCode();
            result ^= StatusCode.GetHashCode();
            return result;
        }

        /// <summary>
        /// The string representation for debugger display.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "BriviNex.EasyOpc.UA.UAAttributeData.ToString(System.String)")]
        public override string ToString()
        {
            Contract.Ensures(Contract.Result<string>() != null);
            return default(string);
        }

        /// <summary>
        /// Returns a string representing the object, formatted using the specified format string and format provider.
        /// </summary>
        /// <param name="format">A string that contains the format items. Can be <b>null</b> (<b>Nothing</b> in Visual
        /// Basic) or an empty string, in which case the <see cref="P:BriviNex.EasyOpc.UA.UAAttributeData.DisplayString"/> property is used.</param>
        [NotNull]
        public string ToString([CanBeNull] string format)
        {
            Contract.Ensures(Contract.Result<string>() != null);
            return default(string);
        }

        /// <summary>
        /// Returns a string representing the object, formatted using the supplied format string and format provider.
        /// </summary>
        /// <param name="format">
        /// A string that contains the format items. Can be <b>null</b> (<b>Nothing</b> in Visual Basic) or an empty
        /// string, in which case the <see cref="P:BriviNex.EasyOpc.UA.UAAttributeData.DisplayString"/> property is used.
        /// </param>
        /// <param name="formatProvider">
        /// Format provider to use, or <b>null</b> (<b>Nothing</b> in Visual Basic) to use the string
        /// formatting conventions of the current thread culture.
        /// </param>
        public string ToString([CanBeNull] string format, [CanBeNull] IFormatProvider formatProvider)
        {
            // Delegates to the single shared static formatter. A null or empty format and a null
            // provider are handled there, as the parameter docs describe.
            return Formatter.Format(format, this, formatProvider);
        }

        /// <summary>
        /// Serialization routine.
        /// </summary>
        /// <param name="info">
        /// Object that holds all the data needed to serialize or deserialize the current instance.
        /// </param>
        /// <param name="context">
        /// Describes the source and destination of a given serialized stream, and provides an additional
        /// caller-defined context.
        /// </param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SecurityCritical]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            PublicNoContract.RequiresNotNull(info, "info");
            // The key names and value types written here must match what the serialization
            // constructor reads back. Renaming a key, or changing the type stored under it, breaks
            // streams written by the other side.
            info.AddValue("Value", Value);
            info.AddValue("SourceTimestamp", SourceTimestamp);
            info.AddValue("ServerTimestamp", ServerTimestamp);
            info.AddValue("StatusCode", StatusCode);
        }

        #region Explicit _UAAttributeData Members

        /// <inheritdoc cref="ServerTimestamp"/>
        DateTime _UAAttributeData.ServerTimestamp
        {
            // COM clients receive dates as OLE Automation values, which have coarser precision.
            // Give and Take convert across that boundary, and Take restores the DateTimeKind the
            // typed setter requires: Utc here and Local for the Local variants.
            get { return BriviNex.BaseLib.OADateRoundtrip.Give(ServerTimestamp); }
            set { ServerTimestamp = BriviNex.BaseLib.OADateRoundtrip.Take(value, DateTimeKind.Utc); }
        }

        /// <inheritdoc cref="ServerTimestampLocal"/>
        DateTime _UAAttributeData.ServerTimestampLocal
        {
            get { return BriviNex.BaseLib.OADateRoundtrip.Give(ServerTimestampLocal); }
            // Take marks the incoming value as Local so that ValidateTimeLocal in the setter
            // accepts it.
            set { ServerTimestampLocal = BriviNex.BaseLib.OADateRoundtrip.Take(value, DateTimeKind.Local); }
        }

        /// <inheritdoc cref="SourceTimestamp"/>
        DateTime _UAAttributeData.SourceTimestamp
        {
            get { return BriviNex.BaseLib.OADateRoundtrip.Give(SourceTimestamp); }
            set { SourceTimestamp = BriviNex.BaseLib.OADateRoundtrip.Take(value, DateTimeKind.Utc); }
        }

        /// <inheritdoc cref="SourceTimestampLocal"/>
        DateTime _UAAttributeData.SourceTimestampLocal
        {
            get { return BriviNex.BaseLib.OADateRoundtrip.Give(SourceTimestampLocal); }
            set { SourceTimestampLocal = BriviNex.BaseLib.OADateRoundtrip.Take(value, DateTimeKind.Local); }
        }

        /// <inheritdoc cref="DisplayString"/>
        string _UAAttributeData.DisplayString
        {
            // COM clients get the same text as the debugger display.
            get { return ToString(); }
        }

        #endregion

        /// <summary>
        /// A method called to check the particular type of the value.
        /// </summary>
        protected virtual void CheckValue([CanBeNull] object value)
        {
        }

        /// <summary>
        /// Resets the property <c>StatusCode</c> to its default value.
        /// </summary>
        protected void ResetStatusCode()
        {
            // Reset and ShouldSerialize methods are found by name through System.ComponentModel
            // conventions, which is why some of them are private. The designer uses them to reset
            // a property and to skip persisting its default.
            StatusCode = DefaultStatusCode;
        }

        /// <summary>
        /// Determines whether the property <c>StatusCode</c> should be persisted.
        /// </summary>
        /// <returns>True if the property should be persisted; otherwise false.</returns>
        protected bool ShouldSerializeStatusCode()
        {
            // Compares status codes with UAStatusCode's own == operator, so a code equal to the
            // default is not persisted.
            return StatusCode != DefaultStatusCode;
        }

        /// <summary>
        /// Object invariant.
        /// </summary>
        [UsedImplicitly, ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The timestamp setters enforce these invariants. Writing the backing fields directly
            // would bypass that enforcement.
            Contract.Invariant(UAUtilities.IsValidTime(_serverTimestamp));
            Contract.Invariant(UAUtilities.IsValidTime(_sourceTimestamp));
        }

        /// <summary>
        /// Resets the property <c>ServerTimestamp</c> to its default value.
        /// </summary>
        private void ResetServerTimestamp()
        {
            ServerTimestamp = DefaultServerTimestamp;
        }

        /// <summary>
        /// Determines whether the property <c>ServerTimestamp</c> should be persisted.
        /// </summary>
        /// <returns>True if the property should be persisted; otherwise false.</returns>
        private bool ShouldSerializeServerTimestamp()
        {
            return ServerTimestamp != DefaultServerTimestamp;
        }

        /// <summary>
        /// Resets the property <c>ServerTimestampLocal</c> to its default value.
        /// </summary>
        private void ResetServerTimestampLocal()
        {
            ServerTimestampLocal = DefaultServerTimestampLocal;
        }

        /// <summary>
        /// Determines whether the property <c>ServerTimestampLocal</c> should be persisted.
        /// </summary>
        /// <returns>True if the property should be persisted; otherwise false.</returns>
        private bool ShouldSerializeServerTimestampLocal()
        {
            // Both sides are the UTC sentinel converted with the same current offset. The
            // comparison therefore matches whenever the UTC value is the sentinel.
            return ServerTimestampLocal != DefaultServerTimestampLocal;
        }

        /// <summary>
        /// Resets the property <c>SourceTimestamp</c> to its default value.
        /// </summary>
        private void ResetSourceTimestamp()
        {
            SourceTimestamp = DefaultSourceTimestamp;
        }

        /// <summary>
        /// Determines whether the property <c>SourceTimestamp</c> should be persisted.
        /// </summary>
        /// <returns>True if the property should be persisted; otherwise false.</returns>
        private bool ShouldSerializeSourceTimestamp()
        {
            return SourceTimestamp != DefaultSourceTimestamp;
        }

        /// <summary>
        /// Resets the property <c>SourceTimestampLocal</c> to its default value.
        /// </summary>
        private void ResetSourceTimestampLocal()
        {
            SourceTimestampLocal = DefaultSourceTimestampLocal;
        }

        /// <summary>
        /// Determines whether the property <c>SourceTimestampLocal</c> should be persisted.
        /// </summary>
        /// <returns>True if the property should be persisted; otherwise false.</returns>
        private bool ShouldSerializeSourceTimestampLocal()
        {
            return SourceTimestampLocal != DefaultSourceTimestampLocal;
        }

        #region Private Methods

        /// <summary>
        /// Returns the type of the object.
        /// </summary>
        /// <returns>The type object.</returns>
        Type _UAAttributeData.GetType()
        {
            return GetType();
        }

        #endregion

        /// <summary>
        /// Attribute data formatter.
        /// </summary>
        [NotNull]
        private static readonly BriviNex.EasyOpc.UA.Formatting.UAAttributeDataFormatter Formatter =
            new BriviNex.EasyOpc.UA.Formatting.UAAttributeDataFormatter();

        /// <summary>
        /// The value of the attribute.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private object _value;

        /// <summary>
        /// The server timestamp associated with the value. The timestamp is in UTC.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _serverTimestamp = DefaultServerTimestamp;

        /// <summary>
        /// The source timestamp associated with the value. The timestamp is in UTC.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _sourceTimestamp = DefaultSourceTimestamp;
    }
}
