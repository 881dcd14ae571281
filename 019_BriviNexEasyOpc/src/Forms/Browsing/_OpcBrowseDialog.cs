/*
 * Declares the COM-visible dual interface for a general OPC browsing dialog. Its configuration and
 * results live in four getter-only objects, Mode, Inputs, InputsOutputs and Outputs, which are
 * annotated never null. A client cannot replace these objects and can only change them through
 * their own members. Simulated is the one flag assigned directly. Unlike the category, item and
 * property dialog interfaces, it carries no MembersFrom attribute and no MultiSelect, appearance
 * or size members.
 */
namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// CLSCompliant(false) is required because the name starts with an underscore. The Guid keeps
    /// the COM interface identity fixed.
    /// </summary>
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.Guid("0AA07238-D0EB-44A6-B1A4-C18F6BF4DE44")]
    [global::BriviNex.BaseLib.Annotations.InterfaceKind(global::BriviNex.BaseLib.Annotations.ComInterfaceKind.DualInterface)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.ComponentModel.Description("Displays a dialog with various OPC nodes from which the user can select.")]
    public interface _OpcBrowseDialog
    {
        /// <summary>
        /// These match System.Object's signatures, so the inherited members satisfy them.
        /// </summary>
        [global::System.ComponentModel.Description("Returns a string that represents the current object.")]
        [global::JetBrains.Annotations.CanBeNull]
        string ToString();

        [global::System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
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
        /// DispId 0 marks DisplayString as the automation default member.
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
        /// Because owner defaults to null, automation clients may leave it out.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed",
            Justification = "Default VB6-compatible parameters.")]
        [global::System.ComponentModel.Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
        global::System.Windows.Forms.DialogResult ShowDialog([global::JetBrains.Annotations.CanBeNull] global::System.Windows.Forms.IWin32Window owner = null);

        /// <summary>
        /// This has a getter only and is annotated never null. Callers keep the returned object and
        /// change it in place, because it cannot be swapped.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        global::BriviNex.EasyOpc.Forms.Browsing.OpcBrowseMode Mode
        {
            [global::System.ComponentModel.Description("Determines the browsing mode.")]
            get;
        }

        /// <summary>
        /// This is getter-only and never null, like Mode. Values are set through the returned
        /// object's own members.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        global::BriviNex.EasyOpc.Forms.Browsing.OpcBrowseInputs Inputs
        {
            [global::System.ComponentModel.Description("Contains inputs to the browsing.")]
            get;
        }

        /// <summary>
        /// This is getter-only and never null. Per its description, it carries values both into and
        /// out of the browsing.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        global::BriviNex.EasyOpc.Forms.Browsing.OpcBrowseInputsOutputs InputsOutputs
        {
            [global::System.ComponentModel.Description("Contains inputs/outputs to/from the browsing.")]
            get;
        }

        /// <summary>
        /// This is getter-only and never null, so callers can read results from it without a null
        /// check.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        global::BriviNex.EasyOpc.Forms.Browsing.OpcBrowseOutputs Outputs
        {
            [global::System.ComponentModel.Description("Contains outputs from the browsing.")]
            get;
        }

        /// <summary>
        /// Determines whether the underlying browseable data for this dialog will be simulated.
        /// </summary>
        bool Simulated
        {
            [global::System.ComponentModel.Description("Determines whether the underlying browseable data for this dialog will be simulated.")]
            get;
            // This is settable, unlike the four configuration objects, so it is the one flag a
            // client assigns on the dialog itself.
            set;
        }
    }
}
