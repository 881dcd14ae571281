/*
 * Declares the COM-visible interfaces through which COM and script clients reach the library's
 * descriptor, parameter and parsing-error objects. Nothing here has behavior; it fixes the member
 * shapes, dispatch identities and nullability annotations that implementing classes must match.
 * Each interface has an explicit Guid, so its COM identity does not change when the assembly is
 * rebuilt, and each gives DisplayString DispId(0). The object and resource descriptors share the
 * same URI parts, with the object descriptor adding COM activation data and network security. The
 * two parsing-error interfaces declare the same members.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Browsing;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib
{
    #region Interfaces
    /// <summary>
    /// Combines the URI parts of a resource with COM activation data (CLSID, ProgID, machine,
    /// location) and network security settings. MembersFrom names _EndpointDescriptor as its
    /// related type. For early-bound COM clients the vtable follows declaration order, so
    /// reordering or inserting members here breaks compiled callers.
    /// </summary>
    [Description("Contains information necessary to identify and connect to an object, such as the object's ProgID.")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
    [ComVisible(true)]
    [Guid("36A62926-929A-4FA4-9107-3E71FEC44EB1"), InterfaceKind(ComInterfaceKind.Internal), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix"), SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [MembersFrom(typeof (_EndpointDescriptor))]
    [System.Diagnostics.Contracts.ContractClass(typeof(_ObjectDescriptorContract))]
    public interface _ObjectDescriptor
    {
        /// <summary>
        /// Redeclared so COM clients can call it through this interface. An implementing class
        /// satisfies it with the public GetType it inherits from Object, so it needs no code of its
        /// own.
        /// </summary>
        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// DispId(0) makes this the default member, so a late-bound client that uses the object as
        /// a plain value, for example by printing it from a script, gets this string.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        #region Properties
        /// <summary>
        /// The four URI-part properties in this region are each nullable in both directions, so a
        /// missing part reads as null rather than as an empty string.
        /// </summary>
        [CanBeNull]
        string Authority { [Description("An authority part of the resource URI.")] get; set; }

        [CanBeNull]
        string PathAndQuery { [Description("Gets the concatenated Path and Query properties.")] get; set; }

        [CanBeNull]
        string SchemeAndAuthority { [Description("Gets the Scheme and Authority properties separated by a colon (:) and double forward slash (//) as needed.")] get; set; }

        [CanBeNull]
        string UserInfo { [Description("Gets the UserName and Password properties separated by a colon (:).")] get; set; }

        #endregion

        /// <summary>
        /// The getter is annotated never to return null while the setter accepts null, so readers
        /// need no null check. What a null assignment becomes is up to the implementing class.
        /// </summary>
        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string UrlString { [Description("A URL string of the resource.")] get; [param: CanBeNull]set; }

        [CanBeNull]
        string Fragment { [Description("The fragment portion of the URI.")] get; set; }

        [CanBeNull]
        string Host { [Description("The Domain Name System (DNS) host name or IP address of a server.")] get; set; }

        /// <summary>
        /// Reports whether the descriptor's content is empty. This is separate from whether the
        /// interface reference itself is null, which a COM client tests on its own.
        /// </summary>
        bool IsNull { [Description("Determines whether the resource descriptor is null.")] get; }

        [CanBeNull]
        string Password { [Description("The password associated with the user that accesses the URI.")] get; set; }

        [CanBeNull]
        string Path { [Description("The path to the resource referenced by the URI.")] get; set; }

        /// <summary>
        /// As a value type it carries no nullability annotation. Nothing in this signature marks an
        /// unset port, so the implementing class decides which value means that.
        /// </summary>
        int Port { [Description("The port number of the URI.")] get; set; }

        /// <summary>
        /// Read-only. InvalidValue pairs null with ArgumentNullException, in line with the NotNull
        /// annotation.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        string Prefix { [Description("A scheme name followed by a colon.")] get; }

        [CanBeNull]
        string Query { [Description("The query information included in the URI.")] get; set; }

        [CanBeNull]
        string Scheme { [Description("The scheme name of the URI.")] get; set; }

        [CanBeNull]
        string UserName { [Description("The user name associated with the user that accesses the URI.")] get; set; }

        /// <summary>
        /// Unlike the string properties below, the setter has no CanBeNull, so assigning null is
        /// outside the contract, as the InvalidValue pairing with ArgumentNullException also
        /// states.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        NetworkSecurity NetworkSecurity { [Description("Security settings used when connecting to the endpoint.")] get; set; }

        /// <summary>
        /// The suppressed rule concerns VBScript compatibility of this Guid-typed member.
        /// ClsidString below carries the CLSID as text.
        /// </summary>
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        Guid Clsid { [Description("Contains the CLSID of the object.")] get; set; }

        /// <summary>
        /// Non-null on read, although null may be assigned. The same pattern holds for Location,
        /// MachineName, ObjectId, ProgId and ServerClass.
        /// </summary>
        [NotNull]
        string ClsidString { [Description("Contains the CLSID string of the object.")] get; [param: CanBeNull]set; }

        [NotNull]
        string Location { [Description("The object's location.")] get; [param: CanBeNull]set; }

        [NotNull]
        string MachineName { [Description("Name of the machine. Determines the computer on which the object is located.")] get; [param: CanBeNull]set; }

        /// <summary>
        /// ObjectId, ProgId and ServerClass each describe the object's identity in a different
        /// textual form. An implementing class must keep them consistent when one of them is set.
        /// </summary>
        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        string ObjectId { [Description("Contains the object ID, i.e. ProgID, {CLSID}, or ProgID/{CLSID}.")] get; [param: CanBeNull]set; }

        [NotNull, SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        string ProgId { [Description("Contains ProgID of the object.")] get; [param: CanBeNull]set; }

        [NotNull]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        string ServerClass { [Description("Contains ProgID or {CLSID} of the object.")] get; [param: CanBeNull]set; }
    }



    /// <summary>
    /// Base class for parameter objects, providing functionality such as standard names.
    /// </summary>
    [ComVisible(true)]
    [Guid("6D244BF5-D5DF-409A-85A2-7BC8C14EF351"), InterfaceType(ComInterfaceType.InterfaceIsDual), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix"), SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Description("Base class for parameter objects, providing functionality such as standard names.")]
    [CLSCompliant(false), InterfaceKind(ComInterfaceKind.Internal)]
    [System.Diagnostics.Contracts.ContractClass(typeof(_ParametersContract))]
    public interface _Parameters
    {
        /// <summary>
        /// Redeclared so that the inherited Object.GetType is reachable through the COM interface;
        /// no extra implementation is needed.
        /// </summary>
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        Type GetType();

        /// <summary>
        /// As on the other interfaces, DispId(0) makes this the default value for late-bound
        /// clients.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Annotated so a parameter combination without a standard name reads as an empty string,
        /// never as null. Callers can therefore test for length instead of null.
        /// </summary>
        [NotNull]
        string StandardName { [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")] get; [param: CanBeNull]set; }

    }

    /// <summary>
    /// Carries the same URI members as _ObjectDescriptor, in the same order, but has no COM
    /// activation or security members. Adding a URI member to one interface without the other
    /// leaves the two shapes different.
    /// </summary>
    [ComVisible(true)]
    [Guid("605FE27E-BF82-4214-96C7-A1DE7A49348C"), SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"), SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix"), SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Description("Contains data defining a resource (mainly, its URL string).")]
    [InterfaceKind(ComInterfaceKind.Internal)]
    [System.Diagnostics.Contracts.ContractClass(typeof(_ResourceDescriptorContract))]
    public interface _ResourceDescriptor
    {
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        Type GetType();

        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        #region Properties
        [CanBeNull]
        string Authority { [Description("An authority part of the resource URI.")] get; set; }

        [CanBeNull]
        string PathAndQuery { [Description("Gets the concatenated Path and Query properties.")] get; set; }

        [CanBeNull]
        string SchemeAndAuthority { [Description("Gets the Scheme and Authority properties separated by a colon (:) and double forward slash (//) as needed.")] get; set; }

        [CanBeNull]
        string UserInfo { [Description("Gets the UserName and Password properties separated by a colon (:).")] get; set; }

        #endregion

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string UrlString { [Description("A URL string of the resource.")] get; [param: CanBeNull]set; }

        [CanBeNull]
        string Fragment { [Description("The fragment portion of the URI.")] get; set; }

        [CanBeNull]
        string Host { [Description("The Domain Name System (DNS) host name or IP address of a server.")] get; set; }

        bool IsNull { [Description("Determines whether the resource descriptor is null.")] get; }

        [CanBeNull]
        string Password { [Description("The password associated with the user that accesses the URI.")] get; set; }

        [CanBeNull]
        string Path { [Description("The path to the resource referenced by the URI.")] get; set; }

        int Port { [Description("The port number of the URI.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        string Prefix { [Description("A scheme name followed by a colon.")] get; }

        [CanBeNull]
        string Query { [Description("The query information included in the URI.")] get; set; }

        [CanBeNull]
        string Scheme { [Description("The scheme name of the URI.")] get; set; }

        [CanBeNull]
        string UserName { [Description("The user name associated with the user that accesses the URI.")] get; set; }
    }

    /// <summary>
    /// The member list matches _TextParsingError member for member. MembersFrom names
    /// _TextParsingError, and the empty-interface rule is suppressed even though members are
    /// declared.
    /// </summary>
    [ComVisible(true)]
    [Description("Represents an error in string parsing.")]
    [InterfaceKind(ComInterfaceKind.Internal)]
    [Guid("A4E75632-3697-4B2D-9E35-6D248EFF84FF")]
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [MembersFrom(typeof (_TextParsingError))]
    public interface _StringParsingError
    {
        /// <summary>
        /// ToString, Equals and GetHashCode are redeclared so COM clients can call them. An
        /// implementing class satisfies them with its Object methods or their overrides.
        /// </summary>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);

        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        Type GetType();

        [CanBeNull]
        [DispId(0)]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// Typed as Enum so that errors from different code enumerations fit one interface.
        /// CodeType lets a client find out which enumeration the boxed value belongs to before
        /// interpreting it.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        Enum Code { [Description("The code of the current error.")] get; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        Type CodeType { [Description("The type of the error code.")] get; }

        /// <summary>
        /// Nullable because an error can arise without an underlying exception, for example from a
        /// plain syntax mismatch.
        /// </summary>
        [CanBeNull]
        Exception InnerException { [Description("The exception instance that caused the current error.")] get; }

        /// <summary>
        /// Non-null, so a client can always show some text for the error even when InnerException
        /// is null.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        string Message { [Description("A message that describes the current error.")] get; }
    }

    /// <summary>
    /// Declares the same members as _StringParsingError, but MembersFrom names _GenericError
    /// instead. Keeping the member order identical keeps both COM layouts aligned.
    /// </summary>
    [ComVisible(true)]
    [Description("Represents an error in text parsing.")]
    [InterfaceKind(ComInterfaceKind.Internal)]
    [Guid("9FDFF667-7C96-4839-9C50-B1F8C19D3198")]
    [SuppressMessage("Microsoft.Design", "CA1040:AvoidEmptyInterfaces")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [MembersFrom(typeof (_GenericError))]
    public interface _TextParsingError
    {
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);

        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        Type GetType();

        [CanBeNull]
        [DispId(0)]
        string DisplayString { [Description("The display string for the current object.")] get; }

        /// <summary>
        /// As in _StringParsingError, this Enum-typed code is interpreted together with CodeType.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        Enum Code { [Description("The code of the current error.")] get; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        Type CodeType { [Description("The type of the error code.")] get; }

        /// <summary>
        /// Null when the error was not caused by an exception.
        /// </summary>
        [CanBeNull]
        Exception InnerException { [Description("The exception instance that caused the current error.")] get; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        string Message { [Description("A message that describes the current error.")] get; }
    }
    #endregion
}
