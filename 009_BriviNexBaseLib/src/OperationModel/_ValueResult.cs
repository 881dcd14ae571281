namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Holds result of an operation in form of a generic <see cref="object"/> value.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Runtime.InteropServices.Guid("AD960B5D-7726-4CD5-9099-D66E300F9BC0")]
    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.NotCreatable)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [BriviNex.BaseLib.Annotations.MembersFrom(typeof(BriviNex.BaseLib.OperationModel._OperationResult))]
    [System.ComponentModel.Description("Holds result of an operation in form of a generic Object value.")]
    public interface _ValueResult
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
        [System.ComponentModel.Description("Gets the Type of the current instance.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNull]
        System.Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [JetBrains.Annotations.CanBeNull]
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
        [JetBrains.Annotations.NotNull]
        [BriviNex.BaseLib.Testing.InvalidValue((string)null, typeof(System.ArgumentNullException))]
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
        /// Gets or sets a generic <see cref="object" /> value that is a successful result of the operation.
        /// </summary>
        /// <value>The generic <see cref="object"/> value that is a successful result of the operation.</value>
        /// <remarks>
        /// <para>Getting the <b>Value</b> property may or may not throw an <see cref="System.Exception" /> based on the value
        /// of the <see cref="P:Exception">Exception</see> property.</para>
        /// <para>Setting the value of the <b>Value</b> property is equivalent to calling the <see cref="M:SetValue">SetValue</see>
        /// method.</para>
        /// </remarks>
        /// <seealso cref="M:SetValue" />
        [JetBrains.Annotations.CanBeNull]
        object Value { [System.ComponentModel.Description("Gets a generic Object value that is a successful result of the operation.")] get; set; }

        /// <summary>
        /// Returns the type of the Value, or <see langword="null" /> if there is no value.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        System.Type ValueType { [System.ComponentModel.Description("Returns the type of the Value, or null if there is no value.")] get; }

        /// <summary>
        /// Throws <see cref="System.Exception">Exception</see> if it is not a null reference.
        /// </summary>
        [System.ComponentModel.Description("Throws Exception if it is not a null reference.")]
        void ThrowIfFailed();
    }
}
