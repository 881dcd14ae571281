/*
 * Declares the COM-visible dual interface for a browse node descriptor. Three settable parts
 * together name a node, one of its attributes and the server endpoint where the node lives. Both
 * descriptor properties are annotated never null and pair null with ArgumentNullException in an
 * InvalidValue attribute. The attribute id is a value type and carries no such rule. The interface
 * also re-exposes the Object members to COM and provides a read-only display string as the default
 * member.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// (Simplified) Interface corresponding to the <see cref='UABrowseNodeDescriptor'/>.
    /// </summary>
    [Guid("C603A6B8-B08A-480B-921C-7607C1358DB0")]
    [InterfaceKind(ComInterfaceKind.DualWithEvents)]
    [System.CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ComVisible(true)]
    [Description("Contains descriptor (an object specifying a node) for OPC-UA user browsing.")]
    public interface _UABrowseNodeDescriptor
    {
        #region Methods
        /// <summary>
        /// Equals, GetHashCode and GetType repeat System.Object members so that COM callers can
        /// reach them. Unlike the browse-mode interface, this one has no ToString.
        /// </summary>
        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        new Type GetType();
        #endregion

        #region Properties
        /// <summary cref='UABrowseNodeDescriptor.DisplayString'/>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // DispId 0 makes DisplayString the default member for late-bound callers.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary cref='UABrowseNodeDescriptor.NodeDescriptor'/>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        UANodeDescriptor NodeDescriptor
        {
            // Assigning null breaks the NotNull contract. The InvalidValue attribute records
            // ArgumentNullException as the expected outcome for that input.
            [Description("Contains information necessary to identify an OPC-UA node, such as its Node Id.")]
            get;
            set;
        }

        /// <summary cref='UABrowseNodeDescriptor.AttributeId'/>
        UAAttributeId AttributeId
        {
            // AttributeId carries no null or invalid-value annotation.
            [Description("Attribute Id. Identifies an attribute of a node.")]
            get;
            set;
        }

        /// <summary cref='UABrowseNodeDescriptor.EndpointDescriptor'/>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        UAEndpointDescriptor EndpointDescriptor
        {
            // The same null rule as NodeDescriptor applies here, so callers must have an endpoint
            // descriptor ready before they assign this property.
            [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
            get;
            set;
        }
        #endregion
    }
}
