/*
 * Declares the COM-visible interfaces through which COM clients reach OPC UA client settings
 * objects: endpoint addressing, browsing filters, certificate trust, data change filtering,
 * endpoint selection and array index ranges. They contain no logic, so the declarations fix only
 * what COM clients see and rely on: a fixed GUID per interface, a default dispatch member, the
 * member set with its types, and JetBrains nullability hints for analyzers. Most of the interfaces
 * redeclare the System.Object members so that COM callers, who see only interface members, can
 * still call ToString, Equals, GetHashCode and GetType.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.IdentityModel.User;
using BriviNex.BaseLib.Security;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
    #region Interfaces
    /// <summary>
    /// The Guid fixes this interface's COM identity, so changing it or reordering members breaks
    /// compiled COM clients. There is no InterfaceType attribute here, so the .NET default
    /// interface type applies. The SuppressMessage lines only silence code-analysis naming rules
    /// for the COM-style underscore prefix.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [MembersFrom(typeof(_EndpointDescriptor)), InterfaceKind(ComInterfaceKind.LegacyHybridDispatch)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Guid("39E66E2C-2192-414C-86D8-41022342C186")]
    [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
    public interface _UAEndpointDescriptor
    {
        /// <summary>
        /// ToString, Equals, GetHashCode and GetType come from System.Object. They are declared
        /// again here because a COM client can call only members listed on the interface it holds.
        /// </summary>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        /// <summary>
        /// Equals takes object, so a COM caller can compare against any object. The CanBeNull hint
        /// allows null as the argument.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();

        /// <summary>
        /// DispId(0) makes DisplayString the default member in COM dispatch, so a late-bound client
        /// that uses the object where a value is expected reads this string.
        /// </summary>
        [DispId(0), Description("The display string for the current object.")]
        [CanBeNull] string DisplayString { get; }
        /// <summary>
        /// The getter is annotated NotNull but the setter's parameter is CanBeNull, so callers may
        /// assign null while readers are told to expect a non-null string back.
        /// </summary>
        [Description("A URL string of the resource.")]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        [NotNull] string UrlString { get; [param: CanBeNull] set; }
        /// <summary>
        /// Authority, PathAndQuery, SchemeAndAuthority and UserInfo are settable even though each
        /// combines several URI parts. Writing one can therefore change the pieces that the
        /// individual properties below expose.
        /// </summary>
        [Description("An authority part of the resource URI.")]
        [CanBeNull] string Authority { get; set; }
        [Description("Gets the concatenated Path and Query properties.")]
        [CanBeNull] string PathAndQuery { get; set; }
        [Description("Gets the Scheme and Authority properties separated by a colon (:) and double forward slash (//) as needed.")]
        [CanBeNull] string SchemeAndAuthority { get; set; }
        [Description("Gets the UserName and Password properties separated by a colon (:).")]
        [CanBeNull] string UserInfo { get; set; }
        [Description("The fragment portion of the URI.")]
        [CanBeNull] string Fragment { get; set; }
        [Description("The Domain Name System (DNS) host name or IP address of a server.")]
        [CanBeNull] string Host { get; set; }
        /// <summary>
        /// IsNull is read-only. No setter is declared, so a caller can test for the null state but
        /// cannot switch it directly.
        /// </summary>
        [Description("Determines whether the resource descriptor is null.")]
        bool IsNull { get; }
        [Description("The password associated with the user that accesses the URI.")]
        [CanBeNull] string Password { get; set; }
        [Description("The path to the resource referenced by the URI.")]
        [CanBeNull] string Path { get; set; }
        /// <summary>
        /// Port is a plain int with no nullability annotation, unlike the string parts around it.
        /// </summary>
        [Description("The port number of the URI.")]
        int Port { get; set; }
        /// <summary>
        /// Prefix is get-only and annotated NotNull, unlike the settable CanBeNull parts.
        /// </summary>
        [Description("A scheme name followed by a colon.")]
        [NotNull] string Prefix { get; }
        [Description("The query information included in the URI.")]
        [CanBeNull] string Query { get; set; }
        [Description("The scheme name of the URI.")]
        [CanBeNull] string Scheme { get; set; }
        [Description("The user name associated with the user that accesses the URI.")]
        [CanBeNull] string UserName { get; set; }

        #region AdvancedOptions
        /// <summary>
        /// Both advanced options are NotNull, and InvalidValue pairs null with
        /// ArgumentNullException. Callers should always assign a real NetworkSecurity or
        /// UserIdentity object rather than clearing the value.
        /// </summary>
        [Description("Security settings used when connecting to the endpoint.")]
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        NetworkSecurity NetworkSecurity { get; set; }
        [Description("Specifies user's identity, using one or more user token infos.")]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_infos"), NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        UserIdentity UserIdentity { get; set; }
        #endregion // AdvancedOptions

    }

    /// <summary>
    /// This interface is marked dual through InterfaceType, so COM clients can bind early through
    /// the vtable or late through IDispatch.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [MembersFrom(typeof(_Parameters)), InterfaceKind(ComInterfaceKind.LegacyHybridDispatch)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Guid("C1524019-718E-4D03-AA7B-A00D5A32D7BD")]
    [Description("Specifies which nodes will be returned by browsing the OPC server's address space.")]
    public interface _UABrowseParameters
    {
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();

        [DispId(0), Description("The display string for the current object.")]
        [CanBeNull] string DisplayString { get; }

        /// <summary>
        /// StandardName follows the same pattern as UrlString: a NotNull getter with a CanBeNull
        /// setter parameter. The same three members appear on the other parameter interfaces.
        /// </summary>
        [NotNull, Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
        string StandardName { get; [param: CanBeNull] set; }
        /// <summary>
        /// IncludeSubtypes and NodeClasses are plain value members, so they always hold some value
        /// and cannot be left unset.
        /// </summary>
        [Description("Determines whether subtypes of the specified reference type should be returned by the browsing.")]
        bool IncludeSubtypes { get; set; }
        [Description("Specifies which node classes will be returned by the browsing.")]
        UANodeClass NodeClasses { get; set; }
        /// <summary>
        /// CA2227 is suppressed because ReferenceTypeIds has a setter, which lets a caller replace
        /// the whole UANodeIdSet. Null is again paired with ArgumentNullException.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [Description("Specifies which node classes will be returned by the browsing.")]
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        UANodeIdSet ReferenceTypeIds { get; set; }
        /// <summary>
        /// CombineWith takes object rather than a typed parameter, so any type check on the
        /// argument is left to the implementation. The argument is annotated NotNull.
        /// </summary>
        [Description("Combines given browse parameters with current browse parameters.")]
        void CombineWith([NotNull] object other);
    }

    /// <summary>
    /// The certificate acceptance policy carries the same COM attributes as the browse parameters,
    /// differing only in its GUID.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [MembersFrom(typeof(_Parameters)), InterfaceKind(ComInterfaceKind.LegacyHybridDispatch)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Guid("52BE490E-DFCD-42A4-BCEA-1B6CC025E604")]
    [Description("Contains parameters that determine which certificates are accepted.")]
    public interface _UACertificateAcceptancePolicy
    {
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();

        [DispId(0), Description("The display string for the current object.")]
        [CanBeNull] string DisplayString { get; }

        [NotNull, Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
        string StandardName { get; [param: CanBeNull] set; }
        /// <summary>
        /// AcceptAnyCertificate and AllowUserAcceptCertificate are independent booleans, so a
        /// caller sets each one separately.
        /// </summary>
        [Description("Determines whether the client accepts any server certificate, even if a certificate validation error occurs.")]
        bool AcceptAnyCertificate { get; set; }
        [Description("Determines whether the interactive user can be prompted to and accept a server certificate that has failed other validation checks.")]
        bool AllowUserAcceptCertificate { get; set; }
        /// <summary>
        /// TrustedEndpointUrlStrings can be replaced as a whole through its setter, which is why
        /// CA2227 is suppressed. The three methods below work on single entries by endpoint URL
        /// string.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        [Description("An array of endpoint URLs that are always trusted, without regard for the certificate provided.")]
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        StringSet TrustedEndpointUrlStrings { get; set; }

        /// <summary>
        /// DistrustEndpointUrlString, IsEndpointUrlStringTrusted and TrustEndpointUrlString take
        /// plain strings, with CA1054 suppressed, and annotate the argument CanBeNull. Callers may
        /// therefore pass null; what happens then is decided by the implementer.
        /// </summary>
        [Description("Removes a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId="0#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="string")]
        void DistrustEndpointUrlString([CanBeNull] string endpointUrlString);
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="string")]
        [Description("Determines whether a given endpoint URL is always trusted, without regard for the certificate provided.")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId="0#")]
        bool IsEndpointUrlStringTrusted([CanBeNull] string endpointUrlString);
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", MessageId="0#")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="string")]
        [Description("Adds a given endpoint URL to the collection of endpoint URLs that are always trusted, without regard for the certificate provided.")]
        void TrustEndpointUrlString([CanBeNull] string endpointUrlString);
    }

    /// <summary>
    /// The data change filter is also declared dual and takes its member set from _Parameters
    /// through MembersFrom, like the two interfaces above it.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [MembersFrom(typeof(_Parameters)), InterfaceKind(ComInterfaceKind.LegacyHybridDispatch)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Guid("D0141446-A931-4514-A25E-2C9FF10B527E")]
    [Description("Defines the conditions under which a data change notification should be reported.")]
    public interface _UADataChangeFilter
    {
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();

        [DispId(0), Description("The display string for the current object.")]
        [CanBeNull] string DisplayString { get; }

        [NotNull, Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
        string StandardName { get; [param: CanBeNull] set; }
        /// <summary>
        /// Read DeadbandType and DeadbandValue together. According to the value's description, for
        /// example, 5.0 means 5 units under an absolute deadband and 5 percent under a percent
        /// deadband.
        /// </summary>
        [Description("A value that defines the Deadband type and behavior.")]
        UADeadbandType DeadbandType { get; set; }
        /// <summary>
        /// DeadbandValue is a double with no range stated in the declaration.
        /// </summary>
        [Description("The value of absolute or percent deadband.")]
        double DeadbandValue { get; set; }
        /// <summary>
        /// Trigger is an independent UADataChangeTrigger value alongside the deadband pair.
        /// </summary>
        [Description("Specifies the conditions under which a data change notification should be reported.")]
        UADataChangeTrigger Trigger { get; set; }
    }

    /// <summary>
    /// This interface omits InterfaceType and the CA1711 suppression that most of the others carry,
    /// so the .NET default interface type applies to it.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [MembersFrom(typeof(_Parameters)), InterfaceKind(ComInterfaceKind.LegacyHybridDispatch)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Guid("79DE5541-62AA-4848-BE00-944B99745829")]
    [Description("Determines how the UA client chooses the endpoint from the endpoints provided by the UA server.")]
    public interface _UAEndpointSelectionPolicy
    {
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();

        [DispId(0), Description("The display string for the current object.")]
        [CanBeNull] string DisplayString { get; }

        [NotNull, Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
        string StandardName { get; [param: CanBeNull] set; }
        /// <summary>
        /// AllowZeroSecurityLevel is a separate switch from AllowedMessageSecurityModes. Whether a
        /// zero-level endpoint may be chosen is set here, not through the modes.
        /// </summary>
        [Description("Specifies whether an endpoint with zero security level can be selected.")]
        bool AllowZeroSecurityLevel { get; set; }
        /// <summary>
        /// AllowedMessageSecurityModes uses the plural UAMessageSecurityModes type, so one value
        /// can name more than one permitted mode.
        /// </summary>
        [Description("Specifies which message security modes are allowed.")]
        UAMessageSecurityModes AllowedMessageSecurityModes { get; set; }
        /// <summary>
        /// EnforceSameSite is a plain boolean that works on the endpoint once it has been selected.
        /// </summary>
        [Description("When enabled, replaces the host name and port number in the selected endpoint by the values used for discovery.")]
        bool EnforceSameSite { get; set; }
        /// <summary>
        /// MessageSecurityPreference uses the Sign type: 'Positive' and 'Negative' pick opposite
        /// preferences for endpoints with message security.
        /// </summary>
        [Description("If 'Positive', endpoints that provide message security are preferred for selection.If 'Negative', endpoints that do not provide message security are preferred for selection.")]
        Sign MessageSecurityPreference { get; set; }
    }

    /// <summary>
    /// This list interface uses InterfaceKind LegacyDispatch with AllowWiderInputs and has no
    /// InterfaceType attribute. Unlike the other interfaces, it does not redeclare the
    /// System.Object members or a DispId(0) DisplayString.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [InterfaceKind(ComInterfaceKind.LegacyDispatch, AllowWiderInputs = true)]
    [Guid("1C890D25-D1FA-49EF-A5DB-077F9176324F")]
    [Collection(typeof(UAIndexRange))]
    [Description("List of index ranges. Can be used to identify the whole array, a single element of a structure or an array, or a single range of indexes for arrays.")]
    public interface _UAIndexRangeList
    {
        #region _DynamicList-derived
        /// <summary>
        /// The indexer is typed UAIndexRange and annotated NotNull, with null paired with
        /// ArgumentNullException. The Add, Contains, IndexOf, Insert and Remove members below take
        /// object instead.
        /// </summary>
        [Description("Gets or sets the element at the specified index.")]
        [NotNull, InvalidValue(null, typeof(ArgumentNullException))]
        UAIndexRange this[int index] { get; set; }
        /// <summary>
        /// Count is read-only and is the number of UAIndexRange entries held.
        /// </summary>
        [Description("Gets the number of elements actually contained in the collection.")]
        int Count { get; }

        #region _Enumerable-derived
        /// <summary>
        /// GetEnumerator returns the non-generic System.Collections.IEnumerator, the form that COM
        /// interop maps to collection enumeration for late-bound clients.
        /// </summary>
        [NotNull]
        [Description("Returns an enumerator that iterates through a collection.")]
        IEnumerator GetEnumerator();
        #endregion _Enumerable-derived

        /// <summary>
        /// Item parameters are typed object rather than UAIndexRange, so the interface sets no type
        /// limit on them. They are annotated NotNull.
        /// </summary>
        [Description("Adds an object to the end of the collection.")]
        void Add([NotNull] object item);
        [Description("Removes all elements from the collection.")]
        void Clear();
        [Description("Determines whether an element is in the collection.")]
        bool Contains([NotNull] object item);
        [Description("Searches for the specified object and returns the zero-based index of the first occurrence within the entire collection.")]
        int IndexOf([NotNull] object item);
        [Description("Inserts an element into the collection at the specified index.")]
        void Insert(int index, [NotNull] object item);
        /// <summary>
        /// Remove reports through its bool result whether an occurrence was found and removed,
        /// while RemoveAt returns nothing.
        /// </summary>
        [Description("Removes the first occurrence of a specific object from the collection.")]
        bool Remove([NotNull] object item);
        [Description("Removes the element at the specified index of the collection.")]
        void RemoveAt(int index);
        #endregion // _DynamicList-derived

        /// <summary>
        /// ArrayLength is an int and LongArrayLength a long over the same total, so the long form
        /// still holds counts that do not fit in 32 bits.
        /// </summary>
        [Description("A 32-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.")]
        int ArrayLength { get; }
        /// <summary>
        /// The CX1421 suppression lets the 64-bit member stay on this dispatch interface despite
        /// its long type.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="long")]
        [Description("A 64-bit integer that represents the total number of elements in all the dimensions of the array described by this index range list.")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        long LongArrayLength { get; }
        /// <summary>
        /// AsString is get-only and annotated NotNull, so it always yields text, even for an empty
        /// list.
        /// </summary>
        [Description("The index range list expressed as a string that conforms with OPC-UA numeric range string specification.")]
        [NotNull] string AsString { get; }
    }

    /// <summary>
    /// A single index range is declared dual and has its own GUID. A _UAIndexRangeList holds a
    /// sequence of UAIndexRange values.
    /// </summary>
    [CLSCompliant(false), ComVisible(true)]
    [InterfaceKind(ComInterfaceKind.LegacyHybridDispatch)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [Guid("7EC9D06E-F36E-466E-9213-ADAFFC0B9789")]
    [Description("An index range. Determines a continuous span of elements for a single dimension of an array.")]
    public interface _UAIndexRange
    {
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId="GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();

        [DispId(0), Description("The display string for the current object.")]
        [CanBeNull] string DisplayString { get; }

        /// <summary>
        /// IsSingle, Span, Maximum and Minimum all describe one bound pair. With Minimum 2 and
        /// Maximum 5, the stated formula gives a Span of 5 - 2 + 1 = 4.
        /// </summary>
        [Description("Determines whether the index range holds a single integer only.")]
        bool IsSingle { get; }
        /// <summary>
        /// Maximum and Minimum can each be set alone, so changing both through separate setters
        /// passes through a mixed pair. Moving 0..2 to 5..9 by setting Minimum first briefly gives
        /// 5..2.
        /// </summary>
        [Description("A maximum value of the range (i.e. an upper bound).")]
        int Maximum { get; set; }
        [Description("A minimum value of the range (i.e. a lower bound).")]
        int Minimum { get; set; }
        [Description("The number of elements specified by the range (Maximum - Minimum + 1).")]
        int Span { get; }

        /// <summary>
        /// SetRange changes both bounds in one call, so no intermediate pair like 5..2 is ever
        /// visible to callers.
        /// </summary>
        [Description("Modifies the minimum and maximum of the range at the same time.")]
        void SetRange(int minimum, int maximum);
    }

    #endregion // Interfaces
}
