/*
 * Declares the COM-visible contract for an OPC-UA node id. A node id is a namespace, given either
 * as a URI string or as an index, plus one identifier whose kind NodeIdType selects. The
 * identifier can be read through the untyped Identifier or through typed views for numeric,
 * string, GUID (as Guid and as text) and opaque values. ExpandedText and Format render the whole
 * id as text. Several string setters accept null while their getters are annotated never null. The
 * Guid and the member order fix the COM identity and vtable layout, so members must not be
 * reordered or inserted.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Stores an identifier for a node in a server's address space, together with a complete namespace URI.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("888C25BD-F172-47AC-81C6-4451F084C995")]
    [Description("Stores an identifier for a node in a server's address space, together with a complete namespace URI.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(_UANodeIdContract))]
    [InterfaceKind(ComInterfaceKind.Dual)]
    public interface _UANodeId
    {
        /// <summary>
        /// Redeclared with new because members inherited from object are not reachable through a
        /// COM interface.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// DispId 0 makes this the default member that late-bound clients read when they use the
        /// object as a value.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        [NotNull]
        string ExpandedText { [Description("Expanded text of the node Id (also contains the namespace URI).")] get; [CanBeNull] set; }

        /// <summary>
        /// A VBScript compatibility rule is suppressed for this Guid-typed property;
        /// GuidIdentifierString below offers the same value as text.
        /// </summary>
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        Guid GuidIdentifier { [Description("GUID identifier value (Globally Unique Identifier).")] get; set; }

        [NotNull]
        string GuidIdentifierString { [Description("GUID identifier value (Globally Unique Identifier), expressed as a string.")] get; [CanBeNull] set; }

        /// <summary>
        /// Typed object so one property can carry whichever identifier kind is set; it is annotated
        /// as possibly null.
        /// </summary>
        [CanBeNull]
        object Identifier { [Description("Identifier value, either numeric, string, GUID, or opaque, or none.")] get; set; }

        bool IsNull { [Description("Determines whether the node Id is null.")] get; }

        /// <summary>
        /// A namespace index only has meaning against a given server's namespace table, whereas the
        /// URI in NamespaceUriString names the namespace itself.
        /// </summary>
        int NamespaceIndex { [Description("Namespace index. Can be used to determine the namespace instead of namespace URI. Not recommended.")] get; set; }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string NamespaceUriString { [Description("Namespace URI string. Determines the namespace of the node Id.")] get; [CanBeNull] set; }

        UANodeIdType NodeIdType { [Description("Selects the type of the node Id.")] get; set; }

        /// <summary>
        /// OPC UA defines numeric node identifiers as unsigned 32-bit values, while this property
        /// is a signed int.
        /// </summary>
        int NumericIdentifier { [Description("Numeric identifier value, expressed as signed integer.")] get; set; }

        /// <summary>
        /// Null is declared invalid, with ArgumentNullException expected. The setter is marked not
        /// VB6-compatible, and SetOpaqueIdentifier offers a byte-array route marked not
        /// VBScript-compatible.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        object[] OpaqueIdentifier { [Description("Opaque identifier value (in namespace specific format).")] get; [VB6Compatible(false)] set; }

        [NotNull]
        string StandardName { [Description("A symbolic name of the node if the node Id is for one of the standard nodes. Empty otherwise.")] get; [CanBeNull] set; }

        [NotNull]
        string StringIdentifier { [Description("String identifier value.")] get; [CanBeNull] set; }

        [NotNull]
        [Description("Formats the qualified name object into a string.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        string Format([CanBeNull] string defaultNamespaceUriString);

        [Description("Determines whether the node Id matches another node Id.")]
        bool Match([NotNull] object other);

        /// <summary>
        /// The array is passed by ref, which COM interop marshals as an in-out array parameter;
        /// CA1045 is suppressed for that by-reference parameter.
        /// </summary>
        [VBScriptCompatible(false)]
        [Description("Sets the opaque identifier value (in namespace specific format).")]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#")]
        void SetOpaqueIdentifier([NotNull] ref byte[] opaqueIdentifier);
    }
}
