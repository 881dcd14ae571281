namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Holds an integer handle as an argument to some operation.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("AB3E2956-96E8-402F-9042-1612269C93C4")]
    [BriviNex.BaseLib.Annotations.InterfaceKind(BriviNex.BaseLib.Annotations.ComInterfaceKind.NotCreatable)]
    [BriviNex.BaseLib.Annotations.MembersFrom(typeof(BriviNex.BaseLib.OperationModel._OperationArguments))]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.ComponentModel.Description("Holds an integer handle as an argument to some operation.")]
    public interface _HandleArguments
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
        /// Gets or sets an arbitrary object associated with the handle.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        object State { [System.ComponentModel.Description("An arbitrary object associated with the Handle.")] get; set; }

        /// <summary>
        /// Gets or sets the integer handle that is an argument to the operation.
        /// </summary>
        int Handle { [System.ComponentModel.Description("Gets or sets the integer handle that is an argument to the operation.")] get; set; }
    }
}
