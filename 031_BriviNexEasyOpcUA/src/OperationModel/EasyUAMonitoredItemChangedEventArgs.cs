using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.OperationModel;

namespace BriviNex.EasyOpc.UA.OperationModel
{
    /// <summary>
    /// Provides data for a significant change of a monitored item: the arguments it was subscribed with, and
    /// either the new attribute data or the exception.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EasyUAMonitoredItemChangedEventArgs : OperationEventArgs
    {
        /// <summary>
        /// Creates event data with default arguments and no attribute data.
        /// </summary>
        public EasyUAMonitoredItemChangedEventArgs()
            : this(new EasyUAMonitoredItemArguments(), null, null)
        {
        }

        /// <summary>
        /// Creates a copy of other event data.
        /// </summary>
        public EasyUAMonitoredItemChangedEventArgs([NotNull] EasyUAMonitoredItemChangedEventArgs eventArgs)
            : base(eventArgs)
        {
            Arguments = eventArgs.Arguments;
            AttributeData = eventArgs.AttributeData;
        }

        /// <summary>
        /// Creates event data for the given arguments, with either an exception or attribute data.
        /// </summary>
        public EasyUAMonitoredItemChangedEventArgs([NotNull] EasyUAMonitoredItemArguments arguments,
            [CanBeNull] Exception exception, [CanBeNull] UAAttributeData attributeData)
        {
            Contract.Requires<ArgumentNullException>(arguments != null, "arguments");

            Arguments = arguments;
            Exception = exception;
            AttributeData = attributeData;
        }

        /// <summary>
        /// The arguments the monitored item was subscribed with (its <c>State</c> identifies it to the caller).
        /// </summary>
        [NotNull]
        [Description("The arguments of the monitored item subscription.")]
        public EasyUAMonitoredItemArguments Arguments { get; set; }

        /// <summary>
        /// The new attribute data (value, status code and timestamps); <c>null</c> when there is an exception.
        /// </summary>
        [CanBeNull]
        [Description("Attribute data (value, status code and timestamps); null when there is an exception.")]
        public UAAttributeData AttributeData { get; set; }

        /// <summary>
        /// The new value; <c>null</c> when there is no attribute data.
        /// </summary>
        [CanBeNull]
        [Description("The value of the attribute data; null when there is no attribute data.")]
        public object Value
        {
            get { return (AttributeData == null) ? null : AttributeData.Value; }
        }

        /// <summary>
        /// The event data as an operation result: the exception, or the attribute data, with the state of the
        /// arguments.
        /// </summary>
        [CanBeNull]
        public static implicit operator UAAttributeDataResult([CanBeNull] EasyUAMonitoredItemChangedEventArgs eventArgs)
        {
            if (eventArgs == null)
                return null;
            object state = (eventArgs.Arguments == null) ? null : eventArgs.Arguments.State;
            return new UAAttributeDataResult(state, eventArgs.Exception, eventArgs.ErrorCode, eventArgs.AttributeData);
        }
    } // EasyUAMonitoredItemChangedEventArgs
}
