/*
 * Declares the COM-visible contract for a dialog over OPC Alarms and Events categories and
 * conditions, implemented by AECategoryConditionDialog. The writable ServerDescriptor, CategoryId
 * and ConditionName members carry values into the dialog. ShowDialog runs it, and the read-only
 * ConditionElement exposes what was gathered about a condition. The System.Object and
 * common-dialog members are declared again so that COM clients calling through this interface
 * reach them too. Unlike the area and attribute contracts, this one has no MultiSelect member.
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
using BriviNex.BaseLib.Forms;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace;

namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// Interface that exposes functionality of <see cref="AECategoryConditionDialog"/>.
    /// </summary>
    [System.CLSCompliant(false)]
    [Description("Displays a dialog box from which the user can select OPC-A&amp;E category available on a specified event condition.")]
    [Guid("9B7A7BAD-7578-4893-B948-BF334A94F3AF")]
    [InterfaceKind(ComInterfaceKind.ImplicitOnly)]
    [MembersFrom(typeof(_SizableCommonDialog))]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    public interface _AECategoryConditionDialog
    {
        #region Selected: Base

        /// <summary>
        /// The inherited public System.Object members implement Equals, GetHashCode, ToString and
        /// GetType implicitly, so the dialog class adds nothing for them.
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
        /// Must keep Object.GetType's method signature so the inherited method satisfies it; CA1024
        /// is suppressed to stop it from becoming a property.
        /// </summary>
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        Type GetType();

        #endregion

        #region Properties and Events

        /// <summary>
        /// DispId 0 makes this the default member seen by IDispatch clients, returned when the
        /// object is used as a plain value in script.
        /// </summary>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }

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
        /// As a dual COM interface, its member order defines the vtable slots bound to this Guid,
        /// so inserting or reordering members requires a new Guid.
        /// </summary>
        [Description("Resets the properties of a common dialog to their default values.")]
        void Reset();

        /// <summary>
        /// Passing no owner sends null. The DialogResult reports how the user closed the dialog.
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
        /// Width and height factors are separate floats in SizeF and can differ.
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

        #region Selected: AECategoryConditionDialog

        /// <summary>
        /// Null is declared invalid by both NotNull and InvalidValue, with ArgumentNullException
        /// named as the matching exception type.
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
        /// No range is declared for the category ID; any int passes at this level.
        /// </summary>
        int CategoryId
        {
            [Description("Event category ID.")]
            get;
            set;
        }

        /// <summary>
        /// The setter is CanBeNull while the getter is NotNull, so assigning null is allowed, but
        /// callers should not expect to read null back.
        /// </summary>
        [NotNull]
        string ConditionName
        {
            [Description("Event condition name.")]
            get;
            [CanBeNull]
            set;
        }

        /// <summary>
        /// CanBeNull: check for null before using the gathered condition element.
        /// </summary>
        [CanBeNull]
        AEConditionElement ConditionElement
        {
            [Description("Contains information gathered about an OPC event condition.")]
            get;
        }

        #endregion
    }
}
