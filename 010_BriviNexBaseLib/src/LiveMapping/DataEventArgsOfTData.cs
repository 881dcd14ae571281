using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Represents a <see cref="DataEventArgs"/> whose <see cref="Data"/> property belongs to a specific type.
    /// </summary>
    /// <typeparam name="TData">The type of data carried by the event.</typeparam>
    [ComVisible(false)]
    public class DataEventArgs<TData> : DataEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs&lt;TData&gt;"/> class.
        /// </summary>
        /// <param name="data">The data passed by the event.</param>
        /// <param name="targetObject">The object representing the source of the event. The optional argument may be specified
        /// when the event originated externally in relation to the event consumer.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public DataEventArgs([CanBeNull] TData data, [CanBeNull] object targetObject)
            : base(data, targetObject)
        {
        }

        /// <summary>
        /// Gets the data carried by the event.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable", Justification = "A regular .NET class that wraps other object - it is not a COM component.")]
        public new TData Data
        {
            get
            {
                // The base property is typed as object, so the value has to be cast back to TData
                // here.
                object data = base.Data;
                // Unboxing null into a value-type TData would throw, so null is mapped to
                // default(TData) instead, for example 0 for int.
                if (data == null)
                    return default(TData);
                // The constructor only accepts a TData, so a cast of the stored value fails only
                // if the base value was set some other way.
                return (TData) data;
            }
        }
    }
}
