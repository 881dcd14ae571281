using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.BaseLib.OperationModel
{
    /// <summary>
    /// Read-only interface for accessing <see cref="HandleArguments"/> properties.
    /// </summary>
    [Description(@"Holds an integer handle as an argument to some operation.")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Guid("AB3E2956-96E8-402F-9042-1612269C93C4")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [ComVisible(true)]
    [MembersFrom(typeof(_OperationArguments))]
    [InterfaceKind(ComInterfaceKind.DualInterface)]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    public interface _HandleArguments
    {
        /// <summary>Returns a string that represents the current object.</summary>
        [Description(@"Returns a string that represents the current object.")]
        [CanBeNull]
        string ToString();

        /// <summary>Determines whether the specified object is equal to the current object.</summary>
        [Description(@"Determines whether the specified object is equal to the current object.")]
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        bool Equals([CanBeNull] object obj);

        /// <summary>Returns a hash code for the current object.</summary>
        [Description(@"Returns a hash code for the current object.")]
        int GetHashCode();

        /// <summary>Gets the Type of the current instance.</summary>
        // ReSharper disable HeapView.ObjectAllocation.Possible
        [Description(@"Gets the Type of the current instance.")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [CanBeNull]
        Type GetType();
        // ReSharper restore HeapView.ObjectAllocation.Possible

        /// <summary>Holds the display string.</summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description(@"The display string for the current object.")] get; }

        /// <summary>Holds an arbitrary object associated with the Handle.</summary>
        [CanBeNull]
        object State { [Description(@"An arbitrary object associated with the Handle.")] get; set; }

        /// <summary>
        /// Gets or sets the integer handle that is an argument to the operation.
        /// </summary>
        int Handle { [Description(@"Gets or sets the integer handle that is an argument to the operation.")] get; set; }
    }
}
