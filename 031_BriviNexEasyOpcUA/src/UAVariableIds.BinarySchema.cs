/*
 * Exposes standard OPC UA variable node IDs as static, read-only properties of UAVariableIds, so a
 * caller can pick a well-known node by property name instead of writing out its identifier. Every
 * getter here follows one pattern: it reads the constant of the same name from Opc.Ua.VariableIds
 * and wraps it in a newly constructed UANodeId on each access. The class stores no state, and the
 * properties need no particular order of calls, since none of them uses another. The identifiers
 * fall into two groups: those prefixed OpcUa_XmlSchema_ and those prefixed OpcUa_BinarySchema,
 * matching how the library's constants are named.
 */
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using Opc.Ua;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
/// <summary>
/// Variable IDs.
/// </summary>
/// <remarks>
/// <para>
/// This class is only provided for convenience,
/// <see cref="UANodeId">UANodeId</see> values can either be specified using a string (e.g.
/// <c>"<see cref="Opc.Ua.VariableIds.OpcUa_XmlSchema_ComplexNumberType">OpcUa_XmlSchema_ComplexNumberType</see>"</c>)
/// or using a readily defined static property, which can be used in IntelliSense source code editors in a Visual IDE (e.g.
/// <c><see cref="BriviNex.EasyOpc.UA.UAVariableIds.OpcUa_XmlSchema_ComplexNumberType">UAVariableIds.OpcUa_XmlSchema_ComplexNumberType</see></c>).
/// </para>
/// <para>Of course, the same values are also available directly in the <see cref="Opc.Ua.VariableIds">Opc.Ua.VariableIds</see> class.</para>
/// </remarks>
public static partial class UAVariableIds
{
    /// <summary>
    /// Gets the node ID of <c>ComplexNumberType</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>ComplexNumberType</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_XmlSchema_ComplexNumberType
    {
        // A new UANodeId is built on every read rather than kept in a static field. Each caller
        // therefore gets its own instance, and a reference comparison between two reads of this
        // property yields false because they are distinct objects.
        get { return new UANodeId(VariableIds.OpcUa_XmlSchema_ComplexNumberType); }
    }

    /// <summary>
    /// Gets the node ID of <c>DoubleComplexNumberType</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>DoubleComplexNumberType</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_XmlSchema_DoubleComplexNumberType
    {
        // The argument comes straight from the Opc.Ua library constant with the identical name, so
        // that library decides which node this addresses. This property adds no namespace index or
        // identifier part of its own.
        get { return new UANodeId(VariableIds.OpcUa_XmlSchema_DoubleComplexNumberType); }
    }

    /// <summary>
    /// Gets the node ID of <c>AxisInformation</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>AxisInformation</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_XmlSchema_AxisInformation
    {
        // The NotNull annotation holds because a new expression never yields null. Any failure
        // inside the UANodeId constructor surfaces as an exception at the moment the property is
        // read, not when the class is first used.
        get { return new UANodeId(VariableIds.OpcUa_XmlSchema_AxisInformation); }
    }

    /// <summary>
    /// Gets the node ID of <c>XVType</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>XVType</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_XmlSchema_XVType
    {
        // The property name repeats the Opc.Ua.VariableIds member name exactly, underscores
        // included, which is why the naming-rule suppressions are attached. Renaming it would
        // break the direct name match with the library constant it wraps.
        get { return new UANodeId(VariableIds.OpcUa_XmlSchema_XVType); }
    }

    /// <summary>
    /// Gets the node ID of <c>ProgramDiagnosticDataType</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>ProgramDiagnosticDataType</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_XmlSchema_ProgramDiagnosticDataType
    {
        // There is no setter, so the node this property denotes cannot be replaced at run time.
        // What it points to can change only through the referenced library constant.
        get { return new UANodeId(VariableIds.OpcUa_XmlSchema_ProgramDiagnosticDataType); }
    }

    /// <summary>
    /// Gets the node ID of <c>Annotation</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>Annotation</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_XmlSchema_Annotation
    {
        // Although the suppression justification speaks of static initialization, the work happens
        // inside the getter. The constant is read and wrapped each time the property is accessed,
        // not once when the type loads.
        get { return new UANodeId(VariableIds.OpcUa_XmlSchema_Annotation); }
    }

    /// <summary>
    /// Gets the node ID of <c>BinarySchema</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>BinarySchema</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema
    {
        // This entry starts the BinarySchema group and carries the bare OpcUa_BinarySchema name.
        // The entries that follow add a further suffix to that same prefix, and each is still
        // wrapped independently from its own constant.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema); }
    }

    /// <summary>
    /// Gets the node ID of <c>NamespaceUri</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>NamespaceUri</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_NamespaceUri
    {
        // The suffix here is NamespaceUri rather than a data type name, yet the getter does the
        // same wrap of the same-named library constant. Only the node ID is produced; nothing here
        // reads the variable's value.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_NamespaceUri); }
    }

    /// <summary>
    /// Gets the node ID of <c>Argument</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>Argument</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_Argument
    {
        // The getter's only work is the constructor call on a library constant. It takes no
        // session or connection argument, so nothing has to be set up before it can be read.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_Argument); }
    }

    /// <summary>
    /// Gets the node ID of <c>EnumValueType</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>EnumValueType</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_EnumValueType
    {
        // Because every read allocates a new object, code that uses this ID repeatedly, for
        // example inside a loop, can store the result in a local once and reuse it instead of
        // reading the property each time.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_EnumValueType); }
    }

    /// <summary>
    /// Gets the node ID of <c>TimeZoneDataType</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>TimeZoneDataType</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_TimeZoneDataType
    {
        // The getter shares no mutable state with the other members of this class. Concurrent
        // reads from several threads therefore do not interfere with one another through anything
        // held in this class.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_TimeZoneDataType); }
    }

    /// <summary>
    /// Gets the node ID of <c>ApplicationDescription</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>ApplicationDescription</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_ApplicationDescription
    {
        // The returned object is exactly what UANodeId makes of
        // VariableIds.OpcUa_BinarySchema_ApplicationDescription. No validation, lookup or
        // transformation happens between reading the constant and returning the result.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_ApplicationDescription); }
    }

    /// <summary>
    /// Gets the node ID of <c>UserTokenPolicy</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>UserTokenPolicy</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_UserTokenPolicy
    {
        // If the referenced Opc.Ua.VariableIds member did not exist, this line would fail to
        // compile. As a result, the properties here can only name constants that the referenced
        // library defines.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_UserTokenPolicy); }
    }

    /// <summary>
    /// Gets the node ID of <c>EndpointDescription</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>EndpointDescription</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_EndpointDescription
    {
        // Reading this property neither triggers nor depends on any other property in the class,
        // so the entries can be accessed in any order and any subset.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_EndpointDescription); }
    }

    /// <summary>
    /// Gets the node ID of <c>RegisteredServer</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>RegisteredServer</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_RegisteredServer
    {
        // The suppression attributes above affect only code-analysis warnings and have no effect
        // at run time. The whole behaviour of this property is the single return statement on this
        // line.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_RegisteredServer); }
    }

    /// <summary>
    /// Gets the node ID of <c>SignedSoftwareCertificate</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>SignedSoftwareCertificate</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_SignedSoftwareCertificate
    {
        // The doc summary names only the final segment, SignedSoftwareCertificate. The full
        // identifier passed to UANodeId is the prefixed library constant, and that prefix is what
        // places it in the BinarySchema group.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_SignedSoftwareCertificate); }
    }

    /// <summary>
    /// Gets the node ID of <c>UserIdentityToken</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>UserIdentityToken</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_UserIdentityToken
    {
        // UserIdentityToken heads the run of identity-token entries that follow. Each of those is
        // a separate property with its own library constant, and none derives its ID from this
        // one.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_UserIdentityToken); }
    }

    /// <summary>
    /// Gets the node ID of <c>AnonymousIdentityToken</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>AnonymousIdentityToken</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_AnonymousIdentityToken
    {
        // AnonymousIdentityToken is resolved exactly like its neighbours. The same fixed constant
        // is passed on every call, even though each call returns a separate UANodeId object.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_AnonymousIdentityToken); }
    }

    /// <summary>
    /// Gets the node ID of <c>UserNameIdentityToken</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>UserNameIdentityToken</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_UserNameIdentityToken
    {
        // The result can be passed straight to code that rejects null, since the value of a new
        // expression is never null. No null check is needed after reading this property.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_UserNameIdentityToken); }
    }

    /// <summary>
    /// Gets the node ID of <c>X509IdentityToken</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>X509IdentityToken</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_X509IdentityToken
    {
        // The name is kept as it stands, digits included, so that it matches the library constant.
        // The CA1704 and CA1709 suppressions cover the spelling and casing rules such a name would
        // otherwise trip.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_X509IdentityToken); }
    }

    /// <summary>
    /// Gets the node ID of <c>IssuedIdentityToken</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>IssuedIdentityToken</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_IssuedIdentityToken
    {
        // The return type is UANodeId, not the Opc.Ua type of the constant, so callers receive
        // this namespace's type. The conversion takes place here through the constructor, and the
        // Opc.Ua constant is touched only inside this getter.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_IssuedIdentityToken); }
    }

    /// <summary>
    /// Gets the node ID of <c>AddNodesItem</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>AddNodesItem</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_AddNodesItem
    {
        // AddNodesItem begins the last four properties here: add nodes, add references, delete
        // nodes and delete references. Like every other entry, each maps one-to-one to a library
        // constant of the same name.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_AddNodesItem); }
    }

    /// <summary>
    /// Gets the node ID of <c>AddReferencesItem</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>AddReferencesItem</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_AddReferencesItem
    {
        // To add another entry of this kind, copy this block with its attributes and change the
        // property name and the constant name together. Changing both keeps the name match between
        // this class and Opc.Ua.VariableIds.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_AddReferencesItem); }
    }

    /// <summary>
    /// Gets the node ID of <c>DeleteNodesItem</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>DeleteNodesItem</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_DeleteNodesItem
    {
        // The getter only produces the identifier. Whether a given server exposes a node with this
        // ID is not checked here.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_DeleteNodesItem); }
    }

    /// <summary>
    /// Gets the node ID of <c>DeleteReferencesItem</c> variable.
    /// </summary>
    /// <value>The node ID of the <c>DeleteReferencesItem</c> variable.</value>
    [NotNull]
    [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms",
        Justification = "We want the original name.")]
    [SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods",
        Justification = "Static initialization -- this is actually safe.")]
    public static UANodeId OpcUa_BinarySchema_DeleteReferencesItem
    {
        // Like every getter in this class, this one takes no parameters and has no branches. There
        // is no empty, null or duplicate input to handle; the only possible failure is an
        // exception raised by the UANodeId constructor itself.
        get { return new UANodeId(VariableIds.OpcUa_BinarySchema_DeleteReferencesItem); }
    }
}
}
