using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Threading.Utilities;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.Engine
{
    /// <summary>
    /// Contains parameters that influence operations that target a specific OPC server a whole.
    /// </summary>
    [PublicAPI]
    [Serializable]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Description("Contains parameters that influence operations that target a specific OPC server a whole.")]
    [ComVisible(true)]
    [Guid("119D4E99-AD6E-4AF6-939D-FC2389243384")]
    [Instances("BriviNex.EasyOpcClassicFactory.Engine.EasyClientParametersInstances, BriviNex.EasyOpcClassicFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Instances(typeof(EasyClientParameters))]
    [BriviNex.BaseLib.Annotations.MembersFrom(typeof(_Parameters))]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [ComDefaultInterface(typeof(_EasyClientParameters))]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    [BriviNex.BaseLib.Annotations.Designable]
    [ClassInterface(ClassInterfaceType.None)]
    [CLSCompliant(true)]
    public class EasyClientParameters : Parameters, _EasyClientParameters, INotifyPropertyChanged, IXmlSerializable
    {
        #region Constant and Static Fields

        /// <summary>
        /// See <see cref="ClientReconnectDelay"/>.
        /// </summary>
        public const int DefaultClientReconnectDelay = 10000;

        /// <summary>
        /// See <see cref="ExecutionContext"/>.
        /// </summary>
        public const int DefaultExecutionContext = 23;

        /// <summary>
        /// See <see cref="ServerFailedReconnectDelay"/>.
        /// </summary>
        public const int DefaultServerFailedReconnectDelay = 10000;

        /// <summary>
        /// See <see cref="ServerShutdownReconnectDelay"/>.
        /// </summary>
        public const int DefaultServerShutdownReconnectDelay = 10000;

        /// <summary>
        /// See <see cref="ServerStatusCheckPeriod"/>.
        /// </summary>
        public const int DefaultServerStatusCheckPeriod = 15000;

        /// <summary>
        /// See <see cref="TurnOffActivationSecurity"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        public const bool DefaultTurnOffActivationSecurity = false;

        /// <summary>
        /// See <see cref="TurnOffCallSecurity"/>.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        public const bool DefaultTurnOffCallSecurity = false;

        /// <summary>
        /// See <see cref="UseCustomSecurity"/>.
        /// </summary>
        public const bool DefaultUseCustomSecurity = true;

        /// <summary>
        /// The namespace used for serialization.
        /// </summary>
        private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.Engine";

        #endregion
        #region Instance Fields

        /// <summary>
        /// Event handling delegate.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// See <see cref="TurnOffActivationSecurity" />.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _turnOffActivationSecurity = DefaultTurnOffActivationSecurity;

        /// <summary>
        /// See <see cref="TurnOffCallSecurity" />.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _turnOffCallSecurity = DefaultTurnOffCallSecurity;

        // Milliseconds; the setter keeps this at zero or above.
        private int _clientReconnectDelay = DefaultClientReconnectDelay;

        /// <summary>
        /// See <see cref="ExecutionContext" />.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _executionContext = DefaultExecutionContext;

        // Milliseconds; the setter keeps this at zero or above.
        private int _serverFailedReconnectDelay = DefaultServerFailedReconnectDelay;

        // Milliseconds; the setter keeps this at zero or above.
        private int _serverShutdownReconnectDelay = DefaultServerShutdownReconnectDelay;

        // Milliseconds; the setter rejects 0, while -1 is listed as valid.
        private int _serverStatusCheckPeriod = DefaultServerStatusCheckPeriod;

        /// <summary>
        /// See <see cref="UseCustomSecurity" />.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _useCustomSecurity = DefaultUseCustomSecurity;

        #endregion
        #region Constructors and Destructor

        /// <summary>
        /// Default constructor; initializes the object to default values.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SecuritySafeCritical]
        public EasyClientParameters()
        {
        }

        /// <summary>
        /// Copy constructor; with initialization from another object.
        /// </summary>
        /// <param name="clientParameters">Source <see cref="EasyClientParameters"/> object.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Security", "CA2122:DoNotIndirectlyExposeMethodsWithLinkDemands")]
        public EasyClientParameters([NotNull] EasyClientParameters clientParameters)
            : this()
        {
            // This null check runs after the chained default constructor, so the fields already
            // hold their defaults when it throws.
            if (clientParameters == null)
                throw new ArgumentNullException(nameof(clientParameters));
            // EndContractBlock marks the preceding if-throw as a precondition for Code Contracts
            // tooling. It does not change run-time behaviour.
            Contract.EndContractBlock();

            // Fields are assigned directly, bypassing the setters. The source's values already
            // passed its own setters, and a new instance has no PropertyChanged subscribers to
            // notify.
            _clientReconnectDelay = clientParameters.ClientReconnectDelay;
            _executionContext = clientParameters.ExecutionContext;
            _serverFailedReconnectDelay = clientParameters.ServerFailedReconnectDelay;
            _serverShutdownReconnectDelay = clientParameters.ServerShutdownReconnectDelay;
            _serverStatusCheckPeriod = clientParameters.ServerStatusCheckPeriod;
            _turnOffActivationSecurity = clientParameters.TurnOffActivationSecurity;
            _turnOffCallSecurity = clientParameters.TurnOffCallSecurity;
            _useCustomSecurity = clientParameters.UseCustomSecurity;
        }

        #endregion
        #region Operator overloads

        /// <summary>
        /// Indicates whether two specified objects are equal.
        /// </summary>
        /// <param name="clientParameters1">The first object to compare. Can be <b>null</b>.</param>
        /// <param name="clientParameters2">The second object to compare. Can be <b>null</b>.</param>
        /// <returns>
        /// <b>true</b> if the objects are equal; otherwise, <b>false</b>.
        /// </returns>
        public static bool operator ==([CanBeNull] EasyClientParameters clientParameters1,
            [CanBeNull] EasyClientParameters clientParameters2)
        {
            // ReferenceEquals avoids calling this operator recursively. Two null references, or
            // the same instance twice, compare equal here.
            if (ReferenceEquals(clientParameters1, clientParameters2))
                return true;

            // Exactly one side is null at this point, so they differ. This check also keeps Equals
            // from being called on a null reference.
            if (ReferenceEquals(clientParameters1, null) || ReferenceEquals(clientParameters2, null))
                return false;

            // Equals adds the exact-type rule on top of the member comparison.
            return clientParameters1.Equals(clientParameters2);
        }

        /// <summary>
        /// Indicates whether two specified objects are not equal.
        /// </summary>
        /// <param name="clientParameters1"> The first object to compare. Can be <b>null</b>.</param>
        /// <param name="clientParameters2"> The second object to compare. Can be <b>null</b>.</param>
        /// <returns>
        /// <b>true</b> if the objects are not equal; otherwise, <b>false</b>.
        /// </returns>
        public static bool operator !=([CanBeNull] EasyClientParameters clientParameters1,
            [CanBeNull] EasyClientParameters clientParameters2)
        {
            // Defined through == so that both operators always agree, including for null
            // arguments.
            return !(clientParameters1 == clientParameters2);
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Client reconnect delay; number of milliseconds.
        /// </summary>
        [Description("Client reconnect delay. Number of milliseconds.")]
        [DefaultValue(DefaultClientReconnectDelay)]
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        public int ClientReconnectDelay
        {
            get { return _clientReconnectDelay; }
            set
            {
                // Zero is allowed, so the range is 0 through Int32.MaxValue.
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));
                Contract.EndContractBlock();

                // Assigning the current value is a no-op and raises no PropertyChanged event. This
                // holds in every setter of this class.
                if (value == _clientReconnectDelay)
                    return;
                _clientReconnectDelay = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Indicates execution contexts in which the OPC server object is to be run.
        /// </summary>
        [Description("Indicates execution contexts in which the OPC server object is to be run.")]
        [DefaultValue(DefaultExecutionContext)]
        [SuppressMessage("Microsoft.Interoperability", "CA1406:AvoidInt64ArgumentsForVB6Clients")]
        [PropertyBehavior(true)]
        [ValidValue(0L)]
        [ValidValue(1L)]
        [ValidValue(4294967295L)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(-9223372036854775808L, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(4294967296L, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(9223372036854775807L, typeof(ArgumentOutOfRangeException))]
        public long ExecutionContext
        {
            get { return _executionContext; }
            set
            {
                // The range is 0 through UInt32.MaxValue. For example, 4294967295 is accepted and
                // 4294967296 throws. The value is kept in a long so that the full unsigned 32-bit
                // range fits.
                if (value < 0 || value > UInt32.MaxValue)
                    throw new ArgumentOutOfRangeException(nameof(value));
                Contract.EndContractBlock();

                if (value == _executionContext)
                    return;
                _executionContext = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Server failed reconnect delay; number of milliseconds.
        /// </summary>
        [Description("Server failed reconnect delay. Number of milliseconds.")]
        [DefaultValue(DefaultServerFailedReconnectDelay)]
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        public int ServerFailedReconnectDelay
        {
            get { return _serverFailedReconnectDelay; }
            set
            {
                // Same rule as ClientReconnectDelay: zero or above, up to Int32.MaxValue.
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));
                Contract.EndContractBlock();

                if (value == _serverFailedReconnectDelay)
                    return;
                _serverFailedReconnectDelay = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Server shutdown reconnect delay; number of milliseconds.
        /// </summary>
        [Description("Server shutdown reconnect delay. Number of milliseconds.")]
        [DefaultValue(DefaultServerShutdownReconnectDelay)]
        [Editor("BriviNex.EasyOpc.Design.OpcMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [ValidValue(0)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        public int ServerShutdownReconnectDelay
        {
            get { return _serverShutdownReconnectDelay; }
            set
            {
                // Same rule as ClientReconnectDelay: zero or above, up to Int32.MaxValue.
                if (value < 0)
                    throw new ArgumentOutOfRangeException(nameof(value));
                Contract.EndContractBlock();

                if (value == _serverShutdownReconnectDelay)
                    return;
                _serverShutdownReconnectDelay = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Server status check period; number of milliseconds.
        /// </summary>
        [Description("Server status check period. Number of milliseconds.")]
        [DefaultValue(DefaultServerStatusCheckPeriod)]
        [Editor("BriviNex.EasyOpc.Design.OpcNonZeroMillisecondsInt32Editor, BriviNex.EasyOpcClassicDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
        [PropertyBehavior(true)]
        [ValidValue(-1)]
        [ValidValue(1)]
        [ValidValue(2222)]
        [ValidValue(33333333)]
        [ValidValue(int.MaxValue)]
        [InvalidValue(0, typeof(ArgumentOutOfRangeException))]
        [InvalidValue(int.MinValue, typeof(ArgumentOutOfRangeException))]
        public int ServerStatusCheckPeriod
        {
            get { return _serverStatusCheckPeriod; }
            set
            {
                // The attributes above list -1 and positive values as valid, and 0 and
                // Int32.MinValue as invalid. Deciding which values pass is left to
                // TimeoutUtilities.
                if (!TimeoutUtilities.IsNonzeroTimeout(value))
                    throw new ArgumentOutOfRangeException(nameof(value));
                Contract.EndContractBlock();

                if (value == _serverStatusCheckPeriod)
                    return;
                _serverStatusCheckPeriod = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Indicates that activation security should be turned off when the OPC server object is created.
        /// </summary>
        [Description("Indicates that activation security should be turned off when the OPC server object is created.")]
        [DefaultValue(DefaultTurnOffActivationSecurity)]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [PropertyBehavior(true)]
        [ValidValue(true)]
        [ValidValue(false)]
        public bool TurnOffActivationSecurity
        {
            get { return _turnOffActivationSecurity; }
            set
            {
                // The boolean switches have no invalid values, so only the change check applies.
                if (value == _turnOffActivationSecurity)
                    return;

                _turnOffActivationSecurity = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Sets the authentication level for COM object access to <b>None</b>.
        /// </summary>
        [Description("Sets the authentication level for COM object access to None.")]
        [DefaultValue(DefaultTurnOffCallSecurity)]
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly")]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool TurnOffCallSecurity
        {
            get { return _turnOffCallSecurity; }
            set
            {
                if (value == _turnOffCallSecurity)
                    return;
                _turnOffCallSecurity = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Indicates that custom security settings should be used for COM object access.
        /// </summary>
        [Description("Indicates that custom security settings should be used for COM object access.")]
        [DefaultValue(DefaultUseCustomSecurity)]
        [PropertyBehavior(true)]
        [ValidValue(false)]
        [ValidValue(true)]
        public bool UseCustomSecurity
        {
            get { return _useCustomSecurity; }
            set
            {
                if (value == _useCustomSecurity)
                    return;

                _useCustomSecurity = value;
                OnPropertyChanged();
            }
        }

        #endregion
        #region Event Declarations

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [Description("Occurs when a property value changes.")]
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // This snapshot is the starting point for the compare-and-swap loop below.
                PropertyChangedEventHandler current = _propertyChanged;
                PropertyChangedEventHandler expected;
                do
                {
                    expected = current;
                    var combined = (PropertyChangedEventHandler)Delegate.Combine(expected, value);
                    // CompareExchange installs the combined delegate only if the field still holds
                    // the snapshot it was built from. If another thread changed the field in
                    // between, the loop rebuilds from the new value, so no concurrent subscription
                    // is lost.
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, combined, expected);
                } while (current != expected);
            }
            remove
            {
                PropertyChangedEventHandler current = _propertyChanged;
                PropertyChangedEventHandler expected;
                do
                {
                    expected = current;
                    // Delegate.Remove returns the list unchanged when the handler is not in it.
                    // Removing a handler that was never added still ends the loop after one pass.
                    var removed = (PropertyChangedEventHandler)Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _propertyChanged, removed, expected);
                } while (current != expected);
            }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Copies all the parameters from the current object to the target object.
        /// </summary>
        /// <param name="target">Target object to which values should be copied.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public void CopyTo([NotNull] EasyClientParameters target)
        {
            if (target == null)
                throw new ArgumentNullException(nameof(target));
            Contract.EndContractBlock();

            // Copying goes through the setters. The target re-validates each value and raises
            // PropertyChanged only for the properties whose values actually differ.
            target.ClientReconnectDelay = ClientReconnectDelay;
            target.ExecutionContext = ExecutionContext;
            target.ServerFailedReconnectDelay = ServerFailedReconnectDelay;
            target.ServerShutdownReconnectDelay = ServerShutdownReconnectDelay;
            target.ServerStatusCheckPeriod = ServerStatusCheckPeriod;
            target.TurnOffActivationSecurity = TurnOffActivationSecurity;
            target.TurnOffCallSecurity = TurnOffCallSecurity;
            target.UseCustomSecurity = UseCustomSecurity;
        }

        /// <summary>
        /// Determines whether the specified <see cref="Object"/> instance is considered equal to this instance. 
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> instance to compare to this instance of <see cref="EasyClientParameters"/>.</param>
        /// <returns>
        /// <b>true</b> if the specified <see cref="Object"/> is equal to this instance; otherwise, <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Runtime types must match exactly. A derived instance is never equal to a base
            // instance even with identical values, which keeps the comparison symmetric.
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;

            // The type check above guarantees this cast succeeds and that the argument is not
            // null.
            return MembersEqual((EasyClientParameters) obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>Hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // ReSharper disable NonReadonlyFieldInGetHashCode

            return ClientReconnectDelay.GetHashCode()
                ^ ExecutionContext.GetHashCode()
                ^ ServerFailedReconnectDelay.GetHashCode()
                ^ ServerShutdownReconnectDelay.GetHashCode()
                ^ ServerStatusCheckPeriod.GetHashCode()
                ^ TurnOffActivationSecurity.GetHashCode()
                ^ TurnOffCallSecurity.GetHashCode()
                ^ UseCustomSecurity.GetHashCode()
                ;

            // ReSharper restore NonReadonlyFieldInGetHashCode
        }

        /// <summary>
        /// Returns a schema that describes the serialized XML representation of the object.
        /// </summary>
        /// <returns>An <see cref="T:System.Xml.Schema.XmlSchema"/> that describes the serialized XML representation of the object that is produced by the <see cref="M:System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)"/> method and consumed by the <see cref="M:System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)"/> method.</returns>
        public virtual XmlSchema GetSchema()
        {
            // Null is the conventional return value here. The XML shape is fixed by
            // WriteXmlElement and ReadXmlElement.
            return null;
        }

        /// <summary>
        /// Generates an object from its XML representation.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized.</param>
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public virtual void ReadXml(XmlReader reader)
        {
            // MoveToContent skips any declaration or whitespace. ReadStartElement then consumes
            // the wrapper element, which WriteXml never writes itself. The wrapper must contain
            // all eight child elements before its end tag.
            reader.MoveToContent();
            // Fails if the current node is not an element, for example on an empty input.
            reader.ReadStartElement();
            ReadXmlElement(reader);
            // Consumes the wrapper's end tag. Any element left unread before it makes this call
            // throw.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Converts an object into its XML representation.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
        public virtual void WriteXml(XmlWriter writer)
        {
            // Only the child elements are written. Under IXmlSerializable the caller writes the
            // wrapper element, and ReadXml expects that wrapper.
            WriteXmlElement(writer);
        }

        #endregion
        #region Explicitly Implemented Interface Members

        // Read-only, with no backing field.
        string _EasyClientParameters.DisplayString
        {
            // COM clients get the same text as ToString.
            get { return ToString(); }
        }

        string _EasyClientParameters.StandardName
        {
            // Forwards to the _Parameters interface member, so both COM interfaces read and write
            // one shared value.
            get { return ((_Parameters)this).StandardName; }
            set { ((_Parameters)this).StandardName = value; }
        }

        // The int form is what COM clients see in place of the long property.
        [Description("Indicates execution contexts in which the OPC server object is to be run.")]
        int _EasyClientParameters.ExecutionContext
        {
            // COM callers see ExecutionContext as a signed int, so the unchecked cast reinterprets
            // the low 32 bits. Values above Int32.MaxValue come out negative: 4294967295 is
            // returned as -1, and 2147483648 as -2147483648.
            get { return unchecked((int) ExecutionContext); }
            // The uint cast reverses the getter's reinterpretation, so -1 is stored as 4294967295.
            // Every int maps into 0..UInt32.MaxValue, so this path never trips the range check in
            // the ExecutionContext setter.
            set { ExecutionContext = (uint) value; }
        }

        // Lets COM clients obtain the runtime type through the interface.
        Type _EasyClientParameters.GetType()
        {
            return GetType();
        }

        #endregion
        #region Protected Methods

        /// <summary>
        /// Indicates whether the members of this parameter set are equal to the members of the specified parameter set.
        /// </summary>
        /// <param name="clientParameters">The parameter set to compare with the current parameter set.</param>
        /// <returns>
        /// <b>true</b> if the parameter sets are equal; otherwise, <b>false</b>.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        protected bool MembersEqual([NotNull] EasyClientParameters clientParameters)
        {
            // Equals never reaches this with null. The check guards direct calls from derived
            // types.
            if (clientParameters == null)
                throw new ArgumentNullException(nameof(clientParameters));
            Contract.EndContractBlock();

            // These are the same eight properties combined in GetHashCode. Adding a property to
            // one place without the other breaks the link between equality and hashing.
            return clientParameters.ClientReconnectDelay == ClientReconnectDelay
                && clientParameters.ExecutionContext == ExecutionContext
                && clientParameters.ServerFailedReconnectDelay == ServerFailedReconnectDelay
                && clientParameters.ServerShutdownReconnectDelay == ServerShutdownReconnectDelay
                && clientParameters.ServerStatusCheckPeriod == ServerStatusCheckPeriod
                && clientParameters.TurnOffActivationSecurity == TurnOffActivationSecurity
                && clientParameters.TurnOffCallSecurity == TurnOffCallSecurity
                && clientParameters.UseCustomSecurity == UseCustomSecurity
                ;
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        protected virtual void OnPropertyChanged([CallerMemberName] [CanBeNull] string propertyName = null)
        {
            // The field is read once, so a handler removed concurrently cannot turn it null
            // between the check and the call. CallerMemberName supplies the calling property's
            // name, so setters pass no argument.
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reads XML start element that is intended for this class.
        /// </summary>
        /// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void ReadXmlElement([NotNull] XmlReader reader)
        {
            if (reader == null)
                throw new ArgumentNullException(nameof(reader));
            Contract.EndContractBlock();

            // Elements must appear in exactly this order, which matches WriteXmlElement, and each
            // read advances past its element. Every value goes through its setter. An out-of-range
            // value such as a negative delay throws ArgumentOutOfRangeException, and the
            // properties read before it keep their new values.
            ClientReconnectDelay = reader.ReadElementContentAsInt("ClientReconnectDelay", XmlNs);
            // Read as long because valid values reach 4294967295, which an int cannot hold.
            ExecutionContext = reader.ReadElementContentAsLong("ExecutionContext", XmlNs);
            ServerFailedReconnectDelay = reader.ReadElementContentAsInt("ServerFailedReconnectDelay", XmlNs);
            ServerShutdownReconnectDelay = reader.ReadElementContentAsInt("ServerShutdownReconnectDelay", XmlNs);
            // A stored -1 survives the round trip because the setter accepts -1. A 0 in the XML is
            // rejected.
            ServerStatusCheckPeriod = reader.ReadElementContentAsInt("ServerStatusCheckPeriod", XmlNs);
            // Parsed as xsd:boolean, which matches what WriteElementStringAsBoolean produces.
            TurnOffActivationSecurity = reader.ReadElementContentAsBoolean("TurnOffActivationSecurity", XmlNs);
            TurnOffCallSecurity = reader.ReadElementContentAsBoolean("TurnOffCallSecurity", XmlNs);
            UseCustomSecurity = reader.ReadElementContentAsBoolean("UseCustomSecurity", XmlNs);
        }

        /// <summary>
        /// Writes XML start element intended for this class.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        protected virtual void WriteXmlElement([NotNull] XmlWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException(nameof(writer));
            Contract.EndContractBlock();

            // Names, namespace and order must stay in step with ReadXmlElement, or reading back
            // fails.
            writer.WriteElementStringAsInt("ClientReconnectDelay", XmlNs, ClientReconnectDelay);
            writer.WriteElementStringAsLong("ExecutionContext", XmlNs, ExecutionContext);
            writer.WriteElementStringAsInt("ServerFailedReconnectDelay", XmlNs, ServerFailedReconnectDelay);
            writer.WriteElementStringAsInt("ServerShutdownReconnectDelay", XmlNs, ServerShutdownReconnectDelay);
            writer.WriteElementStringAsInt("ServerStatusCheckPeriod", XmlNs, ServerStatusCheckPeriod);
            writer.WriteElementStringAsBoolean("TurnOffActivationSecurity", XmlNs, TurnOffActivationSecurity);
            writer.WriteElementStringAsBoolean("TurnOffCallSecurity", XmlNs, TurnOffCallSecurity);
            writer.WriteElementStringAsBoolean("UseCustomSecurity", XmlNs, UseCustomSecurity);
        }

        #endregion
    }
}
