/*
 * Declares the automation contract that COM and .NET clients use to drive a dialog for picking an
 * OPC "Classic" server. Callers set inputs such as the computer to browse, the server class,
 * server families, technologies and appearance settings, then call ShowDialog and read the chosen
 * server back from ServerElement. The fixed Guid and automation interface kind keep the dispatch
 * identity stable for late-bound clients.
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

// ReSharper disable InconsistentNaming

namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// Interface to be implemented by dialogs for browsing OPC servers.
    /// </summary>
    [ComVisible(true)]
    [InterfaceKind(ComInterfaceKind.Automation)]
    [Guid("50F0BA3D-30B6-40C6-882A-323484B9DD4C")]
    [Description("Displays a dialog box from which the user can select an OPC \"Classic\" server.")]
    [MembersFrom(typeof(_SizableCommonDialog))]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [CLSCompliant(false)]
    public interface _OpcServerDialog
    {
        /// <summary>
        /// DispId 0 makes this the default value member, so a late-bound client that uses the
        /// object without naming a member receives DisplayString.
        /// </summary>
        [DispId(0)]
        [CanBeNull] string DisplayString { [Description("The display string for the current object.")] get; }

        #region _ComponentBase
        #region About object

        /// <summary>
        /// These System.Object members are redeclared so that they become part of the COM dispatch
        /// interface, which does not pick them up from object on its own.
        /// </summary>
        [Description("Returns a string that represents the current object.")]
        [CanBeNull] string ToString();

        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [CanBeNull] Type GetType();

        #endregion

        /// <summary>
        /// Holds caller-supplied data; the contract places no restriction on its type and allows
        /// null.
        /// </summary>
        [CanBeNull] object Tag { [Description("Gets or sets an object that contains data about the control.")] get; set; }
        #endregion

        [Description("Resets the properties of a common dialog to their default values.")]
        void Reset();

        /// <summary>
        /// Because the owner defaults to null, script callers can invoke ShowDialog with no
        /// argument at all.
        /// </summary>
        [Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        DialogResult ShowDialog([CanBeNull] IWin32Window owner = null);

        bool RetainAppearance { [Description("Determines whether the dialog should retain its appearance (such as location and size) between invocations.")] get; set; }

        [Description("Reverts the dialog's appearance (such as its location and size) to the configured settings.")]
        void RevertAppearance();

        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        SizeF SizeFactor { [Description("Determines the (initial) size of the dialog.")] get; set; }

        /// <summary>
        /// Per its description, an empty string here means no standard factor matches, while the
        /// annotation additionally allows null.
        /// </summary>
        [CanBeNull] string SizeFactorName { [Description("The name of the size factor. Empty if none of the standard factors.")] get; set; }

        ServerFamilies ServerFamilies { [Description("The server family or families.")] get; set; }

        /// <summary>
        /// The getter is annotated not-null while the setter accepts null, so an implementation
        /// must turn an assigned null into a non-null string; the same rule holds for ServerClass
        /// and UrlString.
        /// </summary>
        [NotNull] string Location { [Description("The name of computer that is to be browsed for OPC servers.")] get; [CanBeNull] set; }

        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        [NotNull] string ServerClass { [Description("Contains ProgID or {CLSID} of the OPC server.")] get; [CanBeNull] set; }

        [NotNull][SuppressMessage("Microsoft.Design", "CA1056:UriPropertiesShouldNotBeStrings")]
        string UrlString { [Description("A URL string of the resource.")] get; [CanBeNull] set; }

        /// <summary>
        /// This is a read-only output of the dialog, and callers must be ready for null, as the
        /// annotation permits it.
        /// </summary>
        [CanBeNull] ServerElement ServerElement { [Description("Information about the OPC server selected in the dialog box.")] get; }

        /// <summary>
        /// Unlike ServerElement, both Technologies and ServerFamilies are settable, so clients can
        /// assign them before running the dialog.
        /// </summary>
        OpcTechnologies Technologies { [Description("The OPC technology or technologies.")] get; set; }
    }
}
