/*
 * Declares the COM-visible dual interface for an object that holds inputs to OPC "Classic"
 * browsing. Besides the Object members and DisplayString, it has a single setting,
 * EnabledServerFamilies, which controls which server families can appear in the dialog.
 */
namespace BriviNex.EasyOpc.Forms.Browsing
{
    /// <summary>
    /// The name begins with an underscore, so CLSCompliant(false) is needed. The Guid fixes the COM
    /// identity.
    /// </summary>
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.Guid("F3B1F692-DFCD-4C63-8C93-930E5D220789")]
    [global::BriviNex.BaseLib.Annotations.InterfaceKind(global::BriviNex.BaseLib.Annotations.ComInterfaceKind.DualInterface)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.ComponentModel.Description("Contains inputs to OPC \"Classic\" user browsing.")]
    public interface _OpcBrowseInputs
    {
        /// <summary>
        /// Equals, GetHashCode and GetType are declared here, but ToString is not. They match
        /// System.Object's signatures, so the inherited members implement them.
        /// </summary>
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
        /// DispId 0 makes DisplayString the automation default member for late-bound clients.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [global::JetBrains.Annotations.CanBeNull]
        string DisplayString
        {
            [global::System.ComponentModel.Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// This is the only input declared here. Its description allows one family or several, so a
        /// single value may combine more than one.
        /// </summary>
        global::BriviNex.EasyOpc.ServerFamilies EnabledServerFamilies
        {
            [global::System.ComponentModel.Description("The server family or families that can appear in the dialog.")]
            get;
            set;
        }
    }
}
