using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.DataAccess;


// ReSharper disable InconsistentNaming
#pragma warning disable 1591

namespace BriviNex.EasyOpc.AlarmsAndEvents
{
    #region AEEvent class

    /// <summary>
    /// This class represents a single alarm&amp;events event.
    /// </summary>
    /// <category>Alarms &amp; Events</category>
    /// <seealso cref="T:BriviNex.EasyOpc.AlarmsAndEvents.AEClient"/>
    /// <seealso cref="T:BriviNex.EasyOpc.AlarmsAndEvents.AESubscriptionAs"/>
    [System.Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.AEEventInstances, BriviNex.EasyOpcClassicFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(AEEvent))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public sealed class AEEvent
    {
        #region Construction

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public AEEvent()
        {
            // Every reference-typed property starts non-null, so the [NotNull] getters hold on a
            // default instance. Value members keep their defaults: Time and ActiveTime are
            // DateTime.MinValue, the numbers are zero and the flags are false.
            this.ActorId = "";
            this.AttributeValues = new AEAttributeValueDictionary();
            this.ConditionName = "";
            this.EventType = new AEEventTypes();
            this.Message = "";
            this.QualifiedSourceName = "";
            this.Quality = new DAQuality();
            this.SubconditionName = "";
        }

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        /// <param name="qualifiedSourceName">
        /// The qualified source name.
        /// Must not be null.
        /// </param>
        /// <param name="time">
        /// The time stamp.
        /// </param>
        /// <param name="message">
        /// The event message.
        /// Must not be null.
        /// </param>
        /// <param name="eventType">
        /// The native event type.
        /// Must not be null.
        /// </param>
        /// <param name="categoryId">
        /// The category identifier.
        /// </param>
        /// <param name="severity">
        /// The event severity.
        /// </param>
        /// <param name="attributeValues">
        /// The attribute value pairs.
        /// Must not be null.
        /// </param>
        /// <param name="conditionName">
        /// The condition name.
        /// Must not be null. Use empty string if not applicable.
        /// </param>
        /// <param name="subconditionName">
        /// The subcondition name.
        /// Must not be null. Use empty string if not applicable.
        /// </param>
        /// <param name="enabled">
        /// Indicates whether the event is enabled.
        /// </param>
        /// <param name="active">
        /// Indicates whether the event is active.
        /// </param>
        /// <param name="acknowledged">
        /// Indicates whether the event is acknowledged.
        /// </param>
        /// <param name="quality">
        /// The quality.
        /// Must not be null.
        /// </param>
        /// <param name="acknowledgeRequired">
        /// Indicates whether acknowledgement is required.
        /// </param>
        /// <param name="activeTime">
        /// The active time stamp.
        /// </param>
        /// <param name="cookie">
        /// The cookie.
        /// </param>
        /// <param name="actorId">
        /// The actor identifier.
        /// Must not be null. Use empty string if not applicable.
        /// </param>
        public AEEvent([NotNull] string qualifiedSourceName, System.DateTime time, [NotNull] string message, [NotNull] AEEventTypes eventType, long categoryId,
            int severity, [NotNull] AEAttributeValueDictionary attributeValues,
            [NotNull] string conditionName, [NotNull] string subconditionName, bool enabled,
            bool active, bool acknowledged, [NotNull] DAQuality quality, bool acknowledgeRequired,
            System.DateTime activeTime, long cookie, [NotNull] string actorId)
        {
            // The setters already reject null but without naming anything. These checks make a
            // null argument fail as ArgumentNullException carrying the constructor parameter name.
            Contract.Requires<System.ArgumentNullException>(qualifiedSourceName != null, "qualifiedSourceName");
            Contract.Requires<System.ArgumentNullException>(quality != null, "quality");
            Contract.Requires<System.ArgumentNullException>(message != null, "message");
            Contract.Requires<System.ArgumentNullException>(eventType != null, "eventType");
            Contract.Requires<System.ArgumentNullException>(attributeValues != null, "attributeValues");
            Contract.Requires<System.ArgumentNullException>(conditionName != null, "conditionName");
            Contract.Requires<System.ArgumentNullException>(subconditionName != null, "subconditionName");
            Contract.Requires<System.ArgumentNullException>(quality != null, "quality");
            Contract.Requires<System.ArgumentNullException>(actorId != null, "actorId");

            // Each reference argument is assigned through its checked setter, so the non-null
            // contracts are enforced a second time.
            this.QualifiedSourceName = qualifiedSourceName;
            this.Time = time;
            this.Message = message;
            this.EventType = eventType;
            this.CategoryId = categoryId;
            this.Severity = severity;
            this.AttributeValues = attributeValues;
            this.ConditionName = conditionName;
            this.SubconditionName = subconditionName;
            this.Enabled = enabled;
            this.Active = active;
            this.Acknowledged = acknowledged;
            this.Quality = quality;
            this.AcknowledgeRequired = acknowledgeRequired;
            this.ActiveTime = activeTime;
            this.Cookie = cookie;
            this.ActorId = actorId;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">
        /// Object to compare with the current object.
        /// May be null.
        /// </param>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals([CanBeNull] object obj)
        {
            if ((obj == null) || (this.GetType() != obj.GetType()))
                return false;

            var other = (AEEvent) obj;

            // These members are compared for every event type, including ActorId and the attribute
            // dictionary. The dictionary uses its own == operator if it declares one; otherwise it
            // compares references.
            if (!(other.QualifiedSourceName == this.QualifiedSourceName
                    && other.Time == this.Time
                    && other.Message == this.Message
                    && other.EventType == this.EventType
                    && other.CategoryId == this.CategoryId
                    && other.Severity == this.Severity
                    && other.ActorId == this.ActorId
                    && other.AttributeValues == this.AttributeValues))
                return false;

            // Past the first check both EventType values are equal, so testing the other's type is
            // the same as testing this one. Condition names, state flags, quality, active time and
            // cookie matter only for condition events. Two non-condition events that differ only
            // in those members are equal.
            if (other.EventType != AEEventTypes.Condition)
                return true;

            return
                other.ConditionName == this.ConditionName
                    && other.SubconditionName == this.SubconditionName
                    && other.Enabled == this.Enabled
                    && other.Active == this.Active
                    && other.Acknowledged == this.Acknowledged
                    && other.Quality == this.Quality
                    && other.AcknowledgeRequired == this.AcknowledgeRequired
                    && other.ActiveTime == this.ActiveTime
                    && other.Cookie == this.Cookie;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// Hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // A constant keeps the hash consistent with Equals, which compares a different set of
            // members depending on EventType and reads settable properties. Every instance shares
            // this one value, so hashed collections fall back on Equals for every lookup.
            return 0;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // The current culture is used, so Time and Severity render according to the calling
            // thread's culture and the text can differ between machines. For example, severity 500
            // and message "Level high" give "500! Level high @<time>; <quality>".
            System.IFormatProvider formatProvider = CultureInfo.CurrentCulture;
            return string.Format(
                formatProvider,
                "{0}! {1} @{2}; {3}",
                this.Severity,
                this.Message,
                this.Time,
                this.Quality);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Determines whether the specified instances of the class are equal.
        /// </summary>
        /// <param name="event1">First AEEvent object, or null.</param>
        /// <param name="event2">Second AEEvent object, or null.</param>
        /// <returns>
        /// True if the specified objects are equal; otherwise, false.
        /// </returns>
        public static bool operator ==([CanBeNull] AEEvent event1, [CanBeNull] AEEvent event2)
        {
            // ReferenceEquals is used instead of == so these checks do not recurse into this
            // operator. Two nulls compare equal; exactly one null compares unequal.
            if (ReferenceEquals(event1, event2))
                return true;
            if ((ReferenceEquals(event1, null)) || (ReferenceEquals(event2, null)))
                return false;
            return event1.Equals(event2);
        }

        /// <summary>
        /// Determines whether the specified instances of the class are not equal.
        /// </summary>
        /// <param name="event1">First AEEvent object, or null.</param>
        /// <param name="event2">Second AEEvent object, or null.</param>
        /// <returns>
        /// True if the specified objects are not equal; otherwise, false.
        /// </returns>
        public static bool operator !=([CanBeNull] AEEvent event1, [CanBeNull] AEEvent event2)
        {
            // Defining this as the negation of == keeps the two operators from ever disagreeing.
            return !(event1 == event2);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets an AEEvent instance that represents an empty object.
        /// </summary>
        [NotNull]
        public static AEEvent Empty
        {
            get
            {
                // Each call returns a fresh instance, so changes made to one Empty result never
                // show up in the next.
                return new AEEvent();
            }
        }

        /// <summary>
        /// Gets or sets the qualified name of the source of the event.
        /// </summary>
        /// <value>
        /// The qualified name of the source of the event.
        /// </value>
        [NotNull]
        public string QualifiedSourceName
        {
            get
            {
                return _qualifiedSourceName;
            }
            set
            {
                // Every reference-typed setter carries this same non-null requirement, which is
                // what keeps the [NotNull] getters true. The constructor documentation asks for an
                // empty string where a name does not apply.
                Contract.Requires(value != null);
                _qualifiedSourceName = value;
            }
        }

        /// <summary>
        /// Gets or sets the time stamp.
        /// </summary>
        /// <value>
        /// The time stamp.
        /// </value>
        public System.DateTime Time { get; set; }

        /// <summary>
        /// Gets or sets the event message.
        /// </summary>
        /// <value>
        /// The event message.
        /// </value>
        [NotNull]
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                Contract.Requires(value != null);
                _message = value;
            }
        }

        /// <summary>
        /// Gets or sets the native event type.
        /// </summary>
        /// <value>
        /// The native event type.
        /// </value>
        [NotNull]
        public AEEventTypes EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                Contract.Requires(value != null);
                _eventType = value;
            }
        }

        /// <summary>
        /// Gets or sets the category identifier.
        /// </summary>
        /// <value>
        /// The category identifier.
        /// </value>
        public long CategoryId { get; set; }

        /// <summary>
        /// Gets or sets the event severity.
        /// </summary>
        /// <value>
        /// The event severity.
        /// </value>
        public int Severity { get; set; }

        /// <summary>
        /// Gets or sets the attribute value pairs.
        /// </summary>
        /// <value>
        /// The attribute value pairs.
        /// </value>
        [NotNull]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public AEAttributeValueDictionary AttributeValues
        {
            get
            {
                return _attributeValues;
            }
            set
            {
                Contract.Requires(value != null);
                _attributeValues = value;
            }
        }

        /// <summary>
        /// Gets or sets the condition name.
        /// </summary>
        /// <value>
        /// The condition name.
        /// </value>
        [NotNull]
        public string ConditionName
        {
            get
            {
                return _conditionName;
            }
            set
            {
                Contract.Requires(value != null);
                _conditionName = value;
            }
        }

        /// <summary>
        /// Gets or sets the subcondition name.
        /// </summary>
        /// <value>
        /// The subcondition name.
        /// </value>
        [NotNull]
        public string SubconditionName
        {
            get
            {
                return _subconditionName;
            }
            set
            {
                Contract.Requires(value != null);
                _subconditionName = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the event is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the event is active.
        /// </summary>
        /// <value>
        /// <c>true</c> if active; otherwise, <c>false</c>.
        /// </value>
        public bool Active { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the event is acknowledged.
        /// </summary>
        /// <value>
        /// <c>true</c> if acknowledged; otherwise, <c>false</c>.
        /// </value>
        public bool Acknowledged { get; set; }

        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        /// <value>
        /// The quality.
        /// </value>
        [NotNull]
        public DAQuality Quality
        {
            get
            {
                return _quality;
            }
            set
            {
                Contract.Requires(value != null);
                _quality = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether acknowledgement is required.
        /// </summary>
        /// <value>
        /// <c>true</c> if acknowledgement is required; otherwise, <c>false</c>.
        /// </value>
        public bool AcknowledgeRequired { get; set; }

        /// <summary>
        /// Gets or sets the active time stamp.
        /// </summary>
        /// <value>
        /// The active time stamp.
        /// </value>
        public System.DateTime ActiveTime { get; set; }

        /// <summary>
        /// Gets or sets the cookie.
        /// </summary>
        /// <value>
        /// The cookie.
        /// </value>
        public long Cookie { get; set; }

        /// <summary>
        /// Gets or sets the actor identifier.
        /// </summary>
        /// <value>
        /// The actor identifier.
        /// </value>
        [NotNull]
        public string ActorId
        {
            get
            {
                return _actorId;
            }
            set
            {
                Contract.Requires(value != null);
                _actorId = value;
            }
        }

        #endregion

        #region Private fields
// ReSharper disable MemberInitializerValueIgnored
        private string _qualifiedSourceName;
        /// <summary>
        /// None of these fields is null after either constructor, because each one is assigned
        /// through a checked setter.
        /// </summary>
        private string _message;
        private AEEventTypes _eventType;
        private AEAttributeValueDictionary _attributeValues;
        private string _conditionName;
        private string _subconditionName;
        private DAQuality _quality;
        private string _actorId;
// ReSharper restore MemberInitializerValueIgnored
        #endregion
    }

    #endregion
}
