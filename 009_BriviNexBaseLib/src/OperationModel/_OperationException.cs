using System.Runtime.Serialization;

namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Exceptions arising from performing operations.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [System.Runtime.InteropServices.Guid("33B3C6E9-784C-41DA-BDCF-A05A45CA274E")]
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.CLSCompliant(false)]
    [BriviNex.BaseLib.Annotations.InterfaceKindAttribute(BriviNex.BaseLib.Annotations.ComInterfaceKind.NotCreatable)]
    [BriviNex.BaseLib.Annotations.MembersFromAttribute(typeof(System.Runtime.InteropServices._Exception))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    [System.ComponentModel.Description("Exceptions arising from performing operations.")]
    public interface _OperationException
    {
        /// <summary>
        /// Returns the string representation of the current object.
        /// </summary>
        [System.ComponentModel.Description("Returns a string that represents the current object.")]
        [JetBrains.Annotations.CanBeNullAttribute]
        string ToString();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        [System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([JetBrains.Annotations.CanBeNullAttribute] object obj);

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
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        System.Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [JetBrains.Annotations.CanBeNullAttribute]
        string DisplayString { [System.ComponentModel.Description("The display string for the current object.")] get; }

        /// <summary>
        /// Gets the message that describes the current exception.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        string Message { [System.ComponentModel.Description("Gets a message that describes the current exception.")] get; }

        /// <summary>
        /// Gets a string representation of the immediate frames on the call stack.
        /// </summary>
        [JetBrains.Annotations.CanBeNull]
        string StackTrace { [System.ComponentModel.Description("Gets a string representation of the immediate frames on the call stack.")] get; }

        /// <summary>
        /// Gets or sets a link to the help file associated with this exception.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        string HelpLink { [System.ComponentModel.Description("Gets or sets a link to the help file associated with this exception.")] get; set; }

        /// <summary>
        /// Gets or sets the name of the application or the object that causes the error.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        string Source { [System.ComponentModel.Description("Gets or sets the name of the application or the object that causes the error.")] get; set; }

        /// <summary>
        /// Gets the Exception instance that caused the current exception.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        System.Exception InnerException { [System.ComponentModel.Description("Gets the Exception instance that caused the current exception.")] get; }

        /// <summary>
        /// Gets the method that throws the current exception.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        System.Reflection.MethodBase TargetSite { [System.ComponentModel.Description("Gets the method that throws the current exception.")] get; }

        /// <summary>
        /// Gets the Exception instance that is the root cause of one or more subsequent exceptions.
        /// </summary>
        [JetBrains.Annotations.CanBeNullAttribute]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [System.ComponentModel.Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
        System.Exception GetBaseException();

        /// <summary>
        /// Sets the SerializationInfo with information about the exception.
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
        [System.Security.SecurityCritical]
        [BriviNex.BaseLib.Annotations.VBScriptCompatibleAttribute(false)]
        [System.ComponentModel.Description("Sets the SerializationInfo with information about the exception.")]
        void GetObjectData([JetBrains.Annotations.NotNullAttribute] SerializationInfo info, StreamingContext context);

        /// <summary>
        /// Gets the code of the error.
        /// Zero value means "no error".
        /// </summary>
        int ErrorCode { [System.ComponentModel.Description("The code of the error, if available.")] get; }
    }
}
