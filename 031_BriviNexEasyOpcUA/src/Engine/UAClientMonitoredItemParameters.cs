/*
 * Holds the per-monitored-item settings of an OPC UA client as five values and can reset, copy,
 * compare, hash, display and XML-serialize them. Both constructors assign every value through the
 * property setters, so the range check on RetrialDelay runs on construction as well as on later
 * assignment. Reset supplies the defaults from the constants, while the copy constructor takes
 * them from another instance. Equality, hashing, ReadXml, WriteXml and the copy constructor each
 * list the same five members in the same order, so adding a setting means touching each of them.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.UA.Engine
{
    /// <summary>
    /// Contains parameters that influence the behavior of the component
    /// on the monitored item level.
    /// </summary>
    [Serializable]
    [Instances(typeof(UAClientMonitoredItemParameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_UAClientMonitoredItemParameters))]
    [ComVisible(true)]
    [Description("Contains parameters that influence the behavior of the component on the monitored item level.")]
    [Designable]
    [Guid("6D9181C8-BF8F-4010-A9E8-DB8AA56A3C8A")]
    [Instances("BriviNex.EasyOpcUAFactory.Engine.UAClientMonitoredItemParametersInstances, BriviNex.EasyOpcUAFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public class UAClientMonitoredItemParameters : Parameters, _UAClientMonitoredItemParameters, IXmlSerializable
    {
    #region Constants

        // Each default here is what Reset assigns and what the matching DefaultValue attribute on
        // its property names, so a change has to be made in both places.
        public const bool DefaultCheckMonitoredItemId = false;
        public const bool DefaultRequireValidRevisedSamplingInterval = false;
        public const bool DefaultRequireValidRevisedQueueSize = false;
        // The default retry delay of 60000 milliseconds is one minute, and it passes the
        // greater-than-zero check in the RetrialDelay setter.
        public const int DefaultRetrialDelay = 60000;
        public const bool DefaultSanitizeNotificationDataValue = false;

        // This is the XML namespace that ReadXml expects and WriteXml emits on every element, so
        // changing it makes previously written XML unreadable.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";
    #endregion

    #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="UAClientMonitoredItemParameters"/> class, setting all members to default values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientMonitoredItemParameters()
        {
            // Reset runs through the property setters, so the default RetrialDelay is validated
            // here too, and the backing field never keeps its initial zero after construction.
            Reset();
        }

        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public UAClientMonitoredItemParameters([NotNull] UAClientMonitoredItemParameters clientMonitoredItemParameters)
        {
            // The null check comes before any member is read, so a null source fails with
            // ArgumentNullException rather than NullReferenceException.
            if (clientMonitoredItemParameters == null)
                throw new ArgumentNullException("clientMonitoredItemParameters");

            CheckMonitoredItemId = clientMonitoredItemParameters.CheckMonitoredItemId;
            RequireValidRevisedSamplingInterval = clientMonitoredItemParameters.RequireValidRevisedSamplingInterval;
            RequireValidRevisedQueueSize = clientMonitoredItemParameters.RequireValidRevisedQueueSize;
            // The value is copied through the setter, so it is checked again; a source built by
            // either constructor already holds a value above zero and will not throw.
            RetrialDelay = clientMonitoredItemParameters.RetrialDelay;
            SanitizeNotificationDataValue = clientMonitoredItemParameters.SanitizeNotificationDataValue;
        }
    #endregion

    #region Public Static Properties

        /// <summary>
        /// Gets the default <see cref="UAClientMonitoredItemParameters"/> instance with all members set to
        /// default values.
        /// </summary>
        [NotNull]
        public static UAClientMonitoredItemParameters Default
        {
            // Each read builds a fresh instance, so a caller that changes the returned object does
            // not affect the defaults seen by any other caller.
            get { return new UAClientMonitoredItemParameters(); }
        }
    #endregion

    #region Public Static Operators

        public static bool operator ==([CanBeNull] UAClientMonitoredItemParameters left, [CanBeNull] UAClientMonitoredItemParameters right)
        {
            // The static object.Equals returns true when both are null and false when only one is;
            // otherwise it calls the overridden Equals below.
            return Equals(left, right);
        }

        public static bool operator !=([CanBeNull] UAClientMonitoredItemParameters left, [CanBeNull] UAClientMonitoredItemParameters right)
        {
            return (!Equals(left, right));
        }
    #endregion

    #region Public Instance Properties

        /// <summary>
        /// Check the monitored item ID.
        /// </summary>
        [DefaultValue(false)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Check the monitored item ID.")]
        public bool CheckMonitoredItemId { get; set; }

        /// <summary>
        /// Enforce that the server provides a valid revised sampling interval.
        /// </summary>
        [DefaultValue(false)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Enforce that the server provides a valid revised queue size.")]
        public bool RequireValidRevisedSamplingInterval { get; set; }

        /// <summary>
        /// Enforce that the server provides a valid revised queue size.
        /// </summary>
        [DefaultValue(false)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Enforce that the server provides a valid revised queue size.")]
        public bool RequireValidRevisedQueueSize { get; set; }
        // Backing field for RetrialDelay, kept separate so the setter can reject values that are
        // zero or below before storing them.
        int retrialDelay;

        /// <summary>
        /// A delay before the component will try to recreate the monitored item (in milliseconds).
        /// </summary>
        /// <remarks>
        /// The value must be greater than zero.
        /// </remarks>
        /// <seealso cref="DefaultRetrialDelay"/>
        [DefaultValue(DefaultRetrialDelay)]
        [PropertyBehavior(true)]
        [ValidValue(1)]
        [ValidValue(2000)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [Description("A delay before the component will try to recreate the monitored item (in milliseconds).")]
        [Editor("BriviNex.BaseLib.Design.NonZeroMillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        public int RetrialDelay
        {
            get { return retrialDelay; }
            set
            {
                // Zero is rejected along with negatives, so for example 0 and -2000 both throw
                // while 1 and int.MaxValue are stored.
                if (value <= 0)
                    throw new ArgumentOutOfRangeException("value");
                retrialDelay = value;
            }
        }

        /// <summary>
        /// Sanitize the data value in notification messages.
        /// </summary>
        /// <seealso cref="UAClientMonitoredItemParameters.DefaultSanitizeNotificationDataValue"/>
        [DefaultValue(DefaultSanitizeNotificationDataValue)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        [Description("Sanitize the data value in notification messages.")]
        public bool SanitizeNotificationDataValue { get; set; }
    #endregion

    #region Public Instance Methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>; otherwise, <c>false</c>.
        /// </returns>
        /// <param name="obj">The object to compare with the current object.</param>
        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Comparing exact runtime types means a derived instance is never equal to a base
            // instance, even when all five values match, which keeps Equals symmetric.
            if (obj.GetType() != GetType())
                return false;
            // The cast cannot fail because the types were just found identical, and obj is not
            // null here, so MembersEqual never sees a null argument from this call.
            return MembersEqual((UAClientMonitoredItemParameters)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            // Unchecked lets the multiply-by-397 steps wrap around instead of throwing an
            // OverflowException in a checked build.
            unchecked
            {
                int hashCode = 0;
                // A bool hashes as 1 for true and 0 for false. For the defaults, the three leading
                // false values leave the hash at 0, RetrialDelay makes it 60000, and the last step
                // gives 60000 * 397 = 23820000.
                hashCode = (hashCode * 397) ^ CheckMonitoredItemId.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireValidRevisedSamplingInterval.GetHashCode();
                hashCode = (hashCode * 397) ^ RequireValidRevisedQueueSize.GetHashCode();
                // Hashing uses the same five members that MembersEqual compares, so equal
                // instances always produce equal hash codes.
                hashCode = (hashCode * 397) ^ RetrialDelay.GetHashCode();
                hashCode = (hashCode * 397) ^ SanitizeNotificationDataValue.GetHashCode();
                return hashCode;
            }
        }

        public void Reset()
        {
            CheckMonitoredItemId = DefaultCheckMonitoredItemId;
            RequireValidRevisedSamplingInterval = DefaultRequireValidRevisedSamplingInterval;
            RequireValidRevisedQueueSize = DefaultRequireValidRevisedQueueSize;
            // The setter checks this value like any other, which is why the default constant has
            // to stay above zero.
            RetrialDelay = DefaultRetrialDelay;
            SanitizeNotificationDataValue = DefaultSanitizeNotificationDataValue;
        }

        [NotNull]
        public override string ToString()
        {
            CultureInfo cultureInfo = CultureInfo.CurrentCulture;

            // The doubled braces are escapes for literal braces, so the default instance prints as
            // {RetrialDelay=60000}. RetrialDelay is the only member included.
            const string format = "{{RetrialDelay={0}}}";
            object[] args = { RetrialDelay };

            return String.Format(cultureInfo, format, args);
        }

        // The COM interface shows the same text that ToString produces.
        string _UAClientMonitoredItemParameters.DisplayString
        {
            get { return ToString(); }
        }

        Type _UAClientMonitoredItemParameters.GetType()
        {
            return GetType();
        }

        string _UAClientMonitoredItemParameters.StandardName
        {
            // The cast sends StandardName to the _Parameters implementation on the base class, so
            // both interfaces read and write the same value.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }
    #endregion

    #region XmlSerialization Compatibility

        public XmlSchema GetSchema()
        {
            // Returning null follows the IXmlSerializable convention; the schema is not described
            // through this method.
            return null;
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        public void ReadXml(XmlReader reader)
        {
            // MoveToContent skips whitespace and declarations so that ReadStartElement consumes
            // the wrapper element written around the WriteXml output.
            reader.MoveToContent();
            reader.ReadStartElement();

            // Each ReadElementContent call requires the next element to have exactly this name and
            // namespace. The elements must therefore appear in the same order WriteXml writes
            // them, or an XmlException is thrown.
            CheckMonitoredItemId = reader.ReadElementContentAsBoolean("CheckMonitoredItemId", XmlNs);
            RequireValidRevisedSamplingInterval = reader.ReadElementContentAsBoolean("RequireValidRevisedSamplingInterval", XmlNs);
            RequireValidRevisedQueueSize = reader.ReadElementContentAsBoolean("RequireValidRevisedQueueSize", XmlNs);
            // An invalid delay such as 0 in the XML throws ArgumentOutOfRangeException from the
            // setter after the first three members have already been overwritten.
            RetrialDelay = reader.ReadElementContentAsInt("RetrialDelay", XmlNs);
            SanitizeNotificationDataValue = reader.ReadElementContentAsBoolean("SanitizeNotificationDataValue", XmlNs);

            // This consumes the wrapper's closing tag so that the reader is left positioned after
            // this object for the caller.
            reader.ReadEndElement();
        }

        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0")]
        public void WriteXml(XmlWriter writer)
        {
            // Only the child elements are written here, since under IXmlSerializable the caller
            // writes the wrapper element that ReadXml later consumes. The order of these lines
            // must match ReadXml.
            XmlWriterExtension.WriteElementStringAsBoolean(writer, "CheckMonitoredItemId", XmlNs, CheckMonitoredItemId);
            XmlWriterExtension.WriteElementStringAsBoolean(writer, "RequireValidRevisedSamplingInterval", XmlNs, RequireValidRevisedSamplingInterval);
            XmlWriterExtension.WriteElementStringAsBoolean(writer, "RequireValidRevisedQueueSize", XmlNs, RequireValidRevisedQueueSize);
            XmlWriterExtension.WriteElementStringAsInt(writer, "RetrialDelay", XmlNs, RetrialDelay);
            XmlWriterExtension.WriteElementStringAsBoolean(writer, "SanitizeNotificationDataValue", XmlNs, SanitizeNotificationDataValue);
        }
    #endregion

    #region Protected Instance Methods

        /// <remarks>
        /// Used by the Equals() instance method.
        /// </remarks>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected bool MembersEqual([NotNull] UAClientMonitoredItemParameters other)
        {
            // Equals never passes null, but a derived class calling this method directly gets
            // ArgumentNullException.
            if (other == null)
                throw new ArgumentNullException("other");

            // The && chain stops at the first member that differs, and it compares the same five
            // members that GetHashCode combines.
            return
                (CheckMonitoredItemId == other.CheckMonitoredItemId &&
                RequireValidRevisedSamplingInterval == other.RequireValidRevisedSamplingInterval &&
                RequireValidRevisedQueueSize == other.RequireValidRevisedQueueSize &&
                RetrialDelay == other.RetrialDelay &&
                SanitizeNotificationDataValue == other.SanitizeNotificationDataValue);
        }
    #endregion
    }
}
