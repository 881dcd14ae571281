/*
 * Declares the COM-visible dual interface for a dialog in which the user picks one OPC Data Access
 * property of a node. All three inputs, ServerDescriptor, NodeDescriptor and PropertyDescriptor,
 * are settable and annotated never null, and each pairs null with ArgumentNullException. The only
 * result is the PropertyElement getter, and there is no MultiSelect member, so the interface
 * carries a single property rather than a collection. Object's members and the common-dialog
 * members are declared again so that a client holding only this interface can call them.
 */
namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
    /// <summary>
    /// CLSCompliant(false) is required because the name begins with an underscore. The Guid fixes
    /// the COM interface identity.
    /// </summary>
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.Guid("9E32D282-E50A-4392-A25C-4A0ECC3B8C5B")]
    [global::BriviNex.BaseLib.Annotations.InterfaceKind(global::BriviNex.BaseLib.Annotations.ComInterfaceKind.DualInterface)]
    [global::BriviNex.BaseLib.Annotations.MembersFrom(typeof(global::BriviNex.BaseLib.Forms._SizableCommonDialog))]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.ComponentModel.Description("Displays a dialog box from which the user can select an OPC Data Access property.")]
    public interface _DAPropertyDialog
    {
        /// <summary>
        /// These signatures equal System.Object's, so the inherited members implement them.
        /// </summary>
        [global::JetBrains.Annotations.CanBeNull]
        [global::System.ComponentModel.Description("Returns a string that represents the current object.")]
        string ToString();

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [global::System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([global::JetBrains.Annotations.CanBeNull] object obj);

        [global::System.ComponentModel.Description("Returns a hash code for the current object.")]
        int GetHashCode();

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "CORECLR doesn't have non-generic GetType.")]
        [global::System.ComponentModel.Description("Gets the Type of the current instance.")]
        [global::JetBrains.Annotations.CanBeNull]
        global::System.Type GetType();

        /// <summary>
        /// DispId 0 makes this the automation default member.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [global::JetBrains.Annotations.CanBeNull]
        string DisplayString
        {
            [global::System.ComponentModel.Description("The display string for the current object.")]
            get;
        }

        [global::JetBrains.Annotations.CanBeNull]
        object Tag
        {
            [global::System.ComponentModel.Description("Gets or sets an object that contains data about the control.")]
            get;
            set;
        }

        [global::System.ComponentModel.Description("Resets the properties of a common dialog to their default values.")]
        void Reset();

        /// <summary>
        /// The owner parameter is optional with a null default, so automation clients may call
        /// ShowDialog with no argument.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0",
            Justification = "See the remarks section.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed",
            Justification = "Default VB6-compatible parameters.")]
        [global::System.ComponentModel.Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
        global::System.Windows.Forms.DialogResult ShowDialog([global::JetBrains.Annotations.CanBeNull] global::System.Windows.Forms.IWin32Window owner = null);

        /// <summary>
        /// RevertAppearance undoes what this flag keeps, returning to the configured location and
        /// size.
        /// </summary>
        bool RetainAppearance
        {
            [global::System.ComponentModel.Description("Determines whether the dialog should retain its appearance (such as location and size) between invocations.")]
            get;
            set;
        }

        [global::System.ComponentModel.Description("Reverts the dialog's appearance (such as its location and size) to the configured settings.")]
        void RevertAppearance();

        /// <summary>
        /// SizeF is a System.Drawing struct that VB6 clients cannot use. SizeFactorName is its
        /// string-typed companion.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0",
            Justification = "See the remarks section.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility",
            Justification = "Does not work for Visual Basic 6.0 clients.")]
        global::System.Drawing.SizeF SizeFactor
        {
            [global::System.ComponentModel.Description("Determines the (initial) size of the dialog.")]
            get;
            set;
        }

        [global::JetBrains.Annotations.CanBeNull]
        string SizeFactorName
        {
            [global::System.ComponentModel.Description("The name of the size factor. Empty if none of the standard factors.")]
            get;
            set;
        }

        /// <summary>
        /// This is annotated never null, and a null assignment is paired with
        /// ArgumentNullException.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        global::BriviNex.EasyOpc.ServerDescriptor ServerDescriptor
        {
            [global::System.ComponentModel.Description("Gets or sets OPC server where the OPC item is located.")]
            get;
            set;
        }

        /// <summary>
        /// Unlike the item dialog, where the node may be null, here the node is required. Null is
        /// paired with ArgumentNullException.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        global::BriviNex.EasyOpc.DataAccess.DANodeDescriptor NodeDescriptor
        {
            [global::System.ComponentModel.Description("Gets or sets the OPC node (usually given by its Item ID) that is to be browsed for OPC properties.")]
            get;
            set;
        }

        /// <summary>
        /// This is a settable input that is also never null. The property the user picks is
        /// reported separately through PropertyElement.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        global::BriviNex.EasyOpc.DataAccess.DAPropertyDescriptor PropertyDescriptor
        {
            [global::System.ComponentModel.Description("The identification assigned by the OPC server to the property.")]
            get;
            set;
        }

        /// <summary>
        /// This is the only result and is annotated as possibly null, so callers check it before
        /// use.
        /// </summary>
        [global::JetBrains.Annotations.CanBeNull]
        global::BriviNex.EasyOpc.DataAccess.AddressSpace.DAPropertyElement PropertyElement
        {
            [global::System.ComponentModel.Description("Gets the information about the OPC property selected in the dialog box.")]
            get;
        }
    }
}
