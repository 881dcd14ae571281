namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Provides data for the operation events.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("0D1744A4-D97B-44F8-8C0F-C0526D0F4A89")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.NotCreatable)]
    [System.ComponentModel.Description("Provides data for the operation events.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    public interface _OperationEventArgs
    {
        /// <summary>
        /// Returns the string representation of the current object.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        [System.ComponentModel.Description("Returns a string that represents the current object.")]
        string ToString();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        [System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([JetBrains.Annotations.CanBeNull] object obj);

        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        [System.ComponentModel.Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// Gets the <see cref="System.Type"/> of the current instance.
        /// </summary>
        /// <returns>The exact runtime type of the current instance.</returns>
        [JetBrains.Annotations.CanBeNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [System.ComponentModel.Description("Gets the Type of the current instance.")]
        System.Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        [System.Runtime.InteropServices.DispId(0)]
        string DisplayString { [System.ComponentModel.Description("The display string for the current object.")] get; }

        /// <summary>
        /// Gets Diagnostics information (such as warnings) assembled during the operation.
        /// </summary>
        [BriviNex.BaseLib.Testing.InvalidValue((string)null, typeof(System.ArgumentNullException))]
        [JetBrains.Annotations.NotNull]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        ExceptionCollection Diagnostics { [System.ComponentModel.Description("Diagnostics information (such as warnings) assembled during the operation.")] get; set; }

        /// <summary>
        /// Gets the count of diagnostic information elements assembled during the operation.
        /// </summary>
        int DiagnosticsCount { [System.ComponentModel.Description("Count of diagnostic information elements assembled during the operation.")] get; }

        /// <summary>
        /// Gets the textual summary of diagnostics information, one message per line.
        /// </summary>
        [BriviNex.BaseLib.Testing.InvalidValue((string)null, typeof(System.ArgumentNullException))]
        [JetBrains.Annotations.NotNull]
        string DiagnosticsSummary { [System.ComponentModel.Description("Textual summary of diagnostics information, one message per line.")] get; }

        /// <summary>
        /// Gets the numerical error code of the error.
        /// Zero value means "no error".
        /// </summary>
        int ErrorCode { [System.ComponentModel.Description("Gets the numerical error code of the error.")] get; set; }

        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        string ErrorMessage { [System.ComponentModel.Description("Gets or sets a message that describes the current exception.")] get; set; }

        /// <summary>
        /// Returns the "brief" (the very first line) of the error message.
        /// If the ErrorMessage is <see langword="null"/> then the return value is <see cref="string.Empty"/>.
        /// </summary>
        [JetBrains.Annotations.NotNull]
        string ErrorMessageBrief { [System.ComponentModel.Description("The first line of the error message.")] get; }

        /// <summary>
        ///     Gets the current exception.
        /// </summary>
        /// <value>The current exception; otherwise, a null reference ( <see langword="Nothing" /> in Visual Basic) if an exception has not been thrown.</value>
        [JetBrains.Annotations.CanBeNull]
        System.Exception Exception { [System.ComponentModel.Description("Gets the current exception. Contains null reference when no exception.")] get; set; }

        /// <summary>
        /// Gets indication whether the operation has succeeded.
        /// </summary>
        bool Succeeded { [System.ComponentModel.Description("Gets indication whether the operation has succeeded.")] get; }
    }
}
