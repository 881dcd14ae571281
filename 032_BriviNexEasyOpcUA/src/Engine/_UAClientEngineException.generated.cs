/*
 * Declares the dual COM interface through which scripting clients see an exception raised by the
 * OPC-UA client engine. MembersFrom names _Exception, and the interface repeats the members of
 * System.Exception. It also adds the Object methods, a DisplayString default member and an
 * ErrorCode. Because the interface is dual, callers can bind early through the vtable or late
 * through IDispatch.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Security;
using System.ComponentModel;
using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Engine
{
    #region Interface _UAClientEngineException

    /// <summary>
    /// Exception that originates in the OPC-UA client engine and not in the OPC service (or OPC-UA SDK).
    /// </summary>
    /// <remarks>
    /// <note type="note">This interface is designed for scripting languages only.</note>
    /// </remarks>
    [Guid("FB6388F4-EDD4-42E4-9666-ED609791F194")]
    [ComVisible(true)]
    [InterfaceKind(ComInterfaceKind.EnhancedCustomInterface)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    #region Documentation
    [Description("An exception that originates in the OPC-UA client engine and not in the OPC service (or OPC-UA SDK).")]
    #endregion
    [MembersFrom(typeof(_Exception))]
    public interface _UAClientEngineException
    {
        #region Object Model

        /// <summary>
        /// The Object methods ToString, Equals, GetHashCode and GetType are declared again so that
        /// scripting callers, who see only interface members, can call them by name.
        /// </summary>
        [CanBeNull]
        #region Documentation
        [Description("Returns a string that represents the current object.")]
        #endregion
        string ToString();

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        #region Documentation
        [Description("Determines whether the specified object is equal to the current object.")]
        #endregion
        bool Equals([CanBeNull] object obj);

        #region Documentation
        [Description("Returns a hash code for the current object.")]
        #endregion
        int GetHashCode();

        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        #region Documentation
        [Description("Gets the Type of the current instance.")]
        #endregion
        System.Type GetType();

        #endregion

        #region Design-Time Support

        /// <summary>
        /// DispId 0 makes DisplayString the default member, so a script that uses the object where
        /// a plain value is expected gets this string.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            #region Documentation
            [Description("The display string for the current object.")]
            #endregion
            get;
        }

        #endregion

        #region Exception Members

        [CanBeNull]
        string Message
        {
            #region Documentation
            [Description("Gets a message that describes the current exception.")]
            #endregion
            get;
        }

        [CanBeNull]
        string StackTrace
        {
            #region Documentation
            [Description("Gets a string representation of the immediate frames on the call stack.")]
            #endregion
            get;
        }

        /// <summary>
        /// Of the exception members declared here, only HelpLink and Source have setters; Message,
        /// StackTrace, InnerException, TargetSite and ErrorCode are read-only.
        /// </summary>
        [CanBeNull]
        string HelpLink
        {
            #region Documentation
            [Description("Gets or sets a link to the help file associated with this exception.")]
            #endregion
            get;
            set;
        }

        [CanBeNull]
        string Source
        {
            #region Documentation
            [Description("Gets or sets the name of the application or the object that causes the error.")]
            #endregion
            get;
            set;
        }

        /// <summary>
        /// Following InnerException step by step leads through the chain of causes;
        /// GetBaseException below jumps straight to the end of that chain.
        /// </summary>
        [CanBeNull]
        Exception InnerException
        {
            #region Documentation
            [Description("Gets the Exception instance that caused the current exception.")]
            #endregion
            get;
        }

        /// <summary>
        /// TargetSite is typed as MethodBase, which is why System.Reflection is imported.
        /// </summary>
        [CanBeNull]
        MethodBase TargetSite
        {
            #region Documentation
            [Description("Gets the method that throws the current exception.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// With System.Exception semantics, this returns the innermost exception of the
        /// InnerException chain, or the current exception when InnerException is null.
        /// </summary>
        [Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
        #endregion
        [CanBeNull]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        Exception GetBaseException();

        #region Documentation
        /// <summary>
        /// Fills the SerializationInfo used when the exception is serialized, and info must not be
        /// null. The method is marked SecurityCritical and is flagged VBScriptCompatible(false), so
        /// it is kept away from VBScript callers.
        /// </summary>
        [Description("Sets the SerializationInfo with information about the exception.")]
        #endregion
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
        [VBScriptCompatible(false)]
        [SecurityCritical]
        void GetObjectData([NotNull] SerializationInfo info, StreamingContext context);

        #endregion

        #region Unsorted 

        /// <summary>
        /// Apart from DisplayString, ErrorCode is the only member here that does not come from
        /// Exception or Object.
        /// </summary>
        int ErrorCode
        {
            #region Documentation
            [Description("Gets the error code that is associated with this exception.")]
            #endregion
            get;
        }

        #endregion
    }
    #endregion
}
