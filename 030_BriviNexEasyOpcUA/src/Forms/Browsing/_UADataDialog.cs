/*
 * Declares the COM-visible dual interface of the dialog from which a user picks OPC-UA data nodes.
 * A client sets flags for manual nodes, multiple selection and whether the endpoint is also
 * picked. It then supplies endpoint and node descriptors either singly or as arrays, together with
 * a required start node, and runs ShowDialog. The chosen nodes appear in NodeElement and
 * NodeElements, neither of which has a setter. The common dialog members are declared again here,
 * matching the MembersFrom attribute that names _SizableCommonDialog. Arrays are read as object[].
 * Their property setters are marked not VB6-compatible, and SetEndpointDescriptors and
 * SetNodeDescriptors, which take typed arrays by reference and are marked not VBScript-compatible,
 * offer a second way to pass them in.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// (Simplified) Interface corresponding to the <see cref='UADataDialog'/>.
    /// </summary>
    [Guid("68798837-AA6C-4412-B9A2-F069BF8BE160")]
    [InterfaceKind(ComInterfaceKind.DualWithEvents)]
    [MembersFrom(typeof(_SizableCommonDialog))]
    [System.CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ComVisible(true)]
    [Description("Displays a dialog box from which the user can select an OPC-UA data node (a Data Variable or a Property).")]
    public interface _UADataDialog
    {
        #region Methods
        /// <summary>
        /// The Object members are declared again for COM, and here ToString is included alongside
        /// Equals, GetHashCode and GetType.
        /// </summary>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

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
        /// <summary cref='UADataDialog.DisplayString'/>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // DispId 0 makes this the default member for late-bound callers.
            [Description("The display string for the current object.")]
            get;
        }
        #endregion

        #region Common dialog members
        /// <summary>
        /// Tag holds arbitrary caller data, may be null, and is not read by anything else in this
        /// interface.
        /// </summary>
        [CanBeNull]
        object Tag
        {
            [Description("Gets or sets an object that contains data about the control.")]
            get;
            set;
        }

        /// <summary>
        /// Reset returns the dialog's properties to their default values, which is the way to clear
        /// inputs set for an earlier run.
        /// </summary>
        [Description("Resets the properties of a common dialog to their default values.")]
        void Reset();

        /// <summary>
        /// The owner parameter is optional and defaults to null. The suppressions cover that
        /// default value and its use from VBScript. The WinForms DialogResult reports how the
        /// dialog was closed.
        /// </summary>
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        [Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
        DialogResult ShowDialog([CanBeNull] IWin32Window owner = null);

        /// <summary>
        /// RetainAppearance is a plain flag that pairs with RevertAppearance below.
        /// </summary>
        bool RetainAppearance
        {
            [Description("Determines whether the dialog should retain its appearance (such as location and size) between invocations.")]
            get;
            set;
        }

        [Description("Reverts the dialog's appearance (such as its location and size) to the configured settings.")]
        void RevertAppearance();

        /// <summary>
        /// SizeF is the two-float System.Drawing struct. The CX1421 suppressions cover its use from
        /// VBScript, and SizeFactorName below gives string access to the same setting.
        /// </summary>
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        SizeF SizeFactor
        {
            [Description("Determines the (initial) size of the dialog.")]
            get;
            set;
        }

        /// <summary>
        /// The name may be null by annotation and, as its description says, is empty for a
        /// non-standard factor.
        /// </summary>
        [CanBeNull]
        string SizeFactorName
        {
            [Description("The name of the size factor. Empty if none of the standard factors.")]
            get;
            set;
        }
        #endregion

        #region Properties
        /// <summary cref='UADataDialog.ManualNodes'/>
        bool ManualNodes
        {
            // ManualNodes, MultiSelect and UserPickEndpoint are plain flags with no null rules.
            [Description("Determines whether the user will be allowed to add computers and OPC servers manually.")]
            get;
            set;
        }

        /// <summary cref='UADataDialog.MultiSelect'/>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        bool MultiSelect
        {
            [Description("Determines whether the dialog allows the user to select multiple nodes as output.")]
            get;
            set;
        }

        /// <summary cref='UADataDialog.UserPickEndpoint'/>
        bool UserPickEndpoint
        {
            [Description("Determines whether the user will be also picking the OPC-UA server endpoint.")]
            get;
            set;
        }

        /// <summary cref='UADataDialog.EndpointDescriptor'/>
        [CanBeNull]
        UAEndpointDescriptor EndpointDescriptor
        {
            // The single EndpointDescriptor may be null, but its array form, EndpointDescriptors,
            // must not be.
            [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
            get;
            set;
        }

        /// <summary cref='UADataDialog.EndpointDescriptors'/>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        object[] EndpointDescriptors
        {
            // The getter returns object[], so automation clients receive a variant array, and the
            // signature does not enforce the element type.
            [Description("Array of endpoint descriptor objects.")]
            get;
            // This setter is marked not VB6-compatible, and SetEndpointDescriptors is the typed
            // alternative.
            [VB6Compatible(false)]
            set;
        }

        /// <summary cref='UADataDialog.NodeDescriptor'/>
        [CanBeNull]
        UANodeDescriptor NodeDescriptor
        {
            // The single NodeDescriptor may be null, but the array NodeDescriptors must not be.
            [Description("Contains information necessary to identify an OPC-UA node, such as its Node Id.")]
            get;
            set;
        }

        /// <summary cref='UADataDialog.NodeDescriptors'/>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        object[] NodeDescriptors
        {
            // This getter also returns an untyped object[], with each element expected to be a
            // node descriptor.
            [Description("Array of node descriptor objects.")]
            get;
            // This setter is marked not VB6-compatible, and SetNodeDescriptors is the typed
            // alternative.
            [VB6Compatible(false)]
            set;
        }

        /// <summary cref='UADataDialog.NodeElement'/>
        [CanBeNull]
        UANodeElement NodeElement
        {
            // NodeElement is output only, has no setter and may be null, so callers must test it
            // before use.
            [Description("Gets the information about the OPC-UA node selected in the dialog box.")]
            get;
        }

        /// <summary cref='UADataDialog.NodeElements'/>
        [NotNull]
        [SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
        object[] NodeElements
        {
            // NodeElements is an output array annotated never null, so callers can iterate it
            // without a null check.
            [Description("Contains information gathered about OPC-UA nodes selected by the user.")]
            get;
        }

        /// <summary cref='UADataDialog.StartNodeDescriptor'/>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        UANodeDescriptor StartNodeDescriptor
        {
            // Unlike NodeDescriptor, the start node may not be null, and null is recorded as the
            // ArgumentNullException case.
            [Description("The start node for an endpoint.")]
            get;
            set;
        }
        #endregion

        #region Methods
        /// <summary cref='UADataDialog.SetEndpointDescriptors'/>
        [VBScriptCompatible(false)]
        [Description("Set the array of endpoint descriptor objects.")]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#")]
        void SetEndpointDescriptors([NotNull] ref UAEndpointDescriptor[] endpointDescriptors);

        /// <summary cref='UADataDialog.SetNodeDescriptors'/>
        [VBScriptCompatible(false)]
        [Description("Set the array of node descriptor objects.")]
        [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#")]
        void SetNodeDescriptors([NotNull] ref UANodeDescriptor[] nodeDescriptors);
        #endregion
    }
}
