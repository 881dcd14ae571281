/*
 * Declares the dual COM interface through which COM and scripting clients drive a dialog for
 * picking a host computer and an endpoint of an OPC-UA server on it. Clients set up the dialog
 * through the writable properties, run it with ShowDialog, and read the chosen endpoint, host and
 * application back from the properties. Its members carry Description attributes that document
 * each one for those clients.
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
using BriviNex.BaseLib.Network;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.UA.Discovery;

namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Displays a dialog box from which the user can select a host (computer) and an endpoint of an OPC-UA server residing on it.
    /// </summary>
    [Description("Displays a dialog box from which the user can select a host (computer) and an endpoint of an OPC-UA" +
             " server residing on it.")]
    [MembersFrom(typeof(_SizableCommonDialog))]
    [ComVisible(true)]
    [CLSCompliant(false)]
    [Guid("175A791E-4BB5-4731-9EA5-7D87055FA3AE")]
    [InterfaceKind(ComInterfaceKind.DualInterface)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    public interface _UAHostAndEndpointDialog
    {
        /// <summary>
        /// Redeclared with new so that this Object member is part of the COM-visible interface;
        /// Equals, GetHashCode and GetType below are redeclared for the same reason.
        /// </summary>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull]
        new String ToString();

        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        new bool Equals(
            [CanBeNull]
            Object obj);

        [Description("Returns a hash code for the current object.")]
        new int GetHashCode();

        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        new Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member for late-bound IDispatch callers of this
        /// dual interface.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        String DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }

        [CanBeNull]
        Object Tag
        {
            [Description("Gets or sets an object that contains data about the control.")]
            get;
            set;
        }

        [Description("Resets the properties of a common dialog to their default values.")]
        void Reset();

        /// <summary>
        /// The optional owner lets script clients call ShowDialog with no argument, which is why
        /// CA1026 is suppressed here.
        /// </summary>
        [Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        DialogResult ShowDialog([CanBeNull] IWin32Window owner = null);

        bool RetainAppearance
        {
            // RetainAppearance works together with RevertAppearance, which restores the configured
            // location and size when retained values are no longer wanted.
            [Description("Determines whether the dialog should retain its appearance (such as location and size)" +
                         " between invocations.")]
            get;
            set;
        }

        [Description("Reverts the dialog's appearance (such as its location and size) to the configured settings.")]
        void RevertAppearance();

        /// <summary>
        /// SizeF is suppressed for VBScript compatibility because that type may not marshal to
        /// script clients, and SizeFactorName offers a string form of the same setting.
        /// </summary>
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        SizeF SizeFactor
        {
            [Description("Determines the (initial) size of the dialog.")]
            get;
            set;
        }

        [CanBeNull]
        String SizeFactorName
        {
            [Description("The name of the size factor. Empty if none of the standard factors.")]
            get;
            set;
        }

        bool ManualNodes
        {
            // When this is off, the user can only pick from the computers and servers that the
            // dialog lists itself.
            [Description("Determines whether the user will be allowed to add computers and OPC servers manually.")]
            get;
            set;
        }

        // ReSharper disable once AnnotateNotNullMemberWithNotNullInitializer
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        UAEndpointDescriptor EndpointDescriptor
        {
            [Description("Contains data defining a connection to the OPC-UA Server (mainly, its URL string).")]
            get;
            // The InvalidValue attribute marks null as an invalid value for this setter and pairs
            // it with ArgumentNullException, while the getter is annotated NotNull.
            set;
        }

        [CanBeNull]
        HostElement HostElement
        {
            // Read-only and annotated CanBeNull, so callers must check for null before using the
            // selected host.
            [Description("Information about the host (computer) selected in the dialog box.")]
            get;
        }

        [CanBeNull]
        UAApplicationElement ApplicationElement
        {
            // Read-only and CanBeNull like HostElement, so callers must handle a null result here
            // as well.
            [Description("Information about the OPC-UA application (server) selected in the dialog box.")]
            get;
        }
    }
}
