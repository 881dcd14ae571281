using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    /// <summary>
    /// Type of event, or multiple event types combined.
    /// </summary>
    [Serializable]
    [Description("Type of event, or multiple event types combined.")]
    [SuppressMessage("BriviNex.Interoperability", "CX1428:MaximumOneNewComVisibleInterface")]
    [Guid("08D268A0-D041-4F6D-B7B9-528B5649C410")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AEEventTypeInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(AEEventTypeConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_AEEventType))]
    [ComVisible(true)]
    [Designable]
    public sealed class AEEventType : _AEEventType, INotifyPropertyChanged, ISerializable, IStandardNamed, IXmlSerializable
    {
        #region Default constants
        /// <summary>
        /// Default value of property <see cref="StandardName"/> as <see cref="String"/>.
        /// </summary>
        public const string DefaultAsString = "All";

        /// <summary>
        /// Default value of property <see cref="InternalValue"/>.
        /// </summary>
        public const AEEventTypes DefaultInternalValue = AEEventTypes.All;

        /// <summary>
        /// Default value of property <see cref="IsSimple"/>.
        /// </summary>
        public const bool DefaultIsSimple = true;

        /// <summary>
        /// Default value of property <see cref="IsTracking"/>.
        /// </summary>
        public const bool DefaultIsTracking = true;

        /// <summary>
        /// Default value of property <see cref="IsCondition"/>.
        /// </summary>
        public const bool DefaultIsCondition = true;

        /// <summary>
        /// Default value of property <see cref="NumericalValue"/>.
        /// </summary>
        public const long DefaultNumericalValue = (long)DefaultInternalValue;
        #endregion

        // Must match the namespace used by data contract serialization so ReadXml and WriteXml
        // produce and accept the same element names in the same namespace.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.AlarmsAndEvents";

        /// <summary>
        /// A static collection of standard named values.
        /// </summary>
        [NotNull]
        private static readonly Lazy<INamedValues> LazyStandardNamedValues = new Lazy<INamedValues>(() =>
            new EnumNamedValues(typeof(AEEventTypes)));

        // This is the only state. Every public property reads or writes bits of this one field, so
        // a change through any property changes all the others.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AEEventTypes _internalValue;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AEEventType()
            : this(DefaultInternalValue)
        {
        }

        /// <summary>
        /// Constructor from internal value.
        /// </summary>
        /// <param name="internalValue">Internal value - a combination of enumerated valies.</param>
        public AEEventType(AEEventTypes internalValue)
        {
            // The value is not checked. Bits outside Simple, Tracking and Condition are kept and
            // take part in Equals, GetHashCode and NumericalValue.
            _internalValue = internalValue;
        }

        /// <summary>
        /// Constructor from numeric value.
        /// </summary>
        /// <param name="numericalValue">Numerical value.</param>
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        public AEEventType(long numericalValue)
            : this((AEEventTypes)numericalValue)
        {
        }

        /// <summary>
        /// Constructor for deserialization.
        /// </summary>
        private AEEventType([NotNull] SerializationInfo info, StreamingContext context)
        {
            // This constructor does not chain to another, so _internalValue starts at its zero
            // value, not at DefaultInternalValue. Each setter then sets or clears its own flag.
            // Bits other than the three flags are not restored. PropertyChanged has no subscribers
            // yet, so no events fire. The keys must match those written in GetObjectData.
            IsSimple = info.GetBoolean("IsSimple");
            IsTracking = info.GetBoolean("IsTracking");
            IsCondition = info.GetBoolean("IsCondition");
        }

        #region Object Model
        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==([CanBeNull] AEEventType left, [CanBeNull] AEEventType right)
        {
            // Note: this is almost identical as Object.Equals(), but works with left == null.
            // Check for referential equality.
            if (ReferenceEquals(left, right))
                return true;

            // Check for null on left side.
            if (ReferenceEquals(left, null))
                return false;

            // Check for null on right side.
            if (ReferenceEquals(right, null))
                return false;

            // Check for equal internal value.
            return left.Equals(right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        public static bool operator !=([CanBeNull] AEEventType left, [CanBeNull] AEEventType right)
        {
            // This delegates to the equality operator so that both operators treat null in the
            // same way.
            return !(left == right);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="AEEventType"/> to <see cref="Int64"/>.
        /// </summary>
        public static implicit operator long([CanBeNull] AEEventType eventType)
        {
            return ToInt64(eventType);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="Int64"/> to <see cref="AEEventType"/>.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        public static implicit operator AEEventType(long numericalValue)
        {
            return FromInt64(numericalValue);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="AEEventTypes"/> to <see cref="AEEventType"/>.
        /// </summary>
        [NotNull]
        public static implicit operator AEEventType(AEEventTypes internalValue)
        {
            return FromAEEventTypes(internalValue);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="AEEventType"/> to <see cref="AEEventTypes"/>.
        /// </summary>
        public static implicit operator AEEventTypes([CanBeNull] AEEventType eventType)
        {
            return ToAEEventTypes(eventType);
        }

        /// <summary>
        /// Creates an instance from the internal value.
        /// </summary>
        /// <param name="internalValue">The internal value.</param>
        /// <returns>Created instance.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static AEEventType FromAEEventTypes(AEEventTypes internalValue)
        {
            return new AEEventType(internalValue);
        }

        /// <summary>
        /// Creates an instance from the numerical value.
        /// </summary>
        /// <param name="value">The numerical value.</param>
        /// <returns>Created instance.</returns>
        [NotNull]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static AEEventType FromInt64(long value)
        {
            return new AEEventType(value);
        }

        /// <summary>
        /// The internal value of the <see cref="AEEventType"/> object.
        /// </summary>
        /// <param name="eventType">The <see cref="AEEventType"/> object.</param>
        /// <returns>Internal value.</returns>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static AEEventTypes ToAEEventTypes([CanBeNull] AEEventType eventType)
        {
            // A null instance maps to AEEventTypes.None. Converting a null instance to long and
            // back therefore gives a new None instance, not null.
            return (eventType != null) ? eventType.InternalValue : AEEventTypes.None;
        }

        /// <summary>
        /// The numeric value of the internal value of the <see cref="AEEventType"/> object.
        /// </summary>
        /// <param name="eventType">The <see cref="AEEventType"/> object.</param>
        /// <returns>Numeric value.</returns>
        [SuppressMessage("Microsoft.Interoperability", "CA1407:AvoidStaticMembersInComVisibleTypes")]
        public static long ToInt64([CanBeNull] AEEventType eventType)
        {
            return (long)ToAEEventTypes(eventType);
        }

        /// <summary>
        /// Collection of named standard enumeration instances.
        /// </summary>
        [NotNull]
        private static INamedValues StandardNamedValues
        {
            get
            {
                // The Lazy wrapper builds the name table once, on first use. With the default Lazy
                // mode, concurrent first callers share a single build.
                return LazyStandardNamedValues.Value;
            }
        }

        /// <summary>
        /// Finds a symbolic name of a standard enumeration instance.
        /// </summary>
        /// <param name="eventType">Standard enumeration instance.</param>
        /// <param name="standardName">Name.</param>
        /// <returns>True if found.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        private static bool FindStandardName(
            [NotNull] AEEventType eventType,
            [CanBeNull] out string standardName)
        {
            return StandardNamedValues.FindName(eventType, out standardName);
        }

        /// <summary>
        /// Finds a standard enumeration instance by symbolic name.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="eventType">Standard enumeration instance.</param>
        /// <returns>True if found.</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters")]
        private static bool FindStandardEventType(
            [NotNull] string name,
            [CanBeNull] out AEEventType eventType)
        {
            object internalValue;
            if (!StandardNamedValues.FindValue(name, out internalValue))
            {
                eventType = null;
                return false;
            }
            // The implicit conversion from AEEventTypes creates a new instance, so the caller
            // never receives a shared standard object.
            eventType = (AEEventTypes)internalValue;
            return true;
        }
        #endregion

        #region Public Properties
        #region Not Refreshing
        /// <summary>
        /// Denotes whether simple event is included in the event types.
        /// </summary>
        [Description("Denotes whether simple event is included in the event types.")]
        [DefaultValue(DefaultIsSimple)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool IsSimple
        {
            [DefaultValue(DefaultIsSimple)]
            get { return ((_internalValue & AEEventTypes.Simple) != AEEventTypes.None); }
            [DefaultValue(DefaultIsSimple)]
            set
            {
                // The event names only "IsSimple", although InternalValue, NumericalValue and
                // StandardName change too. RefreshProperties.All makes designers re-read the rest.
                // The event fires even when the flag already had the requested value.
                if (value)
                    _internalValue |= AEEventTypes.Simple;
                else
                    _internalValue &= ~AEEventTypes.Simple;
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("IsSimple"));
            }
        }

        /// <summary>
        /// Denotes whether tracking event is included in the event types.
        /// </summary>
        [Description("Denotes whether tracking event is included in the event types.")]
        [DefaultValue(DefaultIsTracking)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool IsTracking
        {
            [DefaultValue(DefaultIsTracking)]
            get { return ((_internalValue & AEEventTypes.Tracking) != AEEventTypes.None); }
            [DefaultValue(DefaultIsTracking)]
            set
            {
                // This follows the same rule as IsSimple: only "IsTracking" is announced, and the
                // event fires even without a change.
                if (value)
                    _internalValue |= AEEventTypes.Tracking;
                else
                    _internalValue &= ~AEEventTypes.Tracking;
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("IsTracking"));
            }
        }

        /// <summary>
        /// Denotes whether condition-related event is included in the event types.
        /// </summary>
        [Description("Denotes whether condition-related event is included in the event types.")]
        [DefaultValue(DefaultIsCondition)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool IsCondition
        {
            [DefaultValue(DefaultIsCondition)]
            get { return ((_internalValue & AEEventTypes.Condition) != AEEventTypes.None); }
            [DefaultValue(DefaultIsCondition)]
            set
            {
                // This follows the same rule as IsSimple: only "IsCondition" is announced, and the
                // event fires even without a change.
                if (value)
                    _internalValue |= AEEventTypes.Condition;
                else
                    _internalValue &= ~AEEventTypes.Condition;
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("IsCondition"));
            }
        }

        /// <summary>
        /// An internal value of the event types - a combination of enumerated values.
        /// </summary>
        [Description("An internal value of the event types - a combination of enumerated values.")]
        [XmlIgnore]
        [DefaultValue(DefaultInternalValue)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        public AEEventTypes InternalValue
        {
            get { return _internalValue; }
            set
            {
                // There is no equality check, so assigning the current value still raises
                // PropertyChanged.
                _internalValue = value;
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("InternalValue"));
            }
        }
        #endregion

        #region Refreshing
        /// <summary>
        /// The numerical (integer) value of the event types.
        /// </summary>
        [Description("The numerical (integer) value of the event types.")]
        [DefaultValue((long)DefaultInternalValue)]
        [PropertyBehavior(true)]
        [XmlIgnore]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [RefreshProperties(RefreshProperties.All)]
        public long NumericalValue
        {
            get { return (long)_internalValue; }
            set
            {
                // The cast does no range check. Any long is stored as is, including bits that are
                // not defined flags.
                _internalValue = (AEEventTypes)value;
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("NumericalValue"));
            }
        }
        #endregion
        #endregion

        #region Overrides
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <exclude/>
        public override bool Equals(object obj)
        {
            // Define unusual condition
            if (obj == null || GetType() != obj.GetType())
                return false;

            // Equality is by value only. The type is mutable, so an instance used as a hash key
            // must not be changed while it is in the collection.
            return ((AEEventType)obj)._internalValue == _internalValue;
        }


        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <exclude/>
        public override int GetHashCode()
        {
            return _internalValue.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="System.String"></see> that represents the current <see cref="AEEventType"></see>.
        /// </summary>
        /// <exclude/>
        [NotNull]
        public override string ToString()
        {
            // All and None are tested before the individual flags so that they get their own
            // names. For example, Simple|Condition gives "(Simple, Condition)". A value that holds
            // only undefined bits gives "()".
            if (_internalValue == AEEventTypes.All)
                return DefaultAsString;

            if (_internalValue == AEEventTypes.None)
                return "None";

            var eventType2List = new List<string>();
            if (IsSimple)
                eventType2List.Add("Simple");
            if (IsTracking)
                eventType2List.Add("Tracking");
            if (IsCondition)
                eventType2List.Add("Condition");

            return string.Format(CultureInfo.InvariantCulture, "({0})", string.Join(", ", eventType2List));
        }
        #endregion

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        [Browsable(false)]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region ISerializable Members
        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"></see> to populate with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"></see>) for this serialization.</param>
        [SecurityCritical]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
        {
            Contract.Requires(info != null);
            // Only the three flags are written. Any other bits in _internalValue are lost on a
            // binary or data contract round trip.
            info.AddValue("IsSimple", IsSimple);
            info.AddValue("IsTracking", IsTracking);
            info.AddValue("IsCondition", IsCondition);
        }
        #endregion

        #region IStandardNamed Members
        /// <summary>
        /// A symbolic name of the current <see cref="AEEventType"/> if it has a standard name.
        /// Empty otherwise.
        /// </summary>
        [Description("A symbolic name of the current AEEventType if it has a standard name. Empty otherwise.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [XmlIgnore]
        [Category("Misc")]
        [DefaultValue("None")]
        [RefreshProperties(RefreshProperties.All)]
        [IgnoreDataMember]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [ValidValue("None")]
        [ValidValue(DefaultAsString)]
        [ValidValue("")]
        [ValidValue("Simple")]
        [InvalidValue("unk", typeof(ArgumentException))]
        [PropertyBehavior(false)]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_AEEventType")]
        public string StandardName
        {
            get
            {
                string standardName;
                if (FindStandardName(this, out standardName))
                    return standardName;
                // An empty string means the current combination has no standard name. It is not an
                // error.
                return string.Empty;
            }
            set
            {
                Contract.Requires<ArgumentNullException>(value != null, "value");

                // Assigning the current name returns early and raises no event. Assigning "" to a
                // value without a standard name is also a no-op, because its current name is
                // already "".
                var standardName = StandardName;
                if (value == standardName)
                    return;

                AEEventType eventType;
                if (!FindStandardEventType(value, out eventType))
                {
                    throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
                        "The string \"{0}\" is not a name of any standard AEEventType.", value), "value");
                }
                // The assignment goes through InternalValue, so subscribers receive
                // "InternalValue", not "StandardName".
                InternalValue = eventType;
            }
        }
        #endregion

        #region IXmlSerializable Members
        /// <exclude/>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <exclude/>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void ReadXml(XmlReader reader)
        {
            // The reader must sit on a wrapper element whose children are exactly IsSimple,
            // IsTracking and IsCondition, in this order and in XmlNs. Any other order makes the
            // reads throw. WriteXml writes no wrapper because the XML serializer writes it.
            reader.MoveToContent();
            reader.ReadStartElement();
            IsSimple = reader.ReadElementContentAsBoolean("IsSimple", XmlNs);
            IsTracking = reader.ReadElementContentAsBoolean("IsTracking", XmlNs);
            IsCondition = reader.ReadElementContentAsBoolean("IsCondition", XmlNs);
            reader.ReadEndElement();
        }

        /// <exclude/>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteElementStringAsBoolean("IsSimple", XmlNs, IsSimple);
            writer.WriteElementStringAsBoolean("IsTracking", XmlNs, IsTracking);
            writer.WriteElementStringAsBoolean("IsCondition", XmlNs, IsCondition);
        }
        #endregion

        #region _AEEventType Members
        string _AEEventType.DisplayString { get { return ToString(); } }

        // Reading truncates the long to int. Writing goes through uint, so a negative int becomes
        // a large positive value: -1 is stored as 4294967295.
        int _AEEventType.NumericalValue { get { return (int)NumericalValue; } set { NumericalValue = (uint)value; } }

        [ValidValue("Both")]
        [ValidValue("")]
        [ValidValue("Readable")]
        [InvalidValue("unk", typeof(ArgumentException))]
        [PropertyBehavior(false)]
        [ValidValue("None")]
        string _AEEventType.StandardName { get { return StandardName; } set { StandardName = value ?? ""; } }

        Type _AEEventType.GetType()
        {
            return GetType();
        }
        #endregion
    }
}
