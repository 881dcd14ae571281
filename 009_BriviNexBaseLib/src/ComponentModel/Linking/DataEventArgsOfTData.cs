using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.BaseLib.ComponentModel.Linking
{
    /// <summary>
    /// Provides data for the Data event.
    /// </summary>
    /// <typeparam name="TData">Type of <see cref="DataEventArgs{TData}.Data">Data</see>.</typeparam>
    [ComVisible(false)]
    public class DataEventArgs<TData> : DataEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs{TData}"/> class.
        /// </summary>
        /// <param name="data">The data of the event.</param>
        /// <param name="targetObject">The target object of the linking.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public DataEventArgs([CanBeNull] TData data, [CanBeNull] object targetObject)
            : base(data, targetObject)
        {
        }

        /// <summary>
        /// Gets the data of the event.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        public new TData Data
        {
            // This property hides the base Data, so code that holds a DataEventArgs reference
            // still gets the untyped object.
            get
            {
                // The base value is stored as an object, so a value type is boxed here.
                var value = base.Data;
                // The null check returns default(TData) when no data was given; for a value type a
                // plain cast of null would throw, so the check is needed.
                return value == null ? default(TData) : (TData)value;
            }
        }
    }
}
