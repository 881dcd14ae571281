/*
 * Holds one tunable value, ServerDetach, the non-negative period for which a connection to the OPC
 * server is kept after a server object is detached, and exposes it to .NET, COM, designers and
 * serializers. The value starts at DefaultServerDetach and can be copied through the copy
 * constructor or CopyTo. Equals, GetHashCode and the equality operators compare instances by that
 * value. Each change made through the property setter raises PropertyChanged through lock-free
 * event accessors. ReadXml and WriteXml round-trip the value as one ServerDetach element in a
 * fixed namespace, and the explicit interface members forward COM calls to the ordinary members.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine
{

    /// <summary>
    /// Contains optimization parameters that reduce the load on the OPC server
    /// by keeping the connections open should they be soon needed again.
    /// </summary>
    [ComDefaultInterface(typeof(_EasyAEClientHoldPeriods))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Description(
        "Contains optimization parameters that reduce the load on the OPC server by "
         + "keeping the connections open should they be soon needed again."
    )]
    [Designable]
    [Guid("B0E4C376-C155-4431-94D1-C6E822E173AE")]
    [MembersFrom(typeof(_Parameters))]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Instances(typeof(EasyAEClientHoldPeriods))]
    [Instances("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.Engine.EasyAEClientHoldPeriodsInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [Serializable]
    public class EasyAEClientHoldPeriods : Parameters, _EasyAEClientHoldPeriods, INotifyPropertyChanged, IXmlSerializable
    {
        // The factory value of ServerDetach. The DefaultValue attribute on the property repeats
        // 10000 as a literal, so a change here must also be made there, or designers will treat
        // the wrong value as the default.
        public const int DefaultServerDetach = 10000;

    #region Standard implementation for an BriviNex EasyOPC class

        // Used by both ReadXml and WriteXml for the ServerDetach element. ReadElementContentAsInt
        // matches name and namespace exactly, so the two sides must keep the same string or
        // reading fails.
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.AlarmsAndEvents";

        // Excluded from binary serialization so subscribers are not serialized with the data. A
        // deserialized instance starts with no subscribers.
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        // Backing field for ServerDetach, initialized to the default so the parameterless
        // constructor needs no body.
        int _serverDetach = DefaultServerDetach;

        /// <summary>
        /// Default constructor.
        /// Users of the .NET (non-COM) API can also use the default initalizer as an alternative.
        /// </summary>
        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public EasyAEClientHoldPeriods()
        {
        // :EMPTY_CTOR:
        }

        /// <summary>
        /// A copy constructor.
        /// </summary>
        /// <param name="holdPeriods">Object to copy from.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public EasyAEClientHoldPeriods([NotNull] EasyAEClientHoldPeriods holdPeriods)
        {
            Contract.Requires<ArgumentNullException>(holdPeriods != null);
            _serverDetach = DefaultServerDetach;

        // Reads the source through its getter but writes the field directly, so the copy neither
        // re-checks the range nor raises PropertyChanged.
        _serverDetach = holdPeriods.ServerDetach;
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="clientHoldPeriods1">First object.</param>
        /// <param name="clientHoldPeriods2">Second object.</param>
        /// <returns>True if same.</returns>
        public static bool operator ==([CanBeNull] EasyAEClientHoldPeriods clientHoldPeriods1, [CanBeNull] EasyAEClientHoldPeriods clientHoldPeriods2)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(clientHoldPeriods1, clientHoldPeriods2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (ReferenceEquals(clientHoldPeriods1, null) || ReferenceEquals(clientHoldPeriods2, null))
            {
                return false;
            }

            // Return true if the fields match:
        return clientHoldPeriods1.Equals(clientHoldPeriods2);
        }

        /// <summary>
        /// Compares two objects for inequality.
        /// </summary>
        /// <param name="clientHoldPeriods1">First object.</param>
        /// <param name="clientHoldPeriods2">Second object.</param>
        /// <returns>True if different.</returns>
        public static bool operator !=([CanBeNull] EasyAEClientHoldPeriods clientHoldPeriods1, [CanBeNull] EasyAEClientHoldPeriods clientHoldPeriods2)
        {
            // Defined as the negation of ==, so the null rules match: two nulls are not different,
            // and a null and a non-null instance are.
            return !(clientHoldPeriods1 == clientHoldPeriods2);
        }

        /// <summary>Property with factory default instance of the object.</summary>
        [NotNull]
        public static EasyAEClientHoldPeriods Default
        {
            get
            {
                // Each read creates a new instance, so a caller can modify what it gets without
                // affecting any other caller's default.
                return new EasyAEClientHoldPeriods();
            }
        }

    #endregion

    #region EasyAEClientHoldPeriods.ServerDetach Property

        ///<summary>Gets or sets the value of property ServerDetach.</summary>
        /// <seealso cref="DefaultServerDetach" />
        [Description("After a server object is detached, connection to the OPC server will be maintained " +
            "at least for the time period specified here.")]
        [DefaultValue(10000)]
        [ValidValue(int.MaxValue)]
        [ValidValue(33333333)]
        [ValidValue(2222)]
        [ValidValue(1)]
        [ValidValue(0)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [PropertyBehavior(true)]
        [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        public int ServerDetach
        {
            get { return _serverDetach; }
            // Guards the value and raises the change notification only when the stored value
            // actually changes.
            set
            {
                // Negative values are rejected with ArgumentOutOfRangeException, for example -1 or
                // int.MinValue. Zero and int.MaxValue are accepted.
                Contract.Requires<ArgumentOutOfRangeException>(value >= 0);
                // Assigning the current value, for example 10000 on a fresh instance, changes
                // nothing and raises no event.
                if (value != _serverDetach)
                {
                    _serverDetach = value;
                    // Passes the name explicitly rather than relying on CallerMemberName.
                    OnPropertyChanged("ServerDetach");
                }
            }
        }

    #endregion

    #region Standard implementation for an BriviNex EasyOPC class

        /// <summary>
        /// Copies values of all properties to the target object.
        /// </summary>
        /// <param name="target">Target object.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyAEClientHoldPeriods target)
        {
            Contract.Requires<ArgumentNullException>(target != null);

        // Goes through the target's setter, so the target raises PropertyChanged only if its value
        // differs from this one.
        target.ServerDetach = ServerDetach;
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Null is never equal to an instance, which lets the == operator delegate here after
            // its own null checks.
            if (obj == null)
            {
                return false;
            }

            // Requires an exact runtime type match, so an instance of a derived type never equals
            // a base instance, even with the same ServerDetach.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            var items = (EasyAEClientHoldPeriods) obj;

            // Return true if the fields match:
        return items.ServerDetach == ServerDetach;
        }

        /// <summary>
        /// A hash function for the current object.
        /// </summary>
        public override int GetHashCode()
        {
            // Int32.GetHashCode returns the value itself, so an instance holding 10000 hashes to
            // 10000. The hash follows the current value, so instances that are equal hash alike.
            return ServerDetach.GetHashCode();
        }

    #endregion

    #region Implementation of INotifyPropertyChanged on header/footer

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free subscribe: reads the current delegate, builds the combined list and
                // publishes it only if no other thread changed the field in between.
                PropertyChangedEventHandler current = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    var combined = (PropertyChangedEventHandler) Delegate.Combine(previous, value);
                    // CompareExchange returns the value the field held. If that is not the
                    // snapshot, another add or remove won the race and the loop retries with the
                    // newer list.
                    current = Interlocked.CompareExchange(ref _propertyChanged, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                // Same compare-and-retry pattern as add. Removing a handler that was never added
                // leaves the list unchanged and ends the loop on the first pass.
                PropertyChangedEventHandler current = _propertyChanged;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    var reduced = (PropertyChangedEventHandler) Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange(ref _propertyChanged, reduced, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property that has changed.</param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged([CallerMemberName] [CanBeNull] string propertyName = null)
        {
            // Copies the field to a local so that a concurrent remove of the last handler cannot
            // null it between the check and the call.
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    #endregion

    #region Implementation of IXmlSerializable

        /// <summary>
        /// This method is reserved and should not be used.
        /// </summary>
        /// <returns>Always null.</returns>
        public XmlSchema GetSchema()
        {
            // IXmlSerializable expects null here. The XML shape is fixed by ReadXml and WriteXml.
            return null;
        }

        /// <summary>
        /// Deserializes an instance of this class from XML.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void ReadXml(XmlReader reader)
        {
            // Skips whitespace and other non-content nodes so the reader is positioned on the
            // wrapping element that the serializer writes around WriteXml's output.
            reader.MoveToContent();
            // Consumes the wrapper's start tag. The reader is then on the single ServerDetach
            // element that WriteXml produces.
            reader.ReadStartElement();

        // Throws if the next element has a different name or namespace or holds non-integer text.
        // Assigning through the property rejects negative numbers and raises PropertyChanged when
        // the value differs.
        ServerDetach = reader.ReadElementContentAsInt("ServerDetach", XmlNs);
            // Consumes the wrapper's end tag so the caller's reader continues after this object.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Serializes an instance of this class into XML format.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public void WriteXml(XmlWriter writer)
        {
            // Properties
        writer.WriteElementStringAsInt("ServerDetach", XmlNs, ServerDetach);
        }

    #endregion

    #region Explicit interface implementation

        string _EasyAEClientHoldPeriods.DisplayString
        {
            // COM clients receive whatever ToString returns for this instance.
            get { return ToString(); }
        }

        string _EasyAEClientHoldPeriods.StandardName
        {
            // Explicit interface members are reachable only through the interface, so the cast
            // routes the call to the _Parameters implementation.
            get { return ((_Parameters) this).StandardName; }
            set { ((_Parameters) this).StandardName = value; }
        }

        Type _EasyAEClientHoldPeriods.GetType()
        {
            // base.GetType is the non-virtual Object.GetType, so COM callers get the runtime type,
            // including any derived type.
            return base.GetType();
        }

    #endregion

    }
}
