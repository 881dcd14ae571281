/*
 * Adds two private fields to the browse path class; both may be null, are left out of
 * serialization, and are hidden from debugger views.
 */
namespace BriviNex.EasyOpc.UA
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using JetBrains.Annotations;
    using BriviNex.BaseLib.Annotations;
    using BriviNex.BaseLib.Collections.Generic.Extensions;
    using BriviNex.BaseLib.Contracts;

    partial class UABrowsePath
    {
        #region Private constants and fields

        /// <summary>
        /// NonSerialized means binary serialization skips this field, so a deserialized instance
        /// starts with null here.
        /// </summary>
        [CanBeNull, NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lastToStringResult;

        /// <summary>
        /// Holds a reference of the class's own type, and is left out of serialization just like
        /// the field above.
        /// </summary>
        [CanBeNull, NonSerialized, DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UABrowsePath _lastToStringValue;

        #endregion
    }
}
