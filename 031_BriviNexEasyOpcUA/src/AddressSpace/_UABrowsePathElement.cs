using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.AddressSpace
{
    /// <summary>
    /// Represents an element in a OPC-UA browse path that can be easily accessed thru COM and MarshalByRefObject. Declares the members exposed in COM.
    /// </summary>
    /// <seealso cref="UABrowsePathElement"/>
    [CLSCompliant(false)]
    [ComVisible(true)]
    [Description("Represents an element in the OPC-UA browse path.")]
    [InterfaceKind(ComInterfaceKind.InterfaceIsIDispatch)]
    [Guid("f78c4c94-2d2d-4dcc-baff-68a86ad33627")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public interface _UABrowsePathElement
    {
        /// <overloads>
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// </overloads>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);

        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// The display string for the current object.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // DispId 0 makes this the default COM member. The Description sits on the getter so
            // that it reaches the exported type library.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// The type of this OPC-UA browse path element.
        /// </summary>
        UABrowsePathElementType ElementType
        {
            // This value selects how the element is written and followed. AnyHierarchical is
            // written as '/' and AnyComponent as '.', while the forward and inverse kinds take
            // their reference from ReferenceTypeId.
            [Description("The type of this OPC-UA browse path element.")]
            get;
            // Only the four UABrowsePathElementType values are declared. COM clients pass a plain
            // integer, so any other number is not one of the named kinds.
            set;
        }

        /// <summary>
        /// Determines whether subtypes of the specified reference type should be followed.
        /// </summary>
        bool IncludeSubtypes
        {
            // This setting only matters where a specific ReferenceTypeId is followed. Turning it
            // on also accepts references whose type derives from that one.
            [Description("Determines whether subtypes of the specified reference type should be followed.")]
            get;
            set;
        }

        /// <summary>
        /// Determines whether this browse path element object is configured.
        /// </summary>
        bool IsConfigured
        {
            // This is read-only and is worked out from the other properties, so it changes only
            // when they are set.
            [Description("Determines whether this browse path element object is configured.")]
            get;
        }

        /// <summary>
        /// Determines whether this browse path element object is null.
        /// </summary>
        bool IsNull
        {
            // This is read-only. It is a state of the element's values, not a null reference, so
            // the object can still be called.
            [Description("Determines whether this browse path element object is null.")]
            get;
        }

        /// <summary>
        /// Determines whether this browse path element should follow an inverse reference.
        /// </summary>
        bool ReferenceIsInverse
        {
            // This is read-only and cannot be set separately from the element's other properties.
            [Description("Determines whether this browse path element should follow an inverse reference.")]
            get;
        }

        /// <summary>
        /// Determines whether the reference type is implied in this browse path element.
        /// </summary>
        bool ReferenceTypeImplied
        {
            // This is read-only. It is true when the reference type is fixed by the element kind
            // itself rather than by an explicit ReferenceTypeId.
            [Description("Determines whether the reference type is implied in this browse path element.")]
            get;
        }

        /// <summary>
        /// The type of reference to follow.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UANodeId ReferenceTypeId
        {
            // A null reference raises ArgumentNullException. To mean no specific reference type,
            // pass a null node Id object instead.
            [Description("The type of reference to follow.")]
            get;
            // The value of this setter is used by the forward and inverse reference kinds of
            // ElementType.
            set;
        }

        /// <summary>
        /// The browse name of the target node.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAQualifiedName TargetName
        {
            // A null reference raises ArgumentNullException. The qualified name's namespace URI
            // decides how the element is written in Format.
            [Description("The browse name of the target node.")]
            get;
            // The target name is what is matched against the browse names of the nodes the
            // reference leads to.
            set;
        }

        /// <summary>
        /// Formats the browse path element into a string.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        [SuppressMessage("Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings")]
        [Description("Formats the browse path element into a string.")]
        [NotNull]
        string Format([CanBeNull] string defaultNamespaceUriString);
    }
}
