/*
 * Declares the COM-visible contract for one step of an OPC-UA browse path. The step names the
 * reference to follow from the current node: its type id, whether it is inverse, whether subtypes
 * count and whether the type is implied. It also names the browse name of the node reached. The
 * Guid fixes the interface identity for COM clients, and the member order fixes its vtable layout,
 * so reordering, inserting or removing a member breaks early-bound callers. Code Contracts
 * conditions for these members sit in the class named by ContractClass.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Represents an element in the OPC-UA browse path.
    /// </summary>
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("F78C4C94-2D2D-4DCC-BAFF-68A86AD33627")]
    [Description("Represents an element in the OPC-UA browse path.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ContractClass(typeof(_UABrowsePathElementContract))]
    [InterfaceKind(ComInterfaceKind.Dual)]
    public interface _UABrowsePathElement
    {
        /// <summary>
        /// Redeclared with new because members inherited from object are not reachable through a
        /// COM interface; the annotation allows a null result.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description("Gets the Type of the current instance.")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member, so a late-bound client that uses the
        /// object where a plain value is expected reads this string.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        UABrowsePathElementType ElementType { [Description("The type of this OPC-UA browse path element.")] get; set; }

        bool IncludeSubtypes { [Description("Determines whether subtypes of the specified reference type should be followed.")] get; set; }

        bool IsConfigured { [Description("Determines whether this browse path element object is configured.")] get; }

        bool IsNull { [Description("Determines whether this browse path element object is null.")] get; }

        /// <summary>
        /// Read-only through this interface, unlike ElementType and IncludeSubtypes, so COM clients
        /// can inspect the direction but not change it here.
        /// </summary>
        bool ReferenceIsInverse { [Description("Determines whether this browse path element should follow an inverse reference.")] get; }

        bool ReferenceTypeImplied { [Description("Determines whether the reference type is implied in this browse path element.")] get; }

        /// <summary>
        /// Null is declared an invalid value, with ArgumentNullException as the expected outcome of
        /// assigning it, and the getter is annotated never to return null; TargetName below follows
        /// the same rule.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId ReferenceTypeId { [Description("The type of reference to follow.")] get; set; }

        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAQualifiedName TargetName { [Description("The browse name of the target node.")] get; set; }

        /// <summary>
        /// The argument may be null; it supplies the namespace URI treated as the default while
        /// formatting.
        /// </summary>
        [NotNull]
        [Description("Formats the browse path element into a string.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        string Format([CanBeNull] string defaultNamespaceUriString);
    }
}
