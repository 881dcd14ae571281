using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JetBrains.Annotations;
using Annotations = BriviNex.BaseLib.Annotations;

using BriviNex.BaseLib;


namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Defines the public members of the <see cref="UABrowseDialog"/> class.
    /// </summary>
    [CLSCompliant(false)]
    [Annotations.InterfaceKind(Annotations.ComInterfaceKind.NotManaged)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Guid("7A206458-84DE-4066-ABD3-41016B63C32A")]
    [ComVisible(true)]
    [Description("Displays a dialog with various OPC-UA nodes (elements) from which the user can select.")]
    public interface _UABrowseDialog
    {
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals( [CanBeNull] object obj );

        /// <summary>
        /// Serves as a hash function for a particular type, suitable for use in hashing algorithms and data structures like a hash table.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>
        /// Gets the <see cref="T:System.Type"/> of the current instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Type"/> object representing the exact runtime type of the current instance.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// Gets the display string for the current object.
        /// </summary>
        /// <returns>A string representing the current object</returns>
        [CanBeNull]
        [DispId(0)]
        string DisplayString
        {
            // DispId(0) makes DisplayString the default member for COM late-bound clients. A
            // client that reads the object as a plain value gets this string. This interface's
            // members and DispIds form a COM contract under its Guid. Renaming, reordering or
            // removing members breaks clients already bound to it.
            [Description("The display string for the current object.")]
            get;
        }

        /// <summary>
        /// Gets or sets an object that contains data about the control.
        /// </summary>
        /// <value>An object that contains data about the control.</value>
        [CanBeNull]
        object Tag
        {
            // Tag may hold any object or null. Nothing in this contract reads or interprets it.
            [Description("Gets or sets an object that contains data about the control.")]
            get;
            set;
        }

        /// <summary>
        /// Resets the properties of a common dialog to their default values.
        /// </summary>
        [Description("Resets the properties of a common dialog to their default values.")]
        void Reset();

        /// <summary>
        /// Runs a common dialog box, optionally parented to the given IWin32Window.
        /// </summary>
        /// <param name="owner">Any object that implements <see cref="IWin32Window"/> that represents the top-level window that owns the modal dialog box.</param>
        /// <returns>
        /// One of the <see cref="DialogResult"/> values.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1026:DefaultParametersShouldNotBeUsed")]
        [SuppressMessage("BriviNex.Interoperability", "CX1421:VBScriptCompatibility", MessageId = "#0")]
        [Description("Runs a common dialog box, optionally parented to the given IWin32Window.")]
        DialogResult ShowDialog( [CanBeNull] IWin32Window owner = null );

        /// <summary>
        /// Determines the browsing mode.
        /// </summary>
        [NotNull]
        UABrowseMode Mode
        {
            // Mode is get-only here, so COM clients can read the browsing mode but cannot change
            // it through this interface.
            [Description("Determines the browsing mode.")]
            get;
        }

        /// <summary>
        /// Contains inputs to the browsing.
        /// </summary>
        [NotNull]
        UABrowseInputs Inputs
        {
            // Inputs, InputsOutputs and Outputs are get-only and marked NotNull. Clients change
            // the contents of these objects and never replace or clear the objects themselves.
            [Description("Contains inputs to the browsing.")]
            get;
        }

        /// <summary>
        /// Contains inputs/outputs to/from the browsing.
        /// </summary>
        [NotNull]
        UABrowseInputsOutputs InputsOutputs
        {
            // InputsOutputs carries values in both directions, as the browsing's inputs and also
            // as its outputs.
            [Description("Contains inputs/outputs to/from the browsing.")]
            get;
        }

        /// <summary>
        /// Contains outputs from the browsing.
        /// </summary>
        [NotNull]
        UABrowseOutputs Outputs
        {
            // Outputs holds only results from the browsing. It is separate from Inputs and
            // InputsOutputs.
            [Description("Contains outputs from the browsing.")]
            get;
        }

        /// <summary>
        /// Determines whether the underlying browseable data for this dialog will be simulated.
        /// </summary>
        bool Simulated
        {
            // Simulated decides whether the browsable data will be simulated.
            [Description("Determines whether the underlying browseable data for this dialog will be simulated.")]
            get;
            set;
        }
    }
}
