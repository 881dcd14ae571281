using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.BaseLib.ComponentModel.Linking
{
    /// <summary>
    /// Provides data for the Data event.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Designable]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [CLSCompliant(true)]
    [ComVisible(false)]
    public class DataEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs"/> class.
        /// </summary>
        /// <param name="data">The data of the event.</param>
        /// <param name="targetObject">The target object of the linking.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public DataEventArgs([CanBeNull] object data, [CanBeNull] object targetObject)
        {
            // Null is allowed for both values; the generic subclasses rely on this when they cast.
            this.Data = data;
            // The target is stored as an object; DataEventArgs<TData, TTarget> casts it back to
            // the type it was created with.
            this.TargetObject = targetObject;
        }

        /// <summary>
        /// Gets the data of the event.
        /// </summary>
        [DefaultValue(null)]
        [Description("The data of the event.")]
        [CanBeNull]
        public object Data { get; private set; }

        /// <summary>
        /// Gets the target object of the linking.
        /// </summary>
        [DefaultValue(null)]
        [Description("The target object of the linking.")]
        [CanBeNull]
        public object TargetObject { get; private set; }
    }
}
