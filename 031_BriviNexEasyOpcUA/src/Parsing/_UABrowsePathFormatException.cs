/*
 * Declares the COM-visible dual interface that exposes a browse-path format exception to
 * automation clients. It carries the System.Object members, a default DisplayString, the standard
 * System.Exception properties and methods, and a FormatError property holding the parsing error.
 * The fixed GUID and the order of the members form the COM contract that existing clients are
 * bound to.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;

#endregion

namespace BriviNex.EasyOpc.UA.Parsing
{
    /// <summary>
    ///   Indicates an error in the string form of the OPC-UA browse path.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [ComVisible(true), Guid("80ED3B9B-F034-49B0-AEFD-039A632D1CEA")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual), InterfaceKind(ComInterfaceKind.Normal)]
    [CLSCompliant(false)]
    [Description("Indicates an error in the string form of the OPC-UA browse path.")]
    [MembersFrom(typeof(_Exception))]
    public interface _UABrowsePathFormatException
    {
        /// <summary>
        /// COM interfaces do not inherit System.Object members, so these are redeclared to let COM
        /// clients call them. Each takes a vtable slot, so their position must not change.
        /// </summary>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();
        /// <summary>
        /// DispId 0 makes this the default member for automation callers.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }
        /// <summary>
        /// Message, StackTrace, InnerException and TargetSite are read-only here while HelpLink and
        /// Source have setters, which mirrors the members that System.Exception itself makes
        /// settable.
        /// </summary>
        [CanBeNull]
        string Message { [Description("Gets a message that describes the current exception.")] get; }
        [CanBeNull]
        string StackTrace { [Description("Gets a string representation of the immediate frames on the call stack.")] get; }
        [CanBeNull]
        string HelpLink { [Description("Gets or sets a link to the help file associated with this exception.")] get; set; }
        [CanBeNull]
        string Source { [Description("Gets or sets the name of the application or the object that causes the error.")] get; set; }
        [CanBeNull]
        Exception InnerException { [Description("Gets the Exception instance that caused the current exception.")] get; }
        [CanBeNull]
        System.Reflection.MethodBase TargetSite { [Description("Gets the method that throws the current exception.")] get; }
        [Description("Returns the Exception that is the root cause of one or more subsequent exceptions.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        Exception GetBaseException();
        /// <summary>
        /// It is marked SecurityCritical to match System.Exception.GetObjectData, which fills the
        /// SerializationInfo when the exception is serialized; info is annotated never-null.
        /// </summary>
        [Description("Sets the SerializationInfo with information about the exception.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_SerializationInfo")]
        [VBScriptCompatible(false)]
        [SecurityCritical]
        void GetObjectData([NotNull] SerializationInfo info, StreamingContext context);
        /// <summary>
        /// This is the only member beyond those of Object and Exception. It is read-only and
        /// annotated never-null, and it returns the concrete StringParsingError, whereas the parser
        /// TryParse methods return the IStringParsingError interface.
        /// </summary>
        [NotNull]
        StringParsingError FormatError { [Description("The error cause.")] get; }
    }
}
