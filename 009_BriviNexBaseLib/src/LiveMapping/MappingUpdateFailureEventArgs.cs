using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.LiveMapping
{
    /// <summary>
    /// Provides data for the <b>MappingUpdateFailure</b> event.
    /// </summary>
    [Designable]
    [CLSCompliant(true)]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MappingUpdateFailureEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MappingUpdateFailureEventArgs"/> class.
        /// </summary>
        /// <param name="exception">The exception that has caused the update failure.</param>
        /// <param name="mappingSource">The mapping source that has failed to update.</param>
        public MappingUpdateFailureEventArgs([NotNull] Exception exception, [NotNull] AbstractMappingSource mappingSource)
        {
            // Both arguments are checked before either property is set, so the properties are
            // never left holding null.
            this.CodeContractsVerifyAllArgumentsNotNull(exception, mappingSource);
            // The exception is stored as a reference and not copied, so handlers see the same
            // object that was thrown.
            this.Exception = exception;
            // The mapping source is likewise kept by reference; handlers should read it and not
            // change its state.
            this.MappingSource = mappingSource;
        }

        /// <summary>
        /// Gets the exception that has caused the update failure.
        /// </summary>
        /// <remarks>
        /// This is a link to the actual exception object; the object should not be modified.
        /// </remarks>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("The exception that has caused the update failure.")]
        public Exception Exception { get; private set; }

        /// <summary>
        /// Gets the mapping source for which the update has failed.
        /// </summary>
        /// <remarks>
        /// This is a link to the actual source object; the object should not be modified.
        /// </remarks>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("The mapping source for which the update has failed.")]
        public AbstractMappingSource MappingSource { get; private set; }
    }
}
