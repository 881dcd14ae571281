using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{

////--------------------------------------------------------------------------------
/// <summary>
/// An OPC-UA NodeId.
/// </summary>
////--------------------------------------------------------------------------------

// This interface as well as this type are not exported to COM, nor marked Serializable.

[ContractClass(typeof(IUANodeIdContract))]
[System.Runtime.InteropServices.ComVisible(false)]
public interface IUANodeId
{
    //--------------------------------------------------------------------------------
    /// <summary>
    /// Expanded text of the node Id (also contains the namespace URI).
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("Expanded text of the node Id (also contains the namespace URI).")]
    [DefaultValue("")]
    [Category("Misc")]
    string ExpandedText { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// GUID identifier value (Globally Unique Identifier).
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("GUID identifier value (Globally Unique Identifier).")]
    [DefaultValue(typeof(Guid), "{00000000-0000-0000-0000-000000000000}")]
    [TypeConverter(typeof(UAGuidIdentifierConverter))]
    [Category("General")]
    Guid GuidIdentifier { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// GUID identifier value (Globally Unique Identifier), expressed as a string.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("GUID identifier value (Globally Unique Identifier), expressed as a string.")]
    [DefaultValue("")]
    [Category("General")]
    string GuidIdentifierString { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Identifier value, either numeric, string, GUID, or opaque, or none.
    /// </summary>
    //--------------------------------------------------------------------------------

    [CanBeNull]
    [Description("Identifier value, either numeric, string, GUID, or opaque, or none.")]
    [TypeConverter(typeof(UAIdentifierConverter))]
    [DefaultValue(null)]
    [Category("General")]
    [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
    object Identifier { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the node Id is null.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("Determines whether the node Id is null.")]
    [DefaultValue(true)]
    [Category("Classification")]
    bool IsNull { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Namespace index. Can be used to determine the namespace instead of namespace URI.
    /// Not recommended.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("Namespace index. Can be used to determine the namespace instead of namespace URI."
        + @" Not recommended.")]
    [DefaultValue(0)]
    [Category("General")]
    int NamespaceIndex { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Namespace URI string. Determines the namespace of the node Id.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("Namespace URI string. Determines the namespace of the node Id.")]
    [DefaultValue("")]
    [Category("General")]
    [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
    string NamespaceUriString { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Selects the type of the node Id.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("Selects the type of the node Id.")]
    [DefaultValue(UANodeIdType.None)]
    [Category("General")]
    UANodeIdType NodeIdType { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Numeric identifier value.
    /// </summary>
    //--------------------------------------------------------------------------------

    [Description("Numeric identifier value.")]
    [DefaultValue(0)]
    [TypeConverter(typeof(UANumericIdentifierConverter))]
    [Category("General")]
    long NumericIdentifier { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Opaque identifier value (in namespace specific format).
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("Opaque identifier value (in namespace specific format).")]
    [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
    [TypeConverter(typeof(UAOpaqueIdentifierConverter))]
    [Category("General")]
    byte[] OpaqueIdentifier { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("A symbolic name of the node if the node Id is for one of the standard nodes."
        + @" Empty otherwise.")]
    [DefaultValue("")]
    [Category("Misc")]
    string StandardName { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// String identifier value.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [Description("String identifier value.")]
    [DefaultValue("")]
    [Category("General")]
    string StringIdentifier { get; }

}
////--------------------------------------------------------------------------------
}
