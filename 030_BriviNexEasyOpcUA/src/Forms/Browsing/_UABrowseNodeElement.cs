/*
 * Declares the COM-visible dual interface for a single browse result element. It bundles what has
 * been gathered about a node in three parts: the OPC-UA application (server), the host computer
 * and the node itself. All three parts are settable and annotated CanBeNull, so any of them may be
 * missing and a reader must test each one before use. The interface also re-exposes the Object
 * members to COM and a read-only display string as the default member. Its usings bring in the
 * network, address-space and discovery namespaces that supply the three part types.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Network;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// (Simplified) Interface corresponding to the <see cref='UABrowseNodeElement'/>.
    /// </summary>
    [Guid("63246805-4016-42AC-91AA-76304C40332D")]
    [InterfaceKind(ComInterfaceKind.DualWithEvents)]
    [System.CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ComVisible(true)]
    [Description("Contains an OPC-UA user browse element, i.a. all available information obtained about a node.")]
    public interface _UABrowseNodeElement
    {
        #region Methods
        /// <summary>
        /// These Object members are listed so that COM callers can compare and hash elements. There
        /// is no ToString here.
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

        /// <summary cref='UABrowseNodeElement.DisplayString'/>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // DispId 0 makes this the default member for late-bound callers.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary cref='UABrowseNodeElement.ApplicationElement'/>
        [CanBeNull]
        UAApplicationElement ApplicationElement
        {
            // CanBeNull on the property covers both directions: the setter may be given null and
            // the getter may return it.
            [Description("Information about the OPC-UA server selected in the dialog box.")]
            get;
            set;
        }

        /// <summary cref='UABrowseNodeElement.HostElement'/>
        [CanBeNull]
        HostElement HostElement
        {
            // HostElement is both the name of this property and its type, which comes from
            // BriviNex.BaseLib.Network.
            [Description("Contains information gathered about a host (computer).")]
            get;
            set;
        }

        /// <summary cref='UABrowseNodeElement.NodeElement'/>
        [CanBeNull]
        UANodeElement NodeElement
        {
            // UANodeElement comes from the AddressSpace namespace and, like the other two parts,
            // may be null.
            [Description("Gets the information about the OPC-UA node selected in the dialog box.")]
            get;
            set;
        }
        #endregion
    }
}
