using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Represents a generic error.
    /// </summary>
    [CLSCompliant(true)]
    [ComVisible(false)]
    public interface IGenericError
    {
        /// <summary>
        /// The code of the current error.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("The code of the current error.")]
        [NotNull]
        Enum Code
        {
            // Never null and typed as Enum, so any enumeration can serve as the error code; a null
            // value is declared to raise ArgumentNullException.
            get;
        }

        /// <summary>
        /// The type of the error code.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("The type of the error code.")]
        [NotNull]
        Type CodeType
        {
            get;
        }

        /// <summary>
        /// The exception instance that caused the current error.
        /// </summary>
        [Description("The exception instance that caused the current error.")]
        [CanBeNull]
        Exception InnerException
        {
            // The only member allowed to be null, since an error need not have an exception that
            // caused it.
            get;
        }

        /// <summary>
        /// A message that describes the current error.
        /// </summary>
        [InvalidValue(null, typeof(ArgumentNullException))]
        [Description("A message that describes the current error.")]
        [NotNull]
        [LocalizationRequired(true)]
        string Message
        {
            // Never null and marked for localization, so this text is meant to be shown to users.
            get;
        }
    }
}
