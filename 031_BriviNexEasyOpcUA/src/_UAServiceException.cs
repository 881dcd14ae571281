using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    #region __UAServiceException____Helper class

    /// <summary>
    /// An exception thrown when a UA defined error occurs.
    /// </summary>
    [ComVisible(true)]
    [Guid("24E865DB-0521-4A10-A995-42B21CB201FF")]
    [CLSCompliant(false)]
    [InterfaceKind(ComInterfaceKind.Interface)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description("An exception thrown when a UA defined error occurs.")]
    [MembersFrom(typeof(System.Runtime.InteropServices._Exception))]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _UAServiceException
    {
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member for COM and scripting clients.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }
        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        [CanBeNull]
        string Message
        {
            // Message, StackTrace, HelpLink, Source, InnerException, TargetSite and
            // GetBaseException mirror the members of System.Exception, so COM clients can inspect
            // the exception the same way they would a .NET one.
            [Description("Gets a message that describes the current exception.")]
            get;
        }
        /// <summary>
        /// Gets a string representation of the immediate frames on the call stack.
        /// </summary>
        [CanBeNull]
        string StackTrace
        {
            [Description("Gets a string representation of the immediate frames on the call stack.")]
            get;
        }
        /// <summary>
        /// Gets or sets a link to the help file associated with this exception.
        /// </summary>
        [CanBeNull]
        string HelpLink
        {
            [Description("Gets or sets a link to the help file associated with this exception.")]
            get;
            set;
        }
        /// <summary>
        /// Gets or sets the name of the application or the object that causes the error.
        /// </summary>
        [CanBeNull]
        string Source
        {
            [Description("Gets or sets the name of the application or the object that causes the error.")]
            get;
            set;
        }
        /// <summary>
        /// Gets the Exception instance that caused the current exception.
        /// </summary>
        [CanBeNull]
        Exception InnerException
        {
            // This is the .NET cause chain, separate from ServiceResult.InnerResult, which carries
            // nested UA results.
            [Description("Gets the Exception instance that caused the current exception.")]
            get;
        }
        /// <summary>
        /// Gets the method that throws the current exception.
        /// </summary>
        [CanBeNull]
        MethodBase TargetSite
        {
            [Description("Gets the method that throws the current exception.")]
            get;
        }
        /// <summary>
        /// Returns the Exception that is the root cause of one or more subsequent exceptions.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
        [CanBeNull]
        Exception GetBaseException();
        /// <summary>
        /// Marked SecurityCritical and kept out of VBScript; it takes a non-null SerializationInfo
        /// and serves .NET serialization, not script clients.
        /// </summary>
        [Description("Populates a SerializationInfo with the data needed to serialize the target object.")]
        [VBScriptCompatible(false)]
        [SecurityCritical]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
        void GetObjectData([NotNull] SerializationInfo info, StreamingContext context);
        /// <summary>
        /// The internal numerical code of the service exception.
        /// </summary>
        int InternalCode
        {
            // Read-only; the numeric code is fixed when the exception is built.
            [Description("The internal numerical code of the service exception.")]
            get;
        }
        /// <summary>
        /// The service result (combines the status code and diagnostic information) associated with the exception.
        /// </summary>
        [NotNull]
        UAServiceResult ServiceResult
        {
            // Declared never null, so every service exception carries a status code and diagnostic
            // information.
            [Description("The service result (combines the status code and diagnostic information) associated with the exception.")]
            get;
        }
        /// <summary>
        /// Gets the method that throws the originating exception.
        /// </summary>
        [CanBeNull]
        MethodBase ServiceTargetSite
        {
            // Unlike TargetSite, this names the method of the originating exception, which may
            // differ from where this exception was thrown, and it may be null.
            [Description("Gets the method that throws the originating exception.")]
            get;
        }
    }
    #endregion __UAServiceException____Helper class
}
