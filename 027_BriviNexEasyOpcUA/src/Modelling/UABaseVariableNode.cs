/*
 * Generic base for OPC UA variable nodes. It holds the last read or subscribed result as attribute
 * data, a typed Value, UTC and local timestamps, a status code, and error code, message and
 * exception. Mapping attributes tie each property to a data kind, and mapping code fills them in.
 * AttributeData and Exception raise change events when replaced, while the other properties are
 * plain stores. Timestamp and status defaults come from UAAttributeData and UAStatusCode.Good,
 * with Reset/ShouldSerialize pairs comparing against them. ToString prefers an exception message,
 * and otherwise formats through the virtual DisplayValue that subclasses extend.
 */
namespace BriviNex.EasyOpc.UA.Modelling
{
#region Using directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;

using JetBrains.Annotations;

using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA;
using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.LiveMapping;

#endregion


    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=62")]
    [UANamespace("http://opcfoundation.org/UA/")]
    public abstract class UABaseVariableNode<TValue, TAttribute> : UAMappedNode
    {
        #region Constructors

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABaseVariableNode()
        {
            // ErrorMessage and StatusCode are auto-properties with no setter checks, so these
            // assignments are what first satisfy the object invariant requiring both to be
            // non-null.
            ErrorMessage = "";
            ServerTimestamp = DefaultServerTimestamp;
            SourceTimestamp = DefaultSourceTimestamp;
            StatusCode = DefaultStatusCode;
        }

        #endregion

        #region Private Static Properties

        /// <summary>
        /// Each default forwards to UAAttributeData, so node defaults and attribute-data defaults
        /// cannot drift apart. The Reset and ShouldSerialize pairs below compare against these.
        /// </summary>
        private static DateTime DefaultServerTimestamp
        {
            get { return UAAttributeData.DefaultServerTimestamp; }
        }

        private static DateTime DefaultServerTimestampLocal
        {
            get { return UAAttributeData.DefaultServerTimestampLocal; }
        }

        private static DateTime DefaultSourceTimestamp
        {
            get { return UAAttributeData.DefaultSourceTimestamp; }
        }

        private static DateTime DefaultSourceTimestampLocal
        {
            get { return UAAttributeData.DefaultSourceTimestampLocal; }
        }

        [NotNull]
        private static UAStatusCode DefaultStatusCode
        {
            get
            {
                // Postcondition for the non-null status code that the constructor and
                // ResetStatusCode assign.
                ContractUtils.EnsuresNotNullResult<UAStatusCode>();

                return UAStatusCode.Good;
            }
        }

        #endregion

        #region AttributeData

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private UAAttributeData<TValue> _attributeData;

        [DefaultValue(null)]
        [Description("Contains the data value/timestamps/status code combination.")]
        [CanBeNull]
        [UAData(Kind = UADataMappingKind.AttributeData, Operations = UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public UAAttributeData<TValue> AttributeData
        {
            get
            {
                return _attributeData;
            }
            set
            {
                // The new value is stored before the event fires, so handlers that read
                // AttributeData see it. The != test means assigning the same reference again, or
                // null over null, raises nothing.
                var oldValue = _attributeData;

                _attributeData = value;

                if (value != oldValue)
                    RaiseAttributeDataChanged();
            }
        }

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of binary serialization of the
        /// node.
        /// </summary>
        [field: NonSerialized]
        [Description("Raised when the attribute data of the node have changed.")]
        public event EventHandler AttributeDataChanged;

        private void RaiseAttributeDataChanged()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            var handler = AttributeDataChanged;
            if (handler != null)
                handler(this, new EventArgs());
        }

        #endregion

        #region ErrorCode

        /// <summary>
        /// Plain store with no range check; the description's sign convention is not enforced here.
        /// </summary>
        [UAData(Kind = UADataMappingKind.ErrorCode)]
        [DefaultValue(0)]
        [Description("Contains the error code. Zero for success, negative values for errors, and positive values for warnings.")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public int ErrorCode { get; set; }

        #endregion

        #region ErrorMessage

        /// <summary>
        /// Declared non-null, but the setter does not check it; only the object invariant, which
        /// the constructor's empty-string assignment first satisfies, states the rule.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [UAData(Kind = UADataMappingKind.ErrorMessage)]
        [DefaultValue("")]
        [Description("Contains the error message. An empty string if the operation has been successful.")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public string ErrorMessage { get; set; }

        #endregion

        #region Exception

        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        [UAData(Kind = UADataMappingKind.Exception)]
        [DefaultValue(null)]
        [Description("Contains the exception. A null reference if the operation has been successful.")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public Exception Exception
        {
            get { return _exception; }
            set
            {
                // Same pattern as AttributeData: store first, then notify only when the reference
                // differs. ToString and subclass ToString overrides branch on this value.
                var oldValue = _exception;

                _exception = value;

                if (value != oldValue)
                    RaiseExceptionChangedEvent();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private Exception _exception;

        [field: NonSerialized]
        [Description("Raised when the exception associated with the node has changed.")]
        public event EventHandler ExceptionChanged;

        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        private void RaiseExceptionChangedEvent()
        {
            var handler = ExceptionChanged;
            if (handler != null)
                handler(this, new EventArgs());
        }

        #endregion

        #region ServerTimestamp

        [Description("Contains the server timestamp. In UTC.")]
        [UAData(Kind = UADataMappingKind.ServerTimestamp, Operations = UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public DateTime ServerTimestamp { get; set; }

        /// <summary>
        /// The ServerTimestamp Reset/ShouldSerialize pair follows the ComponentModel naming
        /// convention, so designers restore or skip the timestamp while it still equals the
        /// UAAttributeData default.
        /// </summary>
        protected void ResetServerTimestamp()
        {
            ServerTimestamp = DefaultServerTimestamp;
        }

        protected bool ShouldSerializeServerTimestamp()
        {
            return ServerTimestamp != DefaultServerTimestamp;
        }

        #endregion

        #region ServerTimestampLocal

        /// <summary>
        /// The constructor does not assign this local-time timestamp, so it starts at
        /// default(DateTime), not necessarily at DefaultServerTimestampLocal.
        /// </summary>
        [Description("Contains the server timestamp. In local time.")]
        [UAData(Kind = UADataMappingKind.ServerTimestampLocal, Operations = UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public DateTime ServerTimestampLocal { get; set; }

        protected void ResetServerTimestampLocal()
        {
            ServerTimestampLocal = DefaultServerTimestampLocal;
        }

        protected bool ShouldSerializeServerTimestampLocal()
        {
            return ServerTimestampLocal != DefaultServerTimestampLocal;
        }

        #endregion

        #region SourceTimestamp

        /// <summary>
        /// Initialized by the constructor to the UAAttributeData default, like ServerTimestamp.
        /// </summary>
        [Description("Contains the source timestamp. In UTC.")]
        [UAData(Kind = UADataMappingKind.SourceTimestamp, Operations = UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public DateTime SourceTimestamp { get; set; }

        protected void ResetSourceTimestamp()
        {
            SourceTimestamp = DefaultSourceTimestamp;
        }

        protected bool ShouldSerializeSourceTimestamp()
        {
            return SourceTimestamp != DefaultSourceTimestamp;
        }

        #endregion

        #region SourceTimestampLocal

        /// <summary>
        /// Like ServerTimestampLocal, this is not assigned by the constructor.
        /// </summary>
        [Description("Contains the source timestamp. In local time.")]
        [UAData(Kind = UADataMappingKind.SourceTimestampLocal, Operations = UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public DateTime SourceTimestampLocal { get; set; }

        protected void ResetSourceTimestampLocal()
        {
            SourceTimestampLocal = DefaultSourceTimestampLocal;
        }

        protected bool ShouldSerializeSourceTimestampLocal()
        {
            return SourceTimestampLocal != DefaultSourceTimestampLocal;
        }

        #endregion

        #region StatusCode

        /// <summary>
        /// The setter has no null check; the object invariant and the InvalidValue(null)
        /// declaration state that null is not allowed.
        /// </summary>
        [Description("Contains the status code for the result of the operation.")]
        [NotNull]
        [UAData(Kind = UADataMappingKind.StatusCode, Operations = UADataMappingOperations.ReadAndSubscribe)]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public UAStatusCode StatusCode { get; set; }

        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected void ResetStatusCode()
        {
            StatusCode = DefaultStatusCode;
        }

        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected bool ShouldSerializeStatusCode()
        {
            // Compares with != against UAStatusCode.Good, so only a status other than the default
            // is persisted.
            return StatusCode != DefaultStatusCode;
        }

        #endregion


        #region Value

        /// <summary>
        /// Unlike AttributeData and Exception, changing Value raises no event. The mapping
        /// attribute names ValueType as the source of its .NET type.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        [UAData(ValueTypeProvidedBy = nameof(ValueType))]
        [DefaultValue(null)]
        [Description("Contains the node value (the Value attribute).")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public TValue Value
        {
            get { return _value; }
            set { _value = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [CanBeNull]
        private TValue _value;

        #endregion

        #region ValueType

        [NotNull]
        [Description("Provides the .NET type of the node value (the Value attribute).")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public Type ValueType
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<Type>();
                // Comes from the generic argument, not from the current Value, so it is non-null
                // even while Value is null.
                return typeof (TValue);
            }
        }

        /// <summary>
        /// Always false, because ValueType is derived from TValue and there is nothing to persist.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "TurnOff")]
        protected bool ShouldSerializeValueType()
        {
            return false;
        }

        #endregion

        #region Methods

        [NotNull]
        public virtual string DisplayValue()
        {
            ContractUtils.EnsuresNotNullResult<string>();

            // String.Format writes a null Value as an empty string, so the result is never null.
            // CurrentCulture applies here, so 12.5 may appear as "12,5" even though ToString
            // formats its own text with InvariantCulture.
            var result = string.Format(CultureInfo.CurrentCulture, "{0}", Value);
            return result;
        }

        [NotNull]
        public override string ToString()
        {
            // An exception takes priority over the value, so a failed read shows "*** " plus the
            // message instead of a possibly stale Value.
            if (Exception != null)
                return string.Format(CultureInfo.InvariantCulture, "*** {0}", Exception.Message);

            return string.Format(CultureInfo.InvariantCulture, "Value: {0}", DisplayValue());
        }

        #endregion

        #region Object Invariant

        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            // Both hold after construction and stay true only while callers avoid assigning null
            // to these unchecked properties.
            Contract.Invariant(ErrorMessage != null);
            Contract.Invariant(StatusCode != null);
        }

        #endregion
    }
}
