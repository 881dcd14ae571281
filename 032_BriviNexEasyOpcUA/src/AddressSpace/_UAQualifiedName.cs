/*
 * Declares the COM-visible contract for an OPC-UA qualified name: a Name part plus the namespace
 * it belongs to, held as a URI string. ExpandedText gives a textual form of the whole name, and
 * Format produces one given an optional default namespace URI. The string setters accept null
 * while their getters are annotated never null. The Guid and the member order fix the COM identity
 * and vtable layout, so members must not be reordered or inserted.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// An OPC-UA name qualified by a namespace.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("C33E897C-F0F5-4ADD-B836-1904602FF0CF")]
    [Description("An OPC-UA name qualified by a namespace.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(_UAQualifiedNameContract))]
    [InterfaceKind(ComInterfaceKind.Dual)]
    public interface _UAQualifiedName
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
        string ExpandedText { [Description("Expanded text of the qualified name.")] get; [CanBeNull] set; }

        bool IsNull { [Description("Determines whether the OPC-UA qualified name is null.")] get; }

        /// <summary>
        /// A null assignment is accepted, yet reads are annotated never null, so the setter's null
        /// must come back as some non-null string.
        /// </summary>
        [NotNull]
        string Name { [Description("The name part of the qualified name (the part without namespace qualification).")] get; [CanBeNull] set; }

        [NotNull]
        [SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string NamespaceUriString { [Description("Namespace URI string. Determines the namespace of the qualified name.")] get; [CanBeNull] set; }

        /// <summary>
        /// The argument may be null; it supplies the namespace URI treated as the default while
        /// formatting.
        /// </summary>
        [NotNull]
        [Description("Formats the qualified name object into a string.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        string Format([CanBeNull] string defaultNamespaceUriString);
    }
}
