using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BriviNex.BaseLib.Annotations;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Provides data for an event.
    /// </summary>
    [ComVisible(false)]
    [Designable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [CLSCompliant(true)]
    public class DataEventArgs : EventArgs
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DataEventArgs"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="targetObject">The target object.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public DataEventArgs([CanBeNull] object data, [CanBeNull] object targetObject)
        {
            // Both values are optional. A null target object means no target object was available
            // when the event was raised.
            this.Data = data;
            // The properties have private setters, so the event data cannot be changed after
            // construction.
            this.TargetObject = targetObject;
        }

        #endregion // Construction

        #region Public Properties

        /// <summary>
        /// The data of the event.
        /// </summary>
        [Description("The data of the event.")]
        [CanBeNull]
        [DefaultValue(null)]
        public object Data { get; private set; }

        /// <summary>
        /// The target object of the mapping.
        /// </summary>
        [Description("The target object of the mapping.")]
        [DefaultValue(null)]
        [CanBeNull]
        public object TargetObject { get; private set; }

        #endregion // Public Properties
    }
}
