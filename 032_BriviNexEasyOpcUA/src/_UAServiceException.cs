/*
 * Declares the COM-visible dual interface that exposes an OPC-UA service exception to COM clients.
 * It declares the System.Object and System.Exception members again with `new`, so late-bound
 * callers can reach them through this interface. It then adds the UA-specific members: an internal
 * code, the service result and the target site of the originating exception. MembersFrom links the
 * member set to _Exception, and DisplayString has DispId 0 as the default member.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// An exception thrown when a UA defined error occurs.
    /// </summary>
    [ComVisible(true), Guid("24E865DB-0521-4A10-A995-42B21CB201FF"), InterfaceKind(ComInterfaceKind.Pure)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [MembersFrom(typeof(_Exception))]
    [Description("An exception thrown when a UA defined error occurs.")]
    public interface _UAServiceException
    {
        #region _StandardServiceExceptionBase

        // System.Object

        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
#pragma warning disable 109
        new string ToString();
#pragma warning restore 109

        /// <summary>
        /// Equals accepts null. The suppression only covers the parameter name "obj".
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        new bool Equals([CanBeNull] object obj);

        /// <summary>
        /// GetHashCode is declared again so COM callers can reach it through this interface.
        /// </summary>
        [Description("Returns a hash code for the current object.")]
        new int GetHashCode();

        /// <summary>
        /// GetType may return null by its annotation, which is the same as in the other interfaces
        /// here.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [Description("Gets the Type of the current instance.")]
        new Type GetType();

        // System.Exception

        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Message is read-only here, and every Exception member below is annotated as possibly
        /// null.
        /// </summary>
        [CanBeNull]
        new string Message { [Description("Gets a message that describes the current exception.")] get; }

        /// <summary>
        /// StackTrace describes where this exception was thrown, not where the originating service
        /// error happened.
        /// </summary>
        [CanBeNull]
        new string StackTrace { [Description("Gets a string representation of the immediate frames on the call stack.")] get; }

        /// <summary>
        /// HelpLink can be both read and written through this interface.
        /// </summary>
        [CanBeNull]
        new string HelpLink { [Description("Gets or sets a link to the help file associated with this exception.")] get; set; }

        /// <summary>
        /// Source can also be set, so a caller can replace the name of the source.
        /// </summary>
        [CanBeNull]
        new string Source { [Description("Gets or sets the name of the application or the object that causes the error.")] get; set; }

        /// <summary>
        /// InnerException is typed as System.Exception, which may itself be any exception type.
        /// </summary>
        [CanBeNull]
        new System.Exception InnerException { [Description("Gets the Exception instance that caused the current exception.")] get; }

        /// <summary>
        /// TargetSite is the method that threw this exception. ServiceTargetSite below covers the
        /// originating one.
        /// </summary>
        [CanBeNull]
        new System.Reflection.MethodBase TargetSite { [Description("Gets the method that throws the current exception.")] get; }

        /// <summary>
        /// GetBaseException follows the chain to the root cause. If there is no inner exception,
        /// the root is the exception itself.
        /// </summary>
        [Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        new System.Exception GetBaseException();

        /// <summary>
        /// This is marked SecurityCritical and not usable from VBScript. The SerializationInfo
        /// argument is annotated never to be null.
        /// </summary>
        [Description("Populates a SerializationInfo with the data needed to serialize the target object.")]
        [BriviNex.BaseLib.Annotations.VBScriptCompatible(false)]
        [System.Security.SecurityCritical]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
        new void GetObjectData([NotNull] SerializationInfo info, StreamingContext context);

        #endregion

        #region UAServiceException

        /// <summary>
        /// The description calls this the internal numeric code of the service exception, separate
        /// from the status code in ServiceResult.
        /// </summary>
        int InternalCode { [Description("The internal numerical code of the service exception.")] get; }

        /// <summary>
        /// ServiceResult is never null and combines the status code with diagnostic information.
        /// </summary>
        [NotNull]
        UAServiceResult ServiceResult { [Description("The service result (combines the status code and diagnostic information) associated with the exception.")] get; }

        /// <summary>
        /// This may be null. It names the method that threw the originating exception, which can
        /// differ from TargetSite.
        /// </summary>
        [CanBeNull]
        System.Reflection.MethodBase ServiceTargetSite { [Description("Gets the method that throws the originating exception.")] get; }

        #endregion
    }
}
