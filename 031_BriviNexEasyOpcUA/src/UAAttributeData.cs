using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.UA.Formatting;


namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// A class that stores the value of an attribute, together with status code and timestamps.
    /// </summary>
    [Serializable]
    [Guid("C6820823-AFDF-4368-A8E8-D85075ECF5CA")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcUAFactory.UAAttributeDataInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(UAAttributeData))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAAttributeData))]
    [ComVisible(true)]
    [Description("A class that stores the value of an attribute, together with status code and timestamps.")]
    [Designable]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAAttributeData : _UAAttributeData, IFormattable, ISerializable
    {
        // The value is kept as a plain object, so any type can be stored; a derived class can
        // restrict it by overriding CheckValue, which every path that sets it goes through except
        // the deserialization constructor's direct property use, which also calls CheckValue
        // through the setter.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private object _value;
        // Never null once a constructor has finished, because every constructor either chains to
        // the default constructor or sets StatusCode through the guarded setter.
        private UAStatusCode _statusCode;
        // Starts at the declared default in UTC, so a new object already holds a UTC timestamp and
        // satisfies the same validity rule the setter enforces.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _serverTimestamp = DefaultServerTimestamp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _sourceTimestamp = DefaultSourceTimestamp;

        /// <summary>
        /// Formatter object.
        /// </summary>
        [NotNull]
        private static readonly UAAttributeDataFormatter Formatter = new UAAttributeDataFormatter();

        /// <summary>
        /// Constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData()
        {
            // Goes through the property rather than the field so that a non-null status is in
            // place before any other constructor body runs.
            StatusCode = DefaultStatusCode;
        }

        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] object value)
            : this()
        {
            // Called before the assignment; the setter calls it again, so an override of
            // CheckValue runs twice here and should have no side effects that depend on the count.
            CheckValue(value);
            Value = value;
        }

        /// <summary>
        /// Constructor with initial properties.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] object value, [NotNull] UAStatusCode statusCode)
            : this()
        {
            // Checked before the value is stored, so a null status fails without leaving a
            // half-built object with a value already assigned.
            Contract.Requires<ArgumentNullException>(statusCode != null, "statusCode");

            CheckValue(value);
            Value = value;
            StatusCode = statusCode;
        }

        /// <summary>
        /// Constructor with initial properties.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] object value, [NotNull] UAStatusCode statusCode, DateTime sourceTimestamp)
            : this(value, statusCode)
        {
            // Repeated from the chained constructor so this overload states its own contract; the
            // chained call has already checked it by the time this body runs.
            Contract.Requires<ArgumentNullException>(statusCode != null, "statusCode");
            Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(sourceTimestamp), "sourceTimestamp");

            // Set after the chained constructor, which leaves the timestamp at its default, so the
            // argument replaces that default.
            SourceTimestamp = sourceTimestamp;
        }

        /// <summary>
        /// Constructor with initial properties.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAAttributeData([CanBeNull] object value, [NotNull] UAStatusCode statusCode, DateTime sourceTimestamp,
            DateTime serverTimestamp)
            : this(value, statusCode, sourceTimestamp)
        {
            // The checks repeat those of the chained constructors, which have already run; only
            // the server timestamp check is new here.
            Contract.Requires<ArgumentNullException>(statusCode != null, "statusCode");
            Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(sourceTimestamp), "sourceTimestamp");
            Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(serverTimestamp), "serverTimestamp");

            // Assigned last, after the value, status and source timestamp are all set by the
            // chain.
            ServerTimestamp = serverTimestamp;
        }

        /// <summary>
        /// Copy constructor: value (shared by reference), status code and timestamps of the given data.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public UAAttributeData([NotNull] UAAttributeData attributeData)
            : this(attributeData.Value, attributeData.StatusCode, attributeData.SourceTimestamp, attributeData.ServerTimestamp)
        {
        }

        /// <summary>
        /// Constructor used in XML and Binary deserialization.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UAAttributeData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // Serialization constructors do not chain to the default constructor, so every field
            // must be set here.
            Contract.Requires<ArgumentNullException>(info != null, "info");

            // Field initializers do run for this constructor too; these lines keep both timestamps
            // at a known UTC value even if reading the stream fails part way.
            _serverTimestamp = new DateTime(0, DateTimeKind.Utc);
            _sourceTimestamp = new DateTime(0, DateTimeKind.Utc);

            // The names read here must match those written in GetObjectData, or deserialization
            // fails.
            Value = info.GetObject("Value");
            SourceTimestamp = info.GetDateTime("SourceTimestamp");
            ServerTimestamp = info.GetDateTime("ServerTimestamp");
            // The status is read last; until then the field is null, so nothing between here and
            // the start may read StatusCode.
            StatusCode = info.GetObjectNotNull<UAStatusCode>("StatusCode");
        }

        /// <summary>
        /// Constructor with initial properties.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UAAttributeData([NotNull] UAStatusCode statusCode)
            : this()
        {
            StatusCode = statusCode;
        }

        /// <summary>
        /// The default value (i.e. as if it were not filled in) for the <see cref="ServerTimestamp" />.
        /// </summary>
        public static DateTime DefaultServerTimestamp
        {
            get
            {
                // Windows file time zero is the start of the year 1601 in UTC, which is the value
                // used to mean "not filled in".
                return DateTime.FromFileTimeUtc(0);
            }
        }

        /// <summary>
        /// The default value (i.e. as if it were not filled in) for the <see cref="ServerTimestampLocal" />.
        /// </summary>
        public static DateTime DefaultServerTimestampLocal
        {
            get
            {
                // The local default differs with the machine's time zone, so it is computed on
                // each read rather than stored.
                return DefaultServerTimestamp.ToLocalTime();
            }
        }

        /// <summary>
        /// The default value (i.e. as if it were not filled in) for the <see cref="SourceTimestamp" />.
        /// </summary>
        public static DateTime DefaultSourceTimestamp
        {
            get
            {
                return DateTime.FromFileTimeUtc(0);
            }
        }

        /// <summary>
        /// The default value (i.e. as if it were not filled in) for the <see cref="SourceTimestampLocal" />.
        /// </summary>
        public static DateTime DefaultSourceTimestampLocal
        {
            get
            {
                return DefaultSourceTimestamp.ToLocalTime();
            }
        }

        /// <summary>
        /// The default value (i.e. as if it were not filled in) for the <see cref="StatusCode" />.
        /// </summary>
        [NotNull]
        public static UAStatusCode DefaultStatusCode
        {
            get
            {
                // A fresh instance is returned on each read, so comparisons against it must rely
                // on value equality, not reference equality.
                return new UAStatusCode();
            }
        }

        /// <summary>
        /// All-null initial property values.
        /// </summary>
        [NotNull]
        public static UAAttributeData Null
        {
            get
            {
                // Each read builds a new object, so callers can change the result without
                // affecting other users.
                return new UAAttributeData();
            }
        }

        /// <summary>
        /// Equality operator (CLI rules).
        /// </summary>
        public static bool operator ==([CanBeNull] UAAttributeData attributeData1, [CanBeNull] UAAttributeData attributeData2)
        {
            // Covers both arguments being null and both being the same instance.
            if (ReferenceEquals(attributeData1, attributeData2))
                return true;
            if (ReferenceEquals(attributeData1, null) || ReferenceEquals(attributeData2, null))
                return false;
            // Delegates to Equals, which also requires both sides to be of exactly the same
            // runtime type.
            return attributeData1.Equals(attributeData2);
        }

        /// <summary>
        /// Inequality operator (CLI rules).
        /// </summary>
        public static bool operator !=([CanBeNull] UAAttributeData attributeData1, [CanBeNull] UAAttributeData attributeData2)
        {
            return !(attributeData1 == attributeData2);
        }

        /// <summary>
        /// Indicates whether the bad status code is set in the attribute data.
        /// </summary>
        [Category("Classification"), DefaultValue(false)]
        [Description("Determines whether the status code is bad.")]
        public bool HasBadStatus
        {
            get
            {
                return StatusCode.IsBad;
            }
        }

        /// <summary>
        /// Indicates whether the good status code is set in the attribute data.
        /// </summary>
        [Description("Determines whether the status code is good.")]
        [DefaultValue(true)]
        [Category("Classification")]
        public bool HasGoodStatus
        {
            get
            {
                return StatusCode.IsGood;
            }
        }

        /// <summary>
        /// Indicates whether the uncertain status code is set in the attribute data.
        /// </summary>
        [Description("Determines whether the status code is uncertain.")]
        [Category("Classification"), DefaultValue(false)]
        public bool HasUncertainStatus
        {
            get
            {
                return StatusCode.IsUncertain;
            }
        }

        /// <summary>
        /// Indicates whether there is some value set in the attribute data.
        /// </summary>
        [DefaultValue(true)]
        [Category("Classification")]
        [Description("Determines whether there is a valid value in the attribute data (depends on the status code).")]
        public bool HasValue
        {
            get
            {
                // Uncertain counts as having a value; only a bad status means there is none.
                return !StatusCode.IsBad;
            }
        }

        /// <summary>
        /// The server timestamp associated with the value.
        /// </summary>
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [RefreshProperties(RefreshProperties.All)]
        [PropertyBehavior(true)]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("The server timestamp associated with the value. In UTC.")]
        public DateTime ServerTimestamp
        {
            get
            {
                return _serverTimestamp;
            }
            set
            {
                // Only values accepted by IsValidTime may be stored; the attributes on this
                // property expect UTC values to pass and local or unspecified ones to be rejected.
                Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(value), "value");
                _serverTimestamp = value;
            }
        }

        /// <summary>
        /// The server timestamp associated with the value, local time zone.
        /// </summary>
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(false)]
        [XmlIgnore]
        [Description("The server timestamp associated with the value. In local time.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [RefreshProperties(RefreshProperties.All)]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        public DateTime ServerTimestampLocal
        {
            get
            {
                return ServerTimestamp.ToLocalTime();
            }
            set
            {
                // Accepts only what IsValidTimeLocal allows, then stores the UTC equivalent; the
                // local value is never stored itself.
                Contract.Requires<ArgumentException>(UAUtilities.IsValidTimeLocal(value), "value");
                // Converting to UTC and back may not return the same local time around daylight
                // saving changes.
                ServerTimestamp = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// The source timestamp associated with the value.
        /// </summary>
        [ValidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("The source timestamp associated with the value. In UTC.")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        public DateTime SourceTimestamp
        {
            get
            {
                return _sourceTimestamp;
            }
            set
            {
                Contract.Requires<ArgumentException>(UAUtilities.IsValidTime(value), "value");
                _sourceTimestamp = value;
            }
        }

        /// <summary>
        /// The source timestamp associated with the value, local time zone.
        /// </summary>
        [ValidValues("BriviNex.BaseLibFactory.DateTimeBoundaryInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [ValidValues("BriviNex.BaseLibFactory.DateTimeLocalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUtcInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [InvalidValues("BriviNex.BaseLibFactory.DateTimeUnspecifiedNormalInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(ArgumentException))]
        [PropertyBehavior(false)]
        [RefreshProperties(RefreshProperties.All)]
        [XmlIgnore]
        [Description("The source timestamp associated with the value. In local time.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime SourceTimestampLocal
        {
            get
            {
                return SourceTimestamp.ToLocalTime();
            }
            set
            {
                Contract.Requires<ArgumentException>(UAUtilities.IsValidTimeLocal(value), "value");
                SourceTimestamp = value.ToUniversalTime();
            }
        }

        /// <summary>
        /// The status code associated with the value.
        /// </summary>
        [ValidValues(typeof(UAStatusCode))]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValues("BriviNex.EasyOpcUAFactory.UAStatusCodeInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [Description("The status code associated with the value.")]
        [PropertyBehavior(true)]
        public UAStatusCode StatusCode
        {
            get
            {
                return _statusCode;
            }
            set
            {
                // Null is rejected so that HasBadStatus, HasGoodStatus, HasValue and GetHashCode
                // can read the status without a null check.
                Contract.Requires<ArgumentNullException>(value != null, "value");
                _statusCode = value;
            }
        }

        /// <summary>
        /// The value stored in the attribute.
        /// </summary>
        [ValidValues("BriviNex.BaseLibFactory.ObjectInstances, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
        [PropertyBehavior(true)]
        [Description("The value of attribute data.")]
        [DefaultValue(null)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable"), ValidValue(null)]
        public object Value
        {
            // do not change - must call CheckValue()
            get
            {
                return _value;
            }
            set
            {
                // The check runs before the field changes, so an exception from an override leaves
                // the previous value in place.
                CheckValue(value);
                _value = value;
            }
        }

        /// <summary>
        /// The type of the value.
        /// </summary>
        [DefaultValue(null)]
        [Description("Returns the type of the Value, or null if there is no value.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public Type ValueType
        {
            get
            {
                // ReSharper disable once ConvertIfStatementToReturnStatement
                if (Value != null)
                    return Value.GetType();
                return null;
            }
        }

        /// <summary>
        /// Returns a value of the attribute data, formatted for display purposes.
        /// </summary>
        [Description("Returns a value of the attribute data, formatted for display purposes.")]
        public string DisplayValue()
        {
            // With a bad status the stored value is not shown, even when one is present.
            if (HasValue)
                return StringUtilities.FormatObject(Value);
            return "";
        }

        /// <summary>
        /// Determines whether the specified Object is equal to the current Object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Exact type match, so an instance of a derived class is never equal to a base
            // instance with the same data.
            if (obj == null || GetType() != obj.GetType())
                return false;

            UAAttributeData attributeData = (UAAttributeData)obj;
            // The value is compared with ObjectUtilities.ValueEquals rather than Equals, and the
            // status with its == operator.
            return
                ObjectUtilities.ValueEquals(attributeData.Value, Value) &&
                (attributeData.ServerTimestamp == ServerTimestamp) &&
                (attributeData.SourceTimestamp == SourceTimestamp) &&
                (attributeData.StatusCode == StatusCode);
        }

        /// <summary>
        /// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        public override int GetHashCode()
        {
            // A null value contributes zero, so only the timestamps and status decide the hash.
            int hashCode = Value == null ? 0 : Value.GetHashCode();
            // Combined with exclusive or, so equal server and source timestamps cancel each other
            // out in the hash.
            hashCode ^= ServerTimestamp.GetHashCode();
            hashCode ^= SourceTimestamp.GetHashCode();
            hashCode ^= StatusCode.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Provides a custom textual representation of the object.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "BriviNex.EasyOpc.UA.UAAttributeData.ToString(System.String)")]
        public override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// Provides a custom textual representation of the object.
        /// </summary>
        [NotNull]
        public string ToString([CanBeNull] string format)
        {
            return ToString(format, null);
        }

        /// <summary>
        /// Provides a custom textual representation of the object.
        /// </summary>
        public string ToString([CanBeNull] string format, [CanBeNull] IFormatProvider formatProvider)
        {
            // All three ToString overloads end here, so output depends only on the shared
            // formatter.
            return Formatter.Format(format, this, formatProvider);
        }

        /// <summary>
        /// Populates the provided SerializationInfo object with the data needed to serialize the target object.
        /// </summary>
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public virtual void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            // The first line states the contract for static checking; the second checks at run
            // time.
            Contract.Requires(info != null);
            PublicNoContract.RequiresNotNull(info, "info");

            // These names must match those read by the serialization constructor.
            info.AddValue("Value", Value);
            info.AddValue("SourceTimestamp", SourceTimestamp);
            info.AddValue("ServerTimestamp", ServerTimestamp);
            info.AddValue("StatusCode", StatusCode);
        }

        DateTime _UAAttributeData.ServerTimestamp
        {
            get
            {
                // The COM view passes timestamps through OADateRoundtrip in both directions, so
                // values seen by COM clients may differ from the .NET properties.
                return OADateRoundtrip.Give(ServerTimestamp);
            }
            set
            {
                // The incoming value is given UTC kind before the normal setter and its validity
                // check.
                ServerTimestamp = OADateRoundtrip.Take(value, DateTimeKind.Utc);
            }
        }

        DateTime _UAAttributeData.ServerTimestampLocal
        {
            get
            {
                return OADateRoundtrip.Give(ServerTimestampLocal);
            }
            set
            {
                // Taken as local time and then stored as UTC through the local property.
                ServerTimestampLocal = OADateRoundtrip.Take(value, DateTimeKind.Local);
            }
        }

        DateTime _UAAttributeData.SourceTimestamp
        {
            get
            {
                return OADateRoundtrip.Give(SourceTimestamp);
            }
            set
            {
                SourceTimestamp = OADateRoundtrip.Take(value, DateTimeKind.Utc);
            }
        }

        DateTime _UAAttributeData.SourceTimestampLocal
        {
            get
            {
                return OADateRoundtrip.Give(SourceTimestampLocal);
            }
            set
            {
                SourceTimestampLocal = OADateRoundtrip.Take(value, DateTimeKind.Local);
            }
        }

        // COM clients get the same text as ToString with no format and no provider.
        string _UAAttributeData.DisplayString
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>
        /// Performs the check that the value is valid.
        /// </summary>
        // ReSharper disable once MemberCanBeProtected.Global
        protected virtual void CheckValue([CanBeNull] object value)
        {
        }

        /// <summary>
        /// Resets the StatusCode to its default value.
        /// </summary>
        protected void ResetStatusCode()
        {
            StatusCode = DefaultStatusCode;
        }

        /// <summary>
        /// Indicates whether the StatusCode should be serialized.
        /// </summary>
        protected bool ShouldSerializeStatusCode()
        {
            // Compares by the status code's own inequality operator, as the default is a new
            // instance on each call.
            return StatusCode != DefaultStatusCode;
        }

        /// <summary>
        /// Resets the ServerTimestamp to its default value.
        /// </summary>
        private void ResetServerTimestamp()
        {
            ServerTimestamp = DefaultServerTimestamp;
        }

        /// <summary>
        /// Indicates whether the ServerTimestamp should be serialized.
        /// </summary>
        private bool ShouldSerializeServerTimestamp()
        {
            return ServerTimestamp != DefaultServerTimestamp;
        }

        /// <summary>
        /// Resets the ServerTimestampLocal to its default value.
        /// </summary>
        private void ResetServerTimestampLocal()
        {
            ServerTimestampLocal = DefaultServerTimestampLocal;
        }

        /// <summary>
        /// Indicates whether the ServerTimestampLocal should be serialized.
        /// </summary>
        private bool ShouldSerializeServerTimestampLocal()
        {
            // Both sides are converted using the current time zone, so the result follows
            // ServerTimestamp exactly.
            return ServerTimestampLocal != DefaultServerTimestampLocal;
        }

        /// <summary>
        /// Resets the SourceTimestamp to its default value.
        /// </summary>
        private void ResetSourceTimestamp()
        {
            SourceTimestamp = DefaultSourceTimestamp;
        }

        /// <summary>
        /// Indicates whether the SourceTimestamp should be serialized.
        /// </summary>
        private bool ShouldSerializeSourceTimestamp()
        {
            return SourceTimestamp != DefaultSourceTimestamp;
        }

        /// <summary>
        /// Resets the SourceTimestampLocal to its default value.
        /// </summary>
        private void ResetSourceTimestampLocal()
        {
            SourceTimestampLocal = DefaultSourceTimestampLocal;
        }

        /// <summary>
        /// Indicates whether the SourceTimestampLocal should be serialized.
        /// </summary>
        private bool ShouldSerializeSourceTimestampLocal()
        {
            return SourceTimestampLocal != DefaultSourceTimestampLocal;
        }

        // Gives COM clients access to the runtime type through the interface.
        Type _UAAttributeData.GetType()
        {
            return GetType();
        }
    }
}
