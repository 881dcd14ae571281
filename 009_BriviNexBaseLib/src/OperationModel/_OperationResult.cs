namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Holds result of an operation.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Runtime.InteropServices.Guid("A15E78B9-8D21-46F5-9194-CC1284911C7B")]
    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.NotCreatable)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Holds result of an operation.")]
    public interface _OperationResult
    {
        /// <summary>
        /// Returns the string representation of the current object.
        /// </summary>
        [System.ComponentModel.Description("Returns a string that represents the current object.")]
        [JetBrains.Annotations.CanBeNull]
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
        int ErrorCode { [System.ComponentModel.Description("Gets or sets the numerical error code of the error.")] get; set; }

        /// <summary>
        /// Gets or sets a message that describes the current exception.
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
        /// Gets the <see cref="System.Exception">Exception</see> describing the unsuccessful result of the operation.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        System.Exception Exception { [System.ComponentModel.Description("Gets or sets the information about the reason of the failure of the operation.")] get; set; }

        /// <summary>
        /// Gets or sets the arbitrary object associated with the operation.
        /// The default is <see langword="null" /> reference.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        object State { [System.ComponentModel.Description("Gets or sets the arbitrary object associated with the operation.")] get; set; }

        /// <summary>
        /// Gets indication whether the operation has succeeded.
        /// </summary>
        bool Succeeded { [System.ComponentModel.Description("Gets indication whether the operation has succeeded.")] get; }

        /// <summary>
        /// Throws <see cref="System.Exception">Exception</see> if it is not a null reference.
        /// </summary>
        [System.ComponentModel.Description("Throws Exception if it is not a null reference.")]
        void ThrowIfFailed();
    }
}
