/*
 * Holds the Code Contracts rules that the contracts rewriter injects into every class implementing
 * _HostElement. HostName's getter promises a non-null result and its setter accepts null.
 * DisplayString, IsLocal and GetType state no conditions. Pure marks the getters as side-effect
 * free, so they may be called from within other contracts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

namespace BriviNex.BaseLib.Network
{
    /// <exclude/>
    [ContractClassFor(typeof(_HostElement))]
    // ReSharper disable once InconsistentNaming
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class _HostElementContract : _HostElement
    {
        string _HostElement.DisplayString
        {
            [Description(@"The display string for the current object.")]
            [CanBeNull]
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "May be called viacast of the object to _HostElement interface.")]
            [global::System.Diagnostics.Contracts.Pure]
            get { return default(string); }
        }

        string _HostElement.HostName
        {
            [Description(@"The name of the host.")]
            [NotNull]
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "May be called viacast of the object to _HostElement interface.")]
            [global::System.Diagnostics.Contracts.Pure]
            get
            {
                // Checked on exit from each implementation's HostName getter; a null result fails
                // the contract. An implementation that accepts null in the setter therefore has to
                // map it to some non-null name before it is read.
                Contract.Ensures(Contract.Result<string>() != null);
                return default(string);
            }
            // No Requires here, so assigning null is valid input rather than a contract failure.
            [param: CanBeNull]
            set { }
        }

        bool _HostElement.IsLocal
        {
            [Description(@"Determines whether the host name is a local host.")]
            [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "May be called viacast of the object to _HostElement interface.")]
            [global::System.Diagnostics.Contracts.Pure]
            get { return default(bool); }
        }

        /// <summary>
        /// The attribute keeps analysis from flagging this explicit member as uncalled, since it is
        /// reached only through the interface.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "May be called viacast of the object to _HostElement interface.")]
        Type _HostElement.GetType()
        {
            return default(Type);
        }
    }
}
