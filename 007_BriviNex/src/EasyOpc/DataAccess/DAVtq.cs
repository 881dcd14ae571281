using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess
{
    /// <summary>
    /// Holds the value, timestamp (UTC) and quality of an OPC item (a VTQ).
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Description("Holds the value, timestamp and quality of an OPC item.")]
    public class DAVtq
    {
        [NotNull]
        private DAQuality _quality = DAQuality.Default;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DAVtq()
            : this(null, DefaultTimestamp, DAQuality.Default)
        {
        }

        /// <summary>
        /// Constructor from value, timestamp (UTC) and quality.
        /// </summary>
        public DAVtq([CanBeNull] object value, DateTime timestamp, [NotNull] DAQuality quality)
        {
            Value = value;
            Timestamp = timestamp;
            Quality = quality;
        }

        /// <summary>
        /// Constructor from value, timestamp (UTC) and quality code.
        /// </summary>
        public DAVtq([CanBeNull] object value, DateTime timestamp, int qualityCode)
            : this(value, timestamp, new DAQuality(qualityCode))
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        public DAVtq([NotNull] DAVtq vtq)
            : this(vtq.Value, vtq.Timestamp, new DAQuality(vtq.Quality.QualityCode))
        {
        }

        /// <summary>Default timestamp (UTC).</summary>
        public static DateTime DefaultTimestamp { get { return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc); } }

        /// <summary>Default timestamp (local).</summary>
        public static DateTime DefaultTimestampLocal { get { return DefaultTimestamp.ToLocalTime(); } }

        /// <summary>Default quality.</summary>
        [NotNull]
        public static DAQuality DefaultQuality { get { return DAQuality.Default; } }

        /// <summary>A default VTQ.</summary>
        [NotNull]
        public static DAVtq Default { get { return new DAVtq(); } }

        /// <summary>A VTQ with no value and bad quality.</summary>
        [NotNull]
        public static DAVtq Null { get { return new DAVtq(null, DefaultTimestamp, DAQuality.Bad); } }

        /// <summary>The value (null when the quality is bad).</summary>
        [CanBeNull]
        [Description("The value.")]
        public object Value { get; set; }

        /// <summary>The timestamp (UTC).</summary>
        [Description("The timestamp (UTC).")]
        public DateTime Timestamp { get; set; }

        /// <summary>The timestamp in local time.</summary>
        [Description("The timestamp (local).")]
        public DateTime TimestampLocal
        {
            get { return Timestamp.ToLocalTime(); }
            set { Timestamp = value.ToUniversalTime(); }
        }

        /// <summary>The quality.</summary>
        [NotNull]
        [Description("The quality.")]
        public DAQuality Quality
        {
            get { return _quality; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                _quality = value;
            }
        }

        /// <summary>Determines whether a value is present.</summary>
        [Browsable(false)]
        public bool HasValue { get { return Value != null; } }

        /// <summary>Determines whether the value can be used (the quality is not bad).</summary>
        [Browsable(false)]
        public bool IsValid { get { return !Quality.IsBad; } }

        /// <summary>Creates a copy.</summary>
        [NotNull]
        public DAVtq Clone() { return (DAVtq)MemberwiseClone(); }

        /// <summary>Tests equality.</summary>
        public static bool operator ==([CanBeNull] DAVtq left, [CanBeNull] DAVtq right) { return Equals(left, right); }

        /// <summary>Tests inequality.</summary>
        public static bool operator !=([CanBeNull] DAVtq left, [CanBeNull] DAVtq right) { return !Equals(left, right); }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            var other = obj as DAVtq;
            return (other != null) && Equals(other.Value, Value) && (other.Timestamp == Timestamp) && (other.Quality == Quality);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return ((Value == null) ? 0 : Value.GetHashCode()) ^ Timestamp.GetHashCode() ^ Quality.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} @{1}; {2}", Value ?? "(null)", TimestampLocal, Quality);
        }
    } // DAVtq


    /// <summary>
    /// A VTQ whose value is of type <typeparamref name="T"/>.
    /// </summary>
    [Serializable]
    [ComVisible(false)]
    public class DAVtq<T> : DAVtq
    {
        /// <summary>Default constructor.</summary>
        public DAVtq()
        {
        }

        /// <summary>Constructor from typed value, timestamp (UTC) and quality.</summary>
        public DAVtq(T value, DateTime timestamp, [NotNull] DAQuality quality)
            : base(value, timestamp, quality)
        {
        }

        /// <summary>The value, typed.</summary>
        public T TypedValue
        {
            get { return (Value == null) ? default(T) : (T)Value; }
            set { Value = value; }
        }

        /// <summary>
        /// Converts an untyped VTQ to a typed one (the value converted to <typeparamref name="T"/>).
        /// </summary>
        [CanBeNull]
        public static DAVtq<T> FromDAVtq([CanBeNull] DAVtq vtq)
        {
            if (vtq == null) return null;
            var result = new DAVtq<T> { Timestamp = vtq.Timestamp, Quality = vtq.Quality };
            if (vtq.Value != null)
                result.Value = (vtq.Value is T) ? vtq.Value : Convert.ChangeType(vtq.Value, typeof(T), CultureInfo.InvariantCulture);
            return result;
        }
    } // DAVtq<T>
}
