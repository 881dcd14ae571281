/*
 * Declares the COM-visible dual interface that a client, including a late-bound one, uses to run a
 * dialog for picking OPC Alarms&Events event categories. The inputs are settable properties: the
 * server to browse, the event-type filter, MultiSelect, and a category given singly as CategoryId
 * or as the CategoryIds collection. The results are exposed only through getters, CategoryElement
 * for one category and CategoryElements for the collection. Object's members and the common-dialog
 * members (Reset, ShowDialog, appearance and size) are declared again here so that a client
 * holding only this interface can call them.
 */
namespace BriviNex.EasyOpc.AlarmsAndEvents.Forms.Browsing
{
    /// <summary>
    /// CLSCompliant(false) is needed because a public identifier that begins with an underscore is
    /// not CLS-compliant. The fixed Guid keeps the interface's COM identity the same each time it
    /// is built, so registered clients keep binding to it.
    /// </summary>
    [global::System.CLSCompliant(false)]
    [global::System.Runtime.InteropServices.Guid("DD0372DA-A834-4AD4-85A2-678AF6AA52DD")]
    [global::BriviNex.BaseLib.Annotations.InterfaceKind(global::BriviNex.BaseLib.Annotations.ComInterfaceKind.DualInterface)]
    [global::BriviNex.BaseLib.Annotations.MembersFrom(typeof(global::BriviNex.BaseLib.Forms._SizableCommonDialog))]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I",
        Justification = "Underscore in identifier is OK (and intentional) here.")]
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.ComponentModel.Description("Displays a dialog box from which the user can select OPC-A&amp;E event categories.")]
    public interface _AECategoryDialog
    {
        /// <summary>
        /// These signatures match the ones on System.Object, so an implementing class satisfies
        /// them with its inherited members and needs no new code for them.
        /// </summary>
        [global::JetBrains.Annotations.CanBeNull]
        [global::System.ComponentModel.Description("Returns a string that represents the current object.")]
        string ToString();

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [global::System.ComponentModel.Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([global::JetBrains.Annotations.CanBeNull] object obj);

        [global::System.ComponentModel.Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// There are no parameters and no generic form, which matches Object.GetType exactly. The
        /// inherited method can therefore implement this member.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "CORECLR doesn't have non-generic GetType.")]
        [global::System.ComponentModel.Description("Gets the Type of the current instance.")]
        [global::JetBrains.Annotations.CanBeNull]
        global::System.Type GetType();

        /// <summary>
        /// DispId 0 is the automation default member. A late-bound client that uses the dialog
        /// object where a plain value is expected gets DisplayString.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [global::JetBrains.Annotations.CanBeNull]
        string DisplayString
        {
            [global::System.ComponentModel.Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// This holds any caller-supplied object. The interface puts no limit on its type and
        /// allows null.
        /// </summary>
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
        /// The owner parameter is optional with a null default, so automation clients may call this
        /// with no arguments at all.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed",
            Justification = "Default VB6-compatible parameters.")]
        [global::System.ComponentModel.Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
        global::System.Windows.Forms.DialogResult ShowDialog([global::JetBrains.Annotations.CanBeNull] global::System.Windows.Forms.IWin32Window owner = null);

        /// <summary>
        /// RevertAppearance below is the paired call. It discards what this flag has kept and goes
        /// back to the configured location and size.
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
        /// SizeF is a System.Drawing struct, and the second suppression notes that VB6 clients
        /// cannot use it. SizeFactorName is the string-typed member that goes with it.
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
        /// Single members (CategoryId, CategoryElement) and collection members (CategoryIds,
        /// CategoryElements) both exist. Only the collection members can hold more than one
        /// selection.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        bool MultiSelect
        {
            [global::System.ComponentModel.Description("Determines whether the dialog allows the user to select multiple nodes as output.")]
            get;
            set;
        }

        /// <summary>
        /// This is annotated never null. The InvalidValue attribute pairs a null assignment with
        /// ArgumentNullException, so assigning null is expected to throw rather than clear the
        /// server.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID",
            Justification = "ProgID is correct spelling.")]
        global::BriviNex.EasyOpc.ServerDescriptor ServerDescriptor
        {
            [global::System.ComponentModel.Description("Contains information necessary to identify and connect to an OPC server, such as the server's ProgID.")]
            get;
            set;
        }

        /// <summary>
        /// This takes one event type or several combined. As with ServerDescriptor, null is paired
        /// with ArgumentNullException.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        global::BriviNex.EasyOpc.AlarmsAndEvents.AEEventType EventTypes
        {
            [global::System.ComponentModel.Description("Type of event, or multiple event types combined.")]
            get;
            set;
        }

        /// <summary>
        /// As an int this always has a value and has no null case, unlike CategoryIds.
        /// </summary>
        int CategoryId
        {
            [global::System.ComponentModel.Description("Event category ID.")]
            get;
            set;
        }

        /// <summary>
        /// The setter replaces the whole Int32Collection. Null is paired with
        /// ArgumentNullException, so to express no categories, assign an empty collection instead
        /// of null.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        [global::BriviNex.BaseLib.Testing.InvalidValue(null, typeof(global::System.ArgumentNullException))]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly",
            Justification = "The entire collection may need to be replaced, not just items.")]
        global::BriviNex.BaseLib.Collections.Specialized.Int32Collection CategoryIds
        {
            [global::System.ComponentModel.Description("A collection of event category Ids.")]
            get;
            set;
        }

        /// <summary>
        /// This is read-only and annotated never null, so callers can enumerate it without a null
        /// check. It cannot be replaced from outside.
        /// </summary>
        [global::JetBrains.Annotations.NotNull]
        global::BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AECategoryElementCollection CategoryElements
        {
            [global::System.ComponentModel.Description("A collection of event category elements.")]
            get;
        }

        /// <summary>
        /// Unlike the collection, this single result is annotated as possibly null, so callers must
        /// check it before use.
        /// </summary>
        [global::JetBrains.Annotations.CanBeNull]
        global::BriviNex.EasyOpc.AlarmsAndEvents.AddressSpace.AECategoryElement CategoryElement
        {
            [global::System.ComponentModel.Description("Contains information gathered about an OPC event category.")]
            get;
        }
    }
}
