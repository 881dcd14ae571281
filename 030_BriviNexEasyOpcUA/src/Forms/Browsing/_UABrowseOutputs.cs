/*
 * Declares the COM-visible dual interface for the results of a browse. It holds one current node
 * element, which is required to be non-null, and a collection of selected elements for multiple
 * selection. The current element can be replaced as a whole. The selection collection can only be
 * read, so callers change the selection through the collection's own methods. The interface also
 * re-exposes the Object members and a read-only display string as the default member.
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
    /// (Simplified) Interface corresponding to the <see cref='UABrowseOutputs'/>.
    /// </summary>
    [Guid("21044995-5669-491F-B00F-3FC5DA9D1242")]
    [InterfaceKind(ComInterfaceKind.DualWithEvents)]
    [System.CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ComVisible(true)]
    [Description("Contains outputs from OPC-UA user browsing.")]
    public interface _UABrowseOutputs
    {
        #region Methods
        /// <summary>
        /// Equals, GetHashCode and GetType are repeated so that COM callers can reach them.
        /// </summary>
        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        [Description("Returns a hash code for the current object.")]
        new int GetHashCode();

        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        new Type GetType();
        #endregion

        #region Properties
        /// <summary cref='UABrowseOutputs.DisplayString'/>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // DispId 0 makes DisplayString the default member for late-bound callers.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary cref='UABrowseOutputs.CurrentNodeElement'/>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        UABrowseNodeElement CurrentNodeElement
        {
            // Null is the declared invalid value here and is paired with ArgumentNullException, so
            // a replacement element must always be supplied.
            [Description("Contains information gathered about the current node.")]
            get;
            set;
        }

        /// <summary cref='UABrowseOutputs.SelectionElements'/>
        [NotNull]
        UABrowseNodeElementCollection SelectionElements
        {
            // There is no setter, so the collection object cannot be swapped through this
            // interface. Its contents are edited with Add, Remove and the other list methods, and
            // the getter is annotated never to return null.
            [Description("Contains information gathered about the selected nodes (for multi-select mode).")]
            get;
        }
        #endregion
    }
}
