/*
 * Declares the COM-visible dual interface for a dialog in which the user picks OPC Data Access
 * items from a server. The inputs are the settable ServerDescriptor, MultiSelect, and a node given
 * singly as NodeDescriptor or as the NodeDescriptors array. The results come back only through
 * getters, NodeElement for one node and NodeElements for several. The array members are typed
 * object[], and the VB-compatible SetNodeDescriptors accepts a typed DANodeDescriptor[] by
 * reference. Object's members and the common-dialog members are declared again so that a client
 * holding only this interface can call them.
 */
namespace BriviNex.EasyOpc.DataAccess.Forms.Browsing
{
    /// <summary>
    /// Because the name starts with an underscore, it cannot be CLS-compliant, hence
    /// CLSCompliant(false). The Guid gives the interface a fixed COM identity.
    /// </summary>
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.Guid("574447AC-4A29-45F6-9AD0-0093FB9170B4")]
    [global::BriviNex.BaseLib.Annotations.InterfaceKind(global::BriviNex.BaseLib.Annotations.ComInterfaceKind.DualInterface)]
    [global::BriviNex.BaseLib.Annotations.MembersFrom(typeof(global::BriviNex.BaseLib.Forms._SizableCommonDialog))]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.ComponentModel.Description("Displays a dialog box from which the user can select an OPC Data Access item.")]

    public interface _DAItemDialog
    {
        /// <summary>
        /// These match System.Object's signatures, so the implementing class's inherited members
        /// satisfy them.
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
        /// DispId 0 makes DisplayString the automation default member, which a late-bound client
        /// gets when it reads the object as a value.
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
        /// This works together with RevertAppearance, which returns to the configured location and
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
        /// VB6 clients cannot use this SizeF struct, as the second suppression notes.
        /// SizeFactorName is the string-typed member that goes with it.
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
        /// The interface has both a single result (NodeElement) and an array result (NodeElements).
        /// Only the array can carry more than one selected node.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        bool MultiSelect
        {
            [global::System.ComponentModel.Description("Determines whether the dialog allows the user to select multiple nodes as output.")]
            get;
            set;
        }

        /// <summary>
        /// This is annotated never null, and null is paired with ArgumentNullException. Assigning
        /// null is therefore expected to throw.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        global::BriviNex.EasyOpc.ServerDescriptor ServerDescriptor
        {
            [global::System.ComponentModel.Description("Gets or sets OPC server that is to be browsed for OPC items.")]
            get;
            set;
        }

        /// <summary>
        /// Unlike ServerDescriptor, this is annotated as possibly null and has no InvalidValue
        /// rule, so leaving it null is an accepted state.
        /// </summary>
        [global::JetBrains.Annotations.CanBeNull]
        global::BriviNex.EasyOpc.DataAccess.DANodeDescriptor NodeDescriptor
        {
            [global::System.ComponentModel.Description("Contains information necessary to identify an OPC Data Access node, such as its Item Id.")]
            get;
            set;
        }

        /// <summary>
        /// As object[], the array crosses the COM boundary as an array of variants. The array
        /// itself must not be null, and null is paired with ArgumentNullException.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Need to specifically provide array elements.")]
        object[] NodeDescriptors
        {
            [global::System.ComponentModel.Description("Array of node descriptor objects.")]
            get;
            // Only this setter is marked incompatible with VB6. Those clients hand over their
            // array through SetNodeDescriptors, whose by-ref DANodeDescriptor[] parameter takes
            // the array they pass.
            [global::BriviNex.BaseLib.Annotations.VB6Compatible(false)]
            set;
        }

        /// <summary>
        /// This is annotated as possibly null, so callers check it before reading the selected
        /// item.
        /// </summary>
        [global::JetBrains.Annotations.CanBeNull]
        global::BriviNex.EasyOpc.DataAccess.AddressSpace.DANodeElement NodeElement
        {
            [global::System.ComponentModel.Description("Gets the information about the OPC item selected in the dialog box.")]
            get;
        }

        /// <summary>
        /// This is read-only and annotated never null, so callers can read its Length without a
        /// null check. Its elements are typed only as object.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays",
            Justification = "Need to specifically provide array elements.")]
        object[] NodeElements
        {
            [global::System.ComponentModel.Description("Contains information gathered about OPC nodes selected by the user.")]
            get;
        }

        // VB-compatible setter.
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "0#",
            Justification = "Needed to receive (potentially new) array instance from the VB-based client.")]
        [global::BriviNex.BaseLib.Annotations.VBScriptCompatible(false)]
        [global::System.ComponentModel.Description("Set the array of node descriptor objects.")]
        void SetNodeDescriptors([global::JetBrains.Annotations.NotNull] ref global::BriviNex.EasyOpc.DataAccess.DANodeDescriptor[] nodeDescriptors);
    }
}
