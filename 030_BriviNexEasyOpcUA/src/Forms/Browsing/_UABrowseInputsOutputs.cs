using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using Annotations = BriviNex.BaseLib.Annotations;


namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Defines COM interface that makes the <see cref="UABrowseInputsOutputs"/> class accessible from other languages.
    /// </summary>
    [CLSCompliant(false)]
    [Annotations.InterfaceKind(Annotations.ComInterfaceKind.NotManaged)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Guid("C6A5FE28-30F0-40B2-8292-C7D1455150CF")]
    [ComVisible(true)]
    [Description("Contains inputs/outputs to/from OPC-UA user browsing.")]
    public interface _UABrowseInputsOutputs
    {
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);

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
            // DispId(0) makes DisplayString the default member for late-bound COM clients. As with
            // the other browse interfaces, the member set and order are fixed under the
            // interface's Guid.
            [Description("The display string for the current object.")]
            get;
        }


        /// <summary>
        /// Contain information necessary to identify the current node.
        /// </summary>
        [NotNull]
        [BriviNex.BaseLib.Testing.InvalidValue(null, typeof(ArgumentNullException))]
        UABrowseNodeDescriptor CurrentNodeDescriptor
        {
            // CurrentNodeDescriptor is NotNull. The InvalidValue attribute records that setting it
            // to null is expected to throw ArgumentNullException.
            [Description("Contain information necessary to identify the current node.")]
            get;
            // The setter allows the current node to be supplied as an input and read back as an
            // output.
            set;
        }

        /// <summary>
        /// Contain information that identifies the selected nodes (for multi-select mode).
        /// </summary>
        [NotNull]
        UABrowseNodeDescriptorCollection SelectionDescriptors
        {
            // SelectionDescriptors is get-only and NotNull, so the multi-select selection is
            // changed in place on the collection. The property itself is never reassigned.
            [Description("Contain information that identifies the selected nodes (for multi-select mode).")]
            get;
        }
    }
}
