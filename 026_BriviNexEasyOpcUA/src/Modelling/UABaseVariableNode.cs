/*
 * Holds the state of a variable node as read from a server: the attribute data bundle, the value,
 * the timestamps, the status code, and the error code, message and exception, with each property
 * tagged for live mapping. The constructor sets the error message, status code and UTC server and
 * source timestamps to defaults, so the properties marked non-null start non-null. Setting
 * AttributeData or Exception raises the matching event only when the new value differs from the
 * old one. Subscriptions to those events are added and removed without locks. Display text flows
 * from the virtual DisplayValue into ToString, which derived nodes extend.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using BriviNex.BaseLib.LiveMapping;
using BriviNex.BaseLib.Testing;

using BriviNex.EasyOpc.UA.Generic;
using BriviNex.EasyOpc.UA.LiveMapping;

namespace BriviNex.EasyOpc.UA.Modelling
{
    /// <summary>
    /// UABaseVariableNode
    /// OPC-UA BaseVariable node class (generated).
    /// </summary>
    /// <typeparam name="TValue">The type parameter describing the .NET Type of the value of the node.</typeparam>
    /// <typeparam name="TAttribute">The type parameter describing the type of the Value attribute of the node.</typeparam>
    [UANamespace("http://opcfoundation.org/UA/")]
    [UATypeDefinitionId("nsu=http://opcfoundation.org/UA/;i=62")]
    public abstract class UABaseVariableNode<TValue, TAttribute> : UAMappedNode
    {
        /// <summary>
        /// Null until data arrive; replacing it through the property raises AttributeDataChanged.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UAAttributeData<TValue> _attributeData;
        /// <summary>
        /// Null means the last operation succeeded; ToString and derived ToString overrides branch
        /// on it.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Exception _exception;
        /// <summary>
        /// Backing store of Value; the property passes values through without checks.
        /// </summary>
        [CanBeNull]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TValue _value;
        /// <summary>
        /// Kept non-null: the constructor sets it to an empty string and the setter refuses null.
        /// </summary>
        private string _errorMessage;
        /// <summary>
        /// Kept non-null: the constructor assigns a new default status code and the setter refuses
        /// null.
        /// </summary>
        private UAStatusCode _statusCode;

        /// <summary>
        /// Marked NonSerialized so that subscriber delegates are left out when the node is
        /// serialized.
        /// </summary>
        [NonSerialized]
        private EventHandler attributeDataChangedEventHandler;
        [NonSerialized]
        private EventHandler exceptionChangedEventHandler;

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        protected UABaseVariableNode()
        {
            // The empty string is the success value and satisfies the non-null rule before any
            // read.
            ErrorMessage = "";
            // Only the UTC timestamps are seeded here; the defaults come from UAAttributeData.
            ServerTimestamp = DefaultServerTimestamp;
            SourceTimestamp = DefaultSourceTimestamp;
            // A new UAStatusCode is built, so each node owns its own default instance.
            StatusCode = DefaultStatusCode;
        }

        /// <summary>
        /// Contains the data value/timestamps/status code combination.
        /// </summary>
        [Description("Contains the data value/timestamps/status code combination.")]
        [UAData(Kind=UADataMappingKind.AttributeData, Operations=UADataMappingOperations.ReadAndSubscribe)]
        [DefaultValue(null)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        [CanBeNull]
        public UAAttributeData<TValue> AttributeData
        {
            get { return (_attributeData); }
            set
            {
                // The old value is captured before the write so the change test compares it with
                // what was replaced.
                UAAttributeData oldValue = _attributeData;
                _attributeData = value;
                // Uses the != operator, so assigning the same instance again raises no event.
                if (value != oldValue)
                {
                    RaiseAttributeDataChanged();
                }
            }
        }

        /// <summary>
        /// Contains the error code. Zero for success, negative values for errors, and positive values for warnings.
        /// </summary>
        [Description("Contains the error code. Zero for success, negative values for errors, and positive values for warnings.")]
        [UAData(Kind=UADataMappingKind.ErrorCode)]
        [DefaultValue(0)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public int ErrorCode { get; set; }

        /// <summary>
        /// Contains the error message. An empty string if the operation has been successful.
        /// </summary>
        [Description("Contains the error message. An empty string if the operation has been successful.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [UAData(Kind=UADataMappingKind.ErrorMessage)]
        [DefaultValue("")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        [NotNull]
        public string ErrorMessage
        {
            get { return (_errorMessage); }
            set
            {
                // Null is refused so that readers may rely on an empty string, not null, for
                // success.
                Contract.Requires(value != null);
                _errorMessage = value;
            }
        }

        /// <summary>
        /// Contains the exception. A null reference if the operation has been successful.
        /// </summary>
        [Description("Contains the exception. A null reference if the operation has been successful.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [UAData(Kind=UADataMappingKind.Exception)]
        [DefaultValue(null)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        [CanBeNull]
        public Exception Exception
        {
            get { return (_exception); }
            set
            {
                Exception oldValue = _exception;
                _exception = value;
                // Compares by reference: two distinct exception objects count as a change even if
                // their messages match, while reassigning the same object raises nothing.
                if (!ReferenceEquals(value, oldValue))
                {
                    RaiseExceptionChangedEvent();
                }
            }
        }

        /// <summary>
        /// Contains the server timestamp. In UTC.
        /// </summary>
        [Description("Contains the server timestamp. In UTC.")]
        [UAData(Kind=UADataMappingKind.ServerTimestamp, Operations=UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public DateTime ServerTimestamp { get; set; }

        /// <summary>
        /// Contains the server timestamp. In local time.
        /// </summary>
        [Description("Contains the server timestamp. In local time.")]
        [UAData(Kind=UADataMappingKind.ServerTimestampLocal, Operations=UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public DateTime ServerTimestampLocal { get; set; }

        /// <summary>
        /// Contains the source timestamp. In UTC.
        /// </summary>
        [Description("Contains the source timestamp. In UTC.")]
        [UAData(Kind=UADataMappingKind.SourceTimestamp, Operations=UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public DateTime SourceTimestamp { get; set; }

        /// <summary>
        /// Contains the source timestamp. In local time.
        /// </summary>
        [Description("Contains the source timestamp. In local time.")]
        [UAData(Kind=UADataMappingKind.SourceTimestampLocal, Operations=UADataMappingOperations.ReadAndSubscribe)]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public DateTime SourceTimestampLocal { get; set; }

        /// <summary>
        /// Contains the status code for the result of the operation.
        /// </summary>
        [Description("Contains the status code for the result of the operation.")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [UAData(Kind=UADataMappingKind.StatusCode, Operations=UADataMappingOperations.ReadAndSubscribe)]
        [NotNull]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        public UAStatusCode StatusCode
        {
            get { return (_statusCode); }
            set
            {
                // Null is refused; ResetStatusCode supplies a fresh default instead of clearing
                // the value.
                Contract.Requires(value != null);
                _statusCode = value;
            }
        }

        /// <summary>
        /// Contains the node value (the Value attribute).
        /// </summary>
        [Description("Contains the node value (the Value attribute).")]
        [MappingTag("BriviNex.EasyOpc.UA.Modelling.VariableValue")]
        [UAData(ValueTypeProvidedBy = "ValueType")]
        [DefaultValue(null)]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [CanBeNull]
        public TValue Value
        {
            get { return (_value); }
            // No change event is raised here; only AttributeData and Exception notify subscribers.
            set { _value = value; }
        }

        /// <summary>
        /// Provides the .NET type of the node value (the Value attribute).
        /// </summary>
        [Description("Provides the .NET type of the node value (the Value attribute).")]
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public Type ValueType
        {
            // Reports TAttribute, the type of the Value attribute, not TValue, the .NET type held
            // in Value; the Value property names this property as its type source.
            get { return (typeof(TAttribute)); }
        }

        /// <summary>
        /// Provides the string representation of the value for display purposes.
        /// </summary>
        [NotNull]
        public virtual string DisplayValue()
        {
            // A null Value formats as an empty string, so ToString then gives "Value: ".
            // UADiscreteItemNode overrides this method to add the current state or an invalid
            // marker.
            return (string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", Value));
        }

        /// <summary>
        /// Provides a detailed string representation of the object.
        /// </summary>
        [NotNull]
        public override string ToString()
        {
            // With an exception whose message is "Timeout" the result is "*** Timeout"; the value
            // is not shown at all.
            if (Exception != null)
                return (string.Format(System.Globalization.CultureInfo.InvariantCulture, "*** {0}", Exception.Message));

            return (string.Format(System.Globalization.CultureInfo.InvariantCulture, "Value: {0}", DisplayValue()));
        }


        /// <summary>
        /// Raised when the attribute data of the node have changed.
        /// </summary>
        [Description("Raised when the attribute data of the node have changed.")]
        public event EventHandler AttributeDataChanged
        {
            // Lock-free add: builds a new combined delegate and publishes it only if the field
            // still holds the list the new one was built from.
            add
            {
                EventHandler originalValue, comparand;
                originalValue = attributeDataChangedEventHandler;
                do
                {
                    comparand = originalValue;
                    EventHandler newValue = (EventHandler)Delegate.Combine(comparand, value);
                    // CompareExchange returns the field's prior content; if another thread changed
                    // it meanwhile, the loop retries and combines with the newer list.
                    originalValue = System.Threading.Interlocked.CompareExchange(ref attributeDataChangedEventHandler, newValue, comparand);
                }
                while (originalValue != comparand);
            }
            // Same retry loop as add; removing a handler that is not subscribed leaves the list
            // unchanged, so the exchange succeeds without effect.
            remove
            {
                EventHandler originalValue, comparand;
                originalValue = attributeDataChangedEventHandler;
                do
                {
                    comparand = originalValue;
                    EventHandler newValue = (EventHandler)Delegate.Remove(comparand, value);
                    originalValue = System.Threading.Interlocked.CompareExchange(ref attributeDataChangedEventHandler, newValue, comparand);
                }
                while (originalValue != comparand);
            }
        }

        /// <summary>
        /// Raised when the exception associated with the node has changed.
        /// </summary>
        [Description("Raised when the exception associated with the node has changed.")]
        public event EventHandler ExceptionChanged
        {
            // Same lock-free pattern as AttributeDataChanged, applied to the exception handler
            // field.
            add
            {
                EventHandler originalValue, comparand;
                originalValue = exceptionChangedEventHandler;
                do
                {
                    comparand = originalValue;
                    EventHandler newValue = (EventHandler)Delegate.Combine(comparand, value);
                    originalValue = System.Threading.Interlocked.CompareExchange(ref exceptionChangedEventHandler, newValue, comparand);
                }
                while (originalValue != comparand);
            }
            // Removal uses the same compare-and-retry loop, so concurrent adds are not lost.
            remove
            {
                EventHandler originalValue, comparand;
                originalValue = exceptionChangedEventHandler;
                do
                {
                    comparand = originalValue;
                    EventHandler newValue = (EventHandler)Delegate.Remove(comparand, value);
                    originalValue = System.Threading.Interlocked.CompareExchange(ref exceptionChangedEventHandler, newValue, comparand);
                }
                while (originalValue != comparand);
            }
        }


        /// <summary>
        /// Component-model Reset and ShouldSerialize pairs, found by name; each pair compares with,
        /// or restores, the UAAttributeData default for its timestamp.
        /// </summary>
        protected void ResetServerTimestamp()
        {
            ServerTimestamp = DefaultServerTimestamp;
        }

        protected bool ShouldSerializeServerTimestamp()
        {
            return (ServerTimestamp != DefaultServerTimestamp);
        }

        protected void ResetServerTimestampLocal()
        {
            ServerTimestampLocal = DefaultServerTimestampLocal;
        }

        protected bool ShouldSerializeServerTimestampLocal()
        {
            return (ServerTimestampLocal != DefaultServerTimestampLocal);
        }

        protected void ResetSourceTimestamp()
        {
            SourceTimestamp = DefaultSourceTimestamp;
        }

        protected bool ShouldSerializeSourceTimestamp()
        {
            return (SourceTimestamp != DefaultSourceTimestamp);
        }

        protected void ResetSourceTimestampLocal()
        {
            SourceTimestampLocal = DefaultSourceTimestampLocal;
        }

        protected bool ShouldSerializeSourceTimestampLocal()
        {
            return (SourceTimestampLocal != DefaultSourceTimestampLocal);
        }

        /// <summary>
        /// Restores a new default status code rather than sharing one instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="TurnOff")]
        protected void ResetStatusCode()
        {
            StatusCode = DefaultStatusCode;
        }

        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="TurnOff")]
        protected bool ShouldSerializeStatusCode()
        {
            // The default is a new object on every read, so this result depends on how
            // UAStatusCode defines !=.
            return (StatusCode != DefaultStatusCode);
        }

        [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId="TurnOff")]
        protected bool ShouldSerializeValueType()
        {
            // ValueType is derived from TAttribute and has no setter, so it is never serialized.
            return (false);
        }


        /// <summary>
        /// Timestamp defaults are taken from UAAttributeData, so an empty node and empty attribute
        /// data agree.
        /// </summary>
        private static DateTime DefaultServerTimestamp
        {
            get { return (UAAttributeData.DefaultServerTimestamp); }
        }

        private static DateTime DefaultServerTimestampLocal
        {
            get { return (UAAttributeData.DefaultServerTimestampLocal); }
        }

        private static DateTime DefaultSourceTimestamp
        {
            get { return (UAAttributeData.DefaultSourceTimestamp); }
        }

        private static DateTime DefaultSourceTimestampLocal
        {
            get { return (UAAttributeData.DefaultSourceTimestampLocal); }
        }

        [NotNull]
        private static UAStatusCode DefaultStatusCode
        {
            get { return (new UAStatusCode()); }
        }

        /// <summary>
        /// Copying the field to a local first means a concurrent removal that empties the list
        /// cannot make the call hit null.
        /// </summary>
        private void RaiseAttributeDataChanged()
        {
            EventHandler handler = this.attributeDataChangedEventHandler;
            if (handler != null)
                handler(this, new EventArgs());
        }

        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        private void RaiseExceptionChangedEvent()
        {
            // Same local-copy pattern as RaiseAttributeDataChanged; a new EventArgs is passed on
            // each raise.
            EventHandler handler = this.exceptionChangedEventHandler;
            if (handler != null)
                handler(this, new EventArgs());
        }

    }
}
