using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents a <see cref="DataEventArgs{TData}"/> whose <see cref="DataEventArgs.TargetObject"/> property belongs to a specific type.
    /// </summary>
    /// <typeparam name="TData">The type of data carried by the event.</typeparam>
    /// <typeparam name="TTarget">The type of the target object.</typeparam>
    [ComVisible(false)]
    public class DataEventArgs<TData, TTarget> : DataEventArgs<TData> where TTarget : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs&lt;TData,TTarget&gt;"/> class.
        /// </summary>
        /// <param name="data">The data passed by the event.</param>
        /// <param name="targetObject">The object representing the source of the event. The optional argument may be specified
        /// when the event originated externally in relation to the event consumer.</param>
        public DataEventArgs([CanBeNull] TData data, [CanBeNull] TTarget targetObject)
            : base(data, targetObject)
        {
        }

        /// <summary>
        /// Gets the object representing the source of the event.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public new TTarget TargetObject
        {
            // Casting null to a reference type gives null, so a missing target needs no separate
            // check; TTarget is constrained to class.
            get { return (TTarget) base.TargetObject; }
        }
    }
}
