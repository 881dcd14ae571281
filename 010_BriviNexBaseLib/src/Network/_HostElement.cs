using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;

namespace BriviNex.BaseLib.Network
{
    /// <summary>
    /// Read-only interface for accessing <see cref="HostElement"/> properties.
    /// </summary>
    // ReSharper disable InconsistentNaming
    // ReSharper disable once ArrangeTypeModifiers - COM interface must be public
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [Guid("AA9578B4-91AA-4486-8DF2-66A87FFF31AD")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description(@"Contains information gathered about a host (computer).")]
    [ContractClass(typeof(_HostElementContract))]
    [InterfaceKind(ComInterfaceKind.DualInterface)]
    // ReSharper restore InconsistentNaming
    public interface _HostElement
    {
        /// <summary>Gets the Type of the current instance.</summary>
        // ReSharper disable HeapView.ObjectAllocation.Possible
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [Description(@"Gets the Type of the current instance.")]
        [CanBeNull]
        Type GetType();
        // ReSharper restore HeapView.ObjectAllocation.Possible

        /// <summary>Gets the display string for the current object.</summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description(@"The display string for the current object.")] get; }

        /// <summary>
        /// Gets or sets the name of the host.
        /// </summary>
        [NotNull]
        string HostName { [Description(@"The name of the host.")] get; [CanBeNull] set; }

        /// <summary>
        /// Determines whether the host name is a local host.
        /// </summary>
        bool IsLocal { [Description(@"Determines whether the host name is a local host.")] get; }
    }
}
