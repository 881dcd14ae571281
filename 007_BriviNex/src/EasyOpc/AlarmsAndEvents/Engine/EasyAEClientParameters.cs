// Type: BriviNex.EasyOpc.AlarmsAndEvents.Engine.EasyAEClientParameters
namespace BriviNex.EasyOpc.AlarmsAndEvents.Engine {
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Drawing.Design;
    using System.Xml.Serialization;
    using System.Xml;
    using Microsoft.Win32;
    using BriviNex.BaseLib;
    using BriviNex.BaseLib.Testing;
    using BriviNex.BaseLib.Xml;
    using BriviNex.BaseLib.Annotations;
    using JetBrains.Annotations;
    using BriviNex.EasyOpc;
    using BriviNex.EasyOpc.Engine;
    #region Types
    /// <summary>
    /// Contains parameters that influence operations that target a specific OPC server a whole.
    /// </summary>
    [Description("Contains parameters that influence operations that target a specific OPC server a whole.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DesignableAttribute()]
    [ComDefaultInterface(typeof(_EasyAEClientParameters))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7D1BC998-198E-4F1C-90D0-CE06C3063486")]
    [Serializable()]
    [CLSCompliantAttribute(true)]
    [InstancesAttribute("BriviNex.EasyOpcClassicFactory.AlarmsAndEvents.Engine.EasyAEClientParametersInstances, BriviNex." +
        "EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddc" +
        "a41dacb409")]
    [InstancesAttribute(typeof(EasyAEClientParameters))]
    [MembersFrom(typeof(_EasyClientParameters))]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    public class EasyAEClientParameters : EasyClientParameters, _EasyAEClientParameters {
        #region Constants
        /// <summary>
        /// Default chunk size for browsing nodes. Both the field initializers and the constructor
        /// that takes a plain EasyClientParameters use it, and the BrowseNodesChunk property
        /// reports it as its DefaultValue.
        /// </summary>
        public const int DefaultBrowseNodesChunk = 100;
        /// <summary>
        /// Default for LinkCallbackQueueSize. Like the other defaults here, it lies within the
        /// range the matching setter accepts.
        /// </summary>
        public const int DefaultLinkCallbackQueueSize = 2000;
        /// <summary>
        /// Default for LinkRetrialPeriod. The property's Description gives the period in
        /// milliseconds.
        /// </summary>
        public const int DefaultLinkRetrialPeriod = 10000;
        public const int DefaultRequestQueueSize = 10000;
        public const int DefaultResponseQueueSize = 50000;
        #endregion
        #region Internal Constants
        /// <summary>
        /// XML namespace given to every element that ReadXmlElement and WriteXmlElement handle.
        /// Both methods must use this same value, or a written document cannot be read back.
        /// </summary>
        private const string XmlNs = 
            "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.AlarmsAndEvents.Engine";
        #endregion
        #region Constructors
        /// <summary>
        /// The body is empty because the field initializers have already set all five settings to
        /// their Default constants.
        /// </summary>
        public EasyAEClientParameters() {
        }

        /// <summary>
        /// Copies the settings held by the base class from the argument. The five alarms-and-events
        /// settings are set to their defaults, because a plain EasyClientParameters does not carry
        /// them.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public EasyAEClientParameters([NotNullAttribute()] EasyClientParameters clientParameters) : 
                base(clientParameters) {
            // The contract check runs after the base constructor has already received the
            // argument.
            Contract.Requires<ArgumentNullException>((clientParameters != null), "clientParameters");
            _browseNodesChunk = DefaultBrowseNodesChunk;
            _linkCallbackQueueSize = DefaultLinkCallbackQueueSize;
            _linkRetrialPeriod = DefaultLinkRetrialPeriod;
            _requestQueueSize = DefaultRequestQueueSize;
            _responseQueueSize = DefaultResponseQueueSize;
        }

        /// <summary>
        /// Copy constructor. It first chains to the EasyClientParameters overload, which copies the
        /// base settings and sets the five defaults. It then overwrites those defaults with the
        /// source's values, so the new instance ends up matching the source in full.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public EasyAEClientParameters([NotNullAttribute()] EasyAEClientParameters clientParameters) : 
                this(((EasyClientParameters)(clientParameters))) {
            Contract.Requires<ArgumentNullException>((clientParameters != null), "clientParameters");
            // The copy assigns the fields directly rather than going through the setters. So no
            // range check runs here and no change notification is raised.
            _browseNodesChunk = clientParameters.BrowseNodesChunk;
            _linkCallbackQueueSize = clientParameters.LinkCallbackQueueSize;
            _linkRetrialPeriod = clientParameters.LinkRetrialPeriod;
            _requestQueueSize = clientParameters.RequestQueueSize;
            _responseQueueSize = clientParameters.ResponseQueueSize;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// The default EasyAEClientParameters instance.
        /// </summary>
        [NotNullAttribute()]
        public static EasyAEClientParameters Default {
            // Each read builds a new instance, so a caller that changes the result does not affect
            // other callers or later reads of Default.
            get {
                return new EasyAEClientParameters();
            }
        }
        #endregion
        #region Public Operators
        /// <summary>
        /// Null-aware equality. Two null references compare equal. A null and a non-null reference
        /// compare unequal. Otherwise the result comes from Equals, which requires the same runtime
        /// type and equal members.
        /// </summary>
        public static bool operator ==([CanBeNullAttribute()] EasyAEClientParameters clientParameters1, 
                [CanBeNullAttribute()] EasyAEClientParameters clientParameters2)
        {
            // Checking reference identity first covers both the same-object case and the both-null
            // case, before anything is dereferenced.
            if (Object.ReferenceEquals(clientParameters1, clientParameters2)) {
                return true;
            }
            // Once both are known not to be the same reference, exactly one null means they
            // differ. This also keeps Equals from being called on a null left operand.
            if ((Object.ReferenceEquals(clientParameters1, null) 
                        || Object.ReferenceEquals(clientParameters2, null))) {
                return false;
            }
            return clientParameters1.Equals(clientParameters2);
        }

        public static bool operator !=([CanBeNullAttribute()] EasyAEClientParameters clientParameters1, 
                [CanBeNullAttribute()] EasyAEClientParameters clientParameters2)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return !(clientParameters1 == clientParameters2);
        }
        #endregion
        #region Public Instance Properties
        /// <summary>
        /// The ValidValue and InvalidValue lists match the setter's rule: 1 and above are listed as
        /// valid, and 0, -1 and int.MinValue as invalid.
        /// </summary>
        [ValidValueAttribute(int.MaxValue)]
        [InvalidValueAttribute(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValueAttribute(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValueAttribute(33333333)]
        [InvalidValueAttribute(0, typeof(ArgumentOutOfRangeException))]
        [PropertyBehaviorAttribute(true)]
        [ValidValueAttribute(2222)]
        [ValidValueAttribute(1)]
        [DefaultValue(DefaultRequestQueueSize)]
        [Description("The maximum number of requests in a global queue.")]
        public int RequestQueueSize {
            get {
                return _requestQueueSize;
            }
            set {
                // The contract demands at least one request slot. A value of 0 or less is rejected
                // with ArgumentOutOfRangeException wherever the contract is enforced.
                Contract.Requires<ArgumentOutOfRangeException>((value >= 1));
                // Setting the current value again returns early, so OnPropertyChanged is called
                // only when the value really changes.
                if (value == _requestQueueSize) {
                    return;
                }
                _requestQueueSize = value;
                OnPropertyChanged("RequestQueueSize");
            }
        }

        /// <summary>
        /// Same rules as RequestQueueSize: values of 1 and above are accepted, and a change calls
        /// OnPropertyChanged with the property name.
        /// </summary>
        [DefaultValue(DefaultLinkCallbackQueueSize)]
        [ValidValueAttribute(int.MaxValue)]
        [ValidValueAttribute(33333333)]
        [Description("Size of the internal queue that holds callback data from the OPC server.")]
        [InvalidValueAttribute(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValueAttribute(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValueAttribute(0, typeof(ArgumentOutOfRangeException))]
        [PropertyBehaviorAttribute(true)]
        [ValidValueAttribute(1)]
        [ValidValueAttribute(2222)]
        public int LinkCallbackQueueSize {
            get {
                return _linkCallbackQueueSize;
            }
            set {
                // A callback queue of zero size is refused. The lower bound is 1, matching the
                // listed invalid values 0, -1 and int.MinValue.
                Contract.Requires<ArgumentOutOfRangeException>((value >= 1));
                if (value == _linkCallbackQueueSize) {
                    return;
                }
                _linkCallbackQueueSize = value;
                OnPropertyChanged("LinkCallbackQueueSize");
            }
        }

        /// <summary>
        /// Same minimum of 1 and the same change-only notification as the other queue sizes. The
        /// default is the largest of the five.
        /// </summary>
        [ValidValueAttribute(33333333)]
        [ValidValueAttribute(int.MaxValue)]
        [InvalidValueAttribute(-1, typeof(ArgumentOutOfRangeException))]
        [ValidValueAttribute(2222)]
        [Description("The maximum number of responses in a global queue.")]
        [InvalidValueAttribute(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [DefaultValue(DefaultResponseQueueSize)]
        [InvalidValueAttribute(0, typeof(ArgumentOutOfRangeException))]
        [PropertyBehaviorAttribute(true)]
        [ValidValueAttribute(1)]
        public int ResponseQueueSize {
            get {
                return _responseQueueSize;
            }
            set {
                // Rejects 0 and negative response queue sizes under the contract.
                Contract.Requires<ArgumentOutOfRangeException>((value >= 1));
                if (value == _responseQueueSize) {
                    return;
                }
                _responseQueueSize = value;
                OnPropertyChanged("ResponseQueueSize");
            }
        }

        /// <summary>
        /// Chunk size for browse calls. As with the queue sizes, the setter requires at least 1,
        /// since a chunk of zero nodes would make no progress.
        /// </summary>
        [ValidValueAttribute(1)]
        [Description("Number of nodes requested in one call when browsing for OPC areas o" +
            "r sources.")]
        [InvalidValueAttribute(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [InvalidValueAttribute(-1, typeof(ArgumentOutOfRangeException))]
        [ValidValueAttribute(33333333)]
        [ValidValueAttribute(int.MaxValue)]
        [DefaultValue(DefaultBrowseNodesChunk)]
        [ValidValueAttribute(2222)]
        [PropertyBehaviorAttribute(true)]
        [InvalidValueAttribute(0, typeof(ArgumentOutOfRangeException))]
        public int BrowseNodesChunk {
            get {
                return _browseNodesChunk;
            }
            set {
                // Values below 1 break the contract. For example, 0 raises
                // ArgumentOutOfRangeException, while 1 is accepted and then browses one node per
                // call.
                Contract.Requires<ArgumentOutOfRangeException>((value >= 1));
                if (value == _browseNodesChunk) {
                    return;
                }
                _browseNodesChunk = value;
                OnPropertyChanged("BrowseNodesChunk");
            }
        }

        /// <summary>
        /// Unlike the other four settings, the retrial period accepts 0, which is why 0 appears
        /// among the valid values here. Only negative values are listed as invalid.
        /// </summary>
        [ValidValueAttribute(0)]
        [InvalidValueAttribute(-1, typeof(ArgumentOutOfRangeException))]
        [PropertyBehaviorAttribute(true)]
        [ValidValueAttribute(int.MaxValue)]
        [InvalidValueAttribute(int.MinValue, typeof(ArgumentOutOfRangeException))]
        [ValidValueAttribute(1)]
        [ValidValueAttribute(2222)]
        [ValidValueAttribute(33333333)]
        [DefaultValue(DefaultLinkRetrialPeriod)]
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicD" +
            "esign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [Description("Link retrial period. Number of milliseconds.")]
        public int LinkRetrialPeriod {
            get {
                return _linkRetrialPeriod;
            }
            set {
                // The lower bound is 0 rather than 1. For example, 0 is stored and notified, while
                // -1 fails the contract.
                Contract.Requires<ArgumentOutOfRangeException>((value >= 0));
                if (value == _linkRetrialPeriod) {
                    return;
                }
                _linkRetrialPeriod = value;
                OnPropertyChanged("LinkRetrialPeriod");
            }
        }
        #endregion
        #region Public Instance Methods
        /// <summary>
        /// Copies every setting into an existing target instead of creating a new object. The base
        /// settings are copied first, then the five alarms-and-events settings.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNullAttribute()] EasyAEClientParameters target) {
            Contract.Requires<ArgumentNullException>((target != null), "target");
            // The base part is copied before the derived values, so the base copy cannot overwrite
            // them afterwards.
            base.CopyTo(target);
            // The values go through the target's setters, so the target checks their ranges and
            // raises change notifications only for values that differ from its own.
            target.BrowseNodesChunk = BrowseNodesChunk;
            target.LinkCallbackQueueSize = LinkCallbackQueueSize;
            target.LinkRetrialPeriod = LinkRetrialPeriod;
            target.RequestQueueSize = RequestQueueSize;
            target.ResponseQueueSize = ResponseQueueSize;
        }
        #endregion
        #region Public Instance Methods - Overridden
        /// <summary>
        /// Requires the exact same runtime type, so a derived-class instance never equals an
        /// EasyAEClientParameters instance. This keeps the comparison symmetric.
        /// </summary>
        public override bool Equals([CanBeNullAttribute()] object obj) {
            if (((obj == null) 
                        || (this.GetType() != obj.GetType()))) {
                return false;
            }
            // This cast always succeeds, because the type check above guarantees that obj's
            // runtime type is this instance's type.
            return this.MembersEqual(((EasyAEClientParameters)(obj)));
        }

        /// <summary>
        /// Mixes the base hash with the five settings through XOR. Instances that Equals treats as
        /// equal therefore produce the same hash, as long as the base hash follows the base
        /// members.
        /// </summary>
        public override int GetHashCode() {
            // Int32.GetHashCode returns the value itself. With the defaults, the two 10000 values
            // (link retrial period and request queue size) cancel under XOR, leaving the base hash
            // XOR 100, 2000 and 50000.
            return ((((base.GetHashCode() ^ BrowseNodesChunk.GetHashCode()) 
                        ^ LinkCallbackQueueSize.GetHashCode()) 
                        ^ LinkRetrialPeriod.GetHashCode()) 
                        ^ RequestQueueSize.GetHashCode()) 
                        ^ ResponseQueueSize.GetHashCode();
        }
        #endregion
        #region Internal Explicit Interface Properties
        /// <summary>
        /// Interface members are implemented explicitly, so they are reached only through the
        /// _EasyAEClientParameters interface. This one returns the same text as ToString.
        /// </summary>
        string _EasyAEClientParameters.DisplayString {
            get {
                return this.ToString();
            }
        }

        /// <summary>
        /// Forwards both get and set to this instance's _Parameters implementation, so either
        /// interface reads and writes the same standard name.
        /// </summary>
        string _EasyAEClientParameters.StandardName {
            get {
                return ((_Parameters)this).StandardName;
            }
            set {
                ((_Parameters)this).StandardName = value;
            }
        }

        /// <summary>
        /// Forwards to the _EasyClientParameters implementation of ExecutionContext on this same
        /// object, so no separate value is stored here.
        /// </summary>
        [Description("Indicates execution contexts in which the OPC server object is to be run.")]
        int _EasyAEClientParameters.ExecutionContext {
            get {
                return ((_EasyClientParameters)this).ExecutionContext;
            }
            set {
                ((_EasyClientParameters)this).ExecutionContext = value;
            }
        }
        #endregion
        #region Internal Explicit Interface Methods
        /// <summary>
        /// Gives interface clients the runtime type. Because base.GetType is Object.GetType, the
        /// result is the actual derived type, not always EasyAEClientParameters.
        /// </summary>
        Type _EasyAEClientParameters.GetType() {
            return base.GetType();
        }
        #endregion
        #region Protected Instance Methods
        /// <summary>
        /// Field-by-field comparison used by Equals. The base members are compared first, and the
        /// &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected bool MembersEqual([NotNullAttribute()] EasyAEClientParameters clientParameters) {
            // Equals never passes null here, because it has already rejected null and mismatched
            // types before calling.
            Contract.Requires<ArgumentNullException>((clientParameters != null), "clientParameters");
            // The order matters only for speed: any failing comparison skips the rest, and the
            // result is true only when the base members and all five settings are equal.
            return (((((base.MembersEqual(clientParameters) 
                        && (clientParameters.BrowseNodesChunk == BrowseNodesChunk)) 
                        && (clientParameters.LinkCallbackQueueSize == LinkCallbackQueueSize)) 
                        && (clientParameters.LinkRetrialPeriod == LinkRetrialPeriod)) 
                        && (clientParameters.RequestQueueSize == RequestQueueSize)) 
                        && (clientParameters.ResponseQueueSize == ResponseQueueSize));
        }

        /// <summary>
        /// Reads the derived settings after the base class has consumed its own elements, so the
        /// reader is positioned at BrowseNodesChunk when this code continues.
        /// </summary>
        protected override void ReadXmlElement(XmlReader reader) {
            Contract.Requires<ArgumentNullException>((reader != null), "reader");
            base.ReadXmlElement(reader);
            // ReadElementContentAsInt reads the current element and moves past it. The five names
            // must therefore appear in exactly the order WriteXmlElement emits them, in the XmlNs
            // namespace, or the read fails.
            BrowseNodesChunk = reader.ReadElementContentAsInt("BrowseNodesChunk", XmlNs);
            LinkCallbackQueueSize = reader.ReadElementContentAsInt("LinkCallbackQueueSize", XmlNs);
            // Values are assigned through the setters, so out-of-range XML fails the same
            // contracts as code would. For example, a RequestQueueSize of 0 would be refused.
            LinkRetrialPeriod = reader.ReadElementContentAsInt("LinkRetrialPeriod", XmlNs);
            RequestQueueSize = reader.ReadElementContentAsInt("RequestQueueSize", XmlNs);
            ResponseQueueSize = reader.ReadElementContentAsInt("ResponseQueueSize", XmlNs);
        }

        /// <summary>
        /// Writes the base elements first, then the five settings in a fixed order that
        /// ReadXmlElement expects.
        /// </summary>
        protected override void WriteXmlElement(XmlWriter writer) {
            Contract.Requires<ArgumentNullException>((writer != null), "writer");
            base.WriteXmlElement(writer);
            // Each setting is written as an integer element in XmlNs. The element names and their
            // order here must stay the same as in ReadXmlElement.
            XmlWriterExtension.WriteElementStringAsInt(writer, "BrowseNodesChunk", XmlNs, BrowseNodesChunk);
            XmlWriterExtension.WriteElementStringAsInt(writer, "LinkCallbackQueueSize", XmlNs, LinkCallbackQueueSize);
            XmlWriterExtension.WriteElementStringAsInt(writer, "LinkRetrialPeriod", XmlNs, LinkRetrialPeriod);
            XmlWriterExtension.WriteElementStringAsInt(writer, "RequestQueueSize", XmlNs, RequestQueueSize);
            XmlWriterExtension.WriteElementStringAsInt(writer, "ResponseQueueSize", XmlNs, ResponseQueueSize);
        }
        #endregion
        #region Fields
        /// <summary>
        /// The backing fields start at the Default constants. The parameterless constructor
        /// therefore yields default settings without running any setter or raising notifications.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _browseNodesChunk = DefaultBrowseNodesChunk;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _linkCallbackQueueSize = DefaultLinkCallbackQueueSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _linkRetrialPeriod = DefaultLinkRetrialPeriod;
        /// <summary>
        /// Holds the request queue size. Through the setter it stays at 1 or more, but the copy
        /// constructor assigns it directly from the source instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _requestQueueSize = DefaultRequestQueueSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _responseQueueSize = DefaultResponseQueueSize;
        #endregion
    }
    #endregion
}
