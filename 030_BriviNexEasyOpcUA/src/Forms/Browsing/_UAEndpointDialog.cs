/*
 * Declares the COM-visible dual interface of the dialog from which a user picks an OPC-UA server
 * endpoint. A client may set the discovery host and an endpoint descriptor, runs ShowDialog, and
 * then reads the application element for the server that was selected. The common dialog members
 * are declared again here, matching the MembersFrom attribute that names _SizableCommonDialog, and
 * they have the same shape as in the data dialog interface. The interface also re-exposes the
 * Object members to COM and a read-only display string as the default member.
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
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// (Simplified) Interface corresponding to the <see cref='UAEndpointDialog'/>.
    /// </summary>
    [Guid("3BD24237-FB61-4891-8627-EF6A71D29C87")]
    [InterfaceKind(ComInterfaceKind.DualWithEvents)]
    [MembersFrom(typeof(_SizableCommonDialog))]
    [System.CLSCompliant(false)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ComVisible(true)]
    [Description("Displays a dialog box from which the user can select an OPC-UA server endpoint.")]
    public interface _UAEndpointDialog
    {
        #region Methods
        /// <summary>
        /// ToString, Equals, GetHashCode and GetType are declared again because COM interfaces do
        /// not inherit System.Object members.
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
        /// <summary cref='UAEndpointDialog.DisplayString'/>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // DispId 0 makes DisplayString the default member for late-bound callers.
            [Description("The display string for the current object.")]
            get;
        }
        #endregion

        #region Common dialog members
        /// <summary>
        /// Tag holds arbitrary caller data and may be null.
        /// </summary>
        [CanBeNull]
        object Tag
        {
            [Description("Gets or sets an object that contains data about the control.")]
            get;
            set;
        }

        /// <summary>
        /// Reset returns the properties of this dialog to their defaults.
        /// </summary>
        [Description("Resets the properties of a common dialog to their default values.")]
        void Reset();

        /// <summary>
        /// The owner parameter is optional and defaults to null. The suppressions cover that
        /// default value and its use from VBScript.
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
        /// The SizeF struct is covered by the CX1421 VBScript suppressions, and SizeFactorName
        /// gives string access to the same setting.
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
        /// <summary cref='UAEndpointDialog.DiscoveryHost'/>
        [NotNull]
        string DiscoveryHost
        {
            // The getter is annotated never null, but the setter accepts null. A read must
            // therefore still yield a non-null string after null has been assigned.
            [Description("The name of the machine that runs the discovery server that will be used for discovery tasks.")]
            get;
            [CanBeNull]
            set;
        }

        /// <summary cref='UAEndpointDialog.EndpointDescriptor'/>
        [NotNull]
        [InvalidValue(null, typeof(System.ArgumentNullException))]
        UAEndpointDescriptor EndpointDescriptor
        {
            // Unlike DiscoveryHost, this property does not allow null at all: the InvalidValue
            // attribute records ArgumentNullException for it.
            [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
            get;
            set;
        }

        /// <summary cref='UAEndpointDialog.ApplicationElement'/>
        [CanBeNull]
        UAApplicationElement ApplicationElement
        {
            // ApplicationElement is a read-only result that may be null, so callers must check it
            // before use.
            [Description("Information about the OPC-UA application (server) selected in the dialog box.")]
            get;
        }
        #endregion
    }
}
