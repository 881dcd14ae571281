using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;


namespace BriviNex.BaseLib {

    /// <summary>
    /// Represents a generic error.
    /// </summary>
    [CLSCompliant(true)]
    [ContractClass(typeof(IGenericErrorContract))]
    [ComVisible(false)]
    public interface IGenericError {

        /// <summary>
        /// Gets the code of the current error.
        /// </summary>
        /// <value>
        /// This value is an arbitrary value, typically an element of an enumeration representing the error.
        /// </value>
        [Description("The code of the current error.")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        Enum Code { get; }

        /// <summary>
        /// Gets the type of the error code.
        /// </summary>
        /// <value>
        /// An error code may be defined for multiple components; this property indicates which one is the case.
        /// In most cases, it is typically defined as a <c>typeof(ErrorCode)</c>.
        /// </value>
        [Description("The type of the error code.")]
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        Type CodeType { get; }

        /// <summary>
        /// Gets the exception instance that caused the current error.
        /// </summary>
        /// <remarks>
        /// This property contains a reference to the inner exception responsible for this exception. If the value of
        /// the InnerException property is not a null reference (Nothing in Visual Basic .NET), this exception was
        /// thrown in a catch block handling the inner exception.
        /// </remarks>
        [Description("The exception instance that caused the current error.")]
        [CanBeNull]
        Exception InnerException { get; }

        /// <summary>
        /// Gets the message that describes the current exception.
        /// </summary>
        /// <value>
        /// The error message that explains the reason for the exception.
        /// </value>
        [Description("A message that describes the current error.")]
        [NotNull, LocalizationRequired]
        [InvalidValue(null, typeof(ArgumentNullException))]
        string Message { get; }
    } // IGenericError
} // BriviNex.BaseLib
