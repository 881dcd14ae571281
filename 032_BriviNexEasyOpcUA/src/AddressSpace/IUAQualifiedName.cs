using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{

////--------------------------------------------------------------------------------
/// <summary>
/// An OPC-UA QualifiedName.
/// </summary>
////--------------------------------------------------------------------------------

// This interface as well as this type are not exported to COM, nor marked Serializable.

[ContractClass(typeof(IUAQualifiedNameContract))]
[System.Runtime.InteropServices.ComVisible(false)]
public interface IUAQualifiedName
{
    //--------------------------------------------------------------------------------
    /// <summary>
    /// Expanded text of the qualified name (also contains the namespace URI).
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    string ExpandedText { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Determines whether the qualified name is null.
    /// </summary>
    //--------------------------------------------------------------------------------

    bool IsNull { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// String name of the qualified name.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    string Name { get; }

    //--------------------------------------------------------------------------------
    /// <summary>
    /// Namespace URI string. Determines the namespace of the qualified name.
    /// </summary>
    //--------------------------------------------------------------------------------

    [NotNull]
    [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
    string NamespaceUriString { get; }

}
////--------------------------------------------------------------------------------
}
