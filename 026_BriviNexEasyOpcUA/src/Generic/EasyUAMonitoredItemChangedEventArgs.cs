using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.EasyOpc.UA.OperationModel;

namespace BriviNex.EasyOpc.UA.Generic
{
    /// <summary>
    /// A typed alternative for the non-typed EasyUAMonitoredItemChangedEventArgs: the attribute data is a
    /// <see cref="UAAttributeData{T}"/>.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EasyUAMonitoredItemChangedEventArgs<T> : EasyUAMonitoredItemChangedEventArgs
    {
        /// <summary>
        /// Turns untyped event data into typed event data. Attribute data holding a value that is not a T throws
        /// during the conversion.
        /// </summary>
        public EasyUAMonitoredItemChangedEventArgs([NotNull] EasyUAMonitoredItemChangedEventArgs eventArgs)
            : base(eventArgs)
        {
            Contract.Requires<ArgumentNullException>(eventArgs != null, "eventArgs");

            AttributeData = UAAttributeData<T>.FromUAAttributeData(eventArgs.AttributeData);
        }

        /// <summary>
        /// The new attribute data, typed; <c>null</c> when there is an exception.
        /// </summary>
        [CanBeNull]
        public UAAttributeData<T> TypedAttributeData
        {
            get { return (UAAttributeData<T>)AttributeData; }
        }

        /// <summary>
        /// The new value, typed; default(T) when there is no attribute data.
        /// </summary>
        [CanBeNull]
        public T TypedValue
        {
            get { return (TypedAttributeData == null) ? default(T) : TypedAttributeData.TypedValue; }
        }
    } // EasyUAMonitoredItemChangedEventArgs<T>
}
