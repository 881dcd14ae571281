/*
 * Declares the COM-visible contract for a dialog from which a user selects OPC Alarms and Events
 * event attributes, implemented by AEAttributeDialog. The writable ServerDescriptor, CategoryId,
 * AttributeId and AttributeIds members carry values into the dialog, along with MultiSelect and
 * the sizing members. ShowDialog runs it. The read-only AttributeElement and AttributeElements
 * expose what was gathered, one attribute and a collection respectively. The System.Object and
 * common-dialog members are declared again so that COM clients holding only this interface can
 * reach them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// Interface that exposes functionality of <see cref="AEAttributeDialog"/>.
    /// </summary>
    [ComVisible(true)]
    [System.CLSCompliant(false)]
    [Description("Displays a dialog box from which the user can select OPC-A&amp;E event attributes.")]
    [InterfaceKind(ComInterfaceKind.ImplicitOnly)]
    [Guid("F7B1A96C-69AB-4410-A691-CCA527B641DD")]
    [MembersFrom(typeof(_SizableCommonDialog))]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    public interface _AEAttributeDialog
    {
        #region Selected: Base

        /// <summary>
        /// These four members are implemented implicitly by the public members every class inherits
        /// from System.Object, so the dialog class writes no code for them.
        /// </summary>
        [Description("Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        /// <summary>
        /// Kept as a method with GetType's exact signature, so Object.GetType satisfies it; the
        /// CA1024 suppression prevents it from being turned into a property.
        /// </summary>
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();

        #endregion

        #region Properties and Events

        /// <summary>
        /// DispId 0 marks DisplayString as the default member for IDispatch clients, so script code
        /// that reads the object as a value gets this string.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// Typed as object and CanBeNull, so it holds any caller value, including null.
        /// </summary>
        [CanBeNull]
        object Tag
        {
            [Description("Gets or sets an object that contains data about the control.")]
            get;
            set;

        }

        #endregion

        #region Selected: BriviNex.BaseLib.Forms._CommonDialog

        /// <summary>
        /// With no InterfaceType attribute the interface is dual for COM. Member order sets the
        /// vtable slots early-bound clients rely on under this Guid, so adding or reordering
        /// members needs a new Guid.
        /// </summary>
        [Description("Resets the properties of a common dialog to their default values.")]
        void Reset();

        /// <summary>
        /// owner is optional and defaults to null, which lets script callers leave it out. The
        /// DialogResult returned shows how the dialog was closed.
        /// </summary>
        [Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        DialogResult ShowDialog([CanBeNull] IWin32Window owner = null);

        #endregion

        #region Selected: BriviNex.BaseLib.Forms._SizableCommonDialog

        bool RetainAppearance
        {
            [Description("Determines whether the dialog should retain its appearance (such as location and size) between invocations.")]
            get;
            set;
        }

        [Description("Reverts the dialog's appearance (such as its location and size) to the configured settings.")]
        void RevertAppearance();

        /// <summary>
        /// SizeF keeps the width and height factors as separate floats; SizeFactorName names the
        /// pair when it matches a standard one.
        /// </summary>
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        SizeF SizeFactor
        {
            [Description("Determines the (initial) size of the dialog.")]
            get;
            set;
        }

        [CanBeNull]
        string SizeFactorName
        {
            [Description("The name of the size factor. Empty if none of the standard factors.")]
            get;
            set;
        }

        #endregion

        #region Selected: AEAttributeDialog

        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        bool MultiSelect
        {
            [Description("Determines whether the dialog allows the user to select multiple attributes as output.")]
            get;
            set;
        }

        /// <summary>
        /// NotNull plus InvalidValue(null, ArgumentNullException) declares null as an invalid value
        /// here and names the exception type that goes with it.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
        ServerDescriptor ServerDescriptor
        {
            [Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
            get;
            set;
        }

        /// <summary>
        /// No range or sentinel is declared for CategoryId or AttributeId, so at this level any int
        /// is accepted.
        /// </summary>
        int CategoryId
        {
            [Description("Event category ID.")]
            get;
            set;
        }

        /// <summary>
        /// Single-ID counterpart to the AttributeIds collection below.
        /// </summary>
        int AttributeId
        {
            [Description("Event attribute ID.")]
            get;
            set;
        }

        /// <summary>
        /// This collection is settable, so a caller can replace the whole Int32Collection; CA2227
        /// is suppressed for that setter. Null is declared invalid and paired with
        /// ArgumentNullException.
        /// </summary>
        [NotNull]
        [InvalidValue(null, typeof(ArgumentNullException))]
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        Int32Collection AttributeIds
        {
            [Description("A collection of attribute Ids.")]
            get;
            set;
        }

        /// <summary>
        /// Marked CanBeNull, so callers check it before use.
        /// </summary>
        [CanBeNull]
        AEAttributeElement AttributeElement
        {
            [Description("Contains information gathered about an OPC event attribute.")]
            get;
        }

        /// <summary>
        /// A typed collection rather than object[] as in the area or source contract, and declared
        /// NotNull, so it can be enumerated without a null check.
        /// </summary>
        [NotNull]
        AEAttributeElementCollection AttributeElements
        {
            [Description("A collection of attribute elements.")]
            get;
        }

        #endregion
    }
}
