using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using Annotations = BriviNex.BaseLib.Annotations;


namespace BriviNex.EasyOpc.UA.Forms.Browsing
{
    /// <summary>
    /// Defines COM interface that makes the <see cref="UABrowseInputs"/> class accessible from other languages.
    /// </summary>
    [CLSCompliant(false)]
    [Annotations.InterfaceKind(Annotations.ComInterfaceKind.NotManaged)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Guid("8DEC0ADC-E183-47BD-BB3D-EA22ADA30341")]
    [ComVisible(true)]
    [Description("Contains inputs to OPC-UA user browsing.")]
    public interface _UABrowseInputs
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
            // DispId(0) makes DisplayString the default member, so COM late-bound clients that
            // read the object as a value get this string. Apart from it, the interface only
            // re-exposes Equals, GetHashCode and GetType to COM callers. The member order and
            // DispIds are part of the contract under this interface's Guid. Changing them breaks
            // existing COM clients.
            [Description("The display string for the current object.")]
            get;
        }
    }
}
