/*
 * Declares the COM-visible dual interface that automation clients use to reach a browse-mode
 * object. It re-exposes the System.Object members, a read-only display string as the default
 * member, and settable options: manual node entry, multiple selection, list branches, the fixed
 * anchor element type, the selectable node classes and the element type the user must pick. The
 * Guid fixes the interface identity that COM clients bind to. Early-bound clients also depend on
 * the member order of a dual interface, so reordering or inserting members changes what they call.
 * The suppressed naming rules all concern the leading underscore in the interface name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// (Simplified) Interface corresponding to the <see cref='UABrowseMode'/>.
    /// </summary>
    [Guid("87F93898-E860-4E9B-993B-2CACD0E02502")]
    [InterfaceKind(ComInterfaceKind.DualWithEvents)]
    [System.CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ComVisible(true)]
    [Description("Determines the OPC-UA user browsing mode.")]
    public interface _UABrowseMode
    {
        #region Methods
        /// <summary>
        /// ToString, Equals, GetHashCode and GetType are declared again because a COM interface
        /// does not inherit System.Object members. Listing them here puts them on the interface
        /// that COM callers see.
        /// </summary>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        /// <summary>
        /// Equals accepts null, as its CanBeNull parameter states, so COM callers may compare
        /// against nothing.
        /// </summary>
        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// CA1716 and CA1024 are suppressed so that this member keeps Object's name and stays a
        /// method rather than becoming a property.
        /// </summary>
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        new Type GetType();

        #endregion

        #region Properties
        /// <summary cref='UABrowseMode.DisplayString'/>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // DispId 0 makes DisplayString the COM default member, so a late-bound client that
            // uses the object as a plain value reads this string. There is no setter.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary cref='UABrowseMode.ManualNodes'/>
        bool ManualNodes
        {
            // Each option from here down has both a getter and a setter, so a client can read an
            // option as well as change it.
            [Description("Determines whether the user will be allowed to add nodes (such as computers and OPC servers) manually.")]
            get;
            set;
        }

        /// <summary cref='UABrowseMode.MultiSelect'/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
        bool MultiSelect
        {
            [Description("Determines whether the dialog allows the user to select multiple nodes as output.")]
            get;
            set;
        }

        /// <summary cref='UABrowseMode.ShowListBranches'/>
        bool ShowListBranches
        {
            [Description("Determines whether the list view will also show the browseable tree branches.")]
            get;
            set;
        }

        /// <summary cref='UABrowseMode.AnchorElementType'/>
        UAElementType AnchorElementType
        {
            // AnchorElementType and SelectElementType take the same UAElementType values, one for
            // the fixed input part and one for the choice that finishes the dialog. Nothing in
            // this interface constrains how they are combined.
            [Description("Type of the anchor element. Determines the part of the selection that is given on input and cannot be changed by the user.")]
            get;
            set;
        }

        /// <summary cref='UABrowseMode.SelectableNodeClasses'/>
        BriviNex.EasyOpc.UA.AddressSpace.UANodeClass SelectableNodeClasses
        {
            // UANodeClass is written with its full namespace because this file has no using for
            // BriviNex.EasyOpc.UA.AddressSpace.
            [Description("The classes of nodes that the user is allowed to select in the dialog.")]
            get;
            set;
        }

        /// <summary cref='UABrowseMode.SelectElementType'/>
        UAElementType SelectElementType
        {
            [Description("The type of the element that the user needs to select in order to finalize the dialog.")]
            get;
            set;
        }
        #endregion
    }
}
